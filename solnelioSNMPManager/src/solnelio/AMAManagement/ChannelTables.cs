/*
 * Builds a list of channel names and a parallel list of frequency strings, publishes both to
 * AmaChannel, and maps a frequency back to a position in those lists. Built-in tables hold rows of
 * channel number plus two values. BuildChannels picks the table from norm and channeltype and the
 * column from anadig, or copies both lists from frmMain when the external table type is chosen.
 * BuildDABChannels fills the lists from two parallel arrays. GetChannel and GetDABChannel rebuild
 * the shared AmaChannel lists before searching them, so after any lookup those lists hold whatever
 * was built last.
 */
namespace solnelio.AMAManagement
{
    using solnelio.AmaElements;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Every member is static and the class keeps no state of its own. Results are handed to
    /// AmaChannel through SetAmaChannelNames and SetAmaChannelFrequencies, so each build replaces
    /// the lists another caller may be showing.
    /// </summary>
    public sealed class ChannelTables
    {
        /// <summary>
        /// DAB channel names, paired by index with DAB_Channels_Frequ: entry i of one belongs to
        /// entry i of the other. Both arrays hold 38 entries, and a change to one must be mirrored
        /// in the other. readonly fixes only the array reference; the elements can still be
        /// overwritten.
        /// </summary>
        public static readonly string[] DAB_Channels_Names = new string[] { 
            "5A", "5B", "5C", "5D", "6A", "6B", "6C", "6D", "7A", "7B", "7C", "7D", "8A", "8B", "8C", "8D", 
            "9A", "9B", "9C", "9D", "10A", "10B", "10C", "10D", "11A", "11B", "11C", "11D", "12A", "12B", "12C", "12D", 
            "13A", "13B", "13C", "13D", "13E", "13F"
         };
        /// <summary>
        /// Frequency values for the DAB names above, in the same order. GetDABChannel returns an
        /// index into this order, so 17495 maps to 0 ("5A") and 23920 maps to 37 ("13F").
        /// </summary>
        public static readonly int[] DAB_Channels_Frequ = new int[] { 
            17495, 17665, 17835, 18005, 18195, 18365, 18535, 18705, 18895, 19065, 19235, 19405, 19595, 19765, 19935, 20105, 
            20295, 20465, 20635, 20805, 20995, 21165, 21335, 21505, 21695, 21865, 22035, 22205, 22395, 22565, 22735, 22905, 
            23080, 23250, 23420, 23580, 23750, 23920
         };
        /// <summary>
        /// Each row is {channel number, value used when anadig is not 1, value used when anadig is
        /// 1}. BuildChannels uses this table when channeltype is 0 and norm is 0 or outside 1 to 4.
        /// Row order, not channel number, decides the index GetChannel returns; row { 2, 4825, 5050
        /// } is index 0. The field is not readonly, so the whole table can be replaced at run time.
        /// </summary>
        public static int[,] C_BG_Channels = new int[,] { 
            { 2, 4825, 5050 }, { 3, 5525, 5750 }, { 4, 6225, 6450 }, { 5, 17525, 17750 }, { 6, 18225, 18450 }, { 7, 18925, 19150 }, { 8, 19625, 19850 }, { 9, 20325, 20550 }, 
            { 10, 21025, 21250 }, { 11, 21725, 21950 }, { 12, 22425, 22650 }, { 21, 47125, 47400 }, { 22, 47925, 48200 }, { 23, 48725, 49000 }, { 24, 49525, 49800 }, { 25, 50325, 50600 }, 
            { 26, 51125, 51400 }, { 27, 51925, 52200 }, { 28, 52725, 53000 }, { 29, 53525, 53800 }, { 30, 54325, 54600 }, { 31, 55125, 55400 }, { 32, 55925, 56200 }, { 33, 56725, 57000 }, 
            { 34, 57525, 57800 }, { 35, 58325, 58600 }, { 36, 59125, 59400 }, { 37, 59925, 60200 }, { 38, 60725, 61000 }, { 39, 61525, 61800 }, { 40, 62325, 62600 }, { 41, 63125, 63400 }, 
            { 42, 63925, 64200 }, { 43, 64725, 65000 }, { 44, 65525, 65800 }, { 45, 66325, 66600 }, { 46, 67125, 67400 }, { 47, 67925, 68200 }, { 48, 68725, 69000 }, { 49, 69525, 69800 }, 
            { 50, 70325, 70600 }, { 51, 71125, 71400 }, { 52, 71925, 72200 }, { 53, 72725, 73000 }, { 54, 73525, 73800 }, { 55, 74325, 74600 }, { 56, 75125, 75400 }, { 57, 75925, 76200 }, 
            { 58, 76725, 77000 }, { 59, 77525, 77800 }, { 60, 78325, 78600 }, { 61, 79125, 79400 }, { 62, 79925, 80200 }, { 63, 80725, 81000 }, { 64, 81525, 81800 }, { 65, 82325, 82600 }, 
            { 66, 83125, 83400 }, { 67, 83925, 84200 }, { 68, 84725, 85000 }, { 69, 85525, 85800 } };
        /// <summary>
        /// Same row layout as C_BG_Channels. Selected by norm 3 with channeltype 0. Channel numbers
        /// jump from 12 to 21, so list positions and channel numbers differ after row 11.
        /// </summary>
        public static int[,] C_DK_Channels = new int[,] { 
            { 1, 4975, 5250 }, { 2, 5925, 6200 }, { 3, 7725, 8000 }, { 4, 8525, 8800 }, { 5, 9325, 9600 }, { 6, 17525, 17800 }, { 7, 18325, 18600 }, { 8, 19125, 19400 }, 
            { 9, 19925, 20200 }, { 10, 20725, 21000 }, { 11, 21525, 21800 }, { 12, 22325, 22600 }, 
            { 21, 47125, 47400 }, { 22, 47925, 48200 }, { 23, 48725, 49000 }, { 24, 49525, 49800 }, { 25, 50325, 50600 }, { 26, 51125, 51400 }, { 27, 51925, 52200 }, { 28, 52725, 53000 }, 
            { 29, 53525, 53800 }, { 30, 54325, 54600 }, { 31, 55125, 55400 }, { 32, 55925, 56200 }, { 33, 56725, 57000 }, { 34, 57525, 57800 }, { 35, 58325, 58600 }, { 36, 59125, 59400 }, 
            { 37, 59925, 60200 }, { 38, 60725, 61000 }, { 39, 61525, 61800 }, { 40, 62325, 62600 }, { 41, 63125, 63400 }, { 42, 63925, 64200 }, { 43, 64725, 65000 }, { 44, 65525, 65800 }, 
            { 45, 66325, 66600 }, { 46, 67125, 67400 }, { 47, 67925, 68200 }, { 48, 68725, 69000 }, { 49, 69525, 69800 }, { 50, 70325, 70600 }, { 51, 71125, 71400 }, { 52, 71925, 72200 }, 
            { 53, 72725, 73000 }, { 54, 73525, 73800 }, { 55, 74325, 74600 }, { 56, 75125, 75400 }, { 57, 75925, 76200 }, { 58, 76725, 77000 }, { 59, 77525, 77800 }, { 60, 78325, 78600 }, 
            { 61, 79125, 79400 }, { 62, 79925, 80200 }, { 63, 80725, 81000 }, { 64, 81525, 81800 }, { 65, 82325, 82600 }, { 66, 83125, 83400 }, { 67, 83925, 84200 }, { 68, 84725, 85000 }, 
            { 69, 85525, 85800 } };
        /// <summary>
        /// Same row layout, selected by norm 2 with channeltype 0. Rows for channels 1 to 13 come
        /// first, then 21 onward. The first entry is index 0, read as 4575 or 4850 depending on
        /// anadig.
        /// </summary>
        public static int[,] C_I_Channels = new int[,] { 
            { 1, 4575, 4850 }, { 2, 5375, 5650 }, { 3, 6175, 6450 }, { 4, 17525, 17800 }, { 5, 18325, 18600 }, { 6, 19125, 19400 }, { 7, 19925, 20200 }, { 8, 20725, 21000 }, 
            { 9, 21525, 21800 }, { 10, 22325, 22600 }, { 11, 23125, 23400 }, { 12, 23925, 24200 }, { 13, 24725, 25000 }, { 21, 47125, 47400 }, { 22, 47925, 48200 }, { 23, 48725, 49000 }, 
            { 24, 49525, 49800 }, { 25, 50325, 50600 }, { 26, 51125, 51400 }, { 27, 51925, 52200 }, { 28, 52725, 53000 }, { 29, 53525, 53800 }, { 30, 54325, 54600 }, { 31, 55125, 55400 }, 
            { 32, 55925, 56200 }, { 33, 56725, 57000 }, { 34, 57525, 57800 }, { 35, 58325, 58600 }, { 36, 59125, 59400 }, { 37, 59925, 60200 }, { 38, 60725, 61000 }, { 39, 61525, 61800 }, 
            { 40, 62325, 62600 }, { 41, 63125, 63400 }, { 42, 63925, 64200 }, { 43, 64725, 65000 }, { 44, 65525, 65800 }, { 45, 66325, 66600 }, { 46, 67125, 67400 }, { 47, 67925, 68200 }, 
            { 48, 68725, 69000 }, { 49, 69525, 69800 }, { 50, 70325, 70600 }, { 51, 71125, 71400 }, { 52, 71925, 72200 }, { 53, 72725, 73000 }, { 54, 73525, 73800 }, { 55, 74325, 74600 }, 
            { 56, 75125, 75400 }, { 57, 75925, 76200 }, { 58, 76725, 77000 }, { 59, 77525, 77800 }, { 60, 78325, 78600 }, { 61, 79125, 79400 }, { 62, 79925, 80200 }, { 63, 80725, 81000 }, 
            { 64, 81525, 81800 }, { 65, 82325, 82600 }, { 66, 83125, 83400 }, { 67, 83925, 84200 }, { 68, 84725, 85000 }, { 69, 85525, 85800 } };
        /// <summary>
        /// Same row layout, selected by norm 1 with channeltype 0. Channel numbers run without a
        /// gap from 2 to 78, so a list index here is the channel number minus 2.
        /// </summary>
        public static int[,] C_MN_Channels = new int[,] { 
            { 2, 5525, 5700 }, { 3, 6125, 6300 }, { 4, 6725, 6900 }, { 5, 7725, 7500 }, { 6, 8325, 8100 }, { 7, 17525, 17700 }, { 8, 18125, 18300 }, { 9, 18725, 18900 }, 
            { 10, 19325, 19500 }, { 11, 19925, 20100 }, { 12, 20525, 20700 }, { 13, 21125, 21300 }, { 14, 47125, 47300 }, { 15, 47725, 47900 }, { 16, 48325, 48500 }, { 17, 48925, 49100 }, 
            { 18, 49525, 49700 }, { 19, 50125, 50300 }, { 20, 50725, 50900 }, { 21, 51325, 51500 }, { 22, 51925, 52100 }, { 23, 52525, 52700 }, { 24, 53125, 53300 }, { 25, 53725, 53900 }, 
            { 26, 54325, 54500 }, { 27, 54925, 55100 }, { 28, 55525, 55700 }, { 29, 56125, 56300 }, { 30, 56725, 56900 }, { 31, 57325, 57500 }, { 32, 57925, 58100 }, { 33, 58525, 58700 }, 
            { 34, 59125, 59300 }, { 35, 59725, 59900 }, { 36, 60325, 60500 }, { 37, 60925, 61100 }, { 38, 61525, 61700 }, { 39, 62125, 62300 }, { 40, 62725, 62900 }, { 41, 63325, 63500 }, 
            { 42, 63925, 64100 }, { 43, 64525, 64700 }, { 44, 65125, 65300 }, { 45, 65725, 65900 }, { 46, 66325, 66500 }, { 47, 66925, 67100 }, { 48, 67525, 67700 }, { 49, 68125, 68300 }, 
            { 50, 68725, 68900 }, { 51, 69325, 69500 }, { 52, 69925, 70100 }, { 53, 70525, 70700 }, { 54, 71125, 71300 }, { 55, 71725, 71900 }, { 56, 72325, 72500 }, { 57, 72925, 73100 }, 
            { 58, 73525, 73700 }, { 59, 74125, 74300 }, { 60, 74725, 74900 }, { 61, 75325, 75500 }, { 62, 75925, 76100 }, { 63, 76525, 76700 }, { 64, 77125, 77300 }, { 65, 77725, 77900 }, 
            { 66, 78325, 78500 }, { 67, 78925, 79100 }, { 68, 79525, 79700 }, { 69, 80125, 80300 }, { 70, 80725, 80900 }, { 71, 81325, 81500 }, { 72, 81925, 82100 }, { 73, 82525, 82700 }, 
            { 74, 83125, 83300 }, { 75, 83725, 83900 }, { 76, 84325, 84500 }, { 77, 84925, 85100 }, { 78, 85525, 85700 } };
        /// <summary>
        /// Same row layout, selected by norm 4 with channeltype 0. The first four rows carry
        /// channel numbers 91 to 94 before 1 to 6 and 21 onward. A lookup that matches 4775 (anadig
        /// not 1) returns index 0, even though the name ends in 91.
        /// </summary>
        public static int[,] C_L_Channels = new int[,] { 
            { 91, 4775, 5050 }, { 92, 5575, 5850 }, { 93, 6050, 6325 }, { 94, 6375, 6650 }, { 1, 17600, 17875 }, { 2, 18400, 18675 }, { 3, 19200, 19475 }, { 4, 20000, 20275 }, 
            { 5, 20800, 21075 }, { 6, 21600, 21875 }, { 21, 47125, 47400 }, { 22, 47925, 48200 }, { 23, 48725, 49000 }, { 24, 49525, 49800 }, { 25, 50325, 50600 }, { 26, 51125, 51400 }, 
            { 27, 51925, 52200 }, { 28, 52725, 53000 }, { 29, 53525, 53800 }, { 30, 54325, 54600 }, { 31, 55125, 55400 }, { 32, 55925, 56200 }, { 33, 56725, 57000 }, { 34, 57525, 57800 }, 
            { 35, 58325, 58600 }, { 36, 59125, 59400 }, { 37, 59925, 60200 }, { 38, 60725, 61000 }, { 39, 61525, 61800 }, { 40, 62325, 62600 }, { 41, 63125, 63400 }, { 42, 63925, 64200 }, 
            { 43, 64725, 65000 }, { 44, 65525, 65800 }, { 45, 66325, 66600 }, { 46, 67125, 67400 }, { 47, 67925, 68200 }, { 48, 68725, 69000 }, { 49, 69525, 69800 }, { 50, 70325, 70600 }, 
            { 51, 71125, 71400 }, { 52, 71925, 72200 }, { 53, 72725, 73000 }, { 54, 73525, 73800 }, { 55, 74325, 74600 }, { 56, 75125, 75400 }, { 57, 75925, 76200 }, { 58, 76725, 77000 }, 
            { 59, 77525, 77800 }, { 60, 78325, 78600 }, { 61, 79125, 79400 }, { 62, 79925, 80200 }, { 63, 80725, 81000 }, { 64, 81525, 81800 }, { 65, 82325, 82600 }, { 66, 83125, 83400 }, 
            { 67, 83925, 84200 }, { 68, 84725, 85000 }, { 69, 85525, 85800 } };

        /// <summary>
        /// Chooses the table source from norm alone. Norm 5 selects the external table held by
        /// frmMain (channeltabletype 1); any other norm selects the built-in tables
        /// (channeltabletype 0). GetChannel relies on this, so a norm of 5 reaches frmMain even
        /// when its own channeltabletype argument is 0.
        /// </summary>
        public static void BuildChannels(int anadig, int norm, int channeltype)
        {
            if (norm == 5)
            {
                BuildChannels(anadig, norm, 1, channeltype);
            }
            else
            {
                BuildChannels(anadig, norm, 0, channeltype);
            }
        }

        /// <summary>
        /// Fills a name list and a same-length frequency list, then hands both to AmaChannel,
        /// replacing what it held before. In the built-in path, anadig 1 reads each row's third
        /// column and any other anadig reads the second. Example: anadig 1, norm 0, channeltype 0
        /// gives names AmaChannelType.Values[0] plus "2", "3", …, with frequencies "5050", "5550"
        /// and so on. anadig 0 gives "4825" for the same first name.
        /// </summary>
        public static void BuildChannels(int anadig, int norm, int channeltabletype, int channeltype)
        {
            // Collects the channel names; index i here pairs with index i in list2.
            List<string> list = new List<string>();
            // Collects the frequency values as decimal strings. GetChannel searches them by exact
            // string equality.
            List<string> list2 = new List<string>();
            list.Clear();
            list2.Clear();
            // A channeltype of -1 is treated as 0, so it picks the C_ tables and the
            // AmaChannelType.Values[0] prefix.
            if (channeltype == -1)
            {
                channeltype = 0;
            }
            // Type 1 copies names and frequencies from frmMain instead of the tables in this
            // class. For type 1, norm does not affect the result; only channeltype and anadig are
            // passed on.
            if (channeltabletype == 1)
            {
                // When frmMain returns null names for this channeltype, both lists stay empty.
                // AmaChannel is then given empty lists, and any frequency lookup on them fails.
                if (solnelio.SNMPManager.frmMain.GetChaTabChaNames(channeltype) != null)
                {
                    list.AddRange(solnelio.SNMPManager.frmMain.GetChaTabChaNames(channeltype));
                    // Frequencies come from frmMain for the same channeltype, with anadig passed
                    // through. The two added lists are assumed to have matching order and length.
                    list2.AddRange(solnelio.SNMPManager.frmMain.GetChaTabChaFrequs(channeltype, anadig));
                }
            }
            else
            {
                int index;
                // anadig 1 reads column 2 of each row. Every other value, including 0 and
                // negatives, falls to the branch that reads column 1.
                if (anadig == 1)
                {
                    // norm 0 to 4 pick the BG, MN, I, DK and L tables. Inside each case,
                    // channeltype 0 picks the C_ table and every other channeltype picks the S_
                    // table.
                    switch (norm)
                    {
                        // Each name is the channeltype prefix followed by the row's channel
                        // number. With channeltype 1, the first S_BG row gives
                        // AmaChannelType.Values[1] plus "73" and frequency "7300".
                        case 0:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_BG_Channels[index, 0]);
                                    list2.Add(C_BG_Channels[index, 2].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_BG_Channels[index, 0]);
                                    list2.Add(S_BG_Channels[index, 2].ToString());
                                }
                            }
                            break;

                        case 1:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_MN_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_MN_Channels[index, 0]);
                                    list2.Add(C_MN_Channels[index, 2].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_MN_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_MN_Channels[index, 0]);
                                    list2.Add(S_MN_Channels[index, 2].ToString());
                                }
                            }
                            break;

                        case 2:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_I_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_I_Channels[index, 0]);
                                    list2.Add(C_I_Channels[index, 2].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_I_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_I_Channels[index, 0]);
                                    list2.Add(S_I_Channels[index, 2].ToString());
                                }
                            }
                            break;

                        case 3:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_DK_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_DK_Channels[index, 0]);
                                    list2.Add(C_DK_Channels[index, 2].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_DK_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_DK_Channels[index, 0]);
                                    list2.Add(S_DK_Channels[index, 2].ToString());
                                }
                            }
                            break;

                        case 4:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_L_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_L_Channels[index, 0]);
                                    list2.Add(C_L_Channels[index, 2].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_L_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_L_Channels[index, 0]);
                                    list2.Add(S_L_Channels[index, 2].ToString());
                                }
                            }
                            break;

                        // Any norm outside 0 to 4 (including 5, when called with type 0) falls
                        // back to the BG tables. Here only channeltype 0 and 1 produce entries;
                        // any other channeltype leaves both lists empty.
                        default:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_BG_Channels[index, 0]);
                                    list2.Add(C_BG_Channels[index, 2].ToString());
                                }
                            }
                            else if (channeltype == 1)
                            {
                                for (index = 0; index < S_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_BG_Channels[index, 0]);
                                    list2.Add(S_BG_Channels[index, 2].ToString());
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Mirrors the switch above, reading column 1 instead of column 2. Example:
                    // norm 3, channeltype 0 starts with frequency "4975" for channel 1 rather than
                    // "5250".
                    switch (norm)
                    {
                        case 0:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_BG_Channels[index, 0]);
                                    list2.Add(C_BG_Channels[index, 1].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_BG_Channels[index, 0]);
                                    list2.Add(S_BG_Channels[index, 1].ToString());
                                }
                            }
                            break;

                        case 1:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_MN_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_MN_Channels[index, 0]);
                                    list2.Add(C_MN_Channels[index, 1].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_MN_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_MN_Channels[index, 0]);
                                    list2.Add(S_MN_Channels[index, 1].ToString());
                                }
                            }
                            break;

                        case 2:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_I_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_I_Channels[index, 0]);
                                    list2.Add(C_I_Channels[index, 1].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_I_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_I_Channels[index, 0]);
                                    list2.Add(S_I_Channels[index, 1].ToString());
                                }
                            }
                            break;

                        case 3:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_DK_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_DK_Channels[index, 0]);
                                    list2.Add(C_DK_Channels[index, 1].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_DK_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_DK_Channels[index, 0]);
                                    list2.Add(S_DK_Channels[index, 1].ToString());
                                }
                            }
                            break;

                        case 4:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_L_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_L_Channels[index, 0]);
                                    list2.Add(C_L_Channels[index, 1].ToString());
                                }
                            }
                            else
                            {
                                for (index = 0; index < S_L_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_L_Channels[index, 0]);
                                    list2.Add(S_L_Channels[index, 1].ToString());
                                }
                            }
                            break;

                        // As in the column-2 switch, only channeltype 0 or 1 fill the lists for an
                        // unknown norm; any other channeltype publishes empty lists.
                        default:
                            if (channeltype == 0)
                            {
                                for (index = 0; index < C_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + C_BG_Channels[index, 0]);
                                    list2.Add(C_BG_Channels[index, 1].ToString());
                                }
                            }
                            else if (channeltype == 1)
                            {
                                for (index = 0; index < S_BG_Channels.GetLength(0); index++)
                                {
                                    list.Add(solnelio.AmaElements.AmaChannelType.Values[channeltype] + S_BG_Channels[index, 0]);
                                    list2.Add(S_BG_Channels[index, 1].ToString());
                                }
                            }
                            break;
                    }
                }
            }
            // Names and frequencies are set together from lists built in one pass, which keeps
            // their indexes aligned. Code that reads AmaChannel between these two calls would see
            // new names with old frequencies.
            solnelio.AmaElements.AmaChannel.SetAmaChannelNames(list);
            solnelio.AmaElements.AmaChannel.SetAmaChannelFrequencies(list2);
        }

        /// <summary>
        /// Publishes the fixed DAB lists to AmaChannel in array order. It ignores norm, anadig and
        /// channeltype, and replaces any analog list built earlier.
        /// </summary>
        public static void BuildDABChannels()
        {
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            list.Clear();
            list2.Clear();
            list.AddRange(DAB_Channels_Names);
            // Converts each frequency to its decimal string, matching the form GetChannel and
            // GetDABChannel search for.
            for (int i = 0; i < DAB_Channels_Frequ.GetLength(0); i++)
            {
                list2.Add(DAB_Channels_Frequ[i].ToString());
            }
            solnelio.AmaElements.AmaChannel.SetAmaChannelNames(list);
            solnelio.AmaElements.AmaChannel.SetAmaChannelFrequencies(list2);
        }

        /// <summary>
        /// Returns the position of frq's decimal string in a rebuilt AmaChannel frequency list, or
        /// -1. Searching stops at the first list that contains it, and IndexOf returns the first
        /// match if a value repeats. The returned index does not say which channeltype matched; the
        /// AmaChannel lists left behind are those of the match, or the last list tried when nothing
        /// matched.
        /// </summary>
        public static int GetChannel(int anadig, int norm, int channeltabletype, int frq)
        {
            // For the external table, channel types 0, 1 and 2 are tried in that order, and each
            // try overwrites AmaChannel before it is searched.
            if (channeltabletype == 1)
            {
                // Example: with frmMain's type-0 list holding frq, the result is its index there,
                // and AmaChannel keeps that type-0 list.
                BuildChannels(anadig, norm, channeltabletype, 0);
                if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
                {
                    return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
                }
                BuildChannels(anadig, norm, channeltabletype, 1);
                if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
                {
                    return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
                }
                BuildChannels(anadig, norm, channeltabletype, 2);
                if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
                {
                    return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
                }
                // No external list for types 0 to 2 held the value; AmaChannel is left holding the
                // type-2 list.
                return -1;
            }
            // Built-in path: the three-argument overload is used, so norm 5 still reads from
            // frmMain. Only channeltype 0 and then 1 are tried. Example: GetChannel(0, 0, 0, 4825)
            // builds C_BG column 1, finds "4825" at index 0 and returns 0.
            BuildChannels(anadig, norm, 0);
            if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
            {
                return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
            }
            // Second try with the S_ table of the same norm. GetChannel(1, 0, 0, 7300) misses the
            // C_BG column-2 list, then finds "7300" at index 0 of S_BG and returns 0.
            BuildChannels(anadig, norm, 1);
            if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
            {
                return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
            }
            // Neither list held the value; AmaChannel is left holding the channeltype-1 list.
            return -1;
        }

        /// <summary>
        /// Rebuilds the DAB lists in AmaChannel and returns frq's position among the DAB
        /// frequencies, or -1. Example: 18195 returns 4, which pairs with the name "6A"; 17500
        /// returns -1 because only exact values match.
        /// </summary>
        public static int GetDABChannel(int frq)
        {
            BuildDABChannels();
            if (solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.Contains(frq.ToString()))
            {
                return solnelio.AmaElements.AmaChannel.AmaChannelFrequencies.IndexOf(frq.ToString());
            }
            return -1;
        }

        /// <summary>
        /// S_ tables are used when channeltype is anything but 0 (for norm 0 to 4), with the same
        /// row layout as the C_ tables. The first row carries channel number 73, so a match on 7075
        /// or 7300 returns index 0 and the name ends in 73.
        /// </summary>
        public static int[,] S_BG_Channels = new int[,] { 
            { 73, 7075, 7300 }, { 2, 11225, 11300 }, { 3, 11925, 12100 }, { 4, 12625, 13000 }, { 5, 13325, 13550 }, { 6, 14025, 14250 }, 
            { 7, 14725, 14950 }, { 8, 15425, 15650 }, { 9, 16125, 16350 }, { 10, 16825, 17050 }, { 11, 23125, 23350 }, { 12, 23825, 24050 }, 
            { 13, 24525, 24750 }, { 14, 25225, 25450 }, { 15, 25925, 26150 }, { 16, 26625, 26850 }, { 17, 27325, 27550 }, { 18, 28025, 28250 }, 
            { 19, 28725, 28950 }, { 20, 29425, 29650 }, { 21, 30325, 30600 }, { 22, 31125, 31400 }, { 23, 31925, 32200 }, { 24, 32725, 33000 }, 
            { 25, 33525, 33800 }, { 26, 34325, 34600 }, { 27, 35125, 35400 }, { 28, 35925, 36200 }, { 29, 36725, 37000 }, { 30, 37525, 37800 }, 
            { 31, 38325, 38600 }, { 32, 39125, 39400 }, { 33, 39925, 40200 }, { 34, 40725, 41000 }, { 35, 41525, 41800 }, { 36, 42325, 42600 }, 
            { 37, 43125, 43400 }, { 38, 43925, 44200 }, { 39, 44725, 45000 }, { 40, 45525, 45800 }, { 41, 46325, 46600 } };
        /// <summary>
        /// Selected by norm 3 with a non-zero channeltype. Channel numbers run without a gap from 1
        /// to 38, so an index here is the channel number minus 1.
        /// </summary>
        public static int[,] S_DK_Channels = new int[,] { 
            { 1, 11125, 11400 }, { 2, 11925, 12200 }, { 3, 12725, 13000 }, { 4, 13525, 13800 }, { 5, 14325, 14600 }, { 6, 15125, 15400 }, 
            { 7, 15925, 16200 }, { 8, 16725, 17000 }, { 9, 23125, 23400 }, { 10, 23925, 24200 }, { 11, 24725, 25000 }, { 12, 25525, 25800 }, 
            { 13, 26325, 26600 }, { 14, 27125, 27400 }, { 15, 27925, 28200 }, { 16, 28725, 29000 }, { 17, 29525, 29800 }, { 18, 30325, 30600 }, 
            { 19, 31125, 31400 }, { 20, 31925, 32200 }, { 21, 32725, 33000 }, { 22, 33525, 33800 }, { 23, 34325, 34600 }, { 24, 35125, 35400 }, 
            { 25, 35925, 36200 }, { 26, 36725, 37000 }, { 27, 37525, 37800 }, { 28, 38325, 38600 }, { 29, 39125, 39400 }, { 30, 39925, 40200 }, 
            { 31, 40725, 41000 }, { 32, 41525, 41800 }, { 33, 42325, 42600 }, { 34, 43125, 43400 }, { 35, 43925, 44200 }, { 36, 44725, 45000 }, 
            { 37, 45525, 45800 }, { 38, 46325, 46600 } };
        /// <summary>
        /// Selected by norm 4 with a non-zero channeltype. Channel numbers skip from 7 to 14 and
        /// from 38 to 63, so list positions do not follow channel numbers past those points.
        /// </summary>
        public static int[,] S_L_Channels = new int[,] { 
            { 1, 12075, 12350 }, { 2, 12875, 13150 }, { 3, 13675, 13950 }, { 4, 14475, 14750 }, { 5, 15275, 15550 }, { 6, 16075, 16350 }, 
            { 7, 16875, 17150 }, { 14, 22475, 22750 }, { 15, 23275, 23550 }, { 16, 24075, 24350 }, { 17, 24875, 25150 }, { 18, 25675, 25950 }, 
            { 19, 26475, 26750 }, { 20, 27275, 27550 }, { 21, 28075, 28350 }, { 22, 28875, 29150 }, { 23, 29675, 29950 }, { 24, 30325, 30600 }, 
            { 25, 31125, 31400 }, { 26, 31925, 32200 }, { 27, 32725, 33000 }, { 28, 33525, 33800 }, { 29, 34325, 34600 }, { 30, 35125, 35400 }, 
            { 31, 35925, 36200 }, { 32, 36725, 37000 }, { 33, 37525, 37800 }, { 34, 38325, 38600 }, { 35, 39125, 39400 }, { 36, 39925, 40200 }, 
            { 37, 40725, 41000 }, { 38, 41525, 41800 }, { 63, 42325, 42600 }, { 64, 43125, 43400 }, { 65, 43925, 44200 }, { 66, 44725, 45000 }, 
            { 67, 45525, 45800 }, { 68, 46325, 46600 } };
        /// <summary>
        /// Selected by norm 1 with a non-zero channeltype. Channels 2 to 41 run without a gap, so
        /// an index here is the channel number minus 2.
        /// </summary>
        public static int[,] S_MN_Channels = new int[,] { 
            { 2, 11225, 11450 }, { 3, 11925, 12150 }, { 4, 12625, 12850 }, { 5, 13325, 13550 }, { 6, 14025, 14250 }, { 7, 14725, 14950 }, 
            { 8, 15425, 15650 }, { 9, 16125, 16350 }, { 10, 16825, 17050 }, { 11, 23125, 23350 }, { 12, 23825, 24050 }, { 13, 24525, 24750 }, 
            { 14, 25225, 25450 }, { 15, 25925, 26150 }, { 16, 26625, 26850 }, { 17, 27325, 27550 }, { 18, 28025, 28250 }, { 19, 28725, 28950 }, 
            { 20, 29425, 29650 }, { 21, 30325, 30600 }, { 22, 31125, 31400 }, { 23, 31925, 32200 }, { 24, 32725, 33000 }, { 25, 33525, 33800 }, 
            { 26, 34325, 34600 }, { 27, 35125, 35400 }, { 28, 35925, 36200 }, { 29, 36725, 37000 }, { 30, 37525, 37800 }, { 31, 38325, 38600 }, 
            { 32, 39125, 39400 }, { 33, 39925, 40200 }, { 34, 40725, 41000 }, { 35, 41525, 41800 }, { 36, 42325, 42600 }, { 37, 43125, 43400 }, 
            { 38, 43925, 44200 }, { 39, 44725, 45000 }, { 40, 45525, 45800 }, { 41, 46325, 46600 } };
        /// <summary>
        /// Selected by norm 2 with a non-zero channeltype. Channel numbers skip from 9 to 15, so
        /// positions from index 8 onward are the channel number minus 7.
        /// </summary>
        public static int[,] S_I_Channels = new int[,] { 
            { 2, 11225, 11450 }, { 3, 11925, 12150 }, { 4, 12625, 12850 }, { 5, 13325, 13550 }, { 6, 14025, 14250 }, { 7, 14725, 14950 }, 
            { 8, 15425, 15650 }, { 9, 16125, 16350 }, { 15, 25925, 26150 }, { 16, 26625, 26850 }, { 17, 27325, 27550 }, { 18, 28025, 28250 }, 
            { 19, 28725, 28950 }, { 20, 29425, 29650 }, { 21, 30325, 30600 }, { 22, 31125, 31400 }, { 23, 31925, 32200 }, { 24, 32725, 33000 }, 
            { 25, 33525, 33800 }, { 26, 34325, 34600 }, { 27, 35125, 35400 }, { 28, 35925, 36200 }, { 29, 36725, 37000 }, { 30, 37525, 37800 }, 
            { 31, 38325, 38600 }, { 32, 39125, 39400 }, { 33, 39925, 40200 }, { 34, 40725, 41000 }, { 35, 41525, 41800 }, { 36, 42325, 42600 }, 
            { 37, 43125, 43400 }, { 38, 43925, 44200 }, { 39, 44725, 45000 }, { 40, 45525, 45800 }, { 41, 46325, 46600 } };
    }
}
