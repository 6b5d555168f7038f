/*
 * Maps the two analysis choices of amaDocsisUSAnalysiss between resource keys in Keys and value
 * strings in Values at the same positions. The value strings are a single space and "+US". A
 * private one-member enum is passed to the base constructor, where several other classes here pass
 * a Mib.Mib.NodeName value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaDocsisUSAnalysis : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        enum DummyMibNodeEl { AmaDocsisUSAnalysis };
        public enum amaDocsisUSAnalysiss
        {
            NOANALYSIS = 0,
            DOANALYSIS = 1
        }

        public AmaDocsisUSAnalysis(int indx)
            : base(DummyMibNodeEl.AmaDocsisUSAnalysis)
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaDocsisUSAnalysis() : base(DummyMibNodeEl.AmaDocsisUSAnalysis)
        {
            Key = ""; Val = "";
        }

        public static int GetIndxFromTuningMemEnum(int indx)
        {
            // Only 1 maps to DOANALYSIS. Both 0 and any other number give NOANALYSIS.
            if (indx == 1)
                return (int)amaDocsisUSAnalysiss.DOANALYSIS;
            else
                return (int)amaDocsisUSAnalysiss.NOANALYSIS;
        }
        
        public static string TableElement(string data)
        {
            // The exact value string picks the key: " " gives the text of Keys[0] and "+US" the
            // text of Keys[1]. An unmatched string makes IndexOf return -1, and the indexer then
            // throws ArgumentOutOfRangeException.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[ Values.IndexOf(data)]);
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        public static List<string> Keys = BuildKeys(new string[]{   "DocsisUSAnalysis_No",
                                                                    "DocsisUSAnalysis_Do"
                                                               });
        public static List<string> Values = BuildValues(new string[]{   " ",
                                                                        "+US"
                                                            });
    }//AmaDocsisUSAnalysis
}
