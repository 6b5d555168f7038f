/*
 * Contracts for elements: a string form, a tuning-memory value, a MIB node, and parallel key/value
 * lists.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    public interface IAmaElement
    {
        string ToAmaString();
		int ToTuningMemVal(List<string> values, string amaString);
        Enum MibNodeEl {get;}
    }
    public interface IEnumElement
    {
        List<string> Keys
        {
            get;
        }
        List<string> Values
        {
            get;
        }
    }
}
