/*
 * Serves as the data context for editing measurement parameters. It exposes the shared main list
 * and check list through their Current properties, plus four relay commands that copy string
 * values into their rows. Each command first selects the main-list row at CurrentMeasParamIndex,
 * so that index must be set before a command runs. It then wraps the field assignments in
 * BeginEdit and EndEdit on the selected row. The check-list row that gets edited is whichever row
 * is its SelectedRow, and the constructor and ExecuteEditMeasParamRow set this to row 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace solnelio.Recording
{
    public class RecordingDataContext
    {
        #region Fields
        public const int MEASPARCOLSTOTAL = 11;

        /// <summary>
        /// Index into MeasurementParametersList of the row that every command edits. It must be a
        /// valid row index of the main list when a command runs.
        /// </summary>
        private int currentMeasParamIndex;
        private int currentSelectedTabIndex;

        private RelayCommand commandChangeMeasParamRow;
        private RelayCommand commandChangeMeasParamRowState;
        private RelayCommand commandChangeMeasParamRowSC;
        private RelayCommand commandReadMeasParamRow;
        #endregion Fields

        #region Properties
        public DateTime StartTime
        {
            get;
            set;
        }

        public string Filepath
        {
            get;
            set;
        }
        // CommandProperty
        public RelayCommand CommandChangeMeasParamRow
        {
            get { return commandChangeMeasParamRow; }
        }

        public RelayCommand CommandChangeMeasParamRowState
        {
            get { return commandChangeMeasParamRowState; }
        }

        public RelayCommand CommandChangeMeasParamRowSC
        {
            get { return commandChangeMeasParamRowSC; }
        }

        public RelayCommand CommandReadMeasParamRow
        {
            get { return commandReadMeasParamRow; }
        }

        // TriggerProperty
        public int CurrentMeasParamIndex
        {
            get { return currentMeasParamIndex; }
            set { currentMeasParamIndex = value; }
        }

        public int CurrentSelectedTabIndex
        {
            get { return currentSelectedTabIndex; }
            set { currentSelectedTabIndex = value; }
        }

        /// <summary>
        /// Reads through to the main list's SelectedRow, so the commands set that selection first
        /// and then edit through this property.
        /// </summary>
        public MeasurementParametersViewModel CurrentSelectedRow
        {
            get
            {
                return MeasurementParametersList.SelectedRow;
            }
        }

        /// <summary>
        /// Reads the check list's SelectedRow. The state and sound-carrier commands edit whatever
        /// row it holds.
        /// </summary>
        public MeasurementParametersViewModel CurrentSelectedViewRow
        {
            get
            {
                return MeasurementParametersCheckList.SelectedRow;
            }
        }

        public MeasurementParametersList MeasurementParametersList
        {
            get { return solnelio.Recording.MeasurementParametersList.Current; }
        }

        public MeasurementParametersListViewModel MeasurementParametersCheckList
        {
            get { return MeasurementParametersListViewModel.Current; }
        }
        #endregion Properties

        #region Constructor and Initialization
        public RecordingDataContext()
        {
            InitializeCommands();
      
            this.CurrentMeasParamIndex = 0;
            // Selects row 0 as the check-list row that the state and sound-carrier commands edit
            // until another row is selected. Row 0 must exist when this context is built.
            MeasurementParametersCheckList.SelectedRow = this.MeasurementParametersCheckList[0];

            this.Filepath = string.Empty;
        }
  
        private void InitializeCommands()
        {
            // The two row-edit commands carry a can-execute check, while the state and
            // sound-carrier commands are created without one.
            this.commandChangeMeasParamRow = new RelayCommand(param => this.ExecuteEditMeasParamRow((List<string>[])param), param => this.CanExecuteEditMeasParamRow());
            this.commandChangeMeasParamRowState = new RelayCommand(param => this.ExecuteEditMeasParamRowState((string)param));
            this.commandChangeMeasParamRowSC = new RelayCommand(param => this.ExecuteEditMeasParamRowSC((string)param));
            this.commandReadMeasParamRow = new RelayCommand(param => this.ExecuteEditReadMeasParamRow((string[])param), param => this.CanExecuteEditReadMeasParamRow());
        }
        #endregion Constructor and Initialization

        #region Methods
        private bool CanExecuteEditMeasParamRow()
        {
            return this.MeasurementParametersCheckList != null;
        }
        /// <summary>
        /// Only displayedValues[1] is read, entries 1 to 9, in the order Recall, Range, Channel,
        /// Frequency, Lnb, Mode, Modulation, Symbolrate, RecMod. Entry 0 and displayedValues[0] are
        /// ignored, and State and SoundCarrier are not touched. The array needs at least two lists,
        /// and the second list needs at least ten entries.
        /// </summary>
        private void ExecuteEditMeasParamRow(List<string>[] displayedValues)
        {
            this.MeasurementParametersList.SelectedRow = this.MeasurementParametersList[CurrentMeasParamIndex];
            this.CurrentSelectedRow.BeginEdit();
            this.CurrentSelectedRow.Recall = displayedValues[1][1];
            this.CurrentSelectedRow.Range = displayedValues[1][2];
            this.CurrentSelectedRow.Channel = displayedValues[1][3];
            this.CurrentSelectedRow.Frequency = displayedValues[1][4];
            this.CurrentSelectedRow.Lnb = displayedValues[1][5];
            this.CurrentSelectedRow.Mode = displayedValues[1][6];
            this.CurrentSelectedRow.Modulation = displayedValues[1][7];
            this.CurrentSelectedRow.Symbolrate = displayedValues[1][8];
            this.CurrentSelectedRow.RecMod = displayedValues[1][9];
            this.CurrentSelectedRow.EndEdit();

            // The same nine values go into check-list row 0, which also becomes its selected row,
            // so both lists show the edited parameters.
            this.MeasurementParametersCheckList.SelectedRow = this.MeasurementParametersCheckList[0];
            this.CurrentSelectedViewRow.BeginEdit();
            this.CurrentSelectedViewRow.Recall = displayedValues[1][1];
            this.CurrentSelectedViewRow.Range = displayedValues[1][2];
            this.CurrentSelectedViewRow.Channel = displayedValues[1][3];
            this.CurrentSelectedViewRow.Frequency = displayedValues[1][4];
            this.CurrentSelectedViewRow.Lnb = displayedValues[1][5];
            this.CurrentSelectedViewRow.Mode = displayedValues[1][6];
            this.CurrentSelectedViewRow.Modulation = displayedValues[1][7];
            this.CurrentSelectedViewRow.Symbolrate = displayedValues[1][8];
            this.CurrentSelectedViewRow.RecMod = displayedValues[1][9];
            this.CurrentSelectedViewRow.EndEdit();
        }

        private bool CanExecuteEditReadMeasParamRow()
        {
            return this.MeasurementParametersList != null;
        }
        /// <summary>
        /// Reads values in a different order from ExecuteEditMeasParamRow: 0 Recall, 1 State, 2
        /// Range, 3 Channel, 4 Frequency, 5 Mode, 6 Modulation, 7 Lnb, 8 Symbolrate, 9 RecMod. Only
        /// the main-list row is changed.
        /// </summary>
        private void ExecuteEditReadMeasParamRow(string[] values)
        {
            this.MeasurementParametersList.SelectedRow = this.MeasurementParametersList[CurrentMeasParamIndex];
            this.CurrentSelectedRow.BeginEdit();
            this.CurrentSelectedRow.Recall = values[0];
            this.CurrentSelectedRow.State = values[1];
            this.CurrentSelectedRow.Range = values[2];
            this.CurrentSelectedRow.Channel = values[3];
            this.CurrentSelectedRow.Frequency = values[4];
            this.CurrentSelectedRow.Mode = values[5];
            this.CurrentSelectedRow.Modulation = values[6];
            this.CurrentSelectedRow.Lnb = values[7];
            this.CurrentSelectedRow.Symbolrate = values[8];
            this.CurrentSelectedRow.RecMod = values[9];
            // SoundCarrier is optional. With 10 entries it keeps its old value, and with 11 or
            // more, values[10] is written. Fewer than 10 entries throws before EndEdit is reached.
            if (values.Length > 10)
            {
                this.CurrentSelectedRow.SoundCarrier = values[10];
            }
            
            this.CurrentSelectedRow.EndEdit();
        }

        /// <summary>
        /// The same state value is written to the check-list row and then to the main list row at
        /// CurrentMeasParamIndex, so both show it.
        /// </summary>
        private void ExecuteEditMeasParamRowState(string val)
        {
            // Selecting here only changes which main-list row CurrentSelectedRow returns. The
            // check-list selection is left as it is.
            this.MeasurementParametersList.SelectedRow = this.MeasurementParametersList[CurrentMeasParamIndex];
            this.CurrentSelectedViewRow.BeginEdit();
            this.CurrentSelectedViewRow.State = val;
            this.CurrentSelectedViewRow.EndEdit();

            this.CurrentSelectedRow.BeginEdit();
            this.CurrentSelectedRow.State = val;
            this.CurrentSelectedRow.EndEdit();
        }

        /// <summary>
        /// Writes the sound-carrier value to the selected check-list row and then to the main-list
        /// row at CurrentMeasParamIndex, following the same pattern as the state command.
        /// </summary>
        private void ExecuteEditMeasParamRowSC(string val)
        {
            this.MeasurementParametersList.SelectedRow = this.MeasurementParametersList[CurrentMeasParamIndex];
            this.CurrentSelectedViewRow.BeginEdit();
            this.CurrentSelectedViewRow.SoundCarrier = val;
            this.CurrentSelectedViewRow.EndEdit();

            this.MeasurementParametersList.SelectedRow = this.MeasurementParametersList[CurrentMeasParamIndex];
            this.CurrentSelectedRow.BeginEdit();
            this.CurrentSelectedRow.SoundCarrier = val;
            this.CurrentSelectedRow.EndEdit();
        }
        #endregion Methods
    }
}
