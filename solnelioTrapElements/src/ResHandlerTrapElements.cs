using System;
using System.Linq;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace solnelio.TrapElements
{
    /// <summary>
    /// Managed the Resource Handling for the mib trap elements
    /// </summary>
    public class ResHandlerTrapElements
    {
        /// <summary>
        /// static ressourcemanager
        /// </summary>
        public static ResourceManager resourceMgr;

        /// <summary>
        /// constructor 
        /// </summary>
        public ResHandlerTrapElements(Assembly assembly, string currentculture)
        {
            // Compares against the German culture's DisplayName, which itself depends on the UI
            // language, so currentculture must carry that same display text to get German.
            if (currentculture.Contains(CultureInfo.GetCultureInfo("de").DisplayName))
            {
                // Sets a static field, so the latest instance decides the language for every later
                // error message.
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.de.Resources", assembly);
            }
            else
            {
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.en.Resources", assembly);
            }
        }
    }
}
