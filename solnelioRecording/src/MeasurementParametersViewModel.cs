/*
 * Wraps a MeasurementParameters record of eleven string fields for data binding. Every read and
 * write goes straight through to that record, and PropertyChanged is raised only when a value
 * really changes. Editing follows the IEditableObject order: BeginEdit stores a clone, CancelEdit
 * writes the clone's values back through the setters, and EndEdit drops the clone and, for an
 * entry flagged as new, adds it to the shared list view model. The text, array, column title and
 * column value methods all use one fixed column order, Recall at index 0 through SoundCarrier at
 * index 10. Instances sort by Recall.
 */
using System.ComponentModel;

namespace solnelio.Recording
{
    public class MeasurementParametersViewModel : System.IComparable<MeasurementParametersViewModel>, IEditableObject, INotifyPropertyChanged
    {
        #region private members

        //The MeasurementParameters object is the object that will be wrapped by the ViewModel                        
        private MeasurementParameters Row;

        //ClonedRow wil be the copy of the Object that be edited
        //this makes it possible to cancel pending changes and to restore the original object
        private MeasurementParameters ClonedRow;
        /// <summary>
        /// EndEdit reads this flag. While it is true, finishing an edit adds this view model to
        /// MeasurementParametersListViewModel.Current and then clears the flag, so the add happens
        /// only once.
        /// </summary>
        private bool isNewObject;

        #endregion
        
        #region Public Properties

        public string Recall
        {
            get { return Row.Recall; }
            // The setter writes into the wrapped row only when the new string differs by value, so
            // assigning an unchanged value raises no PropertyChanged. Every other property below
            // follows the same pattern.
            set
            {
                if (Row.Recall != value)
                {
                    Row.Recall = value;
                    OnPropertyChanged("Recall");
                }
            }
        }

        public string State
        {
            get { return Row.State; }
            set
            {
                if (Row.State != value)
                {
                    Row.State = value;
                    OnPropertyChanged("State");
                }
            }
        }

        public string Range
        {
            get { return Row.Range; }
            set
            {
                if (Row.Range != value)
                {
                    Row.Range = value;
                    OnPropertyChanged("Range");
                }
            }
        }

        public string Channel
        {
            get { return Row.Channel; }
            set
            {
                if (Row.Channel != value)
                {
                    Row.Channel = value;
                    OnPropertyChanged("Channel");
                }
            }
        }

        public string Frequency
        {
            get { return Row.Frequency; }
            set
            {
                if (Row.Frequency != value)
                {
                    Row.Frequency = value;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        public string Mode
        {
            get { return Row.Mode; }
            set
            {
                if (Row.Mode != value)
                {
                    Row.Mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        public string Modulation
        {
            get { return Row.Modulation; }
            set
            {
                if (Row.Modulation != value)
                {
                    Row.Modulation = value;
                    OnPropertyChanged("Modulation");
                }
            }
        }

        public string Lnb
        {
            get { return Row.Lnb; }
            set
            {
                if (Row.Lnb != value)
                {
                    Row.Lnb = value;
                    OnPropertyChanged("Lnb");
                }
            }
        }

        public string Symbolrate
        {
            get { return Row.Symbolrate; }
            set
            {
                if (Row.Symbolrate != value)
                {
                    Row.Symbolrate = value;
                    OnPropertyChanged("Symbolrate");
                }
            }
        }

        public string RecMod
        {
            get { return Row.RecMod; }
            set
            {
                if (Row.RecMod != value)
                {
                    Row.RecMod = value;
                    OnPropertyChanged("RecMod");
                }
            }
        }

        /// <summary>
        /// SoundCarrier is the last column, index 10, in the text, array, title and value methods.
        /// </summary>
        public string SoundCarrier
        {
            get
            {
                return Row.SoundCarrier;
            }
            set
            {
                if (Row.SoundCarrier != value)
                {
                    Row.SoundCarrier = value;
                    OnPropertyChanged("SoundCarrier");
                }
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// The given object is stored by reference, not copied, so edits made through this view
        /// model land in that same object. A null argument makes every property getter throw.
        /// </summary>
        public MeasurementParametersViewModel(MeasurementParameters currentText)
        {
            Row = currentText;
        }

        #endregion

        #region IComparable

        /// <summary>
        /// Ordering uses string.CompareTo on Recall, which compares culturally rather than
        /// numerically, so "10" sorts before "9". This instance's Recall must not be null; a null
        /// Recall on the other instance makes that instance sort first.
        /// </summary>
        public int CompareTo(MeasurementParametersViewModel other)
        {            
            return this.Recall.CompareTo(other.Recall);            
        }

        #endregion

        #region IEditableObject Members

        //We save a copy of the row in the ClonedRow variable
        //so that we can restore is in case of cancelling pending changes
        public void BeginEdit()
        {
            // Each call replaces any earlier snapshot, so CancelEdit restores the values from the
            // latest BeginEdit. The copy itself comes from CreateClone on the wrapped row.
            ClonedRow = Row.CreateClone();
        }

        public void CancelEdit()
        {
            // The clone made by BeginEdit is copied back into the edited row, so the view model
            // keeps the object given to the constructor and bound views are told of each change.
            if (ClonedRow != null)
            {
                Recall = ClonedRow.Recall; State = ClonedRow.State; Range = ClonedRow.Range; Channel = ClonedRow.Channel;
                Frequency = ClonedRow.Frequency; Mode = ClonedRow.Mode; Modulation = ClonedRow.Modulation; Lnb = ClonedRow.Lnb;
                Symbolrate = ClonedRow.Symbolrate; RecMod = ClonedRow.RecMod; SoundCarrier = ClonedRow.SoundCarrier;
            }
        }

        public void EndEdit()
        {
            if (isNewObject)
            {
                MeasurementParametersListViewModel.Current.Add(this);
                isNewObject = false;
            }

            // Once the snapshot is cleared, a CancelEdit after EndEdit finds no clone and leaves
            // the values as they are.
            ClonedRow = null;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Joins the eleven fields in column order, with a semicolon between each pair and none at
        /// the end. For example, Recall "3", State "on" and every other field "x" give
        /// "3;on;x;x;x;x;x;x;x;x;x". Because ToString is called on each field, a null field throws
        /// NullReferenceException, so every field must hold at least an empty string, as
        /// ResetEntries leaves them.
        /// </summary>
        public string GetRowAsString()
        {
            string rcstring = "";
            rcstring = this.Recall.ToString() + ";";
            rcstring = rcstring + this.State.ToString() + ";";
            rcstring = rcstring + this.Range.ToString() + ";";
            rcstring = rcstring + this.Channel.ToString() + ";";
            rcstring = rcstring + this.Frequency.ToString() + ";";
            rcstring = rcstring + this.Mode.ToString() + ";";
            rcstring = rcstring + this.Modulation.ToString() + ";";
            rcstring = rcstring + this.Lnb.ToString() + ";";
            rcstring = rcstring + this.Symbolrate.ToString() + ";";
            rcstring = rcstring + this.RecMod.ToString() + ";";
            rcstring = rcstring + this.SoundCarrier.ToString();                
            return rcstring;
        }        
        /// <summary>
        /// Fills an eleven-element array in the same order as GetColValue, so element i equals
        /// GetColValue(i). Null fields are copied as null here, unlike in GetRowAsString.
        /// </summary>
        public string[] GetRowAsStringArray()
        {
            string[] rcstring = new string[11];
            rcstring[0] = this.Recall;
            rcstring[1] = this.State;
            rcstring[2] = this.Range;
            rcstring[3] = this.Channel;
            rcstring[4] = this.Frequency;
            rcstring[5] = this.Mode;
            rcstring[6] = this.Modulation;
            rcstring[7] = this.Lnb;
            rcstring[8] = this.Symbolrate;
            rcstring[9] = this.RecMod;
            if (rcstring.Length > 10)
            {
                rcstring[10] = this.SoundCarrier;
            }
            return rcstring;
        }

        /// <summary>
        /// Looks up the localized heading for a column index from 0 to 10 through the shared
        /// resource manager. Any other index, including a negative one, returns an empty string.
        /// Index 5 uses the key "Modus_Text" for the Mode column.
        /// </summary>
        public string GetColTitle(int colindx)
        {
            switch (colindx)
            {
                case 0:
                    return ResHandlerRecording.resourceMgr.GetString("Recall_Text");
               case 1:
                    return ResHandlerRecording.resourceMgr.GetString("State_Text");
                case 2:
                    return ResHandlerRecording.resourceMgr.GetString("Range_Text");
                case 3:
                    return ResHandlerRecording.resourceMgr.GetString("Channel_Text");
                case 4:
                    return ResHandlerRecording.resourceMgr.GetString("Frequency_Text");
                case 5:
                    return ResHandlerRecording.resourceMgr.GetString("Modus_Text");
                case 6:
                    return ResHandlerRecording.resourceMgr.GetString("Modulation_Text");
                case 7:
                    return ResHandlerRecording.resourceMgr.GetString("LNB_Text");
                case 8:
                    return ResHandlerRecording.resourceMgr.GetString("SymbolRate_Text");
                case 9:
                    return ResHandlerRecording.resourceMgr.GetString("RecModif_Text");
                case 10:
                    return ResHandlerRecording.resourceMgr.GetString("SoundCarr_Text");
            }
            return "";
        }
        /// <summary>
        /// Uses the same column index as GetColTitle, so a caller can pair each title with its
        /// value by index. Indexes outside 0 to 10 give an empty string.
        /// </summary>
        public string GetColValue(int colindx)
        {
            switch (colindx)
            {
                case 0:
                    return this.Recall;
                case 1:
                    return this.State;
                case 2:
                    return this.Range;
                case 3:
                    return this.Channel;
                case 4:
                    return this.Frequency;
                case 5:
                    return this.Mode;
                case 6:
                    return this.Modulation;
                case 7:
                    return this.Lnb;
                case 8:
                    return this.Symbolrate;
                case 9:
                    return this.RecMod;
                case 10:
                    return this.SoundCarrier;
            }
            return "";
        }        
        /// <summary>
        /// Sets all eleven fields to empty strings through the setters. Bound views therefore get a
        /// PropertyChanged for each field that was not already empty and none for the fields that
        /// were.
        /// </summary>
        public void ResetEntries()
        {
            this.Recall = string.Empty;
            this.State = string.Empty;
            this.Range = string.Empty;
            this.Channel = string.Empty;
            this.Frequency = string.Empty;
            this.Mode = string.Empty;
            this.Modulation = string.Empty;
            this.Lnb = string.Empty;
            this.Symbolrate = string.Empty;
            this.RecMod = string.Empty;
            this.SoundCarrier = string.Empty;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The empty delegate gives the event a handler from the start, so OnPropertyChanged can
        /// invoke it without a null check even when no view has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Every setter reaches the event through this method, so a derived class can override it
        /// to act on or filter all change notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            this.PropertyChanged(this, e);
        }

        /// <summary>
        /// Wraps the name in event args. The names passed in must match the property names exactly,
        /// or bindings to that property will not refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
