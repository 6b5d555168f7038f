/*
 * Holds a multistream id as an integer with default 0 and limits 0 to 255. The constructor parses
 * it from text, ValidateInput checks it against the upper limit, and ToAmaString writes it back as
 * plain decimal text.
 */
using System;

namespace solnelio.AmaElements
{
    /// <summary>
    /// MIS stream id of a satellite multistream signal, 0 to 255 (the tuning memory keeps 8 bits).
    /// It has no MIB node, like AmaLNBPlsCode.
    /// </summary>
    public class AmaLNBMisId : DefaultAmaValue<int>, IAmaElement
    {
        private enum DummyMibNodeEl
        {
            AmaLNBMisId
        }

        public const int MIN_ID = 0;
        public const int MAX_ID = 255;
        public static string DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("MisId_Text");

        public AmaLNBMisId(string id)
            : base(MIN_ID, MIN_ID, MAX_ID, (Enum)DummyMibNodeEl.AmaLNBMisId)
        {
            // An empty string or the resource placeholder text counts as no value and throws; any
            // other text goes to int.Parse, which throws on non-numbers.
            if (id.Equals("") || id.Equals(DEFAULTSTRING)) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + "."); }
            AmaValue = int.Parse(id);
        }

        public AmaLNBMisId()
            : base(MIN_ID, MIN_ID, MAX_ID, (Enum)DummyMibNodeEl.AmaLNBMisId)
        {
            AmaValue = MIN_ID;
        }

        public static int GetValue(AmaLNBMisId id)
        {
            return id.AmaValue;
        }

        public static bool ValidateInput(string id)
        {
            // Only the upper limit is tested here, so 300 throws with 255 named in the message.
            int i = int.Parse(id);
            if (i > MAX_ID) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueTooBig1") + i.ToString() + ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueTooBig2") + MAX_ID.ToString() + "."); }
            return true;
        }

        public static string TableElement(string data)
        {
            // A table cell of three dashes shows as empty; other data is trimmed, so " 7 " becomes
            // "7".
            if (data.Equals("---")) { return ""; }
            return data.Trim();
        }

        string IAmaElement.ToAmaString()
        {
            return GetValue(this).ToString();
        }
    }
}
