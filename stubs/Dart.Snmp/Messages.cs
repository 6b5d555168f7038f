// Stand-in for the messages of the commercial Dart.Snmp library (not served by any registry),
// written from its callers: SNMP v1/v2c messages (RFC 1157, RFC 3416) with their variables,
// encoded to and decoded from BER.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace Dart.Snmp
{
    /// <summary>SNMP version; the default value is v1. One, V1 and Ver1 are the same version.</summary>
    public enum SnmpVersion { One = 0, V1 = 0, Ver1 = 0, Two = 1, Three = 3 }

    /// <summary>error-status of a response (RFC 3416).</summary>
    public enum ErrorStatus
    {
        NoError, TooBig, NoSuchName, BadValue, ReadOnly, GenErr, NoAccess, WrongType, WrongLength, WrongEncoding,
        WrongValue, NoCreation, InconsistentValue, ResourceUnavailable, CommitFailed, UndoFailed, AuthorizationError,
        NotWritable, InconsistentName
    }

    /// <summary>A variable binding: an object instance and its value.</summary>
    public class Variable
    {
        public Variable(string id, object value) : this(id, value, null) { }

        internal Variable(string id, object value, MibNode definition)
        {
            Id = id;
            Value = value;
            Definition = definition ?? new MibNode(Usage.Node, id, "", Access.Unknown, Status.Mandatory, "", "", null,
                "", "", "", "", "", "", "", "");
        }

        /// <summary>The instance OID, dotted.</summary>
        public string Id { get; }
        /// <summary>A SimpleType value; null means NULL (as in a GET).</summary>
        public object Value { get; set; }
        /// <summary>The MIB node of the longest matching prefix; a node with an empty name when the MIB does not know the OID.</summary>
        public MibNode Definition { get; }

        public override string ToString()
        {
            string name = Definition.Name == "" ? Id : Definition.Name + Id.Substring(Definition.Oid.Length);
            return name + " = " + Value;
        }
    }

    /// <summary>An SNMP message: version, community, PDU.</summary>
    public abstract class MessageBase
    {
        private static int lastRequestId = new Random().Next(1, 0x10000000);

        public SnmpVersion Version { get; set; }
        public string Community { get; set; } = "public";
        public List<Variable> Variables { get; } = new List<Variable>();
        /// <summary>Where a received message came from.</summary>
        public IPEndPoint Origin { get; internal set; }

        internal int RequestId { get; set; }
        internal abstract byte PduTag { get; }
        internal virtual int ErrorCode => 0;
        internal virtual int ErrorPosition => 0;

        internal void NewRequestId() { RequestId = Interlocked.Increment(ref lastRequestId) & 0x7FFFFFFF; }

        /// <summary>The message as sent on the wire (v1 or v2c).</summary>
        public byte[] Encode()
        {
            if (Version != SnmpVersion.One && Version != SnmpVersion.Two)
                throw new NotSupportedException("Only SNMP v1 and v2c messages are supported.");
            return Ber.Constructed(Ber.TagSequence, Ber.Integer((int)Version), Ber.OctetString(Community), EncodePdu());
        }

        internal virtual byte[] EncodePdu()
        {
            return Ber.Constructed(PduTag, Ber.Integer(RequestId), Ber.Integer(ErrorCode), Ber.Integer(ErrorPosition),
                EncodeVariables(Variables));
        }

        internal static byte[] EncodeVariables(IEnumerable<Variable> variables)
        {
            return Ber.Constructed(Ber.TagSequence, variables.Select(v =>
                Ber.Constructed(Ber.TagSequence, Ber.Tlv(Ber.TagOid, Ber.EncodeOid(v.Id)), Ber.Value(v.Value))).ToArray());
        }

        /// <summary>Decodes a received datagram; variables get their definitions from mib (may be null).</summary>
        public static MessageBase Decode(byte[] data, int length, IPEndPoint origin, MibNodes mib)
        {
            BerReader message = new BerReader(data, 0, length).ReadConstructed(Ber.TagSequence);
            long version = message.ReadInteger();
            if (version != (int)SnmpVersion.One && version != (int)SnmpVersion.Two)
                throw new NotSupportedException("SNMP version " + (version + 1) + " messages are not supported.");
            string community = SimpleType.Octets.GetString(message.Read(Ber.TagOctetString));
            byte tag = message.Read(out byte[] contents);
            BerReader pdu = new BerReader(contents, 0, contents.Length);

            MessageBase result;
            switch (tag)
            {
                case 0xA0: result = new GetMessage(); break;
                case 0xA2: result = new ResponseMessage(); break;
                case 0xA3: result = new SetMessage(); break;
                case 0xA4: result = new TrapMessage(); break;
                case 0xA6: result = new InformMessage(); break;
                case 0xA7: result = new NotificationMessage(); break;
                default: throw new NotSupportedException(string.Format("PDU type 0x{0:X2} is not supported.", tag));
            }
            result.Version = (SnmpVersion)version;
            result.Community = community;
            result.Origin = origin;
            result.DecodePdu(pdu, mib);
            return result;
        }

        internal virtual void DecodePdu(BerReader pdu, MibNodes mib)
        {
            RequestId = (int)pdu.ReadInteger();
            SetError((int)pdu.ReadInteger(), (int)pdu.ReadInteger());
            DecodeVariables(pdu, mib);
        }

        internal virtual void SetError(int status, int index) { }

        internal void DecodeVariables(BerReader pdu, MibNodes mib)
        {
            BerReader list = pdu.ReadConstructed(Ber.TagSequence);
            while (!list.AtEnd)
            {
                BerReader binding = list.ReadConstructed(Ber.TagSequence);
                string id = Ber.DecodeOid(binding.Read(Ber.TagOid));
                byte tag = binding.Read(out byte[] contents);
                Variables.Add(new Variable(id, Ber.DecodeValue(tag, contents, Version), mib?.GetByOid(id)));
            }
        }
    }

    /// <summary>GetRequest-PDU.</summary>
    public class GetMessage : MessageBase
    {
        internal override byte PduTag => 0xA0;
    }

    /// <summary>SetRequest-PDU.</summary>
    public class SetMessage : MessageBase
    {
        internal override byte PduTag => 0xA3;
    }

    /// <summary>Response-PDU (GetResponse in v1).</summary>
    public class ResponseMessage : MessageBase
    {
        public ResponseMessage() { }

        /// <summary>The response to a request: same request-id, version and community; the given variables, or the request's when null.</summary>
        public ResponseMessage(MessageBase request, Variable[] variables)
        {
            RequestId = request.RequestId;
            Version = request.Version;
            Community = request.Community;
            Variables.AddRange(variables ?? request.Variables.ToArray());
        }

        public ErrorStatus ErrorStatus { get; set; }
        /// <summary>1-based position of the variable in error, 0 when none.</summary>
        public int ErrorIndex { get; set; }

        internal override byte PduTag => 0xA2;
        internal override int ErrorCode => (int)ErrorStatus;
        internal override int ErrorPosition => ErrorIndex;
        internal override void SetError(int status, int index)
        {
            ErrorStatus = (ErrorStatus)status;
            ErrorIndex = index;
        }
    }

    /// <summary>SNMPv1 Trap-PDU.</summary>
    public class TrapMessage : MessageBase
    {
        public string Enterprise { get; set; } = "0.0";
        public IPAddress AgentAddress { get; set; } = IPAddress.Any;
        public int GenericTrap { get; set; }
        public int SpecificTrap { get; set; }
        public SimpleType.TimeTicks TimeStamp { get; set; } = new SimpleType.TimeTicks("0");

        internal override byte PduTag => 0xA4;

        internal override byte[] EncodePdu()
        {
            return Ber.Constructed(PduTag, Ber.Tlv(Ber.TagOid, Ber.EncodeOid(Enterprise)),
                Ber.Tlv(Ber.TagIpAddress, AgentAddress.GetAddressBytes()), Ber.Integer(GenericTrap), Ber.Integer(SpecificTrap),
                Ber.Value(TimeStamp), EncodeVariables(Variables));
        }

        internal override void DecodePdu(BerReader pdu, MibNodes mib)
        {
            Enterprise = Ber.DecodeOid(pdu.Read(Ber.TagOid));
            AgentAddress = IPAddress.Parse(new SimpleType.IpAddress(pdu.Read(Ber.TagIpAddress)).ToString());
            GenericTrap = (int)pdu.ReadInteger();
            SpecificTrap = (int)pdu.ReadInteger();
            TimeStamp = new SimpleType.TimeTicks(pdu.Read(Ber.TagTimeTicks));
            DecodeVariables(pdu, mib);
        }
    }

    /// <summary>SNMPv2-Trap-PDU. sysUpTime.0 and snmpTrapOID.0 are kept in SysUpTime and Oid, not in Variables.</summary>
    public class NotificationMessage : MessageBase
    {
        internal const string SysUpTimeId = "1.3.6.1.2.1.1.3.0", TrapOidId = "1.3.6.1.6.3.1.1.4.1.0";

        /// <summary>The value of snmpTrapOID.0.</summary>
        public string Oid { get; set; } = "0.0";
        public SimpleType.TimeTicks SysUpTime { get; set; } = new SimpleType.TimeTicks("0");
        /// <summary>The user of an SNMPv3 message; empty for v1/v2c.</summary>
        public Security Security { get; set; } = new Security();

        internal override byte PduTag => 0xA7;

        internal override byte[] EncodePdu()
        {
            var all = new List<Variable> { new Variable(SysUpTimeId, SysUpTime), new Variable(TrapOidId, new SimpleType.Id(Oid)) };
            all.AddRange(Variables);
            return Ber.Constructed(PduTag, Ber.Integer(RequestId), Ber.Integer(0), Ber.Integer(0), EncodeVariables(all));
        }

        internal override void DecodePdu(BerReader pdu, MibNodes mib)
        {
            base.DecodePdu(pdu, mib);
            Variable upTime = Variables.Find(v => v.Id == SysUpTimeId);
            if (upTime != null && upTime.Value is SimpleType.TimeTicks ticks) SysUpTime = ticks;
            Variable trapOid = Variables.Find(v => v.Id == TrapOidId);
            if (trapOid != null) Oid = trapOid.Value.ToString();
            Variables.Remove(upTime);
            Variables.Remove(trapOid);
        }
    }

    /// <summary>InformRequest-PDU: a notification that the receiver acknowledges with a response.</summary>
    public class InformMessage : NotificationMessage
    {
        internal override byte PduTag => 0xA6;
    }
}
