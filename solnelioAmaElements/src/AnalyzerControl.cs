/*
 * Groups two analyzer on/off settings, freeze and max hold, as nested element types over a shared
 * abstract base. Each setting keeps two parallel OFF/ON key and value lists built once by its
 * static constructor, and an instance picks a pair by position. The base supplies a comma-to-dot
 * conversion for saving, and table output is an empty string for both settings.
 */
using System;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
   public class AnalyzerControl
    {
       public abstract class DefaultAnalyzContr : DefaultAmaEnum
       {
           public DefaultAnalyzContr(Enum el) : base(el) { }
          
           public static string TableElement (string data)
           {
               return "";
           }

           public static string SaveElement (string data)
           {
               // Empty input is returned unchanged; otherwise every comma becomes a dot, so "12,5"
               // gives "12.5". A null argument throws NullReferenceException.
               if (data.Equals(""))
               {
                   return "";
               }
               else
               {
                   return data.Replace(",", ".");
               }
           }

           /// <summary>
           /// This public method returns 0, but each nested setting also implements
           /// IAmaElement.ToTuningMemVal explicitly, returning -1. A call through the interface
           /// therefore gives -1, while a call on the class type gives 0.
           /// </summary>
           public int ToTuningMemVal(List<string> values, string amaString)
           {
                   return 0;
           }
       }


        public class AmaAnalyzerFreeze : DefaultAnalyzContr, IAmaElement, IEnumElement
        {
           /// <summary>
           /// OFF is position 0 and ON is position 1, matching the lists; the max hold enum follows
           /// the same order.
           /// </summary>
           public enum amaAnalyzerFreezes { ANALZYFREEZEOFF, ANALZYFREEZEON }
           public static List<string> Keys;
           public static List<string> Values;

           public AmaAnalyzerFreeze(int indx) : base(Mib.Mib.NodeName.amaAnalyzerFreeze)
           {
               // An index outside 0..1 leaves Key and Val as the base constructor set them.
               if (indx < Keys.Count && indx < Values.Count && indx >= 0)
               {
                   Key = Keys[indx];
                   Val = Values[indx];
               }
           }

           public AmaAnalyzerFreeze() : base(Mib.Mib.NodeName.amaAnalyzerFreeze)
           {
               Key = "";
               Val = "";
           }

           /// <summary>
           /// Hides the base TableElement, giving the same empty result.
           /// </summary>
           public static new string TableElement(string data)
           {
               return "";
           }

           // IAmaElement ///////////
           int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
           {
               return -1;
           }

           // IEnumElement ///////////
           List<string> IEnumElement.Keys
           { get { return Keys; } }
           List<string> IEnumElement.Values
           { get { return Values; } }

           static AmaAnalyzerFreeze()
           {
               Keys = BuildKeys(new string[] { "AnalyzFreeze_Off", "AnalyzFreeze_On" });
               Values = BuildValues(new string[] { "OFF", "ON" });
           }
        } 


        public class AmaAnalyzerMaxHold : DefaultAnalyzContr, IAmaElement, IEnumElement
        {
            public enum amaAnalyzerMaxHolds { ANALZYMAXHOLDOFF, ANALZYMAXHOLDON }
            public static List<string> Keys;
            public static List<string> Values;

            public AmaAnalyzerMaxHold(int indx) : base(Mib.Mib.NodeName.amaAnalyzerMaxHold)
            {
                if (indx < Keys.Count && indx < Values.Count && indx >= 0)
                {
                    Key = Keys[indx];
                    Val = Values[indx];
                }
            }

            public AmaAnalyzerMaxHold() : base(Mib.Mib.NodeName.amaAnalyzerMaxHold)
            {
                Key = "";
                Val = "";
            }


            public static new string TableElement(string data)
            {
                return "";
            }

            // IAmaElement ///////////
            int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
            {
                return -1;
            }

            // IEnumElement ///////////
            List<string> IEnumElement.Keys
            { get { return Keys; } }
            List<string> IEnumElement.Values
            { get { return Values; } }

            /// <summary>
            /// Both settings use the same values, OFF and ON, and differ only in their keys and Mib
            /// node, so a value on its own does not show which setting it belongs to.
            /// </summary>
            static AmaAnalyzerMaxHold()
            {
                Keys = BuildKeys(new string[] { "AnalyzMaxHold_Off", "AnalyzMaxHold_On" });
                Values = BuildValues(new string[] { "OFF", "ON" });
            }
        }
    }
}
