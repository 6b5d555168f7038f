using System;
using System.Collections.Generic;

namespace solnelio.TrapElements
{
    /// <summary>
    /// Holds up to MAXALARMS slots; a slot is empty or starts with the alarm variable, followed by
    /// at most one element per threshold type. Slots are matched by comparing Val strings only, so
    /// any element whose Val equals the query matches, not just the variable.
    /// </summary>
    public class AlarmCollection
    {
        /// <summary>String value of Threshold without alarm</summary>
        public const string NOTHRESHOLD = "0";
        /// <summary>int value, if variable was not found corresponding the index, return -1</summary>
        public const int INDEXNOTFOUND = -1;
        /// <summary>count of maximum alarm variables</summary>
        public const int MAXALARMS = 5;
        /// <summary>MIB table length, how many elements per trap, possible variables</summary>
        public const int ALARMTABLELENGTH = 16;
        /// <summary>Collection of alarms/index -> each index has a unique variable and possible some threshold variables</summary>
        List<ITrapElement>[] alarmColl = new List<ITrapElement>[MAXALARMS];

        /// <summary>
        /// constructor
        /// </summary>
        public AlarmCollection()
        {
            // Every slot gets an empty list here, so the other methods never meet a null slot.
            for (int i = 0; i < MAXALARMS; i++)
            {
                // init
                alarmColl[i] = new List<ITrapElement>();
            }
        }

        /// <summary>
        /// add or modify an alarm collection
        /// </summary>
        /// <param name="variable">an alarm variable containg the information for that actual alarm</param>
        /// <param name="value">a value, possible a alarm threshold element</param>
        public void AddCollectionEntry(ITrapElement variable, ITrapElement value)
        {
            // First pass looks for a slot already holding an element whose Val equals the
            // variable's Val; the second pass only runs when none was found.
            bool alreadyUsed = false;
            for (int i = 0; i < MAXALARMS; i++)
            {
                // alarms are "sorted" by index
                // search for a special string in an alarm collection

                foreach (ITrapElement singleElement in alarmColl[i])
                {
                    // find the variable which represent the index
                    if (singleElement.Val.Equals(variable.Val))
                    {
                        // found correct alarm collection, now search for the element and replace it
                        alreadyUsed = true;

                        // This break leaves only the inner foreach; the outer loop checks
                        // alreadyUsed next and stops on it.
                        break;
                    }
                }

                // A match with a null value changes nothing, and the outer loop keeps scanning
                // later slots while alreadyUsed stays true.
                if (alreadyUsed && value != null)
                {
                    // found an index which has already variable and threshold vars inside

                    foreach (ITrapElement singleElement in alarmColl[i])
                    {
                        // Elements are told apart by runtime type, so a new rising threshold
                        // replaces the old rising one and leaves the falling one alone.
                        if (singleElement.GetType().Equals(value.GetType()))
                        {
                            // Removing inside the foreach is fine only because the break follows
                            // at once; continuing to enumerate after Remove throws
                            // InvalidOperationException.
                            alarmColl[i].Remove(singleElement);
                            break;
                        }
                    }

                    // set specific trap/element
                    alarmColl[i].Add(value);
 
                    // Stops after updating the first matching slot, so a Val found in two slots
                    // only updates the lower index.
                    break;
                }
            }

            // A new variable takes the lowest empty slot, which may lie below slots already in use
            // after RemoveCollectionEntry cleared one.
            if (!alreadyUsed)
            {
                // not set, search for empty collection and set it
                for (int i = 0; i < MAXALARMS; i++)
                {
                    if (alarmColl[i].Count == 0)
                    {

                        // found correct entry
                        alarmColl[i].Add(variable);

                        // if value is not null then add second alarm too
                        if (value == null)
                            break;

                        // With a non-null value the new slot holds the variable at index 0 and the
                        // value at index 1; GetVariable relies on the variable coming first.
                        alarmColl[i].Add(value);

                        break;
                    }

                    // Reached only when the last slot is also occupied, i.e. all five slots are
                    // full; the generic Exception is the only signal to the caller.
                    if (i == MAXALARMS - 1)
                    {
                        throw new Exception("Error at alarm collection");
                    }
                }
            }
        }

        /// <summary>
        /// described a possible deletion of an alarm when the specific varbind has a status of notInService or something else
        /// but status is useless, so this method is not necessary yet
        /// </summary>
        /// <param name="variable">string which contains the varbind containing the alarm status</param>
        public void RemoveCollectionEntry(ITrapElement variable)
        {
            // Clears the whole first slot holding a Val match, variable and thresholds alike; an
            // unknown variable leaves everything unchanged.
            bool alreadyUsed = false;
            for (int i = 0; i < MAXALARMS; i++)
            {
                // search for a special string in an alarm collection
                foreach (ITrapElement singleElement in alarmColl[i])
                {
                    // find the variable which represent the index
                    if (singleElement.Val.Equals(variable.Val))
                    {
                        // Clear during the foreach is followed by break, so the cleared list is
                        // never enumerated again.
                        alarmColl[i].Clear();
                        alreadyUsed = true;
                        break;
                    }
                }
                if (alreadyUsed)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// return if an alarm is set in one of the alarm collections
        /// </summary>
        /// <returns>return true if there are alarms</returns>
        public bool GetAtLeastOneAlarmExists()
        {
            for (int i = 0; i < MAXALARMS; i++)
            {
                if (alarmColl[i].Count > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// return if a concrete alarm exists
        /// </summary>
        /// <param name="index">concrete index of alarm array</param>
        /// <returns>bool if a concrete index alarm exists</returns>
        public bool GetAlarmExists(int index)
        {
            // The null check cannot be true after the constructor; an index outside 0..4 throws
            // IndexOutOfRangeException instead of returning false.
            if (alarmColl[index] == null || alarmColl[index].Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// return the variable of an index alarm
        /// </summary>
        /// <param name="index">index in alarm collection</param>
        /// <returns>ITrapElement containing variable at index</returns>
        public ITrapElement GetVariable(int index)
        {
            // Assumes the slot is non-empty; an empty slot throws ArgumentOutOfRangeException, so
            // check GetAlarmExists first.
            return alarmColl[index][0];
        }

        /// <summary>
        /// return if a rising threshold exists in a concrete alarm entry
        /// </summary>
        /// <param name="i">index of the alarm</param>
        /// <returns>bool if the collection contains a rising threshold value</returns>
        public bool GetAlarmRisingThresholdExists(int i)
        {
            foreach (ITrapElement singleElement in alarmColl[i])
            {
                // Compares exact runtime types; a subclass of AmaAlarmRisingThreshold would not
                // match.
                if (singleElement.GetType().Equals(new AmaAlarmRisingThreshold().GetType()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// return if a falling threshold exists in a concrete alarm entry
        /// </summary>
        /// <param name="i">index of the alarm</param>
        /// <returns>bool if the collection contains a falling threshold value</returns>
        public bool GetAlarmFallingThresholdExists(int i)
        {
            foreach (ITrapElement singleElement in alarmColl[i])
            {
                if (singleElement.GetType().Equals(new AmaAlarmFallingThreshold().GetType()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// return if a rising threshold exists in an alarm entry
        /// </summary>
        /// <param name="i">index of alarm</param>
        /// <returns>bool if value is not equal to null</returns>
        public bool GetAlarmRisingThresholdValueExists(int i)
        {
            // Unlike GetAlarmRisingThresholdExists this also answers false when the threshold
            // holds a default or "0", meaning no limit was really set.
            if (alarmColl[i] == null || alarmColl[i].Count == 0)
            {
                return false;
            }

            foreach (ITrapElement singleElement in alarmColl[i])
            {
                if (singleElement.GetType().Equals(new AmaAlarmRisingThreshold().GetType()))
                {
                    // default alarm thresholds: Level:120.0 dBuV; SNMER: 20.0 dB; PREBER,POSTBER: 0 dB
                    if (singleElement.Val.Equals("120.0dBuV"))
                    {
                        // The default value counts as unset only when written exactly "120.0dBuV",
                        // with no space before the unit.
                        return false;
                    }
                    else if (singleElement.Val.Equals(NOTHRESHOLD))
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// return if a falling threshold exists in an alarm entry
        /// </summary>
        /// <param name="i">index of alarm</param>
        /// <returns>bool if value is not equal to null</returns>
        public bool GetAlarmFallingThresholdValueExists(int i)
        {
            // Same rule as the rising check, with "20.0dBuV" and "0" counted as unset.
            if (alarmColl[i] == null || alarmColl[i].Count == 0)
            {
                return false;
            }

            foreach (ITrapElement singleElement in alarmColl[i])
            {
                if (singleElement.GetType().Equals(new AmaAlarmFallingThreshold().GetType()))
                {
                    // default alarm thresholds: Level:20.0 dBuV; SNMER: 20.0 dB; PREBER,POSTBER: 0 dB
                    if (singleElement.Val.Equals("20.0dBuV"))
                    {
                        return false;
                    }
                    else if (singleElement.Val.Equals(NOTHRESHOLD))
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// return if a rising threshold exists in an alarm entry
        /// </summary>
        /// <param name="i">index of alarm</param>
        /// <returns>ITrapElement containing a specific threshold</returns>
        public ITrapElement GetRisingThreshold(int i)
        {
            // Returns the first element of that exact type, or null when the slot has none.
            foreach (ITrapElement singleElement in alarmColl[i])
            {
                if (singleElement.GetType().Equals(new AmaAlarmRisingThreshold().GetType()))
                {
                    return singleElement;
                }
            }

            return null;
        }

        /// <summary>
        /// return if a falling threshold exists in an alarm entry
        /// </summary>
        /// <param name="i">index of alarm</param>
        /// <returns>ITrapElement containing a specific threshold</returns>
        public ITrapElement GetFallingThreshold(int i)
        {
            foreach (ITrapElement singleElement in alarmColl[i])
            {
                if (singleElement.GetType().Equals(new AmaAlarmFallingThreshold().GetType()))
                {
                    return singleElement;
                }
            }

            return null;
        }

        /// <summary>
        /// return index of alarm collection
        /// </summary>
        /// <param name="variable">query variable</param>
        /// <returns>index</returns>
        public int GetIndexOfVariable(ITrapElement variable)
        {
            // Linear scan over every element of every slot; returns the lowest slot index whose
            // element Val equals the query Val.
            for (int i = 0; i < MAXALARMS; i++)
            {
                foreach (ITrapElement var in alarmColl[i])
                {
                    if (var.Val.Equals(variable.Val))
                    {
                        return i;
                    }
                }
            }
            return INDEXNOTFOUND;
        }
    }
}
