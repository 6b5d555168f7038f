/*
 * Holds the constellation diagram switch as a key and value pair, picked by index from two
 * parallel lists and tied to the amaConstDiag MIB node.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Constellation diagram switch, OFF or ON; the enum indexes the Keys and Values lists.
    /// </summary>
    public class AmaConstDiag : DefaultAmaEnum, IAmaElement
    {
        public enum amaConstDiags
        {
            ConstDiagOFF,
            ConstDiagON
        }

        public static List<string> Keys = BuildKeys(new string[]{
                                                                        "ConstDiag_OFF",
                                                                        "ConstDiag_ON"
                                                                    });

        public static List<string> Values = BuildValues(new string[]{
                                                                        "OFF",
                                                                        "ON"
                                                            });

        public AmaConstDiag(int indx)
            : base(Mib.Mib.NodeName.amaConstDiag)
        {
            // An index inside both lists sets Key and Val from the same position, so
            // AmaConstDiag(1) gives ConstDiag_ON and ON. A negative or too large index leaves both
            // as the base constructor left them.
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
    }
}
