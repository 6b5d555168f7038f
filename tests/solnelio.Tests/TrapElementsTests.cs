using System.Net;
using Dart.Snmp;
using solnelio.TrapElements;
using Xunit;

namespace solnelio.Tests
{
    public class TrapElementsTests
    {
        [Fact]
        public void TrapLogEntryDetailsNameTheAlarmAndSkipThresholdsNotSet()
        {
            var mib = new MibNodes();
            solnelio.Mib.Mib.Import(mib);
            const string column = "1.3.6.1.4.1.35128.1.4.2.1.", level = "1.3.6.1.4.1.35128.1.2.1";
            var trap = new TrapMessage { Enterprise = "1.3.6.1.4.1.35128.1.5", GenericTrap = 6, SpecificTrap = 3 };
            trap.Variables.Add(new Variable(column + "2.0", new SimpleType.Id(level)));
            trap.Variables.Add(new Variable(column + "4.0", new SimpleType.OctetString("L= 61.2dBuV")));
            trap.Variables.Add(new Variable(column + "5.0", new SimpleType.OctetString("60.0dBuV")));
            // as received: the variables get their definitions from the MIB
            byte[] datagram = trap.Encode();
            MessageBase received = MessageBase.Decode(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, 162), mib);
            var alarms = new AlarmCollection();
            alarms.AddCollectionEntry(new AmaAlarmVariable(level), null);

            string details = new TrapLogEntry(received, mib, alarms).Details;

            Assert.Contains("Description: The SNMP trap that is generated when an alarm entry crosses", details);
            Assert.Contains("SpecificTrap: 3 (Alarm)", details);
            Assert.Contains("amaAlarmVariable.0 = " + level + " (Level)", details);
            Assert.Contains("amaAlarmValue.0 = L= 61.2dBuV", details);
            // the collection holds no rising threshold for this alarm, so none is shown
            Assert.DoesNotContain("amaAlarmRisingThreshold", details);
        }
    }
}
