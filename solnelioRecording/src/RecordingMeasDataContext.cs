/*
 * Keeps the recorded measurement series for one recording session. Each incoming sample goes
 * through a relay command to a chart point list for its quantity, a matching limit line and a
 * one-entry current-value display, while its value is also collected into one semicolon-separated
 * text row. The level command starts each row with the timestamp and the other add commands append
 * to it, so for each sample the level command must run first and the save command last; saving
 * appends the row to the file at Filepath. SetMeasType picks a measurement type from the range and
 * mode in MeasurementParams, and that type decides the column header InitializeFile writes and how
 * AddDataLine splits a stored row back into the lists. ResetDataContext empties all point and
 * limit lists between sessions.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using solnelio.AmaElements;

namespace solnelio.Recording
{
    /// <summary>
    /// Exposes point lists, current-value lists and commands as public members; the fields below
    /// are shared by the command handlers, the file methods and the reload path in AddDataLine.
    /// </summary>
    public class RecordingMeasDataContext
    {
        #region members
        //for all type of meas:
        private DataPointListViewModel pointsMeasLevel;
        /// <summary>
        /// Limit series paired with a value series; each add handler also adds one limit point at
        /// the same time stamp as the value point.
        /// </summary>
        private DataLimitPointListViewModel pointsMeasLevelLimit;
        //PointsMeasData TV Ana:
        private DataPointListViewModel pointsMeasTemperature;
        private DataLimitPointListViewModel pointsMeasTemperatureLimit;
        private DataPointListViewModel pointsMeasSNMER;
        private DataLimitPointListViewModel pointsMeasSNMERLimit;
        //PointsMeasData TVAnIC:
        private DataPointListViewModel pointsMeasPreBER;
        private DataLimitPointListViewModel pointsMeasPreBERLimit;
        //PointsMeasData DVBTSATD:
        private DataPointListViewModel pointsMeasPostBER;
        private DataLimitPointListViewModel pointsMeasPostBERLimit;
        private DataPointListViewModel pointsMeasPE;
        private DataLimitPointListViewModel pointsMeasPELimit;
        private DataPointListViewModel pointsMeasDF;
        private DataLimitPointListViewModel pointsMeasDFLimit;
        //PointsMeasData all:
        private DataPointListViewModel pointsMeasState;

        private const int MEASVALCOLSTOTAL = 8;
        /// <summary>
        /// Single-element buffer for the text row of the sample being recorded: the level handler
        /// rebuilds element 0, the other add handlers extend it and the save command writes it. It
        /// is never cleared, so saving twice without a new level sample writes the same row again.
        /// </summary>
        private string[] dataSaveToFileArray = new string[1];

        /// <summary>
        /// Cursor, zoom and chart-size state kept for the chart view; no method in this class reads
        /// these fields except through their own properties.
        /// </summary>
        private int currentMeasParamIndex;
        private double currentCursorPosition;
        private PointF currentCursorXTextPosition;
        private float smallChartHeight;
        private float normalChartHeight;
        private float normalChartWidth;
        private int zoomCounter;
        private int highestChartIndx;
        private bool doScrollToTheVeryRight;

        /// <summary>
        /// Measurement families that decide which columns a row has; the field order for each
        /// family is fixed in SetColumnHeader and repeated in AddDataLine.
        /// </summary>
        private enum MeasTypes
        {
            FMEMIRC,
            Analog,
            TVANIC,
            DVBTSATD,
            USDOCJ83B,
            DVBCEUDOC,
            PRBS,
        }

        /// <summary>
        /// Until SetMeasType runs, the header and the reload path use the Analog layout of
        /// timestamp, level and SN/MER.
        /// </summary>
        private MeasTypes meastype = MeasTypes.Analog;

        //RelayCommand commands:
        private RelayCommand commandAddPointMeasState;
        private RelayCommand commandAddPointMeasLevel;
        private RelayCommand commandAddPointMeasSNMER;
        private RelayCommand commandAddPointMeasPreBER;
        private RelayCommand commandAddPointMeasPostBER;
        private RelayCommand commandAddPointMeasPE;
        private RelayCommand commandAddPointMeasDF;
        private RelayCommand commandAddPointMeasTemperature;
        private RelayCommand commandSaveDataToFile; 

        #endregion

        #region public members

        /// <summary>
        /// Supplies Range and Mode to SetMeasType, takes the state text from the state handler and
        /// writes its row into the file header; none of these uses checks it for null.
        /// </summary>
        public MeasurementParametersViewModel MeasurementParams
        {
            get;
            set; 
        }

        /// <summary>
        /// Target of InitializeFile and the save command; the constructor sets it to an empty
        /// string, and while it stays empty both do nothing.
        /// </summary>
        public string Filepath 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Filled by SetColumnHeader during InitializeFile; it always begins with the timestamp and
        /// level headers.
        /// </summary>
        public string ColumnHeadersString
        {
            get;
            set;
        }

        /// <summary>
        /// Header line written above the MeasurementParams row in the file; InitializeFile rebuilds
        /// it on every call.
        /// </summary>
        public string MeasParamHeaders1String
        {
            get;
            set;
        }

        /// <summary>
        /// Only set to false in the constructor; nothing else in this class reads or writes it.
        /// </summary>
        public bool AtLeastOneLockedValue
        {
            get;
            set;
        }



        
        #endregion


        #region constructor

        /// <summary>
        /// Commands are built before anything else so the command getters never return null;
        /// InitializeCurrentVals then gives each display list one empty entry, which the add
        /// handlers later replace.
        /// </summary>
        public RecordingMeasDataContext(MeasurementParametersViewModel measurementParams)
        {
            MeasurementParams = measurementParams;
            InitializeCommands();
            CurrentMeasParamIndex = 0;
            InitializeCurrentVals();
            Filepath = string.Empty;
            ColumnHeadersString = string.Empty;
            MeasParamHeaders1String = string.Empty;
            AtLeastOneLockedValue = false;
        }
        #endregion // end of constructor

        #region Command
        // delegates for Relay
        public RelayCommand CommandAddPointMeasState
        {
            // These getters return the instances built in InitializeCommands, so the same command
            // object is returned on every access.
            get { return commandAddPointMeasState; }
        }
        public RelayCommand CommandAddPointMeasLevel
        {
            get { return commandAddPointMeasLevel; }
        }
        public RelayCommand CommandAddPointMeasTemperature
        {
            get { return commandAddPointMeasTemperature; }
        }
        public RelayCommand CommandAddPointMeasSNMER
        {
            get { return commandAddPointMeasSNMER; }
        }
        public RelayCommand CommandAddPointMeasPreBER
        {
            get { return commandAddPointMeasPreBER; }
        }
        public RelayCommand CommandAddPointMeasPostBER
        {
            get { return commandAddPointMeasPostBER; }
        }
        public RelayCommand CommandAddPointMeasPE
        {
            get { return commandAddPointMeasPE; }
        }
        public RelayCommand CommandAddPointMeasDF
        {
            get { return commandAddPointMeasDF; }
        }
        public RelayCommand CommandSaveDataToFile
        {
            get { return commandSaveDataToFile; }
        }


        #endregion

        #region Properties

        /// <summary>
        /// These properties only store values for the view; setting them triggers no other change
        /// in this class.
        /// </summary>
        public int CurrentMeasParamIndex
        {
            get { return currentMeasParamIndex;}
            set { currentMeasParamIndex = value; }
        }

        public double CurrentCursorPosition
        {
            get { return currentCursorPosition; }
            set { currentCursorPosition = value; }
        }

        public PointF CurrentCursorXTextPosition
        {
            get { return currentCursorXTextPosition; }
            set { currentCursorXTextPosition = value; }
        }


        public Font CurrentSeriesFont
        {
            get;
            set;
        }

        public float SmallChartHeight
        {
            get { return smallChartHeight; }
            set { smallChartHeight = value; }
        }

        public float NormalChartHeight
        {
            get { return normalChartHeight; }
            set { normalChartHeight = value; }
        }

        public float NormalChartWidth
        {
            get { return normalChartWidth; }
            set { normalChartWidth = value; }
        }

        public int ZoomCounter
        {
            get { return zoomCounter; }
            set { zoomCounter = value; }
        }

        public int HighestChartIndx
        {
            get { return highestChartIndx; }
            set { highestChartIndx = value; }
        }
          
        public bool DoScrollToTheVeryRight
        {
            get { return doScrollToTheVeryRight; }
            set { doScrollToTheVeryRight = value; }
        }




        /// <summary>
        /// Each selected-point getter goes through its lazy list property, so reading it creates
        /// the list if it does not exist yet.
        /// </summary>
        public DataPointViewModel CurrentSelectedPointMeasLevel
        {
            get { return PointsMeasLevel.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasTemperature
        {
            get { return PointsMeasTemperature.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasSNMER
        {
            get { return PointsMeasSNMER.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasPreBER
        {
            get { return PointsMeasPreBER.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasPostBER
        {
            get { return PointsMeasPostBER.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasPE
        {
            get { return PointsMeasPE.SelectedPoint; }
        }
        public DataPointViewModel CurrentSelectedPointMeasDF
        {
            get { return PointsMeasDF.SelectedPoint; }
        }

        /// <summary>
        /// Creates the backing list on first access and returns whatever its Current member yields;
        /// every series and limit property below follows the same pattern.
        /// </summary>
        public DataPointListViewModel PointsMeasState
        {
            get
            {
                if (pointsMeasState == null)
                {
                    pointsMeasState = new DataPointListViewModel();
                }
                return pointsMeasState.Current;
            }
        }


        public DataPointListViewModel PointsMeasLevel
        {
            get
            {
                if (pointsMeasLevel == null)
                {
                    pointsMeasLevel = new DataPointListViewModel();
                }
                return pointsMeasLevel.Current;
            }
        }
        /// <summary>
        /// Limit lists are constructed with the argument 0; the add handlers copy the Y of element
        /// 0 into every new limit point, so element 0 fixes the height of the whole limit line.
        /// </summary>
        public DataLimitPointListViewModel LimitPointsMeasLevel
        {
            get
            {
                if (pointsMeasLevelLimit == null)
                {
                    pointsMeasLevelLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasLevelLimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasTemperature
        {
            get
            {
                if (pointsMeasTemperature == null)
                {
                    pointsMeasTemperature = new DataPointListViewModel();
                }
                return pointsMeasTemperature.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasTemperature
        {
            get
            {
                if (pointsMeasTemperatureLimit == null)
                {
                    pointsMeasTemperatureLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasTemperatureLimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasSNMER
        {
            get
            {
                if (pointsMeasSNMER == null)
                {
                    pointsMeasSNMER = new DataPointListViewModel();
                }
                return pointsMeasSNMER.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasSNMER
        {
            get
            {
                if (pointsMeasSNMERLimit == null)
                {
                    pointsMeasSNMERLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasSNMERLimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasPreBER
        {
            get
            {
                if (pointsMeasPreBER == null)
                {
                    pointsMeasPreBER = new DataPointListViewModel();
                }
                return pointsMeasPreBER.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasPreBER
        {
            get
            {
                if (pointsMeasPreBERLimit == null)
                {
                    pointsMeasPreBERLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasPreBERLimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasPostBER
        {
            get
            {
                if (pointsMeasPostBER == null)
                {
                    pointsMeasPostBER = new DataPointListViewModel();
                }
                return pointsMeasPostBER.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasPostBER
        {
            get
            {
                if (pointsMeasPostBERLimit == null)
                {
                    pointsMeasPostBERLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasPostBERLimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasPE
        {
            get
            {
                if (pointsMeasPE == null)
                {
                    pointsMeasPE = new DataPointListViewModel();
                }
                return pointsMeasPE.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasPE
        {
            get
            {
                if (pointsMeasPELimit == null)
                {
                    pointsMeasPELimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasPELimit.Current;
            }
        }
        public DataPointListViewModel PointsMeasDF
        {
            get
            {
                if (pointsMeasDF == null)
                {
                    pointsMeasDF = new DataPointListViewModel();
                }
                return pointsMeasDF.Current;
            }
        }
        public DataLimitPointListViewModel LimitPointsMeasDF
        {
            get
            {
                if (pointsMeasDFLimit == null)
                {
                    pointsMeasDFLimit = new DataLimitPointListViewModel(0);
                }
                return pointsMeasDFLimit.Current;
            }
        }
        /// <summary>
        /// Display lists for the latest value of each quantity; each add handler clears its list
        /// and adds one entry, so after an update the list holds only the newest value.
        /// </summary>
        public CurrentValListViewModel ValMeasLevel
        {
            get;
            set;

        }
        public CurrentValListViewModel ValMeasTemperature
        {
            get;
            set;

        }
        public CurrentValListViewModel ValMeasSNMER
        {
            get;
            set;

        }
        public CurrentValListViewModel ValMeasPreBER
        {
            get;
            set;
        }
        public CurrentValListViewModel ValMeasPostBER
        {
            get;
            set;
        }
        public CurrentValListViewModel ValMeasPE
        {
            get;
            set;
        }
        public CurrentValListViewModel ValMeasDF
        {
            get;
            set;
        }

        #endregion

        #region methods
        /// <summary>
        /// Every add command casts its parameter to RecDataPair, so the caller must pass one; any
        /// other type fails the cast when the command runs. The save command ignores its parameter.
        /// </summary>
        private void InitializeCommands()
        {
            commandAddPointMeasState = new RelayCommand(param => this.ExecuteAddPointMeasState((RecDataPair)param));
            commandAddPointMeasLevel = new RelayCommand(param => this.ExecuteAddPointMeasLevel((RecDataPair)param));
            commandAddPointMeasTemperature = new RelayCommand(param => this.ExecuteAddPointMeasTemperature((RecDataPair)param));
            commandAddPointMeasSNMER = new RelayCommand(param => this.ExecuteAddPointMeasSNMER((RecDataPair)param));
            commandAddPointMeasPreBER = new RelayCommand(param => this.ExecuteAddPointMeasPreBER((RecDataPair)param));
            commandAddPointMeasPostBER = new RelayCommand(param => this.ExecuteAddPointMeasPostBER((RecDataPair)param));
            commandAddPointMeasPE = new RelayCommand(param => this.ExecuteAddPointMeasPE((RecDataPair)param));
            commandAddPointMeasDF = new RelayCommand(param => this.ExecuteAddPointMeasDF((RecDataPair)param));
            commandSaveDataToFile = new RelayCommand(param => this.ExecuteSaveDataToFile());
        }

        /// <summary>
        /// Writes the buffered row as one line with File.AppendAllLines, which creates the file if
        /// it does not exist. With an empty Filepath nothing is written and the row stays in the
        /// buffer until the next level sample overwrites it.
        /// </summary>
        private void ExecuteSaveDataToFile()
        {
            if (!Filepath.Equals(""))
            {
                File.AppendAllLines(Filepath, dataSaveToFileArray); 
            
            }
        }
        /// <summary>
        /// Adds the raw state value to the state series and shows it as text in MeasurementParams:
        /// a value of exactly 1 gives LOCK, and every other value, such as 0 or 2, gives UNLK.
        /// </summary>
        private void ExecuteAddPointMeasState(RecDataPair val)
        {
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, val.y);
            PointsMeasState.Add(new DataPointViewModel(point));

            //update tab3
            MeasurementParams.BeginEdit();
            if (val.y == 1)
            {
                MeasurementParams.State = "LOCK";
            }
            else
            {
                MeasurementParams.State = "UNLK";
            }

            MeasurementParams.EndEdit();

            //save to file:
            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
        }
        /// <summary>
        /// The level handler starts each sample: it adds the chart point and a limit point at the
        /// same time, shows the value, and overwrites the file row, dropping whatever the previous
        /// sample left in the buffer.
        /// </summary>
        private void ExecuteAddPointMeasLevel(RecDataPair val)
        {
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, val.y);
            PointsMeasLevel.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            // New limit points copy the Y of element 0. Example: if element 0 has Y 50, a sample
            // at time t adds a limit point (t, 50). If the list is empty the first point gets Y 0,
            // and since later points copy element 0, the line stays at 0.
            if(LimitPointsMeasLevel.Count != 0 && LimitPointsMeasLevel[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasLevel[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasLevel.Add(new DataPointViewModel(limitPoint));
            // The list is cleared before the add so the display holds only this value, which is
            // formatted with the current culture.
            CurrentVal current = CurrentValFactory.SetText(val.y.ToString());
            ValMeasLevel.Clear();
            ValMeasLevel.Add(new CurrentValViewModel(current));

            // Assignment, not append: this is the only place a row begins. Example: a level of
            // -42.5 gives "<short date> <long time>;-42.5;", all in the current culture, so a
            // culture with a decimal comma writes -42,5.
            dataSaveToFileArray[0] = string.Format("{0} {1};", val.x.ToShortDateString(), val.x.ToLongTimeString());
            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());

            // The check runs after the point is added, so when the level list reaches exactly
            // 65000 points the 65000th point is kept and the exception stops the command; the row
            // buffer already holds this sample.
            if (PointsMeasLevel.Count == 65000)
            {
                throw new OutOfMemoryException();
            }
        }


        /// <summary>
        /// Same flow as the level handler, but it appends to the row. Neither SetColumnHeader nor
        /// AddDataLine has a temperature column, so where the value lands in the row depends only
        /// on the command order.
        /// </summary>
        private void ExecuteAddPointMeasTemperature(RecDataPair val)
        {
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, val.y);
            PointsMeasTemperature.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasTemperature.Count != 0 && LimitPointsMeasTemperature[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasTemperature[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasTemperature.Add(new DataPointViewModel(limitPoint));

            CurrentVal current = CurrentValFactory.SetText(val.y.ToString());
            ValMeasTemperature.Clear();
            ValMeasTemperature.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
        }


        /// <summary>
        /// Appends the S/N or MER value; every header layout and AddDataLine expect this value in
        /// the column right after level.
        /// </summary>
        private void ExecuteAddPointMeasSNMER(RecDataPair val)
        {
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, val.y);
            PointsMeasSNMER.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasSNMER.Count != 0 && LimitPointsMeasSNMER[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasSNMER[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasSNMER.Add(new DataPointViewModel(limitPoint));


            CurrentVal current = CurrentValFactory.SetText(val.y.ToString());
            ValMeasSNMER.Clear();
            ValMeasSNMER.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());

        }


        /// <summary>
        /// A BER of exactly 0 is charted as NaN instead of 0, while the display and the file row
        /// keep the raw value; IsAtLeastOneNotNAN can then tell a series of zeros apart from one
        /// with real readings.
        /// </summary>
        private void ExecuteAddPointMeasPreBER(RecDataPair val)
        {
            double y = val.y;
            if (val.y == 0) { y = Double.NaN; }
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, y);
            PointsMeasPreBER.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasPreBER.Count != 0 && LimitPointsMeasPreBER[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasPreBER[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasPreBER.Add(new DataPointViewModel(limitPoint));

            // The e2 format shows two decimals in exponent form; for example 0.0000123 becomes
            // 1.23e-005.
            CurrentVal current = CurrentValFactory.SetText(string.Format("{0:e2}", val.y));
            ValMeasPreBER.Clear();
            ValMeasPreBER.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
       }


        /// <summary>
        /// Same rule as PreBER: a zero is charted as NaN, and the display and the file keep the raw
        /// 0.
        /// </summary>
        private void ExecuteAddPointMeasPostBER(RecDataPair val)
        {
            double y = val.y;
            if (val.y == 0) { y = Double.NaN; }
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, y);
            PointsMeasPostBER.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasPostBER.Count != 0 && LimitPointsMeasPostBER[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasPostBER[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasPostBER.Add(new DataPointViewModel(limitPoint));

            CurrentVal current = CurrentValFactory.SetText(string.Format("{0:e2}", val.y));
            ValMeasPostBER.Clear();
            ValMeasPostBER.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
        }


        /// <summary>
        /// A zero is charted as 0.1 instead, while the display and the file keep 0; AddDataLine
        /// applies the same swap on reload, so reloaded PE charts match the live ones.
        /// </summary>
        private void ExecuteAddPointMeasPE(RecDataPair val)
        {
            double y = val.y;
            if (val.y == 0) { y = 0.1; }
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, y);
            PointsMeasPE.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasPE.Count != 0 && LimitPointsMeasPE[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasPE[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasPE.Add(new DataPointViewModel(limitPoint));

            CurrentVal current = CurrentValFactory.SetText(val.y.ToString());
            ValMeasPE.Clear();
            ValMeasPE.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
        }


        /// <summary>
        /// Same zero-to-0.1 rule as PE; DF has no column in SetColumnHeader and is not read back by
        /// AddDataLine.
        /// </summary>
        private void ExecuteAddPointMeasDF(RecDataPair val)
        {
            double y = val.y;
            if (val.y == 0) { y = 0.1; }
            DataPoint point = DataPointModelFactory.CreatePoint(val.x, y);
            PointsMeasDF.Add(new DataPointViewModel(point));
            DataPoint limitPoint;
            if (LimitPointsMeasDF.Count != 0 && LimitPointsMeasDF[0] != null)
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, LimitPointsMeasDF[0].DataPointY);
            }
            else
            {
                limitPoint = DataPointModelFactory.CreatePoint(val.x, 0);
            }
            LimitPointsMeasDF.Add(new DataPointViewModel(limitPoint));

            CurrentVal current = CurrentValFactory.SetText(val.y.ToString());
            ValMeasDF.Clear();
            ValMeasDF.Add(new CurrentValViewModel(current));


            dataSaveToFileArray[0] += string.Format("{0};", val.y.ToString());
        }

        /// <summary>
        /// One empty CurrentVal is shared by all seven display lists, each wrapped in its own view
        /// model, so every display starts with one blank entry.
        /// </summary>
        private void InitializeCurrentVals()
        {
            CurrentVal empty = CurrentValFactory.CreateEmptyString();
            ValMeasLevel = new CurrentValListViewModel();
            ValMeasLevel.Add(new CurrentValViewModel(empty));
            ValMeasTemperature = new CurrentValListViewModel();
            ValMeasTemperature.Add(new CurrentValViewModel(empty));
            ValMeasSNMER = new CurrentValListViewModel();
            ValMeasSNMER.Add(new CurrentValViewModel(empty));
            ValMeasPreBER = new CurrentValListViewModel();
            ValMeasPreBER.Add(new CurrentValViewModel(empty));
            ValMeasPostBER = new CurrentValListViewModel();
            ValMeasPostBER.Add(new CurrentValViewModel(empty));
            ValMeasPE = new CurrentValListViewModel();
            ValMeasPE.Add(new CurrentValViewModel(empty));
            ValMeasDF = new CurrentValListViewModel();
            ValMeasDF.Add(new CurrentValViewModel(empty));
        }

        /// <summary>
        /// method builds the header lines and writes them together with the current measurement parameters to the file
        /// </summary>
        public void InitializeFile()
        {
            // Builds the parameter header from localized resource texts in a fixed order joined by
            // semicolons; it is rebuilt on every call.
            MeasParamHeaders1String = ResHandlerRecording.resourceMgr.GetString("Recall_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("State_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Range_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Channel_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Frequency_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Modus_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Modulation_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("LNB_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("SymbolRate_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("RecModif_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("SoundCarr_Text");

            // Relies on SetMeasType having run, so the column line matches the current type. The
            // check below in effect tests only Filepath, because the built header always contains
            // at least the separators after timestamp and level.
            SetColumnHeader();
            if (!Filepath.Equals(String.Empty) && !ColumnHeadersString.Equals(String.Empty))
            {
                string row1 = String.Format("AMA310");

                // Opens with append set to false, so an existing file at Filepath is overwritten;
                // the save command later appends data rows after the final blank line written
                // here.
                StreamWriter writer = new StreamWriter(Filepath, false, Encoding.Default);
                lock (writer)
                {
                    // Lines written in order: the fixed identifier, the parameter headers, the
                    // parameter values, a blank line, the column headers and another blank line.
                    writer.WriteLine(row1);
                    writer.WriteLine(MeasParamHeaders1String);
                    writer.WriteLine(MeasurementParams.GetRowAsString());
                    writer.WriteLine();
                    writer.WriteLine(ColumnHeadersString);
                    writer.WriteLine();
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// method for setting the Column line for tab3 (depending on measurementmode 
        /// one of the possibilities is selected with corresponding headers)
        /// for all measurements the TimeStamp and the LevelValue are included
        /// </summary>
        private void SetColumnHeader()
        {
            // Every layout starts with timestamp and level. FMEMIRC has no case below, so its
            // header holds only those two. Example for DVBTSATD: TimeStamp;Level;SN /
            // MER;PreBER;PostBER;PE;State, with the localized texts of those keys in their place.
            string Columns = string.Empty;

            //beginning - for all types:
            Columns = ResHandlerRecording.resourceMgr.GetString("TimeStamp_Text")
                                    + ";" + ResHandlerRecording.resourceMgr.GetString("Level_Text")
                                    + ";";
            //individual part:
            switch(meastype)
            {
                // Analog ends after SN/MER with a trailing separator, while every other layout
                // that has a case ends with State and no separator.
                case MeasTypes.Analog:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    break;

                // The order set in each case must match AddDataLine, which reads the fields back
                // by position for the same type.
                case MeasTypes.TVANIC:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PreBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("State_Text");
                    break;

                case MeasTypes.DVBTSATD:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PreBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PostBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PE_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("State_Text");
                    break;

                case MeasTypes.DVBCEUDOC:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PreBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PE_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("State_Text");
                    break;

                // Differs from DVBCEUDOC only in having PostBER where the other has PreBER.
                case MeasTypes.USDOCJ83B:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PostBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PE_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("State_Text");
                    break;
                case MeasTypes.PRBS:
                    Columns += ResHandlerRecording.resourceMgr.GetString("SN_Text")
                                    + " / " + ResHandlerRecording.resourceMgr.GetString("MER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("PreBER_Text")
                                    + ";";
                    Columns += ResHandlerRecording.resourceMgr.GetString("State_Text");
                    break;
            }
            ColumnHeadersString = Columns;
        }



        /// <summary>
        /// Derives meastype from the Range and Mode text of MeasurementParams, comparing them with
        /// resource and table entries picked by index; nic only matters for the analog mode of the
        /// first range tested. The chosen type stays in force for SetColumnHeader and AddDataLine
        /// until this runs again.
        /// </summary>
        public void SetMeasType(bool nic)
        {
            MeasurementParametersViewModel mpValues = MeasurementParams;

            // In this range, if Mode contains neither marker or matches none of the digital
            // entries below, meastype keeps its previous value.
            if (mpValues.Range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[1])))
            {
                // The analog marker is tested before the digital one, so a Mode containing both
                // takes the analog branch.
                if(mpValues.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                {
                    if (nic)
                    {
                        meastype = MeasTypes.TVANIC;
                    }
                    else
                    {
                        meastype = MeasTypes.Analog;
                    }
                }

                else if (mpValues.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                {
                    // Entries 3 and 6 of the standard keys lead to DVBTSATD; a digital mode that
                    // matches no entry here or in the next branch leaves meastype unchanged.
                    if (mpValues.Mode.Equals(AmaDVBStandard.SaveElement(ResHandlerRecording.resourceMgr.GetString(AmaDVBStandard.Keys[3])))
                            || mpValues.Mode.Equals(AmaDVBStandard.SaveElement(ResHandlerRecording.resourceMgr.GetString(AmaDVBStandard.Keys[6]))))
                    {
                        meastype = MeasTypes.DVBTSATD;
                    }
                    else if (mpValues.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2]))
                        || mpValues.Mode.Equals(AmaDVBStandard.Values[5])
                        || mpValues.Mode.Equals(AmaDVBStandard.Values[4]))
                    {
                        // Tested inside the shared branch because entries 2 and 5 both lead to
                        // DVBCEUDOC and only entry 4 leads to USDOCJ83B.
                        if (mpValues.Mode.Equals(AmaDVBStandard.Values[4]))
                        {
                            meastype = MeasTypes.USDOCJ83B;  
                        }
                        else
                        {
                            meastype = MeasTypes.DVBCEUDOC;
                        }
                    }
                }
            }

            else if (mpValues.Range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[0])))
            {
                // In this range the analog marker gives Analog and the digital one DVBTSATD; a
                // Mode with neither leaves meastype unchanged.
                if (mpValues.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
                {
                    meastype = MeasTypes.Analog;
                }
                else if (mpValues.Mode.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
                {
                    meastype = MeasTypes.DVBTSATD;
                }
            }

            else if (mpValues.Range.Equals(ResHandlerRecording.resourceMgr.GetString(AmaRange.Keys[3])))
            {
                // In this range any mode that matches none of entries 2, 7 or 9 falls back to
                // FMEMIRC.
                if (mpValues.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[2])))
                {
                    meastype = MeasTypes.DVBCEUDOC;
                }
                else if (mpValues.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[7])))
                {
                    meastype = MeasTypes.USDOCJ83B;
                }
                else if(mpValues.Mode.Equals(AmaDVBStandard.SaveElement(AmaDVBStandard.Values[9])))
                {
                    meastype = MeasTypes.PRBS;
                }
                else
                {
                    meastype = MeasTypes.FMEMIRC;
                }
            }
            else
            {
                // Any other range gives FMEMIRC, whose rows carry only timestamp and level.
                meastype = MeasTypes.FMEMIRC;
            }
        }

        /// <summary>
        /// Parses one stored data row back into the chart series using the layout of the current
        /// meastype, so SetMeasType must match the type that wrote the file. No limit points or
        /// display values are added here, and temperature and DF are never read.
        /// </summary>
        public void AddDataLine(string readline)
        {
            int i = 1; //for 1st loop
            double y = 0;
            double y8 = 0;
            string[] retParams = new string[MEASVALCOLSTOTAL];
            retParams = readline.Split(';');
            // Field 0 must parse as a DateTime and field 1 as a double in the current culture, or
            // Parse throws; every layout keeps level in field 1.
            DataPoint point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
            PointsMeasLevel.Add(new DataPointViewModel(point));

            // i now points at field 2, the SN/MER column common to all layouts except FMEMIRC,
            // whose row adds nothing past level.
            i++;

            switch (meastype)
            {
                case MeasTypes.Analog:
                    // An empty SN/MER field is skipped, but the later fields keep their fixed
                    // positions because i is advanced by the length checks, not by this one.
                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                break;

                case MeasTypes.TVANIC:

                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                    // Each further column is read only when the row is long enough, nested in
                    // order; a TVANIC row of four fields gives level, SN/MER and PreBER but no
                    // state.
                    if (retParams.Length > i + 1)
                    {
                        i++;
                        y8 = double.Parse(retParams[i]);
                        if (y8 == 0) { y8 = Double.NaN; }
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                        PointsMeasPreBER.Add(new DataPointViewModel(point));
                        if (retParams.Length > i + 1)
                        {
                            i++;
                            point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                            PointsMeasState.Add(new DataPointViewModel(point));
                        }
                    }
                break;

                // Traced example for a DVBTSATD row "t;-40;30;0;1E-05;0;1": level -40, SN/MER 30,
                // PreBER 0 charted as NaN, PostBER 1E-05, PE 0 charted as 0.1 and state 1.
                case MeasTypes.DVBTSATD:
                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                    if (retParams.Length > i + 1)
                    {
                        i++;
                        y8 = double.Parse(retParams[i]);
                        if (y8 == 0) { y8 = Double.NaN; }
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                        PointsMeasPreBER.Add(new DataPointViewModel(point));
                        if (retParams.Length > i + 1)
                        {
                            i++;
                            y8 = double.Parse(retParams[i]);
                            if (y8 == 0) { y8 = Double.NaN; }
                            point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                            PointsMeasPostBER.Add(new DataPointViewModel(point));

                            if (retParams.Length > i + 1)
                            {
                                i++;
                                // Same zero-to-0.1 swap as the live PE handler, so a reloaded
                                // chart matches the recorded one.
                                y = double.Parse(retParams[i]);
                                if (y == 0) { y = 0.1; }
                                point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y);
                                PointsMeasPE.Add(new DataPointViewModel(point));
                                if (retParams.Length > i + 1)
                                {
                                    i++;
                                    point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                                    PointsMeasState.Add(new DataPointViewModel(point));
                                }
                            }
                        }
                    }
                break;

                case MeasTypes.DVBCEUDOC:
                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                    if (retParams.Length > i + 1)
                    {
                        i++;
                        y8 = double.Parse(retParams[i]);
                        if (y8 == 0) { y8 = Double.NaN; }
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                        PointsMeasPreBER.Add(new DataPointViewModel(point));
                        if (retParams.Length > i + 1)
                        {
                            i++;
                            y = double.Parse(retParams[i]);
                            if (y == 0) { y = 0.1; }
                            point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y);
                            PointsMeasPE.Add(new DataPointViewModel(point));
                            if (retParams.Length > i + 1)
                            {
                                i++;
                                point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                                PointsMeasState.Add(new DataPointViewModel(point));
                            }
                        }
                    }
                break;

                // The same order as DVBCEUDOC, with PostBER read from field 3 instead of PreBER,
                // matching the header order for this type.
                case MeasTypes.USDOCJ83B:
                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                    if (retParams.Length > i + 1)
                    {
                        i++;
                        y8 = double.Parse(retParams[i]);
                        if (y8 == 0) { y8 = Double.NaN; }
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                        PointsMeasPostBER.Add(new DataPointViewModel(point));
                        if (retParams.Length > i + 1)
                        {
                            i++;
                            y = double.Parse(retParams[i]);
                            if (y == 0) { y = 0.1; }
                            point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y);
                            PointsMeasPE.Add(new DataPointViewModel(point));
                            if (retParams.Length > i + 1)
                            {
                                i++;
                                point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                                PointsMeasState.Add(new DataPointViewModel(point));
                            }
                        }
                    }
                break;

                // PRBS reads the same columns as TVANIC: SN/MER, PreBER and state.
                case MeasTypes.PRBS:
                    if (retParams.Length > i && !retParams[i].Equals(""))
                    {
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                        PointsMeasSNMER.Add(new DataPointViewModel(point));
                    }
                    if (retParams.Length > i + 1)
                    {
                        i++;
                        y8 = double.Parse(retParams[i]);
                        if (y8 == 0) { y8 = Double.NaN; }
                        point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), y8);
                        PointsMeasPreBER.Add(new DataPointViewModel(point));
                        if (retParams.Length > i + 1)
                        {
                            i++;
                            point = DataPointModelFactory.CreatePoint(DateTime.Parse(retParams[0]), double.Parse(retParams[i]));
                            PointsMeasState.Add(new DataPointViewModel(point));
                        }
                    }
                break;
            }
        }
        /// <summary>
        /// Calls Reset and then Clear on each value list and each limit list. The display lists,
        /// the row buffer, meastype and the file settings are left untouched.
        /// </summary>
        public void ResetDataContext()
        {
            PointsMeasLevel.Reset();
            PointsMeasTemperature.Reset();
            PointsMeasSNMER.Reset();
            PointsMeasPreBER.Reset();
            PointsMeasPostBER.Reset();
            PointsMeasPE.Reset();
            PointsMeasDF.Reset();
            PointsMeasState.Reset();

            PointsMeasLevel.Clear();
            PointsMeasTemperature.Clear();
            PointsMeasSNMER.Clear();
            PointsMeasPreBER.Clear();
            PointsMeasPostBER.Clear();
            PointsMeasPE.Clear();
            PointsMeasDF.Clear();
            PointsMeasState.Clear();

            // Clearing the limit lists removes element 0 as well, so after a reset new limit
            // points start at Y 0.
            LimitPointsMeasLevel.Reset();
            LimitPointsMeasTemperature.Reset();
            LimitPointsMeasSNMER.Reset();
            LimitPointsMeasPreBER.Reset();
            LimitPointsMeasPostBER.Reset();
            LimitPointsMeasPE.Reset();
            LimitPointsMeasDF.Reset();

            LimitPointsMeasLevel.Clear();
            LimitPointsMeasTemperature.Clear();
            LimitPointsMeasSNMER.Clear();
            LimitPointsMeasPreBER.Clear();
            LimitPointsMeasPostBER.Clear();
            LimitPointsMeasPE.Clear();
            LimitPointsMeasDF.Clear();
        }

        /// <summary>
        /// returns boolean value for proving that at least one value is NOT NAN,
        /// parameter: DataPointListViewModel points = one of the pointslist 
        /// (exemple: pointsMeasPreBER, pointsMeasPostBER, pointsMeasPE)
        /// </summary>
        public bool IsAtLeastOneNotNAN(DataPointListViewModel points)
        {
            // Returns on the first Y that is not NaN; an empty list returns false, and so does a
            // BER series in which every sample was 0, since the handlers chart those zeros as NaN.
            foreach (DataPointViewModel d in points)
            {
                if (!Double.IsNaN(d.DataPointY))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
