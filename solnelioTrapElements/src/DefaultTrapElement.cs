using System;

namespace solnelio.TrapElements
{
    /// <summary>
    /// Default abstract class for all trap elements
    /// </summary>
    public abstract class DefaultTrapElement
    {
        /// <summary>
        /// mib node enum variable
        /// </summary>
        private Enum mibNodeEl;
        /// <summary>
        /// string which contains the value
        /// </summary>
        private String val;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="el">mib enum node</param>
        public DefaultTrapElement(Enum el)
        {
            // Goes through the property; Val stays null until the subclass sets it.
            MibNodeEl = el;
        }

        /// <summary>
        /// getter/setter of the variable mibNodeEl
        /// </summary>
        public Enum MibNodeEl
        {
            get { return mibNodeEl; }
            set { mibNodeEl = value; }
        }

        /// <summary>
        /// getter/setter of the variable Val
        /// </summary>
        public String Val
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// return the trap string
        /// </summary>
        /// <returns>string which contains the string value</returns>
        public string ToTrapString()
        {
            return Val;
        }

        /// <summary>
        /// remove spaces 
        /// </summary>
        /// <param name="value">string which include the value</param>
        /// <returns>string without spaces</returns>
        public static string DisplayElement(string value)
        {
            // Trims only leading and trailing whitespace; inner spaces stay, and a null value
            // throws.
            return value.Trim();
        }
    }
}
