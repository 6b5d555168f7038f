/*
 * Represents the DVB-T channel bandwidth as a key/value pair drawn from two static parallel lists
 * built once in the static constructor. It translates between three numberings: positions in those
 * lists, amaDVBTBandwidths, and the tuning-memory order of TDVBTBW, which has no auto entry.
 * ToTuningMemVal turns AMA text into a tuning-memory index, GetIndxFromTuningMemEnum goes back,
 * and GetBWIndxForAuto picks a bandwidth from a list index and a frequency.
 */
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaDVBTChannelBandwidth : DefaultAmaEnum, IAmaElement, IEnumElement 
    {
		
		// AmaValue
		private enum TDVBTBW
		{
			BW8MHZ=0,
			BW7MHZ=1,
			BW6MHZ=2
		}
		/// <summary>
		/// Matches the order of Keys and Values, so a list position can be cast to these members
		/// directly.
		/// </summary>
		public enum amaDVBTBandwidths
		{
			DVBTBWAUTO = 0,
			DVBTBW8MHZ = 1,
			DVBTBW7MHZ = 2,
			DVBTBW6MHZ = 3
		}

		public static List <string> Keys;
		public static List <string> Values;

		/// <summary>
		/// Initializes a new instance of the <see cref="solnelio.AmaElements.AmaDVBTChannelBandwidth"/> class.
		/// </summary>
		/// <param name="key">Index to <see cref="AmaDVBTChannelBandwidth.keyNames"/> and <see cref="AmaDVBTChannelBandwidth.ValueStrings"/> collections.</param>
		public AmaDVBTChannelBandwidth(string key, string val) : base(Mib.Mib.NodeName.amaDVBTChannelBW)
		{
			// Both texts must exist and sit at the same position, e.g. "DVBTBW_7MHz" with "7MHz",
			// both at 2.
			if (!Keys.Contains(key) || !Values.Contains(val)) 
            {
				throw new System.Exception ("Exception_NotValidValue");
			}
			if (Keys.IndexOf(key) != Values.IndexOf(val)) 
            {
				throw new System.Exception ("Exception_KeyNoFitVal");
			}
			this.Key = key;
			this.Val = val;
		}
		public AmaDVBTChannelBandwidth(int indx) : base(Mib.Mib.NodeName.amaDVBTChannelBW)
		{
			// Only the upper bound is checked: a negative index makes the List indexer throw
			// ArgumentOutOfRangeException, and an index of 4 or more leaves Key and Val null.
			if (indx < Keys.Count) 
            {
				this.Key = Keys [indx];
				this.Val = Values [indx];
			}
		}
		public AmaDVBTChannelBandwidth() : base(Mib.Mib.NodeName.amaDVBTChannelBW)
		{
			this.Key = "";
			this.Val = "";
		}
		/// <summary>
        /// This methods returns the index of the tuningmem enum depending on the given value
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            // Example: tuning-memory 1 gives DVBTBW7MHZ = 2; anything outside 0 to 2 gives auto
            // (0).
            switch (shortindx)
            {
                case 0:
                    return (int)amaDVBTBandwidths.DVBTBW8MHZ;
                case 1:
                    return (int)amaDVBTBandwidths.DVBTBW7MHZ;
                case 2:
                    return (int)amaDVBTBandwidths.DVBTBW6MHZ;
                default:
                    return (int)amaDVBTBandwidths.DVBTBWAUTO;
            }
        }
		/// <summary>
		/// This methods returns the index tuningmem enum depending on the given value
		/// </summary>
		private static int GetIndxForTuningMemEnum(int shortindx)
		{
			// Inverse of GetIndxFromTuningMemEnum, except that auto has no tuning-memory slot and,
			// like any unknown index, becomes 8 MHz (0).
			switch (shortindx) {
			case (int)amaDVBTBandwidths.DVBTBW8MHZ:
				return (int)TDVBTBW.BW8MHZ;
			case (int)amaDVBTBandwidths.DVBTBW7MHZ:
				return (int)TDVBTBW.BW7MHZ;
			case (int)amaDVBTBandwidths.DVBTBW6MHZ:
				return (int)TDVBTBW.BW6MHZ;
			default:
				return (int)TDVBTBW.BW8MHZ;
			}
		}
		
		public static string DisplayElement(string receivedData)
		{
            if (receivedData.Equals("---"))
                return "";
            else
                return ResHandlerAmaElements.resourceMgr.GetString("DVBT_band_width") + receivedData;
		}
		public static string TableElement(string data)
		{
			// data must be one of Values; otherwise IndexOf gives -1 and the Keys indexer throws.
			return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
		}
		public int ToTuningMemVal(System.Collections.Generic.List<string> values, string amaString) 
        {
			// Example: "7MHz" sits at 2 in the standard Values and maps to BW7MHZ = 1; text not
			// found gives -1 and so 8 MHz (0).
			return GetIndxForTuningMemEnum(values.IndexOf(amaString));
		}
		List <string> IEnumElement.Keys 
        {
			get {
				return Keys;
			}
		}
		List <string> IEnumElement.Values 
        {
			get {
				return Values;
			}
		}
        /// <summary>
        /// Compared with a frequency in kHz, so the split lies at 300000 kHz.
        /// </summary>
        public const int CHANNELBW8MHZTHRESHOLD = 300000;
        /// <summary>
        /// This method returns the new bandwidth index for enableauto=true depending on the input from the user
        /// </summary>
        public static int GetBWIndxForAuto(int normindx, int freqinkHz)
        {
            // Auto (0) and 4 both choose by frequency: below the threshold 7 MHz (2), at or above
            // it 8 MHz (1); e.g. 177500 kHz with index 0 gives 2. Fixed choices rotate: 7 or 6 MHz
            // give 8 MHz, 8 MHz gives 6 MHz, and any other index gives 8 MHz.
            switch (normindx)
            {
                case (int)amaDVBTBandwidths.DVBTBWAUTO:
                    if (freqinkHz < CHANNELBW8MHZTHRESHOLD)
                    {
                        return (int)amaDVBTBandwidths.DVBTBW7MHZ;
                    }
                    return (int)amaDVBTBandwidths.DVBTBW8MHZ;
                case 4:
                    if (freqinkHz < CHANNELBW8MHZTHRESHOLD)
                    {
                        return (int)amaDVBTBandwidths.DVBTBW7MHZ;
                    }
                    return (int)amaDVBTBandwidths.DVBTBW8MHZ;
                case (int)amaDVBTBandwidths.DVBTBW7MHZ:
                case (int)amaDVBTBandwidths.DVBTBW6MHZ:  
                    return (int)amaDVBTBandwidths.DVBTBW8MHZ;
                case (int)amaDVBTBandwidths.DVBTBW8MHZ:
                    return (int)amaDVBTBandwidths.DVBTBW6MHZ;
                default:
                    return (int)amaDVBTBandwidths.DVBTBW8MHZ; 
            }
        }
        static AmaDVBTChannelBandwidth()
    	{
			// Keys are resource names for display text and Values the AMA texts; entry i of one
			// belongs to entry i of the other.
			string[] amaK = new string[]{"DVBTBW_Auto", "DVBTBW_8MHz", "DVBTBW_7MHz", "DVBTBW_6MHz"};
			Keys = DefaultAmaEnum.BuildKeys (amaK);
			string[] amaV = new string[]{"AUTO", "8MHz", "7MHz", "6MHz"};
			Values = DefaultAmaEnum.BuildValues (amaV);
        }
    }
}
