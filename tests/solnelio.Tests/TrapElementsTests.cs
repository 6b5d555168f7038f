using System.Globalization;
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

            // an alarm variable that the MIB doesn't know is shown as received
            trap.Variables[0] = new Variable(column + "2.0", new SimpleType.Id("1.3.6.1.2.1.2.2.1.10"));
            datagram = trap.Encode();
            received = MessageBase.Decode(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, 162), mib);
            Assert.Contains("amaAlarmVariable.0 = 1.3.6.1.2.1.2.2.1.10 (1.3.6.1.2.1.2.2.1.10)", new TrapLogEntry(received, mib, alarms).Details);
        }

        [Fact]
        public void BerThresholdsKeepTheirExponent()
        {
            ResHandlerTrapElements.resourceMgr ??= new AmaElementsTests.KeyNames();
            // a falling difference threshold is the measured BER divided by the factor
            string factor = "100";
            string falling = AmaAlarmFallingThreshold.CheckDiffVal(ref factor, DefaultThresholdElement.ThresholdTypes.PREBER, new float[] { 20, 0, 1e-4f, 0 });
            Assert.InRange(float.Parse(falling, CultureInfo.InvariantCulture), 0.99e-6f, 1.01e-6f);
            // a bare exponent is kept as the number it was checked as
            Assert.Equal("1e-6", new AmaAlarmRisingThreshold("e-6", DefaultThresholdElement.ThresholdTypes.BER, 1e-8f, 1e-2f).Val);
        }
    }
}
