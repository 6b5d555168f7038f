// Stand-in for the encoder of the commercial Dart.Snmp library (not served by any registry):
// the BER (X.690) subset that SNMP v1/v2c messages use: definite lengths, INTEGER, OCTET STRING,
// NULL, OBJECT IDENTIFIER, SEQUENCE, the application types IpAddress and TimeTicks, and the PDU tags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Dart.Snmp
{
    internal static class Ber
    {
        public const byte TagInteger = 0x02, TagOctetString = 0x04, TagNull = 0x05, TagOid = 0x06, TagSequence = 0x30;
        public const byte TagIpAddress = 0x40, TagTimeTicks = 0x43;
        public const byte TagNoSuchObject = 0x80, TagNoSuchInstance = 0x81, TagEndOfMibView = 0x82;

        /// <summary>Text of the error raised for a tag the message's version does not know.</summary>
        public const string TagNotSupported = "The tag is not supported in this version.";

        // ---- writing ----

        /// <summary>Tag, definite length and contents.</summary>
        public static byte[] Tlv(byte tag, byte[] contents)
        {
            var s = new MemoryStream();
            s.WriteByte(tag);
            int n = contents.Length;
            if (n < 0x80)
                s.WriteByte((byte)n);
            else
            {
                var len = new List<byte>();
                for (; n > 0; n >>= 8) len.Insert(0, (byte)n);
                s.WriteByte((byte)(0x80 | len.Count));
                s.Write(len.ToArray(), 0, len.Count);
            }
            s.Write(contents, 0, contents.Length);
            return s.ToArray();
        }

        /// <summary>A constructed value holding the given encodings in order.</summary>
        public static byte[] Constructed(byte tag, params byte[][] parts)
        {
            var s = new MemoryStream();
            foreach (byte[] part in parts) s.Write(part, 0, part.Length);
            return Tlv(tag, s.ToArray());
        }

        public static byte[] Integer(long value) => Tlv(TagInteger, EncodeInteger(value));

        public static byte[] OctetString(string value) => Tlv(TagOctetString, SimpleType.Octets.GetBytes(value));

        /// <summary>Two's complement in the fewest octets.</summary>
        public static byte[] EncodeInteger(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            } while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        /// <summary>Dotted text (a leading dot is allowed) to OID contents.</summary>
        public static byte[] EncodeOid(string oid)
        {
            string[] parts = oid.Trim().TrimStart('.').Split('.');
            if (parts.Length < 2) throw new FormatException("An object identifier needs at least two arcs: " + oid);
            var arcs = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                arcs[i] = uint.Parse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture);
            if (arcs[0] > 2 || (arcs[0] < 2 && arcs[1] > 39)) throw new FormatException("Not an object identifier: " + oid);
            var s = new List<byte>();
            for (int i = 1; i < arcs.Length; i++)
            {
                ulong arc = i == 1 ? arcs[0] * 40UL + arcs[1] : arcs[i];
                var group = new List<byte> { (byte)(arc & 0x7F) };
                for (arc >>= 7; arc > 0; arc >>= 7) group.Insert(0, (byte)(0x80 | (arc & 0x7F)));
                s.AddRange(group);
            }
            return s.ToArray();
        }

        /// <summary>A varbind value: NULL for null, else a simple type.</summary>
        public static byte[] Value(object value)
        {
            if (value == null) return Tlv(TagNull, new byte[0]);
            if (value is IBerValue v) return Tlv(v.Tag, v.Contents());
            throw new ArgumentException("A variable's value must be a SimpleType value, not " + value.GetType().Name + ".");
        }

        // ---- reading ----

        public static long DecodeInteger(byte[] contents)
        {
            if (contents.Length == 0 || contents.Length > 8) throw new FormatException("Bad INTEGER length.");
            long value = (sbyte)contents[0];
            for (int i = 1; i < contents.Length; i++) value = (value << 8) | contents[i];
            return value;
        }

        public static string DecodeOid(byte[] contents)
        {
            var text = new StringBuilder();
            ulong arc = 0;
            bool first = true;
            for (int i = 0; i < contents.Length; i++)
            {
                arc = (arc << 7) | (uint)(contents[i] & 0x7F);
                if ((contents[i] & 0x80) != 0) continue;
                if (first)
                {
                    ulong top = Math.Min(arc / 40, 2);
                    text.Append(top).Append('.').Append(arc - top * 40);
                    first = false;
                }
                else
                    text.Append('.').Append(arc);
                arc = 0;
            }
            if (first || (contents[contents.Length - 1] & 0x80) != 0) throw new FormatException("Bad OBJECT IDENTIFIER.");
            return text.ToString();
        }

        /// <summary>Decodes a varbind value; v2-only tags are refused in a v1 message.</summary>
        public static object DecodeValue(byte tag, byte[] contents, SnmpVersion version)
        {
            switch (tag)
            {
                case TagInteger: return new SimpleType.Integer(contents);
                case TagOctetString: return new SimpleType.OctetString(contents);
                case TagNull: return new SimpleType.Null(tag);
                case TagOid: return new SimpleType.Id(contents);
                case TagIpAddress: return new SimpleType.IpAddress(contents);
                case TagTimeTicks: return new SimpleType.TimeTicks(contents);
                case TagNoSuchObject:
                case TagNoSuchInstance:
                case TagEndOfMibView:
                    if (version != SnmpVersion.One) return new SimpleType.Null(tag);
                    break;
            }
            throw new NotSupportedException(TagNotSupported);
        }
    }

    /// <summary>Reads the TLVs of one constructed value in order.</summary>
    internal class BerReader
    {
        private readonly byte[] data;
        private int position;
        private readonly int end;

        public BerReader(byte[] data, int offset, int length)
        {
            this.data = data;
            position = offset;
            end = offset + length;
        }

        public bool AtEnd => position >= end;

        /// <summary>The next TLV: its tag and contents.</summary>
        public byte Read(out byte[] contents)
        {
            if (position + 2 > end) throw new FormatException("Truncated SNMP message.");
            byte tag = data[position++];
            int length = data[position++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                if (count == 0 || count > 3 || position + count > end) throw new FormatException("Bad BER length.");
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | data[position++];
            }
            if (position + length > end) throw new FormatException("Truncated SNMP message.");
            contents = new byte[length];
            Array.Copy(data, position, contents, 0, length);
            position += length;
            return tag;
        }

        /// <summary>The next TLV, which must carry the given tag.</summary>
        public byte[] Read(byte expectedTag)
        {
            byte tag = Read(out byte[] contents);
            if (tag != expectedTag) throw new FormatException(string.Format("Expected tag 0x{0:X2}, found 0x{1:X2}.", expectedTag, tag));
            return contents;
        }

        public BerReader ReadConstructed(byte expectedTag)
        {
            byte[] contents = Read(expectedTag);
            return new BerReader(contents, 0, contents.Length);
        }

        public long ReadInteger() => Ber.DecodeInteger(Read(Ber.TagInteger));
    }
}
