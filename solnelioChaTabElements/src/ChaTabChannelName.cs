using System;
using System.Text.RegularExpressions;

namespace solnelio.ChaTabElements {
	/// <summary>
	/// Diese Klasse gibt den Präfix vor und überprüft die Postfix auf Stimmigkeit
	/// </summary>
	public class ChaTabChannelName {

		#region Eigene Variablen
		//Präfix
		public const string DEFAULTPREFIX1	= "C";
		public const string DEFAULTPREFIX2	= "S";
		public const string DEFAULTPREFIX3	= "D";
		//Maximale Werte
		private const int	MAXNAMEVALUE		= 9999;
		private const int MAXNAMEVALUEDIGITS = 4;
		//Namensvariable
		private string channelName;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Only lower-case c, s and d are upper-cased, so "c12" is stored as "C12"; any other
		/// lower-case letter is left to fail the character check.
		/// </summary>
		public ChaTabChannelName(string name) {
			name = name.Replace ("c", "C");
			name = name.Replace ("s", "S");
			name = name.Replace ("d", "D");

			CheckName (name);

			channelName = name;
		}
		#endregion

		#region Statische Methoden

		#region Validierungen
		/// <summary>
		/// Überprüft die Validität des übergebenen Namenstrings
		/// </summary>
		/// <exception cref="ArgumentException">
		/// Wenn der Name laut Kriterien nicht gültig ist!
		/// </exception>
		/// <param name="name">
		/// Zu prüfender Kanalname
		/// </param>
		private static void CheckName (string name) {
			// Substring(0, 1) throws ArgumentOutOfRangeException on an empty name, so an empty
			// string never reaches the prefix message.
			if (!name.Substring (0, 1).Equals (DEFAULTPREFIX1) &&
				!name.Substring (0, 1).Equals (DEFAULTPREFIX2) &&
				!name.Substring (0, 1).Equals (DEFAULTPREFIX3)) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_PrefixMiss1") +
				                            DEFAULTPREFIX1.ToString () + 
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_PrefixMiss2") + 
				                            DEFAULTPREFIX2.ToString () + 
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_PrefixMiss2") + 
				                            DEFAULTPREFIX3.ToString () + 
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_PrefixMiss3"));
			}

			// Matches any character that is neither a digit nor one of the three prefix letters; a
			// prefix letter later in the name passes here and is caught by the next check.
			Regex myReg = new Regex ("([^0-9" + DEFAULTPREFIX1.ToString () + DEFAULTPREFIX2.ToString () + DEFAULTPREFIX3.ToString () + "])");
			if (myReg.IsMatch (name)) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS1") +
				                            DEFAULTPREFIX1.ToString () +
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS2") + 
				                            DEFAULTPREFIX2.ToString () + 
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS2") + 
				                            DEFAULTPREFIX3.ToString () + 
				                            ".");
			}

			// A prefix letter may appear only in front, so "C1S2" is rejected even though each
			// character is allowed.
			if (name.Substring(1, name.Length-1).Contains(DEFAULTPREFIX1.ToString()) ||
			   name.Substring(1, name.Length-1).Contains(DEFAULTPREFIX2.ToString())||
			   name.Substring(1, name.Length-1).Contains(DEFAULTPREFIX3.ToString())) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS1") +
				                            DEFAULTPREFIX1.ToString () +
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS2") + 
				                            DEFAULTPREFIX2.ToString () + 
				                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_OnlyNumbersAndCOrS2") + 
				                            DEFAULTPREFIX3.ToString () + 
				                            ".");
			}
			// A bare prefix such as "C", or a number too long for int, fails the parse and is
			// rejected with ArgumentException.
			int nameValue;
			if(!int.TryParse(name.Substring(1), out nameValue) || nameValue > MAXNAMEVALUE) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_ValueTooBig1") +
			                            name.Substring (1) +
			                            ResHandlerChaTabElements.resourceMgr.GetString ("Exception_ValueTooBig2") +
				                            MAXNAMEVALUE +
				                            ".");
			}
			
			// This catches leading zeros: "C00012" parses to 12 and passes the value check, but
			// has five digits.
			if(name.Substring (1).Length > MAXNAMEVALUEDIGITS) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString("Exception_TooManyDigits"));
			}
		}

		/// <summary>
		/// Statische Methode um die Eingabe zu validieren.
		/// </summary>
		/// <returns>
		/// ist valider Wert = true, valider Wert = false.
		/// </returns>
		/// <param name='name'>
		/// Name, bzw. Eingabe aus TextBox.
		/// </param>
		public static bool ValidateInput (string name) {
			name = name.Replace ("c", "C");
			name = name.Replace ("s", "S");
			name = name.Replace ("d", "D");

			CheckName (name);
			return true;
		}

		/// <summary>
		/// Prüft ob übergebener Name seine Kriterien erfüllt.
		/// </summary>
		/// <returns>
		/// Der überprüfte Name.
		/// </returns>
		/// <param name='name'>
		/// Name.
		/// </param>
		private static string valueValidChecked(string name) {
			name = name.Replace ("c", "C");
			name = name.Replace ("s", "S");
			name = name.Replace ("d", "D");

			CheckName (name);
			return name;
		}
		#endregion
		#endregion
	
		#region Eigenschaften
		/// <summary>
		/// Liest und Setzt den Kanalnamen.
		/// Setzen beinhaltet Überprüfung auf Korrektheit des Namens.
		/// </summary>
		/// <value>
		/// Der statisch auf dem Präfix einstellbare Kanalname.
		/// </value>
		public string ChannelName {
			get { return channelName; }
			// The value is stored in its normalised form, so "s5" reads back as "S5".
			set {
				channelName = valueValidChecked(value);
			}
		}
		#endregion
		
		#region Nützliche Methoden
		/// <summary>
		/// Suggests the next channel name by adding one to the number, e.g. "C12" gives "C13" and
		/// "S9999" gives "S10000". C is searched first, then S, then D; with no prefix the whole
		/// string is parsed, so "7" gives "7" with no prefix. If the rest is not a number, the
		/// input comes back unchanged.
		/// </summary>
		public static string NextRowTextSuggestion (string p) {
			string pfix="";
			string number = "";
			int index = 0;

			if (p.Contains (DEFAULTPREFIX1.ToString ())) {
				index = p.IndexOf (DEFAULTPREFIX1.ToString ());
				pfix = DEFAULTPREFIX1;
			}
			else if (p.Contains (DEFAULTPREFIX2.ToString ())) {
				index = p.IndexOf (DEFAULTPREFIX2.ToString ());
				pfix = DEFAULTPREFIX2;
			}
			else if (p.Contains (DEFAULTPREFIX3.ToString ())) {
				index = p.IndexOf (DEFAULTPREFIX3.ToString ());
				pfix = DEFAULTPREFIX3;
			}
				
				
			try {
				number = p.Substring (index+1);
				int nr = 0;
				nr = int.Parse (number);
				nr++;
				return pfix + nr.ToString ();
			} catch {
				return p;
			}
		}
		#endregion
	}
}
