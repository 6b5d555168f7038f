/*
 * Holds one tuner channel as a name and a frequency string, checked against two static lists that
 * all instances share. The lists are parallel by position and must be filled through
 * SetAmaChannelNames and SetAmaChannelFrequencies before the name/frequency or index constructors
 * can find anything. The AMA form of a channel is its name, while ToString shows its frequency.
 */
using System;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaChannel : IAmaElement
	{

		// AmaValue
		public enum amaFrequModes
		{
			TVCHA = 0,
			TVRF = 1
		}

		/// <summary>
		/// Shared by every instance and matched to AmaChannelFrequencies by position: entry i of
		/// each list describes the same channel.
		/// </summary>
		public static List <string> AmaChannelNames = new List<string>();
		public static List <string> AmaChannelFrequencies = new List<string>();
		private string amaChannelName;
		private string amaChannelFrequency;
		private Enum mibNodeEl;

		/// <summary>
		/// Initializes a new instance of the <see cref="solnelio.AmaElements.AmaChannel"/> class.
		/// </summary>
		/// <param name="ch">Index to <see cref="AmaChannel.AmaChannelName"/> and <see cref="AmaChannel.AmaChannelFrequency"/> collections.</param>
		public AmaChannel(string name, string freq)
		{
			this.MibNodeEl = Mib.Mib.NodeName.amaChannel;
			// Both texts must already be in the shared lists; while a list is empty every call
			// throws.
			if (!AmaChannelNames.Contains(name) || !AmaChannelFrequencies.Contains(freq)) {
				throw new System.Exception ("Exception_NotValidValue");
			}
			// IndexOf finds the first occurrence, so with duplicates the pair must line up at
			// their first positions. Example: name at 2 and frequency at 2 pass; 2 and 3 throw.
			if ((int)AmaChannelNames.IndexOf(name) != (int)AmaChannelFrequencies.IndexOf(freq)) {
				throw new System.Exception ("Exception_KeyNoFitVal");
			}
			this.amaChannelName = name;
			this.amaChannelFrequency = freq;
		}
		public AmaChannel(int indx) 
		{
			this.MibNodeEl = Mib.Mib.NodeName.amaChannel;
			// An index outside either list leaves name and frequency null, which ToString shows as
			// empty text and ToAmaString as a single space.
			if (indx >= 0 && indx < AmaChannelNames.Count && indx < AmaChannelFrequencies.Count) {
				this.amaChannelName = AmaChannelNames [indx];
				this.amaChannelFrequency = AmaChannelFrequencies [indx];
			}
		}
		public AmaChannel()
		{
			this.MibNodeEl = Mib.Mib.NodeName.amaChannel;
			this.amaChannelName = "";
			this.amaChannelFrequency = "";
		}

		public AmaChannel(string p, bool f)
		{
			this.MibNodeEl = Mib.Mib.NodeName.amaChannel;
			// Blank or whitespace text leaves both fields null; otherwise the channel has a name
			// but no frequency, so ToString returns empty text.
			if (!p.Trim().Equals("")) {
				amaChannelName = p;
				amaChannelFrequency = "";
			}
		}

		/// <summary>
		/// Dynamically sets the ama channel names.
		/// </summary>
		/// <param name="names">Names from ama1.C.</param>
		public static void SetAmaChannelNames(List<string> names)
		{
			// Clearing and refilling keeps the same list object, so code holding a reference to
			// AmaChannelNames sees the new names.
			AmaChannelNames.Clear ();
			AmaChannelNames.AddRange (names);
		}

		/// <summary>
		/// Dynamically set the ama frequencies.
		/// </summary>
		/// <param name="frequencies">The frequency value from ama1.C</param>
		public static void SetAmaChannelFrequencies(List<string> frequencies)
		{
			AmaChannelFrequencies.Clear ();
			AmaChannelFrequencies.AddRange (frequencies);
		}

		public override string ToString()
		{
			if (!String.IsNullOrEmpty(amaChannelFrequency)) {
				// The stored frequency is an integer in hundredths of the unit. Example: "47425"
				// becomes "474.25" followed by FreqUnits[1]. An empty frequency gives empty
				// text.
				float val = (int)Int32.Parse(amaChannelFrequency);
				val /= 100;
				return String.Format("{0:F2}",val)+AmaFrequency.FreqUnits[1];
			}
			return "";
		}
		public static string DisplayElement(string receivedData)
		{
			// "---" marks a missing value and becomes empty text; anything else passes through
			// unchanged.
			if (receivedData.Equals("---")) {
				return "";
			} else {
				return receivedData;
			}
		}
		public static string TableElement(string data)
		{
			if (data.Equals("---")) {
				return "";
			} else {
				return data;
			}
		}
		
		/// <summary>
		/// Returns the position of the first key equal to text, or -1 if none matches. When range
		/// is 5 the position is returned as is; for any other range it is one lower, so a match at
		/// 3 gives 2 and a match at 0 gives -1, the same as no match.
		/// </summary>
		public static int GetIndxFromText(string[] keys, string text, int range)
		{
			int i;
			for (i = 0; i < keys.Length; i++) {
				if (keys [i].Equals (text)) {
					break;
				}
			}
			if (i < keys.Length) {
				if (range == 5) {
					return i;
				} else {
					return i-1;
				}
			} else
				return -1;
		}
		
		string IAmaElement.ToAmaString()
		{
			if (amaChannelName != null) {
				return amaChannelName.ToString ();
			} else {
				return " ";
			}
		}
		public Enum MibNodeEl {
			get { return mibNodeEl; }
			private set { mibNodeEl = value; }
		}
		/// <summary>
		/// Gives 1 when amaString holds anything besides whitespace, else 0.
		/// </summary>
		int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
		{
			if (!amaString.Trim ().Equals ("")) {
				return 1;
			}
			return 0;
		}
	}
    }
