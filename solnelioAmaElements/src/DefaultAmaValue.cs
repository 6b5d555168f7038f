/*
 * Generic base for settings stored as one comparable value with inclusive bounds and a MIB node.
 * The bounds are set before the first value so the constructor can range-check it. Every later
 * write through AmaValue is checked against the bounds in force at that moment.
 */
using System;
using System.Text;
using solnelio.Mib;

namespace solnelio.AmaElements
{
public abstract class DefaultAmaValue<T> where T : IComparable<T>
{
    private T amaValue;
    /// <summary>
    /// The bounds belong to each instance, so every DefaultAmaValue&lt;T&gt; object keeps
    /// the range it was constructed or set with.
    /// </summary>
    private T amaMinVal;
    private T amaMaxVal;
    private Enum mibNodeEl;

    /// <summary>
    /// Bounds stay at default(T) and MibNodeEl at null, so for float only 0 passes a later AmaValue
    /// write.
    /// </summary>
    public DefaultAmaValue()
    {
        amaValue = default(T);
    }
    public DefaultAmaValue(T val, T min, T max, Enum el)
    {
        // The bounds must be stored before rangeChecked runs, because it compares against them.
        amaMinVal = min;
        amaMaxVal = max;
        this.amaValue = rangeChecked (val);
        this.MibNodeEl = el;
    }
    private T rangeChecked(T v)
    {
        // Both ends are allowed: with 5.0 to 9.75, 9.75 passes and 9.76 throws
        // ArgumentOutOfRangeException, whose message lists min, max and the rejected value.
        if (v.CompareTo (amaMinVal) < 0 || v.CompareTo (amaMaxVal) > 0) {
            string message = "";
            message += ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize1") 
                + amaMinVal.ToString () 
                + ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize2")
                + amaMaxVal.ToString () 
                + ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize3")
                + v.ToString () 
                + ".";
            throw new System.ArgumentOutOfRangeException (message, new System.Exception ());
        }
        return v;
    }

    public T AmaValue {
        get{ return this.amaValue;}
        set {this.amaValue = rangeChecked (value);}
    }
    /// <summary>
    /// Changing a bound does not recheck the current value; only the next AmaValue write sees it.
    /// </summary>
    public T AmaMinVal {
        get{ return amaMinVal;}
        set {amaMinVal = value;}
    }
    public T AmaMaxVal {
        get{ return amaMaxVal;}
        set{amaMaxVal = value;}
    }
    public Enum MibNodeEl {
         get{ return mibNodeEl;}
        set{ mibNodeEl = value; }
    }

    public static string DisplayElement(string receivedData)
    {
        if (receivedData.Equals("---")) {
            return "";
        } else {
            return receivedData;
        }
    }
    public static string TableElement(string data)
    {
        if (data.Equals("---")) {
            return "";
        } else {
            return data.Trim();
        }
    }
    /// <summary>
    /// amaString must be an integer in the current culture, or Int32.Parse throws.
    /// </summary>
    public int ToTuningMemVal(System.Collections.Generic.List<string> values, string amaString)
    {
        return (Int32.Parse(amaString));
    }
    /// <summary>
    /// Always throws, so a caller's code after the call does not run; unit is appended to each of
    /// the three numbers in the message.
    /// </summary>
    public static void valueError(float value, float min, float max, string unit)
    {
        string message = "";
        message += ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize1") 
            + min.ToString () 
            + unit
            + ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize2")
            + max.ToString () 
            + unit
            + ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidValueSize3")
            + value.ToString () 
            + unit
            + ".";
        throw new ArgumentException (message);

    }
}
}
