/*
 * Wraps a DataPoint for editing, exposing its date X and numeric Y as properties that raise
 * PropertyChanged only when a value actually changes. Instances sort by X date, and the BeginEdit,
 * CancelEdit, EndEdit sequence snapshots the point, rolls it back or commits it.
 */
namespace solnelio.Recording;

using System;
using System.ComponentModel;

public class DataPointViewModel : IComparable<DataPointViewModel>, IEditableObject, INotifyPropertyChanged
{
    private DataPoint point;
    private DataPoint clonedPoint;

    public DateTime DataPointX
    {
        get => this.point.dataPointDateX;
        set
        {
            if (this.point.dataPointDateX != value)
            {
                this.point.dataPointDateX = value;
                this.OnPropertyChanged("DataPointX");
            }
        }
    }

    public double DataPointY
    {
        get => this.point.dataPointY;
        set
        {
            if (this.point.dataPointY != value)
            {
                this.point.dataPointY = value;
                this.OnPropertyChanged("DataPointY");
            }
        }
    }

    /// <summary>
    /// Starts with an empty handler so OnPropertyChanged can invoke the event with no subscribers
    /// and no null check.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = (s, e) => { };

    public DataPointViewModel(DataPoint currentPoint)
    {
        this.point = currentPoint;
    }

    public int CompareTo(DataPointViewModel other)
    {
        return this.DataPointX.CompareTo(other.DataPointX);
    }

    public void BeginEdit()
    {
        // Keeps the clone so CancelEdit can copy its values back into the edited point.
        this.clonedPoint = this.point.CreateClone();
    }

    public void CancelEdit()
    {
        if (this.clonedPoint != null)
        {
            // Restoring through the setters raises PropertyChanged only for values that differ
            // from the snapshot; the clone is kept, so a second cancel restores the same values.
            this.DataPointX = this.clonedPoint.dataPointDateX;
            this.DataPointY = this.clonedPoint.dataPointY;
        }
    }

    public void EndEdit()
    {
        // Dropping the snapshot makes a later CancelEdit without a new BeginEdit do nothing.
        this.clonedPoint = null;
    }

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        this.PropertyChanged(this, e);
    }

    private void OnPropertyChanged(string propertyName)
    {
        this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }
}
