using System;

namespace solnelio.TrapElements
{
    /// <summary>
    /// class whith covers usefull AMA trap clases
    /// </summary>
    public class AmaTrapValue
    {
        /// <summary>
        /// remove spaces
        /// </summary>
        /// <param name="value">string which contains the value</param>
        /// <returns>string without spaces</returns>
        public static string DisplayElement(string value)
        {
            // Same trimming as DefaultTrapElement.DisplayElement; null input throws.
            return value.Trim();
        }
    }
}
