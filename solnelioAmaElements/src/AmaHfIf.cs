using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Satellite frequency mode: IF (index 0) or HF (index 1). The tuning memory stores the index
    /// (0 = IF, 1 = HF); in HF mode the LO alignment belongs to the frequency.
    /// </summary>
    public class AmaHfIf : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// Used in place of a node id, so this element is keyed by its own local enum value.
        /// </summary>
        private enum DummyMibNodeEl
        {
            AmaHfIf
        };

        /// <summary>
        /// Index of HF: the PC takes the HF frequency and the LO alignment to give the IF output.
        /// </summary>
        public const int pcIFOut = 1;

        public static List<string> Keys = BuildKeys(new string[]{"HfIf_IF",
                "HfIf_HF"});
        public static List<string> Values = BuildValues(new string[]{"0",
                "1"});

        public AmaHfIf(int indx)
            :
            base(DummyMibNodeEl.AmaHfIf)
        {
            if (indx < Keys.Count)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaHfIf()
            :
            base(DummyMibNodeEl.AmaHfIf)
        {
            Key = "";
            Val = "";
        }

        #region IEnumElement Members

        public static string TableElement(string data)
        {
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        #endregion
    }
}
