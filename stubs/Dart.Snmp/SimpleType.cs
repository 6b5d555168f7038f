// Stand-in for the value types of the commercial Dart.Snmp library (not served by any registry):
// the SNMP simple values, each encoding and decoding its BER contents; ToString gives text that
// the same type's string constructor accepts.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Dart.Snmp
{
    /// <summary>Marker type of a table (SEQUENCE OF) node.</summary>
    public class SequenceOf { }

    /// <summary>Marker type of a row (SEQUENCE) node.</summary>
    public class Sequence { }

    /// <summary>A value that the BER codec can write: its tag and its contents octets.</summary>
    internal interface IBerValue
    {
        byte Tag { get; }
        byte[] Contents();
    }

    /// <summary>The SNMP simple value types. A class, because callers write SimpleType.X under "using Dart.Snmp" only.</summary>
    public static class SimpleType
    {
        /// <summary>Octets are read and written one character per byte (ISO 8859-1), so any octets round-trip.</summary>
        internal static readonly Encoding Octets = Encoding.GetEncoding(28591);

        /// <summary>INTEGER (Integer32).</summary>
        public class Integer : IBerValue
        {
            private readonly int value;

            public Integer(string value) { this.value = int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture); }
            internal Integer(byte[] contents) { value = (int)Ber.DecodeInteger(contents); }

            public byte Tag => Ber.TagInteger;
            public byte[] Contents() => Ber.EncodeInteger(value);
            public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>OCTET STRING, shown as text.</summary>
        public class OctetString : IBerValue
        {
            private readonly byte[] octets;

            public OctetString(string value) { octets = Octets.GetBytes(value); }
            internal OctetString(byte[] contents) { octets = contents; }

            public byte Tag => Ber.TagOctetString;
            public byte[] Contents() => octets;
            public override string ToString() => Octets.GetString(octets);
        }

        /// <summary>OBJECT IDENTIFIER, shown dotted without a leading dot.</summary>
        public class Id : IBerValue
        {
            private readonly string oid;

            public Id(string value) { oid = Ber.DecodeOid(Ber.EncodeOid(value)); }
            internal Id(byte[] contents) { oid = Ber.DecodeOid(contents); }

            public byte Tag => Ber.TagOid;
            public byte[] Contents() => Ber.EncodeOid(oid);
            public override string ToString() => oid;
        }

        /// <summary>IpAddress (IPv4), shown dotted.</summary>
        public class IpAddress : IBerValue
        {
            private readonly byte[] octets;

            public IpAddress(string value)
            {
                IPAddress address = IPAddress.Parse(value);
                if (address.AddressFamily != AddressFamily.InterNetwork)
                    throw new FormatException("An IpAddress holds an IPv4 address: " + value);
                octets = address.GetAddressBytes();
            }
            internal IpAddress(byte[] contents)
            {
                if (contents.Length != 4) throw new FormatException("An IpAddress has 4 octets.");
                octets = contents;
            }

            public byte Tag => Ber.TagIpAddress;
            public byte[] Contents() => octets;
            public override string ToString() => new IPAddress(octets).ToString();
        }

        /// <summary>TimeTicks: hundredths of a second, shown as the number.</summary>
        public class TimeTicks : IBerValue
        {
            private readonly uint value;

            public TimeTicks(string value) { this.value = uint.Parse(value, NumberStyles.None, CultureInfo.InvariantCulture); }
            internal TimeTicks(byte[] contents) { value = (uint)Ber.DecodeInteger(contents); }

            public byte Tag => Ber.TagTimeTicks;
            public byte[] Contents() => Ber.EncodeInteger(value);
            public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>NULL, and the SNMPv2 exceptions noSuchObject, noSuchInstance, endOfMibView: no value, shown as "".</summary>
        public class Null : IBerValue
        {
            internal Null(byte tag) { Tag = tag; }

            public byte Tag { get; }
            public byte[] Contents() => new byte[0];
            public override string ToString() => "";
        }
    }
}
