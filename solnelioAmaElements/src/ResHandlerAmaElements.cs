/*
 * Installs, through static fields, the resource manager that the element classes here read, plus a
 * number format. Each construction replaces both, and the element lookups need at least one
 * construction first.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;


namespace solnelio.AmaElements
{
    public class ResHandlerAmaElements
    {
        static public ResourceManager resourceMgr;
        static public NumberFormatInfo m_NumberFormat;

        public ResHandlerAmaElements(System.Reflection.Assembly assembly, string currentculture, NumberFormatInfo numberformat)
        {
            // German resources are chosen when currentculture contains the display name of the
            // "de" culture; any other text selects English.
            if (currentculture.Contains(CultureInfo.GetCultureInfo("de").DisplayName))
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.de.Resources", assembly);
            else
                resourceMgr = new ResourceManager("solnelio.SNMPManager.Properties.en.Resources", assembly);

            m_NumberFormat = numberformat;             
        }
    }
}
