using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Data-log files of the device merged into one table for the data log viewer.
    /// </summary>
    /// <remarks>
    /// A data-log file is a .csv text file, one row a line, the cells separated by ';'. The files
    /// are merged in the order of their names: the rows of one file after those of the one
    /// before. A file that starts with the same line as the first file (its column titles) gives
    /// that line once only.
    /// </remarks>
    public class DataLog
    {
        /// <summary>
        /// Most files merged at once.
        /// </summary>
        public const int MAXFILES = 10;
        /// <summary>
        /// Largest data-log file in bytes.
        /// </summary>
        public const long MAXFILESIZE = 1024 * 1024;

        private List<string[]> rows = new List<string[]>();

        /// <summary>
        /// The files are read by Merge, which is given them again.
        /// </summary>
        public DataLog(string[] fileNames)
        {
        }

        /// <summary>
        /// Checks and reads the files. Runs on a background worker; when the worker is asked to
        /// stop, the merge ends with nothing merged and e.Cancel set.
        /// </summary>
        public void Merge(BackgroundWorker worker, DoWorkEventArgs e, string[] fileNames)
        {
            rows.Clear();
            if (fileNames == null || fileNames.Length == 0)
            {
                throw new Exception(frmMain.m_ResourceManager.GetString("Exception_NotEnoughFiles"));
            }
            if (fileNames.Length > MAXFILES)
            {
                throw new Exception(frmMain.m_ResourceManager.GetString("Error_TooManyFilesSelected_1") + MAXFILES.ToString()
                    + frmMain.m_ResourceManager.GetString("Error_TooManyFilesSelected_2"));
            }
            foreach (string fileName in fileNames)
            {
                FileInfo fi = new FileInfo(fileName);
                if (!fi.Extension.Equals(frmMain.DEFAULTFILEEXTENTIONCSV, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Error_NoCsvFile") + fi.Name);
                }
                if (fi.Length > MAXFILESIZE)
                {
                    throw new Exception(frmMain.m_ResourceManager.GetString("Error_FileTooBig") + fi.Name);
                }
            }

            string[] files = (string[])fileNames.Clone();
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            string firstLine = null;
            foreach (string fileName in files)
            {
                string[] lines = System.IO.File.ReadAllLines(fileName, Encoding.Default);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        rows.Clear();
                        e.Cancel = true;
                        return;
                    }
                    if (i == 0)
                    {
                        if (firstLine == null)
                        {
                            firstLine = lines[0];
                        }
                        else if (lines[0].Equals(firstLine))
                        {
                            continue;
                        }
                    }
                    rows.Add(lines[i].Length == 0 ? new string[0] : lines[i].Split(';'));
                }
            }
        }

        /// <summary>
        /// The cells of merged row index; an empty array for an empty line, null past the last
        /// row.
        /// </summary>
        public string[] GetChannelTableFromFile(int index)
        {
            if (index < rows.Count)
            {
                return rows[index];
            }
            return null;
        }
    }
}
