/*
 * Prints or previews a recording through one shared PrintDocument, laying out pages in hundredths
 * of an inch. Each page event is handled by one of two handlers, chosen by IsChartForm. One prints
 * the parameter row of the selected measurement tab followed by each titled chart. The other
 * prints the first chart, the analysis text lines and a two-column table of data points. Both call
 * TitleAndMeasParams for the page frame, title, footer and parameter table, and keep resume
 * indices in fields so each page event continues where the previous one stopped. Pages outside the
 * chosen range are laid out without drawing so that state still advances, and ResetPrintStartVals
 * clears it when a job ends or the preview closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;

namespace solnelio.Recording
{
    /// <summary>
    /// Holds the recording's data contexts, the print dialogs and the paging state; the resume
    /// fields are shared by both page handlers, so a job has to end or be reset before the next one
    /// starts from page 1.
    /// </summary>
    public class Recording
    {
        /// <summary>
        /// Number of measurement tabs; it sizes measdatacontext and bounds the index checks in
        /// GetMeasDataContext and SetMeasDataContext.
        /// </summary>
        public const int RECORDINGMEASTOTAL = 5;

        /// <summary>
        /// When true and the parameter table is wider than the page body, TitleAndMeasParams scales
        /// the page so the table's width fits, on pages that start at the first column.
        /// </summary>
        public bool FitToPage
        {
            get { return fitToPage; }
            set { fitToPage = value; }
        }

        private RecordingDataContext datacontext = null;
        /// <summary>
        /// One context per measurement tab, filled by Initializer; the print code reads the entry
        /// at CurrentSelectedTabIndex - 1, so tab values 1 to 5 select entries 0 to 4.
        /// </summary>
        private RecordingMeasDataContext[] measdatacontext = new RecordingMeasDataContext[RECORDINGMEASTOTAL];
        private PageSetupDialog pageSetupDialog = null;
        private PrintDocument printDocument = null;
        // The document's own controller; Mono's print preview leaves its preview controller in the
        // document, so Print sets it back.
        private PrintController printController = null;
        private PrintPreviewDialog printPreviewDialog = null;
        private PrintDialog printDialog = null;

        /// <summary>
        /// One-based number of the page being laid out, counting pages that are skipped outside the
        /// range; it is shown in the footer and compared with firstPageToPrint and lastPageToPrint.
        /// </summary>
        private int pageNumber = 1;
        private bool printSel;
        private bool fitToPage;
        /// <summary>
        /// Both -1 means every page is drawn; otherwise only pages numbered inside this inclusive
        /// range are drawn.
        /// </summary>
        private int firstPageToPrint;
        private int lastPageToPrint;
        /// <summary>
        /// Resume point of the parameter table: startRow is the next row to print, and startCol is
        /// the first column of a row whose columns did not all fit on the previous page.
        /// </summary>
        private int startRow;
        private int startCol;

        /// <summary>
        /// Drawn centred at the top of each page; Print also uses it as the document name.
        /// </summary>
        private string title = "";
        /// <summary>
        /// Set by PreparePrint in page units: one width per parameter column, and their sum plus
        /// one.
        /// </summary>
        private float listWidth;
        private float[] colsWidth = null;

        /// <summary>
        /// Pixels per inch used to turn measured text sizes into page units; factor is the
        /// multiplier that goes with it, 100 below 100 dpi and 1000 at or above.
        /// </summary>
        private float dpi = 96.0f;
        private int factor = 100;

        /// <summary>
        /// Length of MeasCharts, refreshed on each page by PreparePrint or PrepareSingleChartPrint.
        /// </summary>
        int numCharts;
        private Chart[] meas1Charts = null;
        private string[] analysisValues = null;
        private DataPointListViewModel pointsSelection = null;
        /// <summary>
        /// Cursor position string taken from a chart's Tag; it is parsed as a float to place a red
        /// vertical line over the printed chart.
        /// </summary>
        private string cursor = string.Empty;

        /// <summary>
        /// Widths of the time stamp and value columns in the single chart table, set by
        /// PrepareSingleChartPrint.
        /// </summary>
        private float[] colsTableWidth = null;
        /// <summary>
        /// Resume indices: the next chart, the next analysis text line, the next table row, and the
        /// first table column left over from a cut row.
        /// </summary>
        private int startChart;
        private int startTextIndx;
        private int startTableRow;
        private int startTableCol;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        
        public PrintDocument PrintDocument
        {
            get { return printDocument; }
            set { printDocument = value; }
        }
        
        /// <summary>
        /// Set by PageSetup, PrintPreview and Print; the preview's FormClosed handler clears it.
        /// </summary>
        public bool IsPrinting
        { get; set; }

        /// <summary>
        /// Selects which page handler draws: true gives the single chart layout, false the
        /// parameter table followed by the charts.
        /// </summary>
        public bool IsChartForm
        { get; set; }

        public RecordingDataContext RecDataContext 
        { 
            get
            {
                if(datacontext != null)
                {
                    return datacontext;
                }
                return null;
            } 
        }

        /// <summary>
        /// Returns the context for a measurement tab, or null for an index of RECORDINGMEASTOTAL or
        /// more.
        /// </summary>
        public RecordingMeasDataContext GetMeasDataContext(int index)
        {
            if(index < RECORDINGMEASTOTAL)
            {
                return measdatacontext[index];
            }

            return null;
        }

        /// <summary>
        /// Stores the context at the index; an index of RECORDINGMEASTOTAL or more is ignored.
        /// </summary>
        public void SetMeasDataContext(int index, RecordingMeasDataContext context)
        {
            if(index < RECORDINGMEASTOTAL)
            {
                measdatacontext[index] = context;
            }
        }

        /// <summary>
        /// Charts to print. PrintPage prints each chart whose first title is not empty, while
        /// PrintSingleChartPage prints only the first chart. A chart's Tag is read as the cursor
        /// string.
        /// </summary>
        public Chart[] MeasCharts
        {
            get 
            {
                if (meas1Charts != null) 
                {
                    return meas1Charts;
                }
                return null;
            }
            set
            {
                meas1Charts = value;
            }
        }

        /// <summary>
        /// Text lines printed below the chart by the single chart handler, each trimmed and placed
        /// on its own line; that handler reads its Length on every page.
        /// </summary>
        public string[] AnalysisValues
        {
            get
            {
                if (analysisValues != null)
                {
                    return analysisValues;
                }
                return null;
            }
            set
            {
                analysisValues = value;
            }
        }

        /// <summary>
        /// Data points for the single chart table; each point gives a time stamp (DataPointX) and a
        /// value (DataPointY).
        /// </summary>
        public DataPointListViewModel Points
        {
            get
            {
                if (pointsSelection != null)
                {
                    return pointsSelection;
                }
                return null;
            }
            set
            {
                pointsSelection = value;
            }
        }

        public Recording()
        {
            Initializer ();
        }

        /// <summary>
        /// Builds the data context and the five tab contexts, then wires one PrintDocument to the
        /// page setup, preview and print dialogs.
        /// </summary>
        private void Initializer()
        {
            datacontext = new RecordingDataContext();

            // Each tab context wraps the matching entry of MeasurementParametersList, so that list
            // needs at least five entries.
            SetMeasDataContext(0, new RecordingMeasDataContext(datacontext.MeasurementParametersList[0]));
            SetMeasDataContext(1, new RecordingMeasDataContext(datacontext.MeasurementParametersList[1]));
            SetMeasDataContext(2, new RecordingMeasDataContext(datacontext.MeasurementParametersList[2]));
            SetMeasDataContext(3, new RecordingMeasDataContext(datacontext.MeasurementParametersList[3]));
            SetMeasDataContext(4, new RecordingMeasDataContext(datacontext.MeasurementParametersList[4]));

            pageSetupDialog = new PageSetupDialog();
            printDocument = new PrintDocument();
            // Captured before any preview has run; Print puts it back into the document before
            // printing.
            printController = printDocument.PrintController;
            printPreviewDialog = new PrintPreviewDialog();
            printDialog = new PrintDialog();

            // Both handlers run for every page, but each returns at once unless IsChartForm
            // matches its layout, so only one of them draws.
            printDocument.PrintPage += printDocument_PrintPage;
            printDocument.PrintPage += printDocument_PrintSingleChartPage;

            pageSetupDialog.Document = printDocument;
            printPreviewDialog.Document = printDocument;
            printDialog.Document = printDocument;

            // Closing the preview ends the job, so the paging state is cleared for the next one.
            printPreviewDialog.FormClosed += printPreviewDialog_FormClosed;

            // Lets the user pick a From/To page range, which Print copies into firstPageToPrint
            // and lastPageToPrint.
            printDialog.AllowSomePages = true;
        }

        void printPreviewDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsPrinting = false;
            ResetPrintStartVals();
        }

        /// <summary>
        /// Clears every resume index and restarts page numbering at 1; called when a job ends or
        /// stops early.
        /// </summary>
        private void ResetPrintStartVals()
        {
            pageNumber = 1;
            startRow = 0;
            startCol = 0;
            startChart = 0;

            startTextIndx = 0;
            startTableRow = 0;
            startTableCol = 0;
        }

        /// <summary>
        /// Sets up one page: chooses the page unit, measures the columns, works out the frame
        /// (rectFull) and the body between the header and footer bands (rectBody), draws the title
        /// and the file name footer, then prints the parameter table from startRow and startCol.
        /// Returns false when the selected tab has no file, or when the table is done and no chart
        /// is left; otherwise it returns true with y at the next free line.
        /// </summary>
        bool TitleAndMeasParams(PrintPageEventArgs e, bool printThisPage, out Font font, out float y,
            out RectangleF rectBody, out RectangleF rectFull, out bool unprintable, out Graphics g, out bool bEndOfPage)
        {
            // Number of parameter rows: the table holds one row, built from GetRowAsStringArray.
            int s = 1;
            font = new Font("Tahoma", 8.25F);
            int x = 0;
            float h = 0;
            float a = 0;
            y = 0;
            // Inner padding of each cell on its left and right.
            float offset = 4;
            // Scale for FitToPage; it stays 1 unless the table is wider than the body.
            float zoompercent = 1;
            float b = 0;
            float c = 0;
            unprintable = false;
            g = e.Graphics;
            // The page is laid out in hundredths of an inch, the preview's unit. Mono places a
            // printer page's text where it is drawn only in points, and draws and measures it in
            // pixels of 96 dpi: that page is drawn in points scaled to hundredths of an inch, its
            // texts measured at 96 dpi, so that it shows what the preview shows (README, Start).
            // Its pages share one Graphics, whose transform is reset for each page.
            if (!printDocument.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ResetTransform();
                g.ScaleTransform(0.72f, 0.72f);
            }

            // Sets dpi and factor for this page's Graphics and measures the columns before any
            // size below uses them.
            PreparePrint(g, font);

            // With a negative clip origin the margins are converted from dpi pixels to hundredths:
            // at dpi 96, a margin X of 96 becomes 100.
            if ((g.VisibleClipBounds.X < 0))
            {
                rectFull = e.MarginBounds;
                rectFull = new RectangleF(rectFull.X / dpi * 100, rectFull.Y / dpi * 100, rectFull.Width / dpi * 100, rectFull.Height / dpi * 100);
            }
            else if (g.VisibleClipBounds.IsEmpty)
            {
                // Mono's printer pages report no clip bounds (nor printable area): the margins stay.
                rectFull = e.MarginBounds;
            }
            else
            {
                // Otherwise the margins move up and left by half of the area the printer cannot
                // reach: a page 850 wide with a visible width of 800 moves the left margin by 25.
                rectFull = new RectangleF(e.MarginBounds.Left - (e.PageBounds.Width - g.VisibleClipBounds.Width) / 2,
                e.MarginBounds.Top - (e.PageBounds.Height - g.VisibleClipBounds.Height) / 2,
                e.MarginBounds.Width, e.MarginBounds.Height);
            }
            // Inflate with a negative height moves the top down and the bottom up by two line
            // heights each, leaving bands for the title and the footer.
            rectBody = RectangleF.Inflate(rectFull, 0, -2 * font.GetHeight(dpi));            
        
            // Centres the text horizontally despite its name. The title goes at the top of
            // rectFull, and once LineAlignment is set to Far, the footer goes at its bottom.
            StringFormat rightFormat = new StringFormat();
            rightFormat.Alignment = StringAlignment.Center;
            if (printThisPage)
            {
                g.DrawString(title, font, Brushes.Black, rectFull, rightFormat);
            }
            rightFormat.LineAlignment = StringAlignment.Far;
            // A selected tab without a file path ends the job here: no footer, no table and no
            // charts, with bEndOfPage set.
            if (!measdatacontext[datacontext.CurrentSelectedTabIndex - 1].Filepath.Equals(string.Empty))
            {
                if (printThisPage)
                {
                    // The footer is the file's name without its folder, followed by the localised
                    // page word and pageNumber.
                    g.DrawString(new System.IO.FileInfo(measdatacontext[datacontext.CurrentSelectedTabIndex - 1].Filepath).Name + ", " + ResHandlerRecording.resourceMgr.GetString("Print_Text_Page") + pageNumber,
                        font, Brushes.Black, rectFull, rightFormat);
                }
            }
            else
            {
                bEndOfPage = true;
                return false;
            }

            // The zoom is worked out only on a page that starts at the first column; a page that
            // continues cut-off columns keeps a zoom of 1.
            if (startCol == 0)
            {
                if (fitToPage && listWidth > rectBody.Width)
                {
                    zoompercent = rectBody.Width / listWidth;
                }
            }
            // Dividing by the zoom enlarges the rectangles in unscaled units, so they map back
            // onto the page after ScaleTransform: with a body 750 wide and a list 1000 wide, the
            // zoom is 0.75 and the body becomes 1000 wide.
            rectFull = new RectangleF(rectFull.X / zoompercent,
                rectFull.Y / zoompercent,
                rectFull.Width / zoompercent,
                rectFull.Height / zoompercent);

            rectBody = new RectangleF(rectBody.X / zoompercent,
                rectBody.Y / zoompercent,
                rectBody.Width / zoompercent,
                rectBody.Height / zoompercent);

            if (printThisPage)
            {
                // The zoom adds to the page's scale to hundredths of an inch, as for the title
                // above (Mono ignores a PageScale such as Inch / 0.01).
                g.ScaleTransform(zoompercent, zoompercent);
            }
            x = 0;
           
            // The table starts at the body top; once the parameter row is printed, later pages
            // start y at the frame top and the charts follow from there.
            if (startRow < s)
            {
                y = rectBody.Top;
            }
            else
            {
                y = rectFull.Top;
            }

            // When the parameter row is done and no chart is left to print, the page stops and no
            // more pages follow.
            if (s == 0 || startRow >= s)
            {
                if (numCharts == 0 || startChart >= numCharts)
                {
                    e.HasMorePages = false;
                    bEndOfPage = false;
                    y = rectBody.Top;
                    return false;
                }
            }

            Brush br = new SolidBrush(Color.LightGray);
            Font fnt = new Font(font, FontStyle.Bold);

            // The header row is three bold line heights tall.
            c = fnt.GetHeight(dpi) * 3;
            
            a = rectBody.Left;
            if (startRow < s)
            {
                // Header cells run from startCol rightwards while they fit; the first column that
                // does not fit is kept in x as the column to resume from.
                for (int i = startCol; i < RecordingDataContext.MEASPARCOLSTOTAL; i++)
                {
                    ColumnHeader col = new ColumnHeader();
                    col.Text = datacontext.MeasurementParametersList[datacontext.CurrentSelectedTabIndex - 1].GetColTitle(i);
                    b = colsWidth[i];

                    if (a + b <= rectBody.Right)
                    {
                        if (printThisPage)
                        {
                            g.FillRectangle(br, a, y, b, c);
                            g.DrawRectangle(Pens.Black, a, y, b, c);
                        }
                        StringFormat f = new StringFormat();
                        // A new ColumnHeader is left-aligned, so the Near branch is the one taken.
                        if (col.TextAlign == HorizontalAlignment.Left)
                            f.Alignment = StringAlignment.Near;
                        else if (col.TextAlign == HorizontalAlignment.Center)
                            f.Alignment = StringAlignment.Center;
                        else
                            f.Alignment = StringAlignment.Far;

                        f.LineAlignment = StringAlignment.Center;
                        f.FormatFlags = StringFormatFlags.NoWrap;
                        f.Trimming = StringTrimming.EllipsisCharacter;

                        // The text box is inset by offset on each side and by one more unit for
                        // the border.
                        RectangleF r = new RectangleF(a + offset, y, b - 1 - 2 * offset, c);


                        if (printThisPage)
                        {
                            g.DrawString(col.Text, fnt, Brushes.Black, r, f);
                        }
                        a += b;
                    }
                    else
                    {
                        // Not even the first column fits, so the page can make no progress;
                        // unprintable stops further pages.
                        if (i == startCol)
                        {
                            unprintable = true;
                        }
                        x = i;
                        break;
                    }
                }

                // y moves below the header row whether or not its columns all fitted.
                y = y + c;
            }

            // Rows run from startRow up to s until one would pass the body bottom.
            int j = startRow;
            bEndOfPage = false;
            while (!bEndOfPage && (j < s))
            {
                ListViewItem item = new ListViewItem(
                    datacontext.MeasurementParametersList[datacontext.CurrentSelectedTabIndex - 1].GetRowAsStringArray());
                item.Font = font;

                int itemHeight = g.MeasureString(item.Text, font).ToSize().Height;
                // Converts the measured pixel height to page units and adds 5 of padding: 13
                // pixels at 96 dpi with factor 100 gives about 13.5, so h is about 18.5.
                h = (itemHeight / dpi * factor) + 5;

                if (y + h > rectBody.Bottom)
                {
                    bEndOfPage = true;
                }
                else
                {
                    a = rectBody.Left;
                    for (int i = startCol; i < RecordingDataContext.MEASPARCOLSTOTAL; i++)
                    {
                        ColumnHeader col = new ColumnHeader();
                        col.Text = datacontext.MeasurementParametersList[datacontext.CurrentSelectedTabIndex - 1].GetColTitle(i);
                        b=colsWidth[i];

                        if (a + b <= rectBody.Right)
                        {
                            if (printThisPage)
                            {
                                g.DrawRectangle(Pens.Black, a, y, b, h);
                            }
                            StringFormat f = new StringFormat();
                            if (col.TextAlign == HorizontalAlignment.Left)
                                f.Alignment = StringAlignment.Near;
                            else if (col.TextAlign == HorizontalAlignment.Center)
                                f.Alignment = StringAlignment.Center;
                            else
                                f.Alignment = StringAlignment.Far;

                            f.LineAlignment = StringAlignment.Center;
                            f.FormatFlags = StringFormatFlags.NoWrap;
                            f.Trimming = StringTrimming.EllipsisCharacter;

                            String s1 = "";
                            Font fnt1 = item.Font;
                            // Index 0 is the item's own text and later columns come from its
                            // sub-items; a column with no sub-item prints empty.
                            if (i < item.SubItems.Count)
                            {
                                s1 = (i == 0 ? item.Text : item.SubItems[i].Text);
                                fnt1 = (i == 0 ? item.Font : item.SubItems[i].Font);
                            }

                            RectangleF r = new RectangleF(a + offset, y, b - 1 - 2 * offset, h);

                            if (printThisPage)
                            {
                                g.DrawString(s1, fnt1, Brushes.Black, r, f);
                            }
                            a += b;
                        }
                        else
                        {
                            // Columns from here on go to the next page, which repeats this row
                            // starting at column x.
                            x = i;
                            break;
                        }
                    }
                    y = y + h;
                    j++;
                }
            }
            // The row counts as printed only when every column fitted; otherwise startRow stays
            // put and startCol resumes the cut row.
            if (x == 0)
            {
                startRow = j;
            }
            startCol = x;

            br.Dispose();

            return true;
        }
        /// <summary>
        /// Page handler for the table-and-charts layout. It lays out pages one after another until
        /// one falls in the chosen range, draws that page, and sets HasMorePages from what is left.
        /// </summary>
        internal void printDocument_PrintPage(Object sender, PrintPageEventArgs e)
        {
            if (IsChartForm)
            {
                return;
            }
            bool unprintable = false;
            
            bool printThisPage = false;

            // Resume state at the start of the page last laid out; it is compared afterwards to
            // see whether that page made progress.
            int pageStartChart = 0, pageStartRow = 0, pageStartCol = 0;

            while (!printThisPage)
            {
                // With both limits at -1 every page is drawn; otherwise only pages inside the
                // range are drawn, and earlier pages are laid out only to move the resume indices
                // on.
                if (firstPageToPrint == -1 && lastPageToPrint == -1)
                {
                    printThisPage = true;
                }
                if (pageNumber >= firstPageToPrint && pageNumber <= lastPageToPrint)
                {
                    printThisPage = true; 

                }

                Font font;
                float y;
                RectangleF rectBody;
                RectangleF rectFull;
                unprintable = false;
                Graphics g;
                bool bEndOfPage;
                
                pageStartChart = startChart;
                pageStartRow = startRow;
                pageStartCol = startCol;

                // False means the tab has no file or nothing is left to print, so the state is
                // cleared and the job stops.
                if (!TitleAndMeasParams(e, printThisPage, out font, out y, out rectBody, out rectFull, out unprintable, out g, out bEndOfPage))
                {
                    ResetPrintStartVals();
                    return;
                }
                int chartIndex = startChart;
                Font titleFont = font;

                StringFormat formatCenter = new StringFormat();
                formatCenter.Alignment = StringAlignment.Center;

                // On a page that starts at the first chart, the cursor comes from the first chart
                // with a non-empty title; later pages keep that value.
                if(startChart == 0)
                {
                    int chartindx = 0;
                    while(chartindx < numCharts && MeasCharts[chartindx].Titles[0].Text.Equals(string.Empty))
                    {
                        chartindx++;
                    }

                    if(chartindx < numCharts)
                    {
                        cursor = (string)MeasCharts[chartindx].Tag;
                    }
                }

                while (!bEndOfPage && chartIndex < numCharts)
                {
                    // Charts with an empty first title are skipped and never printed.
                    if(MeasCharts[chartIndex].Titles[0].Text.Equals(string.Empty))
                    {
                        chartIndex++;
                        continue;
                    }

                    // The title sits 40 units below y, and the chart goes right under it.
                    Rectangle titleRect = new Rectangle((int)rectFull.X, (int)y + 40,
                        (int)rectFull.Width, (int)rectFull.Height);
                    string title = MeasCharts[chartIndex].Titles[0].Text;
                    SizeF titleSize = g.MeasureString(title, titleFont);
                    titleRect.Height = (int)titleSize.Height;

                    // Every chart is sized from the first chart's size.
                    Rectangle chartRect = new Rectangle((int)rectFull.X, titleRect.Bottom, MeasCharts[0].Size.Width,
                        MeasCharts[0].Size.Height);

                    // One scale for both sides keeps the aspect ratio inside the frame: a chart
                    // 800 by 400 in a frame 650 by 900 gives 0.8125 and 2.25, so it prints 650 by
                    // 325.
                    float hScaleFactor = rectFull.Width / (float)chartRect.Width;
                    float vScaleFactor = rectFull.Height / (float)chartRect.Height;

                    chartRect.Width =(int)(chartRect.Width * Math.Min(hScaleFactor, vScaleFactor));
                    chartRect.Height = (int)(chartRect.Height * Math.Min(hScaleFactor, vScaleFactor));

                    // A chart that would pass the body bottom waits for the next page, and its
                    // title is not drawn on this one.
                    if (chartRect.Y + chartRect.Height > rectBody.Bottom)
                    {
                        bEndOfPage = true;
                    }
                    else
                    {
                        if (printThisPage)
                        {
                            g.DrawString(title, titleFont, Brushes.Black, titleRect, formatCenter);
                        }

                        // Markers are shrunk to 1 for printing and set back to 5 afterwards.
                        MeasCharts[chartIndex].Series[0].MarkerSize = 1;
                        MeasCharts[chartIndex].Series[0].EmptyPointStyle.MarkerSize = 1;

                        if (printThisPage)
                        {
                            MeasCharts[chartIndex].Printing.PrintPaint(g, chartRect);
                        }

                        if(cursor != null && cursor != string.Empty)
                        {
                            PointF p = new PointF();
                            float x = 0;
                            float height = 0;

                            // The cursor is in chart pixels and is scaled by the same factor as
                            // the chart; a string that does not parse leaves x at 0.
                            if(float.TryParse(cursor, out x))
                            {
                                x = (int)(x * Math.Min(hScaleFactor, vScaleFactor));
                            }

                            x = x + chartRect.X;
                            // A float in the first chart's InnerPlotPosition.Tag gives the plot
                            // top, and the line starts two units below it.
                            if (MeasCharts[0].ChartAreas[0].InnerPlotPosition.Tag != null)
                            {
                                p = new PointF(x, chartRect.Y + ((float)MeasCharts[0].ChartAreas[0].InnerPlotPosition.Tag + 2));
                            }

                            // The first chart area's Tag holds a SizeF; its height less 2 is the
                            // length of the line.
                            if (MeasCharts[0].ChartAreas[0].Tag != null)
                            {
                                height = ((SizeF)MeasCharts[0].ChartAreas[0].Tag).Height - 2;
                            }

                            if(printThisPage)
                            {
                                g.DrawLine(Pens.Red, p.X, p.Y, p.X, p.Y + height);
                            }
                        }

                        MeasCharts[chartIndex].Series[0].MarkerSize = 5;
                        MeasCharts[chartIndex].Series[0].EmptyPointStyle.MarkerSize = 5;

                        chartRect.Y = chartRect.Y + chartRect.Height + 20;
                        // The next chart starts after this one, plus the 40-unit gap placed before
                        // its title.
                        y = y + chartRect.Height + 40;
                        chartIndex++;
                    }
                }

                // Saved so the next page continues with the chart that did not fit.
                startChart = chartIndex;

                // Counts every page laid out, drawn or not, so the range check sees each page
                // number once.
                pageNumber++;
            }

            // More pages follow while charts or cut-off columns remain and the last page made
            // progress; a column too wide for the page (unprintable) stops the job so it cannot
            // loop forever.
            e.HasMorePages = (!unprintable && (lastPageToPrint == -1 || pageNumber <= lastPageToPrint)
                && (startChart != pageStartChart || startRow != pageStartRow || startCol != pageStartCol)
                && (startChart < numCharts || startCol > 0));

            // On the last page, the numbering and the table and chart indices restart for the next
            // job.
            if (!e.HasMorePages)
            {
                pageNumber = 1;
                startRow = 0;
                startCol = 0;
                startChart = 0;
            }
        }

        /// <summary>
        /// Page handler for the single chart layout: the frame and parameter table from
        /// TitleAndMeasParams, then the first chart with its cursor line, the analysis text lines
        /// and a table of time stamps and values. Like the other handler, it lays out pages outside
        /// the range without drawing them and resumes from the start fields on each call.
        /// </summary>
        internal void printDocument_PrintSingleChartPage(Object sender, PrintPageEventArgs e)
        {
            if (!IsChartForm)
            {
                return;
            }
            bool unprintable = false;
            
            bool printThisPage = false;

            while (!printThisPage)
            {
                if (firstPageToPrint == -1 && lastPageToPrint == -1)
                {
                    printThisPage = true;
                }
                if (pageNumber >= firstPageToPrint && pageNumber <= lastPageToPrint)
                {
                    printThisPage = true;

                }

                Font font;
                float y;
                RectangleF rectBody;
                RectangleF rectFull;
                unprintable = false;
                Graphics g;
                bool bEndOfPage;

                // False here stops the job only once the text lines and table rows are all
                // printed; otherwise the chart, text and table still go on this page.
                if(!TitleAndMeasParams(e, printThisPage, out font, out y, out rectBody, out rectFull, out unprintable, out g, out bEndOfPage))
                {
                    if (startTextIndx >= analysisValues.Length && startTableRow >= Points.Count)
                    {
                        ResetPrintStartVals();
                        return;
                    }
                }

                // Sets dpi and the two table column widths for this page.
                PrepareSingleChartPrint(g, font);

                int chartIndex = startChart;
                Font titleFont = font;

                StringFormat formatCenter = new StringFormat();
                formatCenter.Alignment = StringAlignment.Center;

                // The cursor comes from the first chart's Tag on every page.
                cursor = (string)MeasCharts[0].Tag;
               

                // Only the first chart is laid out; startChart becomes 1 once it is placed, so
                // later pages go straight on to the text and table.
                while (!bEndOfPage && chartIndex < 1)
                {
                    Rectangle titleRect = new Rectangle((int)rectFull.X, (int)y + 40,
                        (int)rectFull.Width, (int)rectFull.Height);
                    string title = MeasCharts[0].Titles[0].Text;
                    SizeF titleSize = g.MeasureString(title, titleFont);
                    titleRect.Height = (int)titleSize.Height;

                    Rectangle chartRect = new Rectangle((int)rectFull.X, titleRect.Bottom, MeasCharts[0].Size.Width,
                        MeasCharts[0].Size.Height);

                    float hScaleFactor = rectFull.Width / (float)chartRect.Width;
                    float vScaleFactor = rectFull.Height / (float)chartRect.Height;
                     
                    chartRect.Width = (int)(chartRect.Width * Math.Min(hScaleFactor, vScaleFactor));
                    chartRect.Height = (int)(chartRect.Height * Math.Min(hScaleFactor, vScaleFactor));

                    if (chartRect.Y + chartRect.Height > rectBody.Bottom)
                    {
                        bEndOfPage = true;
                    }
                    else
                    {
                        if (printThisPage)
                        {
                            g.DrawString(title, titleFont, Brushes.Black, titleRect, formatCenter);
                        }

                        MeasCharts[0].Series[0].MarkerSize = 1;
                        MeasCharts[0].Series[0].EmptyPointStyle.MarkerSize = 1;

                        if (printThisPage)
                        {
                            MeasCharts[0].Printing.PrintPaint(g, chartRect);
                        }

                        if (cursor != null && cursor != string.Empty)
                        {
                            PointF p = new PointF();
                            float x = 0;
                            float height = 0;

                            if (float.TryParse(cursor, out x))
                            {
                                // The parsed value is moved one pixel right, then scaled like the
                                // chart.
                                x = (int)((x + 1) * Math.Min(hScaleFactor, vScaleFactor));
                            }

                            x = x + chartRect.X;
                            // The line starts two units below the plot top held in
                            // InnerPlotPosition.Tag, and runs for the chart area height from its
                            // Tag less 2.
                            p = new PointF(x, chartRect.Y + ((float)MeasCharts[0].ChartAreas[0].InnerPlotPosition.Tag + 2));
                            
                            SizeF chartAreaSizeEx = (SizeF)MeasCharts[0].ChartAreas[0].Tag;
                            height = chartAreaSizeEx.Height - 2;

                            if (printThisPage)
                            {
                                g.DrawLine(Pens.Red, p.X, p.Y, p.X, p.Y + height);
                            }
                        }

                        MeasCharts[0].Series[0].MarkerSize = 5;
                        MeasCharts[0].Series[0].EmptyPointStyle.MarkerSize = 5;

                        chartRect.Y = chartRect.Y + chartRect.Height + 20;
                        // A gap of 80 leaves room before the text lines.
                        y = y + chartRect.Height + 80;
                        chartIndex++;
                    }
                }

                startChart = chartIndex;


                //TextValues for chart.
                int values = startTextIndx;
                Font valuesFont = new System.Drawing.Font("Tahoma", 10);
                float offsetX = 10;
                
                // Each text line takes two line heights of a 10-point font.
                float valHeight = valuesFont.GetHeight(dpi) * 2;

                // The format is reused with left alignment for the text lines.
                formatCenter.Alignment = StringAlignment.Near;
                
                while (!bEndOfPage && values < analysisValues.Length)
                {
                    string text = analysisValues[values].Trim();

                    SizeF labelSize = g.MeasureString(text, valuesFont);

                    RectangleF valueRect = new RectangleF(rectFull.X + offsetX, 
                        y, 
                        (float)labelSize.Width, 
                        valHeight);

                    // A line that would pass the body bottom ends the page; the next page resumes
                    // at startTextIndx.
                    if (y + valHeight > rectBody.Bottom)
                    {
                        bEndOfPage = true;
                    }
                    else
                    {
                        if (printThisPage)
                        {
                            g.DrawString(text, valuesFont, Brushes.Black, valueRect, formatCenter);
                        }

                        y = y + valHeight;
                        values++;
                    }
                }
                startTextIndx = values;

                // A 20-unit gap separates the text lines from the table.
                y = y +20;

                int rowCnt = Points.Count;

                // A full page skips the table and moves on to the next page in this loop, or
                // leaves the loop once the page has been drawn.
                if(bEndOfPage)
                {
                    pageNumber++;
                    continue;
                }

                // No table rows, or all printed, ends the document here and clears the resume
                // state.
                if(rowCnt == 0 || startTableRow >= rowCnt)
                {
                    e.HasMorePages = false;
                    ResetPrintStartVals();
                    return;
                }

                // j keeps the first table column that did not fit, or 0 when all columns fitted.
                int j = 0;
                float h = 0;
                offsetX = 4;
                valHeight = 0;
                float b = 0;
                
                unprintable = false;
                j = 0;
                Brush br = new SolidBrush(Color.LightGray);
                Font headerFont = new Font(font, FontStyle.Bold);
                // The header row is three bold line heights tall.
                valHeight = headerFont.GetHeight(dpi) * 3;

                // Header cells start at the body's left edge and are drawn on every page that
                // reaches the table.
                b = rectBody.Left;


                //Print table header. 

                for (int indx = startTableCol; indx < 2; indx++)
                {
                    ColumnHeader col = new ColumnHeader();

                    // Column 0 takes the localised time stamp heading and column 1 the chart
                    // title, the same choice PrepareSingleChartPrint measured.
                    if (indx == 0)
                    {
                        col.Text = ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text");
                    }
                    else
                    {
                        col.Text = MeasCharts[0].Titles[0].Text;
                    }

                    h = colsTableWidth[indx];

                    if (b + h <= rectBody.Right)
                    {
                        if (printThisPage)
                        {
                            g.FillRectangle(br, b, y, h, valHeight);
                            g.DrawRectangle(Pens.Black, b, y, h, valHeight);
                        }
                        StringFormat f = new StringFormat();
                        if (col.TextAlign == HorizontalAlignment.Left)
                            f.Alignment = StringAlignment.Near;
                        else if (col.TextAlign == HorizontalAlignment.Center)
                            f.Alignment = StringAlignment.Center;
                        else
                            f.Alignment = StringAlignment.Far;

                        f.LineAlignment = StringAlignment.Center;
                        f.FormatFlags = StringFormatFlags.NoWrap;
                        f.Trimming = StringTrimming.EllipsisCharacter;


                        RectangleF r = new RectangleF(b + offsetX, y, h - 1 - 2 * offsetX, valHeight);

                        if (printThisPage)
                        {
                            g.DrawString(col.Text, headerFont, Brushes.Black, r, f);
                        }
                        b += h;
                    }
                    else
                    {
                        if (indx == startTableCol)
                        {
                            // Not even the first table column fits, so unprintable stops further
                            // pages.
                            unprintable = true;
                        }
                        j = indx;
                        break;
                    }
                }
                y = y + valHeight;

                ////////// Table Values Start
                int i = startTableRow;
                // Rows run from startTableRow until one would pass the body bottom; each row is
                // the time stamp as short date plus long time, and the value's ToString.
                while (!bEndOfPage && i < rowCnt)
                {
                    ListViewItem item = new ListViewItem(
                        new string[]{Points[i].DataPointX.ToShortDateString() + " " + Points[i].DataPointX.ToLongTimeString(), Points[i].DataPointY.ToString()});
                    item.Font = font;

                    int itemHeight = g.MeasureString(item.Text, item.Font).ToSize().Height;
                    // Pixel height converted to page units plus 5, as for the parameter rows.
                    valHeight = (itemHeight / dpi * factor) + 5;

                    if (y + valHeight > rectBody.Bottom)
                    {
                        bEndOfPage = true;
                    }
                    else
                    {
                        b = rectBody.Left;
                        for (int indx = startTableCol; indx < 2; indx++)
                        {
                            ColumnHeader col = new ColumnHeader();
                            if (indx == 0)
                            {
                                col.Text = ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text");
                            }
                            else
                            {
                                col.Text = MeasCharts[0].Titles[0].Text;
                            }

                            h = colsTableWidth[indx];

                            if (b + h <= rectBody.Right)
                            {
                                if (printThisPage)
                                {
                                    g.DrawRectangle(Pens.Black, b, y, h, valHeight);
                                }
                                StringFormat f = new StringFormat();
                                if (col.TextAlign == HorizontalAlignment.Left)
                                    f.Alignment = StringAlignment.Near;
                                else if (col.TextAlign == HorizontalAlignment.Center)
                                    f.Alignment = StringAlignment.Center;
                                else
                                    f.Alignment = StringAlignment.Far;

                                f.LineAlignment = StringAlignment.Center;
                                f.FormatFlags = StringFormatFlags.NoWrap;
                                f.Trimming = StringTrimming.EllipsisCharacter;

                                String s1 = "";
                                Font fnt1 = item.Font;
                                if (indx < item.SubItems.Count)
                                {
                                    s1 = (indx == 0 ? item.Text : item.SubItems[indx].Text);
                                    fnt1 = (indx == 0 ? item.Font : item.SubItems[indx].Font);
                                }

                                RectangleF r = new RectangleF(b + offsetX, y, h - 1 - 2 * offsetX, valHeight);

                                if (printThisPage)
                                {
                                    g.DrawString(s1, fnt1, Brushes.Black, r, f);
                                }
                                b += h;
                            }
                            else
                            {
                                // Cut columns go to the next page, which repeats this row starting
                                // at column j.
                                j = indx;
                                break;
                            }
                        }
                        y = y + valHeight;
                        i++;
                    }
                }
                // The row index moves on only when all columns fitted.
                if (j == 0)
                {
                    startTableRow = i;
                }
                startTableCol = j;

                pageNumber++;
            }

            // More pages follow while text lines or table rows are partly printed, or a cut column
            // waits, unless a column is too wide or the range has ended; an index still at 0 does
            // not count as pending.
            e.HasMorePages = (!unprintable && (lastPageToPrint == -1 || pageNumber <= lastPageToPrint) 
                && ((startTextIndx > 0 && startTextIndx < analysisValues.Length) 
                || (startTableRow > 0 && startTableRow < Points.Count) 
                || startTableCol > 0));

            if (!e.HasMorePages)
            {
                ResetPrintStartVals();
            }
        }

        /// <summary>
        /// Shows page setup for the shared document, so the chosen margins and paper apply to
        /// preview and print.
        /// </summary>
        public void PageSetup()
        {
            printDocument.DocumentName = "Recording";
            pageSetupDialog.Document = printDocument;
            IsPrinting = true;
            pageSetupDialog.ShowDialog();
        }

        /// <summary>
        /// Previews every page: the range is set to -1 and numbering restarts, then the modal
        /// preview runs the page handlers.
        /// </summary>
        public void PrintPreview()
        {
            printDocument.DocumentName = "Recording";
            pageNumber = 1;
            printSel = false;
            firstPageToPrint = -1;
            lastPageToPrint = -1;
            IsPrinting = true;
            printPreviewDialog.Document = printDocument;

            printPreviewDialog.ShowDialog();
            
        }

        /// <summary>
        /// Prints through the print dialog; a From/To range is kept for the page handlers, while
        /// any other range prints every page.
        /// </summary>
        public void Print()
        {
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.DocumentName = title;
                printSel = (printDialog.PrinterSettings.PrintRange == PrintRange.Selection);
                firstPageToPrint = printDialog.PrinterSettings.FromPage;
                lastPageToPrint = printDialog.PrinterSettings.ToPage;
                if (printDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    // A range of 0 to 0 prints nothing.
                    if ((firstPageToPrint == 0) && (lastPageToPrint == 0))
                    {
                        return;
                    }
                    else if ((firstPageToPrint == 0) && (lastPageToPrint != 0))
                    {
                        // Both remaining cases restart numbering at 1 and keep the range, so pages
                        // before FromPage are laid out without being drawn.
                        pageNumber = 1;
                    }
                    else if(firstPageToPrint != 0)
                    {
                        pageNumber = 1;
                    }
                }
                else
                {
                    pageNumber = 1;
                    firstPageToPrint = -1;
                    lastPageToPrint = -1;
                }
                IsPrinting = true;
                printDocument.PrintController = printController;
                printDocument.Print();
            }
        }

        /// <summary>
        /// Sets dpi from the preview's Graphics, or 96 for a printer, and measures each parameter
        /// column as the wider of its title and its value, converted to page units.
        /// </summary>
        void PreparePrint(Graphics g, Font font)
        {
            listWidth = 0;
            colsWidth = new float[RecordingDataContext.MEASPARCOLSTOTAL];
            dpi = printDocument.PrintController.IsPreview ? g.DpiX : 96f;
            // Picks factor from dpi: 100 below 100 dpi, 1000 at or above.
            if (dpi >= 100)
            {
                factor = 1000;
            }
            else
            {
                factor = 100;
            }

            for (int i = 0; i < RecordingDataContext.MEASPARCOLSTOTAL; i++)
            {
                ColumnHeader hdr = new ColumnHeader();
                hdr.Text = datacontext.MeasurementParametersList[datacontext.CurrentSelectedTabIndex - 1].GetColTitle(i);
                hdr.Width = g.MeasureString(hdr.Text, font).ToSize().Width;

                String s1 = datacontext.MeasurementParametersList[datacontext.CurrentSelectedTabIndex - 1].GetColValue(i);

                int w1 = (int)g.MeasureString(s1, font).ToSize().Width;

                int fw = Math.Max(w1, hdr.Width);
                // Width in page units plus one: a 60-pixel column at 96 dpi with factor 100 gives
                // 60 / 96 * 100 + 1 = 63.5.
                float fwd = fw / dpi * factor + 1;
                listWidth += fwd;
                colsWidth[i] = fwd;
            }
            // The sum plus 1 is what TitleAndMeasParams compares with the body width for
            // FitToPage.
            listWidth += 1;

            

            // Without charts, numCharts keeps its previous value.
            if(MeasCharts != null)
            {
                numCharts = MeasCharts.Length;
            }
        }

        /// <summary>
        /// Measures the two columns of the single chart table the same way; the first point's time
        /// stamp and value stand for every row, and a single space is measured when there are no
        /// points.
        /// </summary>
        void PrepareSingleChartPrint(Graphics g, Font font)
        {
            colsTableWidth = new float[2];
            dpi = printDocument.PrintController.IsPreview ? g.DpiX : 96f;
            if (dpi >= 100)
            {
                factor = 1000;
            }
            else
            {
                factor = 100;
            }

            for (int i = 0; i < 2; i++)
            {
                ColumnHeader hdr = new ColumnHeader();

                if(i == 0)
                {
                    hdr.Text = ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text");
                }
                else
                {
                    hdr.Text = MeasCharts[0].Titles[0].Text;
                }

                hdr.Width = g.MeasureString(hdr.Text, font).ToSize().Width;

                string s1 = " ";
                if(Points != null && Points.Count > 0)
                {
                    if (i == 0)
                    {
                        DateTime t = Points[0].DataPointX;
                        s1 = t.ToShortDateString() + " " + Points[0].DataPointX.ToLongTimeString();
                    }
                    else
                    {
                        s1 = Points[0].DataPointY.ToString();
                    }
                }

                int w1 = (int)g.MeasureString(s1, font).ToSize().Width;

                int fw = Math.Max(w1, hdr.Width);
                float fwd = fw / dpi * factor + 1;
                colsTableWidth[i] = fwd;
            }

            if (MeasCharts != null)
            {
                numCharts = MeasCharts.Length;
            }
        }
    }
}
