/*
 * Chooses German or English resources by culture. The constructor stores a ResourceManager in the
 * static resourceMgr, replacing any earlier one, and uses the German resource set when
 * currentculture contains the display name of culture "de".
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace solnelio.Recording
{
    public class ResHandlerRecording
    {
        #region Properties
        public static ResourceManager resourceMgr;
        #endregion Properties

        #region Constructor
        public ResHandlerRecording(Assembly assembly, string currentculture)
        {
            if (currentculture.Contains(CultureInfo.GetCultureInfo("de").DisplayName))
            {
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.de.Resources", assembly);
            }
            else
            {
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.en.Resources", assembly);
            }
        }
        #endregion Constructor
    }
}
