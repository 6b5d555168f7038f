// Stand-in for the SNMPv3 security types of the commercial Dart.Snmp library (not served by any
// registry): only what the callers read and set. No SNMPv3 processing is done.
using System;
using System.Collections.Generic;

namespace Dart.Snmp
{
    public enum AuthenticationProtocol { None, Md5, Sha }

    public enum PrivacyProtocol { None, Des, Aes }

    /// <summary>The user and protocols of an SNMPv3 message.</summary>
    public class Security
    {
        public string Username { get; set; } = "";
        public AuthenticationProtocol AuthenticationProtocol { get; set; }
        public PrivacyProtocol PrivacyProtocol { get; set; }
    }

    /// <summary>The passwords of an SNMPv3 user.</summary>
    public class Passwords { }

    /// <summary>The local SNMPv3 engine: its id, its time, and its users by name.</summary>
    public class AuthoritativeEngine
    {
        private readonly DateTime started = DateTime.UtcNow;

        public byte[] Id { get; set; } = new byte[0];
        /// <summary>Seconds since the engine started.</summary>
        public int Time => (int)(DateTime.UtcNow - started).TotalSeconds;
        public Dictionary<string, Passwords> Users { get; } = new Dictionary<string, Passwords>();
    }
}
