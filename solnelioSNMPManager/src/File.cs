/*
 * Writes spreadsheets in the Excel XML Spreadsheet format, built from ListView contents or from a
 * remote-data table of three parallel string lists. It can also append rows to an existing
 * remote-data file. Every save method writes in the same order: AppendFileStart, AppendStyles, a
 * Worksheet with its Table and Column lines, the data rows, then AppendFileEnd. Each row is built
 * in a reused XmlDocument and written as text. The style ID constants tie cells to the styles
 * declared in AppendStyles, and GetStyle maps type names (TYPES values as strings, such as
 * GetSignType returns) to those IDs. AppendRemoteData depends on the exact line layout these
 * methods write, so it must be kept in step with them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace solnelio.SNMPManager
{
    /**
    <summary>This class save all important data and create a table to excel file.</summary>
    */
    class File
    {
        /// <summary>
        /// Style IDs put into each cell's ss:StyleID attribute; each value must equal an ss:ID that
        /// AppendStyles declares.
        /// </summary>
        private const string STYLEBOLT = "s26";
        private const string STYLESTANDARD = "s25";
        private const string STYLENUMBER0DEC = "s24";
        private const string STYLENUMBER2DEC = "s23";
        private const string STYLENUMBER1DEC = "s21";
        private const string STYLENUMBER1DECLT = "s33";
        private const string STYLENUMBER1DECGT = "s34";
        private const string STYLENUMBEREXP = "s35";
        private const string STYLENUMBEREXPLT = "s36";
        private const string STYLENUMBEREXPGT = "s37";
        /// <summary>
        /// Lowest ExpandedRowCount written by SaveListView, the fixed count written by
        /// SaveNewRemoteData, and the base AppendRemoteData uses when it cannot parse the existing
        /// count.
        /// </summary>
        private const int DEFAULTROWAMOUNT = 5;
        /// <summary>
        /// Number of header cells SaveMonitoringTable reads from the ListView's Columns, so that
        /// ListView needs at least this many columns.
        /// </summary>
        private const int MONITORINGTABLECOLUMNAMOUNT = 8;
        /// <summary>
        /// Zero-based column of the monitoring table whose cells are written as Number with the
        /// 0-decimal style; every other column is written as String.
        /// </summary>
        private const int MONITORINGTABLEINDXCOLUMN = 3;
        /// <summary>
        /// Indexes into the outer array of a remote-data table: table[0] holds the names, table[1]
        /// the values and table[2] the type names, all aligned by position.
        /// </summary>
        private const int REMOTEDATACELLNAME = 0;
        private const int REMOTEDATACELLVALUE = 1;
        private const int REMOTEDATACELLDATATYPE = 2;

        /// <summary>
        /// Types are stored and compared as their ToString text, for example "NUMBER1DECLT", in the
        /// third list of a remote-data table; STRING gives a String cell and every other name gives
        /// a Number cell.
        /// </summary>
        public enum TYPES { STRING = 0, NUMBER, NUMBER1DEC, NUMBER2DEC, NUMBER1DECLT, NUMBER1DECGT, NUMBEREXP, NUMBEREXPLT, NUMBEREXPGT }
        /// <summary>
        /// This method saves the Parameter table in an excel file.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filename"></param>
        public static void SaveListView(ListView table, string filename)
        {
            // FileMode.Create overwrites any existing file with the same name.
            XmlDocument xmdoc = new XmlDocument();
            FileStream SaveFileStream;
            SaveFileStream = new FileStream (filename, FileMode.Create);
            StreamWriter SaveFile = new StreamWriter(SaveFileStream); 

            // Variables for creation of XML files
            AppendFileStart(SaveFile);

            AppendStyles(SaveFile);

            string TableName = "tablename";

            SaveFile.WriteLine("<Worksheet ss:Name=\"" + TableName + "\">");

            // One title row plus one row per item, but never fewer than DEFAULTROWAMOUNT: 2 items
            // give max(5, 3) = 5 and 10 items give 11.
            int rowamount = Math.Max(DEFAULTROWAMOUNT, table.Items.Count + 1); // default value: 5
            SaveFile.WriteLine("<Table ss:ExpandedColumnCount=\"16\" ss:ExpandedRowCount=\"" + rowamount.ToString() + "\" x:FullColumns=\"1\"");
            SaveFile.WriteLine("x:FullRows=\"1\" ss:DefaultColumnWidth=\"65\">");
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"20\"/>"); // Column Description: width=20
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"15\"/>"); // Column Value: width=15
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"30\"/>"); // Column CumulativeTime: width=30
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"20\"/>"); // Column string value: width=20


            string title = "Title";
            SaveFile.WriteLine("<Row>");
            // The extra argument goes to the format overload of WriteLine; the text has no {0}
            // placeholder, so it is not written.
            SaveFile.WriteLine("<Cell ss:StyleID=\"" + STYLEBOLT + "\"><Data ss:Type=\"String\">" + title + "</Data></Cell>", "  ");

            SaveFile.WriteLine("</Row>");

            XmlElement XmlData;
            for (int k = 0; k < table.Items.Count; k++)
            {
                // LoadXml replaces the whole document, so each item starts from an empty Row
                // element and earlier rows are not carried over.
                xmdoc.LoadXml("<Row/>");

                XmlData = xmdoc.CreateElement("Cell");
                // The attribute is the cell's first and only one, so Attributes[0] below refers to
                // it; the namespace URI matches the ss prefix declared on Workbook by
                // AppendFileStart.
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlData.Attributes[0].Value = STYLENUMBER0DEC;
                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlInhalt.Attributes[0].Value = "Number";
                // The item's first column is written as a Number cell with the 0-decimal style,
                // and its text is trimmed.
                XmlInhalt.InnerText = table.Items[k].SubItems[0].Text.Trim();
                XmlData.AppendChild(XmlInhalt);

                // Every further subitem becomes a right-aligned String cell; its text is written
                // as a text node without trimming.
                for (int i = 1; i < table.Items[k].SubItems.Count; i++)
                {
                    XmlData = xmdoc.CreateElement("Cell");
                    XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                    XmlData.Attributes[0].Value = STYLESTANDARD;
                    xmdoc.DocumentElement.AppendChild(XmlData);
                    XmlInhalt = xmdoc.CreateElement("Data");
                    XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                    XmlInhalt.Attributes[0].Value = "String";
                    XmlData.AppendChild(XmlInhalt);

                    XmlText Inhalt = xmdoc.CreateTextNode(table.Items[k].SubItems[i].Text);
                    XmlInhalt.AppendChild(Inhalt);
                }
                String s = xmdoc.OuterXml;
                // These replacements only add line breaks after cells and around rows so the file
                // is readable; the cell content is unchanged.
                s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
                s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
                s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
                SaveFile.Write(s);
            }

            // AppendFileEnd closes the Table, Worksheet and Workbook that were opened above.
            AppendFileEnd(SaveFile);

            // close files
            SaveFile.Flush();
            // Flushing first makes sure buffered text reaches the stream before the writer and its
            // stream are closed.
            SaveFile.Close();
            SaveFileStream.Close();
            xmdoc = null;
        }

        
        /// <summary>
        /// This method saves the remote data in an excel file.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filename"></param>
        public static void SaveNewRemoteData(List<string>[] table, string filename)
        {
            XmlDocument xmdoc = new XmlDocument();
            FileStream SaveFileStream;
            SaveFileStream = new FileStream (filename, FileMode.Create);
            StreamWriter SaveFile = new StreamWriter(SaveFileStream); 
            // Used only to name the worksheet after the file name, extension included.
            FileInfo fi = new FileInfo(filename);

            // Variables for creation of XML files
            AppendFileStart(SaveFile);

            AppendStyles(SaveFile);

            SaveFile.WriteLine("<Worksheet ss:Name=\"" + fi.Name + "\">");

            // Always DEFAULTROWAMOUNT, even though this method writes only two rows;
            // AppendRemoteData adds 2 to this count each time it appends a header and a value row.
            int rowamount = DEFAULTROWAMOUNT; // default: DEFAULTROWAMOUNT
            SaveFile.WriteLine("<Table ss:ExpandedColumnCount=\"20\" ss:ExpandedRowCount=\"" + rowamount.ToString() + "\" x:FullColumns=\"1\"");
            SaveFile.WriteLine("x:FullRows=\"1\" ss:DefaultColumnWidth=\"65\">");

            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"100\"/>"); //0 Beschreibung: width=100
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"45\"/>"); //1 Wert: width=45
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"45\"/>"); //2 Einheit: width=45
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"35\"/>"); //3 Akt.ZeitSumme: width=35
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"75\"/>"); //4 Akt.Status: width=75
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"65\"/>"); //5 Status string value: width=65
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"45\"/>"); //6 Status exception: width=45

            // First row: one bold String cell per name in table[0], trimmed.
            xmdoc.LoadXml("<Row/>");
            for (int i = 0; i < table[0].Count; i++)
            {
                XmlElement XmlData = xmdoc.CreateElement("Cell");
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlData.Attributes[0].Value = STYLEBOLT;
                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlInhalt.Attributes[0].Value = "String"; 
                XmlInhalt.InnerText = table[0][i].Trim();
                XmlData.AppendChild(XmlInhalt);
            }
            // OuterXml gives the row as one line; if table[0] is empty it stays "<Row />" and none
            // of the replacements match.
            String s = xmdoc.OuterXml;
            s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
            s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
            s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
            SaveFile.Write(s);
            // Second row: one cell per name, holding the matching value from table[1], with its
            // style and Number or String type taken from table[2].
            xmdoc.LoadXml("<Row/>");
            for (int i = 0; i < table[0].Count; i++)
            {
                XmlElement XmlData = xmdoc.CreateElement("Cell");
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                // Sets the only attribute of the cell, its StyleID, from the type name, for
                // example "NUMBER2DEC" gives STYLENUMBER2DEC.
                GetStyle(table, i, XmlData);
                // Only the exact name "STRING" gives a String cell; any other text, including an
                // unknown type name, gives a Number cell.
                if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.STRING.ToString()) == true)
                    XmlInhalt.Attributes[0].Value = "String";
                else
                    XmlInhalt.Attributes[0].Value = "Number";

                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlData.AppendChild(XmlInhalt);

                XmlText Inhalt = xmdoc.CreateTextNode(table[(int)REMOTEDATACELLVALUE][i].ToString());
                XmlInhalt.AppendChild(Inhalt);
            }

            s = xmdoc.OuterXml;
            s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
            s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
            s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
            SaveFile.Write(s);

            // Same closing as in SaveListView, which leaves the layout that AppendRemoteData later
            // scans for.
            AppendFileEnd(SaveFile);

            // close files
            SaveFile.Flush();
            SaveFile.Close();
            SaveFileStream.Close();
            xmdoc = null;
        }


        /// <summary>
        /// Appends the style of the parameter to the xml row
        /// </summary>
        /// <param name="table">Table with all parameters. An Index can be called by table[{constant name REMOTEDATACELLNAME, REMOTEDATACELLVALUE, REMOTEDATACELLDATATYPE}][index]</param>
        /// <param name="i">index of parameter in table</param>
        /// <param name="Cell">xml row to append the style information</param>
        private static void GetStyle(List<string>[] table, int i, XmlElement Cell)
        {
            // Compares the type name in table[2] at index i with each TYPES name in turn and
            // writes the matching style ID into Attributes[0], which must be the StyleID
            // attribute. "STRING" and any unknown name fall through to STYLESTANDARD.
            if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBER.ToString())) // Number with 0 decimal
                Cell.Attributes[0].Value = STYLENUMBER0DEC;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBER1DEC.ToString())) // Number with 1 decimal
                Cell.Attributes[0].Value = STYLENUMBER1DEC;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBER2DEC.ToString())) // Number with 2 decimals
                Cell.Attributes[0].Value = STYLENUMBER2DEC;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBER1DECLT.ToString())) // Number with 1 decimals <
                Cell.Attributes[0].Value = STYLENUMBER1DECLT;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBER1DECGT.ToString())) // Number with 1 decimals >
                Cell.Attributes[0].Value = STYLENUMBER1DECGT;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBEREXP.ToString())) // Number with exp format
                Cell.Attributes[0].Value = STYLENUMBEREXP;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBEREXPLT.ToString())) // Number with exp format <
                Cell.Attributes[0].Value = STYLENUMBEREXPLT;
            else if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.NUMBEREXPGT.ToString())) // Number with exp format >
                Cell.Attributes[0].Value = STYLENUMBEREXPGT;
            else
                Cell.Attributes[0].Value = STYLESTANDARD;
        }

        
        /// <summary>
        /// Appends the file end to the streamwriter
        /// </summary>
        /// <param name="SaveMe">the stream writer</param>
        private static void AppendFileEnd(StreamWriter SaveMe)
        {
            // Must stay an exact line of its own: AppendRemoteData copies lines until it reads one
            // equal to "</Table>".
            SaveMe.WriteLine("</Table>");
            SaveMe.WriteLine("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            SaveMe.WriteLine("<PageSetup>");
            SaveMe.WriteLine("<Layout x:Orientation=\"Landscape\"/>");
            SaveMe.WriteLine("<Header x:Margin=\"0.4921259845\"/>");
            SaveMe.WriteLine("<Footer x:Margin=\"0.4921259845\"/>");
            SaveMe.WriteLine("x:Right=\"0.78740157499999996\" x:Top=\"0.984251969\"/>");
            SaveMe.WriteLine("</PageSetup>");
            SaveMe.WriteLine("<Print>");
            SaveMe.WriteLine("<ValidPrinterInfo/>");
            SaveMe.WriteLine("<PaperSizeIndex>9</PaperSizeIndex>");
            SaveMe.WriteLine("<HorizontalResolution>600</HorizontalResolution>");
            SaveMe.WriteLine("<VerticalResolution>600</VerticalResolution>");
            SaveMe.WriteLine("<Gridlines/>");
            SaveMe.WriteLine("</Print>");
            SaveMe.WriteLine("<Selected/>");
            SaveMe.WriteLine("<ProtectObjects>False</ProtectObjects>");
            SaveMe.WriteLine("<ProtectScenarios>False</ProtectScenarios>");
            SaveMe.WriteLine("</WorksheetOptions>");
            SaveMe.WriteLine("</Worksheet>");
            SaveMe.Write("</Workbook>" + Environment.NewLine);
            
        }

        /// <summary>
        /// Appends the Styles to the streamwriter
        /// </summary>
        /// <param name="SaveMe">the stream writer</param>

        private static void AppendStyles(StreamWriter SaveMe)
        {
            // Declares the Default style plus one style per ID constant, with each ID taken from
            // its constant. In the LT and GT formats the backslash makes the following sign a
            // literal, written as an entity inside the attribute, so 0.04 with STYLENUMBER1DECLT
            // shows as "<0.0".
            SaveMe.WriteLine("<Styles>");
            SaveMe.WriteLine("<Style ss:ID=\"Default\" ss:Name=\"Normal\">");
            SaveMe.WriteLine("<Alignment ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<Borders/>");
            SaveMe.WriteLine("<Font/>");
            SaveMe.WriteLine("<Interior/>");
            SaveMe.WriteLine("<NumberFormat/>");
            SaveMe.WriteLine("<Protection/>");
            SaveMe.WriteLine("</Style>");

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLEBOLT + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<Font x:Family=\"Swiss\" ss:Bold=\"1\"/>");
            SaveMe.WriteLine("</Style>");
            
            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBER0DEC + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"0\"/>");
            SaveMe.WriteLine("</Style>");

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLESTANDARD + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("</Style>");
            
            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBER2DEC + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"0.00\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBER1DEC + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"0.0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBER1DECLT + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"\\&lt;0.0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBER1DECGT + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"\\&gt;0.0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBEREXP + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"0.00E+0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBEREXPLT + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"\\&lt;0.00E+0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("<Style ss:ID=\"" + STYLENUMBEREXPGT + "\">");
            SaveMe.WriteLine("<Alignment ss:Horizontal=\"Right\" ss:Vertical=\"Bottom\"/>");
            SaveMe.WriteLine("<NumberFormat ss:Format=\"\\&gt;0.00E+0\"/>");
            SaveMe.Write("</Style>" + Environment.NewLine);

            SaveMe.WriteLine("</Styles>");
        }

        /// <summary>
        /// appends the start of the files to the stream
        /// </summary>
        /// <param name="SaveMe"></param>
        private static void AppendFileStart(StreamWriter SaveMe)
        {
            // Writes the XML declaration and opens Workbook with the spreadsheet default namespace
            // and the x and ss prefixes that later cells and attributes use. Workbook stays open
            // until AppendFileEnd, and AppendStyles must follow.
            SaveMe.WriteLine("<?xml version=\"1.0\"?>");
            SaveMe.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"");
            SaveMe.WriteLine("xmlns:x=\"urn:schemas-microsoft-com:office:excel\"");
            SaveMe.WriteLine("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            SaveMe.WriteLine("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            SaveMe.WriteLine("<WindowHeight>12705</WindowHeight>");
            SaveMe.WriteLine("<WindowWidth>16440</WindowWidth>");
            SaveMe.WriteLine("<WindowTopX>15</WindowTopX>");
            SaveMe.WriteLine("<WindowTopY>15</WindowTopY>");
            SaveMe.WriteLine("<ProtectStructure>False</ProtectStructure>");
            SaveMe.WriteLine("<ProtectWindows>False</ProtectWindows>");
            SaveMe.Write("</ExcelWorkbook>" + Environment.NewLine);
        }

        /// <summary>
        /// Appends the Remote Data to an existing Remote Data Excel File
        /// </summary>
        /// <param name="table">Table containing the remote data. Column 0 contains the title name, column 1 the values</param>
        /// <param name="filename">Existing Remote Data Excel File where the remote data should be added.</param>
        internal static void AppendRemoteData(List<string>[] table, string filename)
        {
            // Rewrites an existing remote-data file: lines are copied to a temporary file up to
            // the "</Table>" line, two new rows and a fresh closing are added, and the temporary
            // file is then copied over the original.
            XmlDocument xmdoc = new XmlDocument();
            FileStream SavedFileStream;

            // FileMode.Open requires the file to exist already.
            SavedFileStream = new FileStream(filename, FileMode.Open);
            StreamReader SavedFile = new StreamReader(SavedFileStream);
            
            FileStream SaveFileStream;
            // The temporary name drops the last four characters of the name and adds "_.xml", so
            // "data.xml" becomes "data_.xml".
            SaveFileStream = new FileStream (filename.Substring(0, filename.Length - 4) + "_.xml", FileMode.Create);
            StreamWriter SaveFile = new StreamWriter(SaveFileStream); 

            string row = "";
            row = SavedFile.ReadLine();
            // Read file until end of Worksheet1 reached
            while (row.Equals("</Table>") == false)
            {

                // Change the number of rows at first row
                if (row.Contains("ss:ExpandedRowCount="))
                {
                    // Index of "ExpandedRowCount=" without its "ss:" prefix, so startstring begins
                    // at that word.
                    int start = row.IndexOf("ExpandedRowCount=");
                    // The last 18 characters cut off are " x:FullColumns=\"1\"", which the save
                    // methods write at the end of this line, leaving for example
                    // ExpandedRowCount="5".
                    string startstring = row.Substring(start,row.Length-start-18);
                    // The count is taken from between the first pair of quotes, so
                    // ExpandedRowCount="5" gives "5".
                    int st = startstring.IndexOf('"') + 1;
                    int e = startstring.IndexOf('"',st);
                    string rowcountstring = startstring.Substring(st,e-st);
                    int rowcount = DEFAULTROWAMOUNT;
                    try
                    {
                        // With "5" the new count is 7; if parsing fails it becomes
                        // DEFAULTROWAMOUNT + 2, also 7.
                        rowcount = int.Parse(rowcountstring) + 2; // +2: to add remote data table row and title row
                    }
                    catch (Exception) { rowcount += 2; }
                    string newrowcountstring = "ExpandedRowCount=\"" + rowcount.ToString() + "\"";
                    // The whole old attribute text is replaced, so the line becomes for example
                    // ExpandedRowCount="7" followed by the unchanged rest.
                    row = row.Replace(startstring, newrowcountstring);
                }

                // Append saved content to new file
                SaveFile.WriteLine(row);
                // The "</Table>" line itself is not copied, so the rows written below land inside
                // the Table that AppendFileEnd closes again.
                row = SavedFile.ReadLine();
            }

            // Closing the reader also closes the stream on the original file, which must be
            // released before CopyTo overwrites that file at the end.
            SavedFile.Close();

            // Keeps the original full path as the target of the copy back.
            FileInfo fi = new FileInfo(filename);
            

            // The same two rows as in SaveNewRemoteData, a bold name row and a typed value row,
            // appended after the existing rows.
            xmdoc.LoadXml("<Row/>");
            for (int i = 0; i < table[0].Count; i++)
            {
                XmlElement XmlData = xmdoc.CreateElement("Cell");
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlData.Attributes[0].Value = STYLEBOLT;
                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlInhalt.Attributes[0].Value = "String";
                XmlInhalt.InnerText = table[0][i].Trim();
                XmlData.AppendChild(XmlInhalt);
            }
            String s = xmdoc.OuterXml;
            s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
            s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
            s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
            SaveFile.Write(s);
  

            xmdoc.LoadXml("<Row/>");
            for (int i = 0; i < table[0].Count; i++)
            {
                XmlElement XmlData = xmdoc.CreateElement("Cell");
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
               
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                GetStyle(table, i, XmlData);
                if (table[(int)REMOTEDATACELLDATATYPE][i].Equals(File.TYPES.STRING.ToString()) == true)
                    XmlInhalt.Attributes[0].Value = "String";
                else
                    XmlInhalt.Attributes[0].Value = "Number";
                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlData.AppendChild(XmlInhalt);

                XmlText Inhalt = xmdoc.CreateTextNode(table[(int)REMOTEDATACELLVALUE][i].ToString());
                XmlInhalt.AppendChild(Inhalt);
            }

            s = xmdoc.OuterXml;
            s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
            s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
            s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
            SaveFile.Write(s);

            // Writes a new "</Table>" and the worksheet and workbook closing, replacing the part
            // of the original that was not copied.
            AppendFileEnd(SaveFile);

            // close files
            SaveFile.Flush();
            SaveFile.Close();
            SaveFileStream.Close();
            SavedFileStream.Close();

            FileInfo fi2 = new FileInfo(filename.Substring(0, filename.Length - 4) + "_.xml");
            // Overwrites the original with the finished temporary file; the temporary file is
            // deleted afterwards.
            fi2.CopyTo(fi.FullName,true);
            fi2.Delete();

            xmdoc = null;
        }

        /// <summary>
        /// Chooses a TYPES name from the text of a value. An empty string gives STRING. Text
        /// containing "e-" (case-insensitive) gives an exponent type, and other text a 1-decimal
        /// type. Within each group "=" is tested before "&lt;" and then "&gt;", and with none of
        /// them the plain variant is used: "&lt;1.5E-3" gives NUMBEREXPLT, "3.2" gives NUMBER1DEC
        /// and "1E+5" also gives NUMBER1DEC. NUMBER and NUMBER2DEC are never returned.
        /// </summary>
        public static string GetSignType(string data)
        {
            if (data.Equals(""))
                return File.TYPES.STRING.ToString();

            string result = "";
            if (data.ToLower().Contains("e-"))
            {
                if (data.Contains("="))
                    result = File.TYPES.NUMBEREXP.ToString();
                else if (data.Contains("<"))
                    result = File.TYPES.NUMBEREXPLT.ToString();
                else if (data.Contains(">"))
                    result = File.TYPES.NUMBEREXPGT.ToString();
                else
                    result = File.TYPES.NUMBEREXP.ToString();
            }
            else if (data.Contains("="))
                result = File.TYPES.NUMBER1DEC.ToString();
            else if (data.Contains("<"))
                result = File.TYPES.NUMBER1DECLT.ToString();
            else if (data.Contains(">"))
                result = File.TYPES.NUMBER1DECGT.ToString();
            else
                result = File.TYPES.NUMBER1DEC.ToString();

            return result;

        }
        /// <summary>
        /// Writes the monitoring ListView as one worksheet: a bold header row from the first
        /// MONITORINGTABLECOLUMNAMOUNT column titles, then one row per item. The index column is a
        /// Number with no decimals and the rest are String.
        /// </summary>
        internal static void SaveMonitoringTable(ListView table, string filename)
        {
            XmlDocument xmdoc = new XmlDocument();
            FileStream SaveFileStream;
            SaveFileStream = new FileStream (filename, FileMode.Create);
            StreamWriter SaveFile = new StreamWriter(SaveFileStream); 

            // Variables for creation of XML files
            AppendFileStart(SaveFile);

            AppendStyles(SaveFile);

            // The worksheet name comes from the "Monitoring" resource string of frmMain's resource
            // manager.
            string TableName = frmMain.m_ResourceManager.GetString("Monitoring");

            SaveFile.WriteLine("<Worksheet ss:Name=\"" + TableName + "\">");

            // Unlike SaveListView there is no minimum: the count is the header row plus one row
            // per item.
            int rowamount = table.Items.Count+1;
            SaveFile.WriteLine("<Table ss:ExpandedColumnCount=\"16\" ss:ExpandedRowCount=\"" + rowamount.ToString() + "\" x:FullColumns=\"1\"");
            SaveFile.WriteLine("x:FullRows=\"1\" ss:DefaultColumnWidth=\"65\">");
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"100\"/>"); //0 Beschreibung: width=100
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"65\"/>"); // 1 Wert: width=65
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"40\"/>"); //2 Einheit: width=40
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"40\"/>"); //3 index: width=40
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"85\"/>"); //4 cum. Time: width=85
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"85\"/>"); //5 setting time: width=85
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"85\"/>"); //6 status: width=85
            SaveFile.WriteLine("<Column ss:AutoFitWidth=\"0\" ss:Width=\"85\"/>"); //7 date&time: width=85

            XmlElement XmlData;
            xmdoc.LoadXml("<Row/>");
            for (int i = 0; i < MONITORINGTABLECOLUMNAMOUNT; i++)
            {
                XmlData = xmdoc.CreateElement("Cell");
                XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlData.Attributes[0].Value = STYLEBOLT;
                xmdoc.DocumentElement.AppendChild(XmlData);
                XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                XmlInhalt.Attributes[0].Value = "String";
                XmlInhalt.InnerText = table.Columns[i].Text.Trim();
                XmlData.AppendChild(XmlInhalt);
            }
            String s = xmdoc.OuterXml;
            s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
            s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
            s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
            SaveFile.Write(s);

            
            for (int k = 0; k < table.Items.Count; k++)
            {
                // Each item starts a fresh Row document, and it gets as many cells as it has
                // subitems.
                xmdoc.LoadXml("<Row/>");
                for (int i = 0; i < table.Items[k].SubItems.Count; i++)
                {
                    XmlData = xmdoc.CreateElement("Cell");
                    XmlData.Attributes.Append(xmdoc.CreateAttribute("ss:StyleID", "urn:schemas-microsoft-com:office:spreadsheet"));
                    if (i == MONITORINGTABLEINDXCOLUMN)
                        XmlData.Attributes[0].Value = STYLENUMBER0DEC;
                    else
                        XmlData.Attributes[0].Value = STYLESTANDARD;
                    xmdoc.DocumentElement.AppendChild(XmlData);

                    XmlElement XmlInhalt = xmdoc.CreateElement("Data");
                    XmlInhalt.Attributes.Append(xmdoc.CreateAttribute("ss:Type", "urn:schemas-microsoft-com:office:spreadsheet"));
                    if (i == MONITORINGTABLEINDXCOLUMN)
                        XmlInhalt.Attributes[0].Value = "Number";
                    else
                        XmlInhalt.Attributes[0].Value = "String";
                    XmlData.AppendChild(XmlInhalt);

                    // Values are trimmed and null characters removed, since XML 1.0 text cannot
                    // hold that character.
                    XmlText Inhalt = xmdoc.CreateTextNode(table.Items[k].SubItems[i].Text.Trim().Replace("\0",""));
                    XmlInhalt.AppendChild(Inhalt);
                }
                s = xmdoc.OuterXml;
                s = s.Replace("</Cell>", "</Cell>" + System.Environment.NewLine);
                s = s.Replace("</Row>", "</Row>" + System.Environment.NewLine);
                s = s.Replace("<Row>", "<Row>" + System.Environment.NewLine);
                SaveFile.Write(s);
            }
            // Same closing as the other save methods, closing Table, Worksheet and Workbook.
            AppendFileEnd(SaveFile);

            // close files
            SaveFile.Flush();
            SaveFile.Close();
            SaveFileStream.Close();
            xmdoc = null;
        }

    }
}
