using System.Reflection;
using System.Resources;
using System.Globalization;

namespace solnelio.ChaTabElements
{
    /// <summary>
    /// Provides the localized resources used by the channel table elements.
    /// </summary>
    public class ResHandlerChaTabElements
    {
        #region FIELDS

        /// <summary>
        /// The resources to parse.
        /// </summary>
        public static ResourceManager resourceMgr = null;

        /// <summary>
        /// The localized name of the frequency, used in error messages.
        /// </summary>
        public static string FREQDEFAULTSTRING = "F";

        #endregion


        #region METHODS

        /// <summary>
        /// Initialization of the resources. The German resources are used when currentculture contains the
        /// display name of the "de" culture, otherwise the English ones.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="currentculture">The name of the current culture.</param>
        public ResHandlerChaTabElements(Assembly assembly, string currentculture)
        {
            // The German resources are chosen when currentculture contains the display name of
            // "de", and that display name depends on the installed .NET UI language.
            var cInfo = CultureInfo.GetCultureInfo("de");

            if (currentculture.Contains(cInfo.DisplayName))
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.de.Resources", assembly);
            else
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.en.Resources", assembly);

            // FREQDEFAULTSTRING keeps the placeholder "F" until this line runs, and after it takes
            // the localized frequency text used in the error messages.
            FREQDEFAULTSTRING = resourceMgr.GetString("Frequency_Text");
        }

        #endregion METHODS
    }
}
