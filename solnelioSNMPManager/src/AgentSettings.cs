/*
 * Holds one agent's connection and polling settings as a serializable value type, whose text form
 * is the address and name joined by a space.
 */
using System;
namespace solnelio.SNMPManager
{
    [Serializable]
    public struct AgentSettings
    {
        public String Address;
        public String Community;
        public int Timeout;
        public int RepeatTime;
        public Dart.Snmp.SnmpVersion Version;
        public bool UseMultipleGetRequests;
        public bool UseDynDnsAddress;
        public bool RecordingMode;
        public String Name;

        public override String ToString() {
            // A null Address or Name adds nothing, so the result still has the space.
            return Address + " " + Name;
        }
    }
}
