/*
 * Wraps one received SNMP trap, notification or exception together with its receive time, and
 * turns it into display text through the Details property. For a trap or notification, Details
 * walks the variable bindings in order. When an amaAlarmVariable binding appears, it resolves that
 * binding's OID through the MIB nodes and looks up the variable's slot in the shared alarm
 * collection. Later rising and falling threshold bindings are then shown or hidden according to
 * that slot. The trap and notification branches need mib to be set, while alarms may be null, in
 * which case every threshold is shown.
 */
using System;
using Dart.Snmp;

namespace solnelio.TrapElements
{
    /// <summary>
    /// Represents a logged Trap Entry, containing a Trap message or Exception
    /// </summary>
    public class TrapLogEntry
    {
        /// <summary>Gets the exception message</summary>
        public readonly Exception Exception = null;
        /// <summary>Gets the trap message</summary>
        public readonly TrapMessage TrapMessage = null;
        /// <summary>Gets the notification message</summary>
        public readonly NotificationMessage NotificationMessage = null;
        /// <summary>Gets the time the trap was received</summary>
        public readonly DateTime Time = DateTime.Now;
        /// <summary>
        /// Every constructor sets this except the message constructor when the message is neither a
        /// TrapMessage nor a NotificationMessage; in that case it keeps the default value of
        /// LogType.
        /// </summary>
        public readonly LogType Type;

        /// <summary>
        /// Only the message constructor sets mib and alarms. Details reads them only in the trap
        /// and notification branches, which only that constructor can reach.
        /// </summary>
        private MibNodes mib = null;
        private AlarmCollection alarms = null;

        /// <summary>
        /// Create a new log entry with a Trap Message
        /// </summary>
        /// <param name="message"></param>
        public TrapLogEntry(MessageBase message, MibNodes mib, AlarmCollection alarms)
        {
            this.mib = mib;
            this.alarms = alarms;

            // A message of any other type leaves both message fields null, so Details prints only
            // the type and time lines.
            if (message is TrapMessage)
            {
                Type = LogType.TrapMessage;
                TrapMessage = message as TrapMessage;
            }
            else if (message is NotificationMessage)
            {
                Type = LogType.NotificationMessage;
                NotificationMessage = message as NotificationMessage;
            }
        }

        /// <summary>
        /// Create a new log entry of the given type
        /// </summary>
        /// <param name="EntryType"></param>
        public TrapLogEntry(LogType EntryType)
        {
            // No message or exception is stored here, so Details normally prints only the header
            // lines.
            Type = EntryType;
        }

        public TrapLogEntry(Exception ex)
        {
            Type = LogType.Exception;
            Exception = ex;
        }

        /// <summary>
        /// Format a message so it can be displayed in a textbox
        /// </summary>
        public string Details
        {
            // The text is rebuilt from the stored fields on every read; nothing is cached.
            get
            {
                // Get the detail of the trap message
                string trapText = "";

                trapText = "Trap Type: " + Type.ToString() + "\r\n";
                // Time is set by its field initializer, so it records when this entry was created.
                trapText += "Time Received: " + Time.ToString() + "\r\n";

                if (TrapMessage != null)
                {
                    AmaAlarmVariable thisVar = null;
                    // Index starts at 0, so if alarms is non-null and a threshold binding comes
                    // before any alarm variable binding, it is checked against slot 0.
                    int index = 0;

                    trapText += "Description: " + getDescription(TrapMessage) + "\r\n";
                    trapText += "SNMP Version: " + TrapMessage.Version.ToString() + "\r\n";
                    trapText += "Origin IP Address: " + TrapMessage.Origin.Address.ToString() + "\r\n";
                    trapText += "Agent IP:" + TrapMessage.AgentAddress + "\r\n";
                    trapText += "Community: " + TrapMessage.Community.ToString() + "\r\n";

                    // The specific trap is turned back into an int to look up its text, so a value
                    // that is not an integer makes int.Parse throw.
                    trapText += "SpecificTrap: " + TrapMessage.SpecificTrap.ToString() + " (" +
                            TrapType.GetTrapTypeText(int.Parse(TrapMessage.SpecificTrap.ToString())) + ")" + "\r\n";

                    // Order matters: each threshold binding is judged by the index left by the
                    // most recent amaAlarmVariable binding.
                    foreach (Variable var in TrapMessage.Variables)
                    {
                        string elval = var.Value.ToString();
                        switch (var.Definition.Name)
                        {
                            case "amaAlarmVariable":

                                thisVar = new AmaAlarmVariable(elval);

                                if (alarms != null)
                                {
                                    // This yields INDEXNOTFOUND (-1) when no slot holds an element
                                    // whose Val equals elval. With -1, the threshold checks below
                                    // are bypassed and both thresholds are printed.
                                    index = alarms.GetIndexOfVariable(thisVar);
                                }

                                // mib must be set; an OID it does not know is shown as elval.
                                MibNode alarmVariableNode = mib.GetByOid(elval);
                                // A known OID is shown with its trimmed node name in parentheses;
                                // an unknown one repeats the raw value.
                                trapText += "    " + var.ToString() + " (" +
                                    (alarmVariableNode != null ? AmaAlarmVariable.DisplayElement(alarmVariableNode.Name) : elval) + ")" + "\r\n";
                                break;
                            case "amaAlarmRisingThreshold":
                                // Skipped when the slot's rising threshold is missing, equals
                                // "120.0dBuV", or equals "0". Example: slot 2 holds a rising
                                // threshold "120.0dBuV", so GetAlarmRisingThresholdValueExists(2)
                                // is false and the binding is not printed. A value such as
                                // "90.0dBuV" would be printed.
                                if (alarms != null && index != AlarmCollection.INDEXNOTFOUND && !alarms.GetAlarmRisingThresholdValueExists(index))
                                {
                                    // skip this threhold
                                }
                                else
                                {
                                    trapText += "    " + var.ToString() + "\r\n";
                                }
                                break;
                            case "amaAlarmFallingThreshold":
                                // Same rule as for rising thresholds, except the falling check
                                // treats "20.0dBuV" or "0", as well as a missing element, as no
                                // value.
                                if (alarms != null && index != AlarmCollection.INDEXNOTFOUND && !alarms.GetAlarmFallingThresholdValueExists(index))
                                {
                                    // skip this threhold
                                }
                                else
                                {
                                    trapText += "    " + var.ToString() + "\r\n";
                                }
                                break;
                            default:
                                trapText += "    " + var.ToString() + "\r\n";
                                break;
                        }
                    }
                }
                else if (NotificationMessage != null)
                {
                    AmaAlarmVariable thisVar = null;
                    int index = 0;

                    // for SNMP version 3 show the username, auth and privacy protocol
                    if (NotificationMessage.Version == SnmpVersion.Three)
                    {
                        trapText += "User: " + NotificationMessage.Security.Username + "\r\n";
                        trapText += "Authentication Protocol: " + NotificationMessage.Security.AuthenticationProtocol.ToString() + "\r\n";
                        trapText += "Privacy Protocol: " + NotificationMessage.Security.PrivacyProtocol + "\r\n";
                    }

                    trapText += "Description: " + getDescription(NotificationMessage) + "\r\n";
                    trapText += "SNMP Version: " + NotificationMessage.Version.ToString() + "\r\n";
                    trapText += "Origin IP Address: " + NotificationMessage.Origin.Address.ToString() + "\r\n";
                    trapText += "Community: " + NotificationMessage.Community + "\r\n";
                    // Only the last character of the OID string is parsed to pick the trap type
                    // text. Example: an OID ending in ".12" gives Substring(length-1, 1) = "2", so
                    // type 2 is looked up; a last character that is not a digit makes int.Parse
                    // throw.
                    trapText += "Oid: " + NotificationMessage.Oid + " (" +
                                TrapType.GetTrapTypeText(int.Parse(NotificationMessage.Oid.ToString().Substring(NotificationMessage.Oid.ToString().Length - 1, 1))) + ")" + "\r\n";
                    trapText += "Uptime: " + NotificationMessage.SysUpTime.ToString() + "\r\n";

                    foreach (Variable var in NotificationMessage.Variables)
                    {
                        string elval = var.Value.ToString();
                        switch (var.Definition.Name)
                        {
                            case "amaAlarmVariable":

                                thisVar = new AmaAlarmVariable(elval);

                                if (alarms != null)
                                {
                                    // As in the trap branch, the index persists into the following
                                    // threshold bindings of this notification.
                                    index = alarms.GetIndexOfVariable(thisVar);
                                }

                                MibNode alarmVariableNode = mib.GetByOid(elval);
                                trapText += "    " + var.ToString() + " (" +
                                    (alarmVariableNode != null ? AmaAlarmVariable.DisplayElement(alarmVariableNode.Name) : elval) + ")" + "\r\n";
                                break;
                            case "amaAlarmRisingThreshold":
                                if (alarms != null && index != AlarmCollection.INDEXNOTFOUND && !alarms.GetAlarmRisingThresholdValueExists(index))
                                {
                                    // skip this threhold
                                }
                                else
                                {
                                    trapText += "    " + var.ToString() + "\r\n";
                                }
                                break;
                            case "amaAlarmFallingThreshold":
                                if (alarms != null && index != AlarmCollection.INDEXNOTFOUND && !alarms.GetAlarmFallingThresholdValueExists(index))
                                {
                                    // skip this threhold
                                }
                                else
                                {
                                    trapText += "    " + var.ToString() + "\r\n";
                                }
                                break;
                            default:
                                trapText += "    " + var.ToString() + "\r\n";
                                break;
                        }
                    }
                }

                // Add the exception details?
                if (Type == LogType.Exception)
                {
                    // Only entries created with a LogType.Exception type reach this line.
                    trapText += "Exception Message: " + Exception.Message + "\r\n";
                }

                return trapText;
            }
        }

        private string getDescription(TrapMessage trap)
        {
            // The MIB trap is matched on the generic trap, specific trap and enterprise together;
            // with no match, the description is an empty string.
            MibTrap item = mib.Traps.GetByTrapAttributes(
                    trap.GenericTrap, trap.SpecificTrap, trap.Enterprise);

            if (item == null)
            {
                return "";
            }

            return item.Description;
        }

        private string getDescription(NotificationMessage notification)
        {
            // The key check comes first, so an OID missing from MibNodesByOid gives an empty
            // description instead of calling Description on the lookup result.
            if (!mib.MibNodesByOid.ContainsKey(notification.Oid))
            {
                return "";
            }

            return mib.GetByOid(notification.Oid).Description;
        }
    }
}
