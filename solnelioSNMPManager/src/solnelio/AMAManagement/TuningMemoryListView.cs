using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using solnelio.AmaElements;
using solnelio.SNMPManager;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// The tuning memory editor: one row per memory location, column 1 the protection mark,
    /// column 2 the range, then the settings of the range in the order the tuning memory lists
    /// them (TuningMemory.ConvertTuningMemoryToArray): input source, the optical wavelength for a
    /// fibre input, then per range e.g. for TV analog/digital, norm, channel table, channel,
    /// frequency, standard and its settings. Which columns a row has follows from the range and
    /// from the settings chosen in the row; each column has a combo box of the setting's values
    /// or, for frequencies, symbol rate, sound carrier, PLS code and MIS id, a text box checked by
    /// frmMain.validateTextBox.
    /// </summary>
    public class TuningMemoryListView : DefaultListView
    {
        private bool addSubItem = false;
        private ListViewItem controlsRow = null;
        private int mouseDownRow = -1;
        private int mouseDownCol = -1;

        /// <summary>
        /// When set, a row gets (empty) cells up to its last column when its editors are built.
        /// </summary>
        public bool AddSubItem
        {
            get { return addSubItem; }
            set { addSubItem = value; }
        }

        /// <summary>
        /// 1 when the row being edited (else the selected row, else the row whose editors were
        /// built last) has a fibre input: its optical wavelength column moves every later column one
        /// place to the right. Otherwise 0.
        /// </summary>
        public int getCELLoffset()
        {
            ListViewItem row = (EditRow >= 0 && EditRow < Items.Count) ? Items[EditRow] : (SelectedItems.Count > 0 ? SelectedItems[0] : controlsRow);
            if (row != null && row.SubItems.Count > 3 && InputSourceCell().Index(row.SubItems[3].Text) == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Builds the editors of the row's columns from its range and settings.
        /// </summary>
        public void UpdateLvwTuningMemControls(ListViewItem item)
        {
            if (item == null || item.ListView != this)
            {
                return;
            }
            controlsRow = item;
            List<Cell> cells = GetRowCells(item);
            for (int col = 3; col < Columns.Count; col++)
            {
                RemoveCell(item.Index, col);
            }
            for (int i = 0; i < cells.Count && 3 + i < Columns.Count; i++)
            {
                if (cells[i].Items == null)
                {
                    AddEditableCell(item.Index, 3 + i);
                }
                else
                {
                    StringCollection items = new StringCollection();
                    items.AddRange(cells[i].Items);
                    AddComboBoxCell(item.Index, 3 + i, items);
                }
                if (addSubItem && item.SubItems.Count == 3 + i)
                {
                    item.SubItems.Add("");
                }
            }
        }

        public void OnTuningMemMouseDown(MouseEventArgs e)
        {
            EndEdit();
            ListViewItem item = GetItemAt(e.X, e.Y);
            mouseDownRow = item == null ? -1 : item.Index;
            mouseDownCol = ColumnAt(e.X);
        }

        /// <summary>
        /// A click (press and release on the same cell) opens the cell's editor, unless the row is
        /// protected ("*" in column 1).
        /// </summary>
        public void OnTuningMemMouseUp(MouseEventArgs e)
        {
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null && item.Index == mouseDownRow && ColumnAt(e.X) == mouseDownCol
                && !(item.SubItems.Count > 1 && item.SubItems[1].Text.Contains("*")))
            {
                ShowEditorLater(mouseDownRow, mouseDownCol);
            }
            mouseDownRow = -1;
            mouseDownCol = -1;
        }

        /// <summary>
        /// Empties the editor: 200 rows holding only their number, no cell editors.
        /// </summary>
        public void ClearLvwTuningMem()
        {
            EndEdit();
            RemoveAllCells();
            controlsRow = null;
            Items.Clear();
            ListViewItem[] rows = new ListViewItem[TuningMemory.MAXSTATIONS];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = new ListViewItem((i + 1).ToString());
            }
            Items.AddRange(rows);
        }

        /// <summary>
        /// Puts the rows into the tuning memory (TuningMemory.SetElement): a row without range only
        /// its protection, else an element for every filled cell.
        /// </summary>
        public void GetLvwTuningMemData()
        {
            for (int row = 0; row < Items.Count && row < TuningMemory.MAXSTATIONS; row++)
            {
                ListViewItem item = Items[row];
                TuningMemory.SetElement(row, 1, new AmaMemCellNotProtected(CellText(item, 1)));
                int range = RangeCell().Index(CellText(item, 2));
                if (range < 0)
                {
                    continue;
                }
                TuningMemory.SetElement(row, 2, new AmaRange(range));
                List<Cell> cells = GetRowCells(item);
                for (int i = 0; i < cells.Count; i++)
                {
                    string text = CellText(item, 3 + i);
                    if (text.Trim().Length > 0)
                    {
                        IAmaElement element = cells[i].Parse(text);
                        if (element != null)
                        {
                            TuningMemory.SetElement(row, 3 + i, element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks that every row holds all settings its range needs. The first incomplete row is
        /// selected and reported; false then.
        /// </summary>
        internal bool CheckLvwTuningMemData(TuningMemory tuningMemory)
        {
            EndEdit();
            TuningMemory.ClearAll();
            GetLvwTuningMemData();
            int row = -1;
            int col = -1;
            tuningMemory.CheckDataComplete(ref row, ref col);
            if (row == -1 && col == -1)
            {
                return true;
            }
            if (row >= 0 && row < Items.Count)
            {
                SelectedItems.Clear();
                Items[row].Selected = true;
                Items[row].Focused = true;
                EnsureVisible(row);
            }
            MessageBox.Show(frmMain.m_ResourceManager.GetString("Information_TuningMemDataIncomplete") + (row + 1).ToString(),
                frmMain.m_ResourceManager.GetString("Information_TuningMemDataIncompleteCaption"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// A value chosen from a combo box is one of the setting's values and needs no check.
        /// </summary>
        protected override bool AcceptEdit(int row, int col, string text, bool fromComboBox)
        {
            return fromComboBox || base.AcceptEdit(row, col, text, fromComboBox);
        }

        /// <summary>
        /// A changed setting can change the columns after it: cells whose setting changed are
        /// emptied, and the row's editors are built anew.
        /// </summary>
        protected override void OnCellChanged(int row, int col, string oldText)
        {
            ListViewItem item = Items[row];
            string text = item.SubItems[col].Text;
            item.SubItems[col].Text = oldText;
            List<Cell> before = GetRowCells(item);
            item.SubItems[col].Text = text;
            List<Cell> after = GetRowCells(item);
            int same = 0;
            while (same < before.Count && same < after.Count && before[same].Type == after[same].Type)
            {
                same++;
            }
            for (int i = 3 + same; i < item.SubItems.Count; i++)
            {
                item.SubItems[i].Text = "";
            }
            UpdateLvwTuningMemControls(item);
        }

        private static string CellText(ListViewItem item, int col)
        {
            return col < item.SubItems.Count ? item.SubItems[col].Text : "";
        }

        #region Columns of a row

        /// <summary>
        /// A column of a row: the setting's element type, the values offered (null: typed into a
        /// text box) and the conversion of a cell text into the element.
        /// </summary>
        private class Cell
        {
            public Type Type;
            public string[] Items;
            public Func<string, int> Index;
            public Func<string, IAmaElement> Parse;
        }

        /// <summary>
        /// A setting chosen from texts; create makes the element of text number i. offered limits
        /// the texts offered to those numbers.
        /// </summary>
        private static Cell Choice<T>(string[] texts, Func<int, IAmaElement> create, params int[] offered) where T : IAmaElement
        {
            Cell cell = new Cell();
            cell.Type = typeof(T);
            cell.Items = offered.Length == 0 ? texts : offered.Select(i => texts[i]).ToArray();
            cell.Index = text => Array.IndexOf(texts, text);
            cell.Parse = text =>
            {
                int i = Array.IndexOf(texts, text);
                return i < 0 ? null : create(i);
            };
            return cell;
        }

        /// <summary>
        /// A setting with a value list, shown as the list view shows it (tableElement).
        /// </summary>
        private static Cell Listed<T>(List<string> values, Func<string, string> tableElement, Func<int, IAmaElement> create, params int[] offered) where T : IAmaElement
        {
            return Choice<T>(values.Select(tableElement).ToArray(), create, offered);
        }

        /// <summary>
        /// A value typed into a text box.
        /// </summary>
        private static Cell Typed<T>(Func<string, IAmaElement> create) where T : IAmaElement
        {
            Cell cell = new Cell();
            cell.Type = typeof(T);
            cell.Index = text => -1;
            cell.Parse = text =>
            {
                try
                {
                    return create(text);
                }
                catch (Exception)
                {
                    return null;
                }
            };
            return cell;
        }

        private static Cell RangeCell()
        {
            return Listed<AmaRange>(AmaRange.Values, AmaRange.TableElement, i => new AmaRange(i));
        }

        private static Cell InputSourceCell()
        {
            return Listed<AmaInputSource>(AmaInputSource.Values, AmaInputSource.TableElement, i => new AmaInputSource(i));
        }

        private static Cell Frequency()
        {
            return Typed<AmaFrequency>(text => new AmaFrequency(text));
        }

        private static Cell SymbolRate()
        {
            return Typed<AmaSymbolRate>(text => new AmaSymbolRate(text));
        }

        private static Cell RemoteSupply()
        {
            return Listed<AmaRemoteSupplyVoltage>(AmaRemoteSupplyVoltage.Values, AmaRemoteSupplyVoltage.TableElement, i => new AmaRemoteSupplyVoltage(i));
        }

        private static Cell Modulation()
        {
            return Listed<AmaModulation>(AmaModulation.Values, DefaultAmaEnum.TableElement, i => new AmaModulation(i));
        }

        private static Cell CarrierRecovery()
        {
            return Listed<AmaCRL>(AmaCRL.Values, AmaCRL.TableElement, i => new AmaCRL(i));
        }

        private static Cell Channel(IEnumerable<string> names)
        {
            string[] texts = new string[] { "" }.Concat(names).ToArray();
            return Choice<AmaChannel>(texts, i => new AmaChannel(texts[i], true));
        }

        /// <summary>
        /// The channel names of all channel types of a table, norm and analog/digital. The channel
        /// lists of AmaChannel are left as they were.
        /// </summary>
        private static IEnumerable<string> TvChannelNames(int anadig, int norm, int chantab)
        {
            List<string> names = new List<string>(AmaChannel.AmaChannelNames);
            List<string> frequencies = new List<string>(AmaChannel.AmaChannelFrequencies);
            List<string> channels = new List<string>();
            try
            {
                for (int type = 0; type < (chantab == 1 ? AmaChannelType.Values.Count : 2); type++)
                {
                    ChannelTables.BuildChannels(anadig, norm, chantab, type);
                    channels.AddRange(AmaChannel.AmaChannelNames);
                }
            }
            finally
            {
                AmaChannel.SetAmaChannelNames(names);
                AmaChannel.SetAmaChannelFrequencies(frequencies);
            }
            return channels;
        }

        /// <summary>
        /// The columns from 3 on of a row. The list stops at a setting that decides the columns
        /// after it while it is not chosen yet.
        /// </summary>
        private List<Cell> GetRowCells(ListViewItem row)
        {
            List<Cell> cells = new List<Cell>();
            int range = RangeCell().Index(CellText(row, 2));
            if (range < 0)
            {
                return cells;
            }
            cells.Add(InputSourceCell());
            if (Choose(row, cells) == 0)
            {
                cells.Add(Listed<AmaOpticalLambda>(AmaOpticalLambda.Values, AmaOpticalLambda.TableElement, i => new AmaOpticalLambda(i)));
            }
            switch (range)
            {
                case 0:
                    AddSatCells(row, cells);
                    break;
                case 1:
                    AddTvCells(row, cells);
                    break;
                case 3:
                    cells.Add(Listed<AmaDVBStandard>(AmaDVBStandard.Values,
                        data => AmaDVBStandard.RCUSDOCEquivalent(AmaDVBStandard.TableElement(data)), i => new AmaDVBStandard(i)));
                    int std = Choose(row, cells);
                    if (std < 0)
                    {
                        break;
                    }
                    if (std != (int)AmaDVBStandard.amaDVBStds.MODOFF)
                    {
                        cells.Add(Modulation());
                        cells.Add(SymbolRate());
                        cells.Add(Frequency());
                        cells.Add(RemoteSupply());
                        cells.Add(CarrierRecovery());
                    }
                    else
                    {
                        cells.Add(Frequency());
                        cells.Add(RemoteSupply());
                    }
                    break;
                case 5:
                    cells.Add(Channel(ChannelTables.DAB_Channels_Names));
                    cells.Add(Frequency());
                    cells.Add(RemoteSupply());
                    break;
                default:
                    cells.Add(Frequency());
                    cells.Add(RemoteSupply());
                    break;
            }
            return cells;
        }

        /// <summary>
        /// Index of the value chosen in the last column of cells; -1: none.
        /// </summary>
        private static int Choose(ListViewItem row, List<Cell> cells)
        {
            return cells[cells.Count - 1].Index(CellText(row, 2 + cells.Count));
        }

        private static void AddSatCells(ListViewItem row, List<Cell> cells)
        {
            cells.Add(Listed<AmaAnaDig>(AmaAnaDig.Values, AmaAnaDig.TableElement, i => new AmaAnaDig(i)));
            int anadig = Choose(row, cells);
            if (anadig < 0)
            {
                return;
            }
            cells.Add(Listed<AmaHfIf>(AmaHfIf.Values, AmaHfIf.TableElement, i => new AmaHfIf(i)));
            int hfif = Choose(row, cells);
            if (hfif < 0)
            {
                return;
            }
            if (hfif == 1)
            {
                cells.Add(Listed<AmaLOAlignment>(AmaLOAlignment.Values, AmaLOAlignment.TableElement, i => new AmaLOAlignment(i)));
            }
            cells.Add(Frequency());
            int std = -1;
            if (anadig == 1)
            {
                cells.Add(Listed<AmaDVBStandard>(AmaDVBStandard.Values, AmaDVBStandard.TableElement, i => new AmaDVBStandard(i),
                    (int)AmaDVBStandard.amaDVBStds.DVBS, (int)AmaDVBStandard.amaDVBStds.DVBS2));
                std = Choose(row, cells);
                cells.Add(SymbolRate());
            }
            else
            {
                cells.Add(Typed<AmaSoundCarrierSAT>(text => new AmaSoundCarrierSAT(text)));
                cells.Add(Listed<AmaVideoPolarity>(AmaVideoPolarity.Values, AmaVideoPolarity.TableElement, i => new AmaVideoPolarity(i)));
            }
            cells.Add(Listed<AmaLNBDiseqcVersion>(AmaLNBDiseqcVersion.Values, AmaLNBDiseqcVersion.TableElement, i => new AmaLNBDiseqcVersion(i)));
            int diseqc = Choose(row, cells);
            if (diseqc < 0)
            {
                return;
            }
            if (diseqc == 0)
            {
                cells.Add(Listed<AmaLNBLayer>(AmaLNBLayer.Values,
                    data => AmaLNBLayer.DiseqcOffEquivalent(AmaLNBLayer.TableElement(data)), i => new AmaLNBLayer(i)));
            }
            else
            {
                cells.Add(Listed<AmaLNBLayer>(AmaLNBLayer.Values, AmaLNBLayer.TableElement, i => new AmaLNBLayer(i)));
            }
            Cell position = Listed<AmaLNBDiseqcPosition>(AmaLNBDiseqcPosition.Values, AmaLNBDiseqcPosition.TableElement, i => new AmaLNBDiseqcPosition(i));
            Cell unicableMode = Listed<AmaLNBUnicableMode>(AmaLNBUnicableMode.Values, AmaLNBUnicableMode.TableElement, i => new AmaLNBUnicableMode(i));
            Cell unicableLO = Listed<AmaLNBUnicableLO>(AmaLNBUnicableLO.Values, AmaLNBUnicableLO.TableElement, i => new AmaLNBUnicableLO(i));
            switch (diseqc)
            {
                case 1:
                case 4:
                    cells.Add(position);
                    break;
                case 2:
                    cells.Add(position);
                    string[] switches = AmaLNBDiseqcUncommSwitchCombined.GetValuesString();
                    cells.Add(Choice<AmaLNBDiseqcUncommSwitchCombined>(switches, i => new AmaLNBDiseqcUncommSwitchCombined(switches[i])));
                    cells.Add(Listed<AmaLNBDiseqcRepeats>(AmaLNBDiseqcRepeats.Values, AmaLNBDiseqcRepeats.TableElement, i => new AmaLNBDiseqcRepeats(i)));
                    break;
                case 3:
                    string[] recalls = new string[AmaLNBDiseqcRecall.diseqcrecallmax + 1];
                    for (int i = 0; i < recalls.Length; i++)
                    {
                        recalls[i] = AmaLNBDiseqcRecall.TableElement(i.ToString("00"));
                    }
                    cells.Add(Choice<AmaLNBDiseqcRecall>(recalls, i => new AmaLNBDiseqcRecall(i)));
                    break;
                case 5:
                    cells.Add(position);
                    cells.Add(Listed<AmaLNBUnicableBank>(AmaLNBUnicableBank.Values, AmaLNBUnicableBank.TableElement, i => new AmaLNBUnicableBank(i)));
                    cells.Add(Listed<AmaLNBUnicableSCRAdd>(AmaLNBUnicableSCRAdd.Values, AmaLNBUnicableSCRAdd.TableElement, i => new AmaLNBUnicableSCRAdd(i)));
                    cells.Add(unicableMode);
                    if (Choose(row, cells) == 1)
                    {
                        cells.Add(unicableLO);
                    }
                    break;
                case 6:
                    cells.Add(position);
                    cells.Add(Listed<AmaLNBJessBank>(AmaLNBJessBank.Values, AmaLNBJessBank.TableElement, i => new AmaLNBJessBank(i)));
                    cells.Add(unicableMode);
                    if (Choose(row, cells) == 1)
                    {
                        cells.Add(unicableLO);
                    }
                    break;
            }
            // PLS and MIS belong to DVB-S2 only.
            if (std == (int)AmaDVBStandard.amaDVBStds.DVBS2)
            {
                cells.Add(Listed<AmaLNBPls>(AmaLNBPls.Values, AmaLNBPls.TableElement, i => new AmaLNBPls(i)));
                cells.Add(Typed<AmaLNBPlsCode>(text => new AmaLNBPlsCode(text)));
                cells.Add(Listed<AmaLNBMis>(AmaLNBMis.Values, AmaLNBMis.TableElement, i => new AmaLNBMis(i)));
                cells.Add(Typed<AmaLNBMisId>(text => new AmaLNBMisId(text)));
            }
        }

        private static void AddTvCells(ListViewItem row, List<Cell> cells)
        {
            cells.Add(Listed<AmaAnaDig>(AmaAnaDig.Values, AmaAnaDig.TableElement, i => new AmaAnaDig(i)));
            int anadig = Choose(row, cells);
            if (anadig < 0)
            {
                return;
            }
            cells.Add(Listed<AmaNorm>(AmaNorm.Values, DefaultAmaEnum.TableElement, i => new AmaNorm(i)));
            int norm = Choose(row, cells);
            cells.Add(Listed<AmaChannelTable>(AmaChannelTable.Values, AmaChannelTable.TableElement, i => new AmaChannelTable(i)));
            int chantab = Choose(row, cells);
            cells.Add(Channel(TvChannelNames(anadig, norm, chantab)));
            cells.Add(Frequency());
            if (anadig == 0)
            {
                cells.Add(Listed<AmaSoundCarrierTV>(AmaSoundCarrierTV.Values, AmaSoundCarrierTV.TableElement, i => new AmaSoundCarrierTV(i)));
                cells.Add(RemoteSupply());
                return;
            }
            cells.Add(Listed<AmaDVBStandard>(AmaDVBStandard.Values, AmaDVBStandard.TableElement, i => new AmaDVBStandard(i),
                (int)AmaDVBStandard.amaDVBStds.DVBC, (int)AmaDVBStandard.amaDVBStds.DVBT, (int)AmaDVBStandard.amaDVBStds.USDOC,
                (int)AmaDVBStandard.amaDVBStds.EUDOC, (int)AmaDVBStandard.amaDVBStds.DVBT2, (int)AmaDVBStandard.amaDVBStds.J83B,
                (int)AmaDVBStandard.amaDVBStds.DOC31));
            Cell upstream = Listed<AmaDocsisUSAnalysis>(AmaDocsisUSAnalysis.Values, AmaDocsisUSAnalysis.TableElement, i => new AmaDocsisUSAnalysis(i));
            switch (Choose(row, cells))
            {
                case -1:
                    break;
                case (int)AmaDVBStandard.amaDVBStds.DVBT:
                case (int)AmaDVBStandard.amaDVBStds.DVBT2:
                    cells.Add(Listed<AmaDVBTChannelBandwidth>(AmaDVBTChannelBandwidth.Values, AmaDVBTChannelBandwidth.TableElement, i => new AmaDVBTChannelBandwidth(i)));
                    cells.Add(RemoteSupply());
                    break;
                case (int)AmaDVBStandard.amaDVBStds.DVBC:
                    cells.Add(Modulation());
                    cells.Add(SymbolRate());
                    cells.Add(RemoteSupply());
                    cells.Add(CarrierRecovery());
                    break;
                case (int)AmaDVBStandard.amaDVBStds.DOC31:
                    cells.Add(upstream);
                    cells.Add(Listed<AmaDocsis31Bandwidth>(AmaDocsis31Bandwidth.Values, AmaDocsis31Bandwidth.TableElement, i => new AmaDocsis31Bandwidth(i)));
                    cells.Add(Typed<AmaPLCFrequency>(text => new AmaPLCFrequency(text)));
                    cells.Add(Listed<AmaDocsis31Diplexer>(AmaDocsis31Diplexer.Values, AmaDocsis31Diplexer.TableElement, i => new AmaDocsis31Diplexer(i)));
                    break;
                default:
                    cells.Add(upstream);
                    cells.Add(Modulation());
                    cells.Add(RemoteSupply());
                    cells.Add(CarrierRecovery());
                    cells.Add(SymbolRate());
                    break;
            }
        }

        #endregion
    }
}
