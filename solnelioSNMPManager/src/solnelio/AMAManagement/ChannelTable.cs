using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using solnelio.AmaElements;
using solnelio.SNMPManager;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// A user channel table, loaded from a .cha file, that the channel lists are built from when
    /// the user table is chosen (ChannelTables.BuildChannels).
    /// </summary>
    /// <remarks>
    /// A .cha file is plain text, one channel table row a line, the five cells of the row
    /// separated by ';': number, channel name, picture carrier, centre frequency and bandwidth.
    /// The frequencies are in MHz without unit with '.' as decimal separator, the bandwidth is
    /// whole MHz without unit (the ToChannelTabVal texts of the cells), e.g.
    /// "1;C21;471.25;474.00;8". Blank lines are skipped.
    /// </remarks>
    class ChannelTable
    {
        /// <summary>
        /// Most channels a table may hold.
        /// </summary>
        public const int MAXCHANNELS = 500;

        private List<string> names = new List<string>();
        // Frequencies in hundredths of a MHz, as the built-in channel tables hold them.
        private List<int> pictureCarriers = new List<int>();
        private List<int> centreFrequencies = new List<int>();

        /// <summary>
        /// An empty channel table.
        /// </summary>
        public ChannelTable()
        {
        }

        /// <summary>
        /// Reads a .cha file. The names must differ, picture carriers and centre frequencies must
        /// rise from row to row; a file that breaks a rule is refused with an exception.
        /// </summary>
        public ChannelTable(FileInfo fileInfo)
        {
            int row = 0;
            foreach (string line in System.IO.File.ReadAllLines(fileInfo.FullName))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                row++;
                string[] cells = line.Split(';');
                if (cells.Length != 5)
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Error_NoCHAFile"));
                }
                if (row > MAXCHANNELS)
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Exception_TooManyChannelsInTable"));
                }
                for (int i = 1; i < cells.Length; i++)
                {
                    cells[i] = cells[i].Trim();
                    if (cells[i].Length == 0)
                    {
                        throw new Exception(frmMain.m_ResourceManager.GetString("Exception_ValueMissingInRow") + row.ToString());
                    }
                }
                if (names.Contains(cells[1]))
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Exception_ChaNameExistsAlready") + cells[1]);
                }
                decimal picCarr, centFreq, bandwidth;
                if (!decimal.TryParse(cells[2], NumberStyles.Float, CultureInfo.InvariantCulture, out picCarr)
                    || !decimal.TryParse(cells[3], NumberStyles.Float, CultureInfo.InvariantCulture, out centFreq)
                    || !decimal.TryParse(cells[4], NumberStyles.Float, CultureInfo.InvariantCulture, out bandwidth))
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Exception_ProblemDataConvertion") + row.ToString());
                }
                int pc = (int)Math.Round(picCarr * 100);
                int cf = (int)Math.Round(centFreq * 100);
                if (names.Count > 0 && pc <= pictureCarriers[names.Count - 1])
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Exception_NoRisingPicCarrier") + row.ToString());
                }
                if (names.Count > 0 && cf <= centreFrequencies[names.Count - 1])
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Exception_NoRisingFrequs") + row.ToString());
                }
                names.Add(cells[1]);
                pictureCarriers.Add(pc);
                centreFrequencies.Add(cf);
            }
            if (row == 0)
            {
                throw new Exception(frmMain.m_ResourceManager.GetString("Error_NoCHAFile"));
            }
        }

        /// <summary>
        /// Names of the channels of a type (AmaChannelType.amaChannelTypesUser: C, S, D), the
        /// channels whose name starts with the type's letter, in table order.
        /// </summary>
        public IEnumerable<string> GetChannelNames(int channeltype)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                if (IsOfType(i, channeltype))
                {
                    list.Add(names[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Frequencies of the channels of GetChannelNames in hundredths of a MHz: the centre
        /// frequency for anadig 1 (digital), the picture carrier otherwise.
        /// </summary>
        public IEnumerable<string> GetChannelFrequencies(int channeltype, int anadig)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                if (IsOfType(i, channeltype))
                {
                    list.Add((anadig == 1 ? centreFrequencies[i] : pictureCarriers[i]).ToString());
                }
            }
            return list;
        }

        private bool IsOfType(int index, int channeltype)
        {
            return names[index].StartsWith(AmaChannelType.Values[channeltype], StringComparison.OrdinalIgnoreCase);
        }
    }
}
