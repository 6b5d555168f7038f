/*
 * Checks that the SNMP library's MibNodes, once filled by Mib.Import, finds nodes by name, by OID
 * and by trap attributes.
 */
using Dart.Snmp;
using Xunit;

namespace solnelio.Tests
{
    public class MibTests
    {
        [Fact]
        public void ImportMakesNodeNamesResolveToTheirNodes()
        {
            var mib = new MibNodes();
            solnelio.Mib.Mib.Import(mib);

            MibNode frequency = mib.GetByNodeName(solnelio.Mib.Mib.NodeName.amaFrequency);
            Assert.Equal("amaFrequency", frequency.Name);
            Assert.Equal("1.3.6.1.4.1.35128.1.1.6", frequency.Oid);
            // a row instance resolves to its column by the longest prefix
            Assert.Equal("amaEventStatus", mib.GetByOid("1.3.6.1.4.1.35128.1.4.1.1.7.1").Name);
            // Generic trap 6 is SNMPv1's enterprise-specific type; with specific code 3 and this
            // enterprise OID it resolves to amaTrapAlarm.
            Assert.Equal("amaTrapAlarm", mib.Traps.GetByTrapAttributes(6, 3, "1.3.6.1.4.1.35128.1.5").Name);
        }
    }
}
