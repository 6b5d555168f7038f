using System;
using System.Text;

namespace solnelio.TrapElements
{
    /// <summary>
    /// Default abstract class threshold elements
    /// </summary>
    public abstract class DefaultThresholdElement : DefaultTrapElement
    {
        /// <summary>
        /// enum of different threshold types
        /// </summary>
        public enum ThresholdTypes { Level, SNMER, BER, PREBER, POSTBER };

        #region Variables
        /// <summary>
        /// represent the default level threshold unit
        /// </summary>
        internal const string DEFAULTLEVELUNIT = "dBuV";
        /// <summary>
        /// represent the default SNMER threshold unit 
        /// </summary>
        internal const string DEFAULTSNMERUNIT = "dB";
        /// <summary>
        /// represent the default diff threshold value unit
        /// </summary>
        internal const string DEFAULTDIFFUNIT = "dB";
        /// <summary>
        /// represent the default BER threshold unit
        /// </summary>
        internal const string DEFAULTBERUNIT = "";

        /// <summary>
        /// represent the default diff min threshold value
        /// </summary>
        internal const float DIFFMINLEVEL = 0.1f;
        /// <summary>
        /// represent the default diff max threshold value
        /// </summary>
        internal const float DIFFMAXLEVEL = 9.9f;
        /// <summary>
        /// represent the default diff min SNMER threshold value
        /// </summary>
        internal const float DIFFMINSNMER = 0.1f;
        /// <summary>
        /// represent the default diff max SNMER threshold value
        /// </summary>
        internal const float DIFFMAXSNMER = 9.9f;
        /// <summary>
        /// represent the default diff min BER threshold value
        /// </summary>
        internal const float DIFFMINBER = 10.0f;
        /// <summary>
        /// represent the default diff max BER threshold value
        /// </summary>
        internal const float DIFFMAXBER = 1000f;

        /// <summary>
        /// represent the default measured level values in settings 
        /// </summary>
        internal const float DEFAULTMEASVALLEVEL = 20f;
        /// <summary>
        /// represent the default measured SNMER values in settings 
        /// </summary>
        internal const float DEFAULTMEASVALSNMER = 0.0f;
        /// <summary>
        /// represent the default measured pre BER values in settings 
        /// </summary>
        internal const float DEFAULTMEASVALPREBER = 0.0f;
        /// <summary>
        /// represent the default measured post BER values in settings 
        /// </summary>
        internal const float DEFAULTMEASVALPOSTBER = 0.0f;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="el">mib enum node</param>
        public DefaultThresholdElement(Enum el) : base(el) { }

        /// <summary>
        /// value error
        /// </summary>
        /// <param name="value">float value which is not valid</param>
        /// <param name="min">min threshold value</param>
        /// <param name="max">max threshold value</param>
        /// <param name="unit">unit of the threshold value</param>
        public static void valueError(float value, float min, float max, string unit)
        {
            // resourceMgr must be set by a ResHandlerTrapElements instance first, or this line
            // throws NullReferenceException.
            string message = "";
            // Example: min 0.1, max 9.9, value 12 and unit "dB" give text ending "0.1dB", "9.9dB",
            // "12dB." around the three localized parts.
            message = ResHandlerTrapElements.resourceMgr.GetString("Exception_NoValidValueSize1") + min.ToString() + unit
                + ResHandlerTrapElements.resourceMgr.GetString("Exception_NoValidValueSize2") + max.ToString() + unit
                + ResHandlerTrapElements.resourceMgr.GetString("Exception_NoValidValueSize3") + value.ToString() + unit + ".";

            // Never returns; callers use it only to throw on a rejected value.
            throw new NoDiffException(message);
        }

        /// <summary>
        /// exception class when diff value is not valid
        /// </summary>
        public class NoDiffException : ArgumentException
        {
            public NoDiffException(string message) : base(message) { }
        }
    }
}
