// Stand-in for the value types of the commercial Dart.Snmp library (not served by any registry).
namespace Dart.Snmp
{
    /// <summary>Marker type of a table (SEQUENCE OF) node.</summary>
    public class SequenceOf { }

    /// <summary>Marker type of a row (SEQUENCE) node.</summary>
    public class Sequence { }

    /// <summary>The SNMP simple value types. A class, because callers write SimpleType.X under "using Dart.Snmp" only.</summary>
    public static class SimpleType
    {
        public class OctetString { }
        public class Integer { }
        public class Id { }
        public class IpAddress { }
        public class TimeTicks { }
    }
}
