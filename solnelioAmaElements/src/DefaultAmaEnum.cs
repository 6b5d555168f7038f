using System;
using System.Collections.Generic;
using System.Text;
using solnelio.Mib;

/// <summary>
/// The default implementation of an AmaElement that ist based on a key value collection.
/// </summary>

namespace solnelio.AmaElements
{
public abstract class DefaultAmaEnum
{
    private Enum mibNodeEl;
    
    private string key;
    private string val;

    /// <summary>
    /// BuildKeys and BuildValues copy the array into a new list in the same order; the two methods
    /// are identical.
    /// </summary>
    public static System.Collections.Generic.List<T> BuildKeys<T>(params T[] data) where T : IComparable<T>
    {
        System.Collections.Generic.List<T> tmpl = new System.Collections.Generic.List<T>();
        for (int i = 0; i < data.Length; i++) {
            tmpl.Add (data [i]);
        }
        return tmpl;
    }

    public static System.Collections.Generic.List<T> BuildValues<T>(params T[] data) where T : IComparable<T>
    {
        System.Collections.Generic.List<T> tmpl = new System.Collections.Generic.List<T>();
        for (int i = 0; i < data.Length; i++) {
            tmpl.Add (data [i]);
        }
        return tmpl;
    }

    public static object[] GetValuesText(string[] keys)
    {
        object[] tmp = new object[keys.Length];
        for (int i = 0; i < keys.Length; i++) {
            tmp [i] = ResHandlerAmaElements.resourceMgr.GetString(keys [i]);
        }
        return tmp;
    }

    public static string[] GetValuesString(string[] keys)
    {
        string[] tmp = new string[keys.Length];
        for (int i = 0; i < keys.Length; i++) {
            tmp [i] = ResHandlerAmaElements.resourceMgr.GetString(keys [i]);
        }
        return tmp;
    }

    /// <summary>
    /// Matches the localized text, not the resource key, so the result depends on the current UI
    /// culture. Returns -1 if nothing matches.
    /// </summary>
    public static int GetIndxFromText(string[] keys, string text)
    {
        int i;
        for (i = 0; i < keys.Length; i++) {
            if (ResHandlerAmaElements.resourceMgr.GetString(keys [i]).Equals(text)) {
                break;
            }
        }
        if (i < keys.Length) {
            return i;
        } else
            return -1;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="solnelio.AmaElements.DefaultAmaEnum"/> class.
    /// </summary>
    /// <param name="el">The mib element correlated with this instance.</param>
    public DefaultAmaEnum(Enum el)
    {
        this.MibNodeEl = el;
    }

    /// <summary>
    /// Gets the correlated mib element.
    /// </summary>
    /// <value>The correlated mib element.</value>
    public Enum MibNodeEl
    {
        get{ return mibNodeEl; } 
        set{ mibNodeEl = value; }
    }

    /// <summary>
    /// Gets or sets the key value.
    /// </summary>
    /// <value>The key value.</value>
    public string Key {
        get{ return key; }
        set{ key = value; }
    }

    /// <summary>
    /// Gets or sets the ama value.
    /// </summary>
    /// <value>The ama value.</value>
    public string Val {
        get{ return val; }
        set{ val = value; }
    }

    /// <summary>
    /// Unlike the DefaultAmaValue version, this one trims the received data.
    /// </summary>
    public static string DisplayElement(string receivedData)
    {
        if (receivedData.Equals("---")) {
            return "";
        } else {
            return receivedData.Trim();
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

    public string ToAmaString()
    {
        return this.Val;
    }

    /// <summary>
    /// Tuning memory stores the position in the value list; an unknown string gives -1.
    /// </summary>
    public int ToTuningMemVal(System.Collections.Generic.List<string> values, string amaString)
    {
        return values.IndexOf (amaString);
    } 
}
}
