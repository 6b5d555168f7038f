// Stand-in for the device's SNMP agent (the device is not rebuilt): answers v1/v2c GET and SET
// with the Dart.Snmp replacement's codec, keeps the rows of the event, alarm and trap tables
// (created by the first SET to a column, removed by status 4), samples them every second and
// sends v1 traps to the owner of the linked event row.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Dart.Snmp;

namespace AmaAgent
{
    internal class Agent
    {
        private const string SysName = "1.3.6.1.2.1.1.5.0";
        private const string MonitoringTables = "1.3.6.1.4.1.35128.1.4.";
        private const string Enterprise = "1.3.6.1.4.1.35128.1.5";
        private static readonly Regex Number = new Regex(@"[-+]?\d+(?:[.,]\d+)?(?:[eE][-+]?\d+)?");

        private readonly MibNodes mib = new MibNodes();
        private readonly Socket socket;
        private readonly IPAddress agentAddress;
        private readonly int trapPort;
        private readonly Stopwatch upTime = Stopwatch.StartNew();
        /// <summary>Rows of the monitoring tables: by row node name, then index, then column name.</summary>
        private readonly Dictionary<string, SortedDictionary<int, Dictionary<string, object>>> tables =
            new Dictionary<string, SortedDictionary<int, Dictionary<string, object>>>();
        /// <summary>Per valid alarm row: inside, rising or falling at the last sample.</summary>
        private Dictionary<int, string> alarmZones = new Dictionary<int, string>();
        /// <summary>Per valid trap row: the supervised value at the last sample.</summary>
        private Dictionary<int, string> trapValues = new Dictionary<int, string>();
        private Timer sampler;

        public Agent(IPEndPoint local, int trapPort)
        {
            solnelio.Mib.Mib.Import(mib);
            agentAddress = local.Address.Equals(IPAddress.Any) ? IPAddress.Loopback : local.Address;
            this.trapPort = trapPort;
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            socket.Bind(local);
        }

        public Device Device { get; } = new Device();

        /// <summary>False: requests are dropped, as by a device that is switched off.</summary>
        public volatile bool Answering = true;

        /// <summary>Answers requests until the process ends; samples the tables every second.</summary>
        public void Run()
        {
            sampler = new Timer(state => Sample(), null, 1000, 1000);
            var buffer = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length = socket.ReceiveFrom(buffer, ref from);
                if (!Answering) continue;
                try
                {
                    MessageBase request = MessageBase.Decode(buffer, length, (IPEndPoint)from, mib);
                    ResponseMessage response;
                    lock (Device.Sync)
                    {
                        if (request is GetMessage) response = Get(request);
                        else if (request is SetMessage) response = Set(request);
                        else continue;
                    }
                    socket.SendTo(response.Encode(), from);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Request from " + from + " ignored: " + e.Message);
                }
            }
        }

        private ResponseMessage Get(MessageBase request)
        {
            var response = new ResponseMessage(request, new Variable[0]);
            for (int i = 0; i < request.Variables.Count; i++)
            {
                string id = request.Variables[i].Id;
                object value = Read(id);
                if (value == null) return Failure(request, ErrorStatus.NoSuchName, i);
                response.Variables.Add(new Variable(id, value));
            }
            return response;
        }

        /// <summary>All or nothing: every variable is checked before any is stored.</summary>
        private ResponseMessage Set(MessageBase request)
        {
            for (int i = 0; i < request.Variables.Count; i++)
            {
                ErrorStatus status = Write(request.Variables[i], false);
                if (status != ErrorStatus.NoError) return Failure(request, status, i);
            }
            foreach (Variable variable in request.Variables)
            {
                Write(variable, true);
                Console.WriteLine("SET " + variable);
            }
            return new ResponseMessage(request, null);
        }

        private static ResponseMessage Failure(MessageBase request, ErrorStatus status, int index)
        {
            return new ResponseMessage(request, null) { ErrorStatus = status, ErrorIndex = index + 1 };
        }

        /// <summary>The node of an instance: a scalar at ".0", or a monitoring table column at ".row".</summary>
        private bool Resolve(string id, out MibNode node, out int row)
        {
            node = mib.GetByOid(id);
            row = -1;
            if (node == null) return false;
            string suffix = id.Substring(node.Oid.Length);
            if (node.Usage == Usage.Scalar) return suffix == ".0";
            return node.Usage == Usage.Column && node.Oid.StartsWith(MonitoringTables) && suffix.Length > 1
                && int.TryParse(suffix.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out row);
        }

        /// <summary>The value of an instance, or null when there is none.</summary>
        private object Read(string id)
        {
            if (id == SysName) return new SimpleType.OctetString("ama\0");
            if (!Resolve(id, out MibNode node, out int row)) return null;
            if (node.Usage == Usage.Scalar) return Value(node, Device.Read(node));
            return Rows(node).TryGetValue(row, out var cells) ? cells[node.Name] : null;
        }

        /// <summary>Checks (apply false) or stores (apply true) a value.</summary>
        private ErrorStatus Write(Variable variable, bool apply)
        {
            if (!Resolve(variable.Id, out MibNode node, out int row) || node.Access != Access.ReadWrite)
                return ErrorStatus.NoSuchName;
            if (variable.Value == null || variable.Value.GetType() != node.Type)
                return ErrorStatus.BadValue;
            string text = variable.Value.ToString();
            if (node.Usage == Usage.Scalar)
            {
                if (apply) Device.Write(node, text);
                return ErrorStatus.NoError;
            }
            bool status = node.Name.EndsWith("Status");
            if (status && text != "1" && text != "2" && text != "3" && text != "4")
                return ErrorStatus.BadValue;
            if (!apply) return ErrorStatus.NoError;

            var rows = Rows(node);
            if (status && text == "4")
            {
                rows.Remove(row);
                return ErrorStatus.NoError;
            }
            if (!rows.TryGetValue(row, out var cells)) rows[row] = cells = NewRow(node, row);
            cells[node.Name] = status && text == "2" ? Value(node, "3") : variable.Value;
            return ErrorStatus.NoError;
        }

        /// <summary>The rows of the table of a column.</summary>
        private SortedDictionary<int, Dictionary<string, object>> Rows(MibNode column)
        {
            string entry = mib.GetByOid(column.Oid.Substring(0, column.Oid.LastIndexOf('.'))).Name;
            if (!tables.TryGetValue(entry, out var rows)) tables[entry] = rows = new SortedDictionary<int, Dictionary<string, object>>();
            return rows;
        }

        /// <summary>A row under creation: its index, status underCreation(3), empty values elsewhere.</summary>
        private Dictionary<string, object> NewRow(MibNode column, int row)
        {
            string entry = column.Oid.Substring(0, column.Oid.LastIndexOf('.') + 1);
            var cells = new Dictionary<string, object>();
            foreach (MibNode cell in mib.MibNodesByOid.Values.Where(n => n.Usage == Usage.Column && n.Oid.StartsWith(entry)))
            {
                string text = cell.Oid == entry + "1" ? row.ToString(CultureInfo.InvariantCulture)
                    : cell.Name.EndsWith("Status") ? "3"
                    : cell.Type == typeof(SimpleType.OctetString) ? ""
                    : cell.Type == typeof(SimpleType.IpAddress) ? "0.0.0.0"
                    : cell.Type == typeof(SimpleType.Id) ? "0.0" : "0";
                cells[cell.Name] = Value(cell, text);
            }
            return cells;
        }

        private static object Value(MibNode node, string text)
        {
            return Activator.CreateInstance(node.Type, text);
        }

        private SortedDictionary<int, Dictionary<string, object>> Table(string entry)
        {
            return tables.TryGetValue(entry, out var rows) ? rows : new SortedDictionary<int, Dictionary<string, object>>();
        }

        /// <summary>The first number in a text ("L= 56.8dBuV" gives 56.8, "BER<1.00e-8" gives 1e-8); none for "", "0" (no threshold) or no number.</summary>
        private static double? NumberIn(object value)
        {
            string text = value?.ToString() ?? "";
            Match match = Number.Match(text);
            if (text.Trim() == "0" || !match.Success) return null;
            return double.Parse(match.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>Samples the valid alarm and trap rows and sends the traps their changes call for.</summary>
        private void Sample()
        {
            try
            {
                lock (Device.Sync)
                {
                    SampleAlarms();
                    SampleTraps();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Sampling failed: " + e.Message);
            }
        }

        private void SampleAlarms()
        {
            var zones = new Dictionary<int, string>();
            foreach (var pair in Table("amaAlarmEntry"))
            {
                int k = pair.Key;
                var row = pair.Value;
                MibNode watched = mib.GetByOid(row["amaAlarmVariable"].ToString());
                if (row["amaAlarmStatus"].ToString() != "1" || watched == null || watched.Usage != Usage.Scalar) continue;
                string text = Device.Read(watched);
                row["amaAlarmValue"] = new SimpleType.OctetString(text);
                double? value = NumberIn(text), rising = NumberIn(row["amaAlarmRisingThreshold"]), falling = NumberIn(row["amaAlarmFallingThreshold"]);
                if (!alarmZones.TryGetValue(k, out string last)) last = "inside";
                string zone = value == null ? last : value >= rising ? "rising" : value <= falling ? "falling" : "inside";
                zones[k] = zone;
                if (zone == last) continue;
                var variables = new List<Variable> { Cell("amaAlarmIndex", k, row), Cell("amaAlarmVariable", k, row), Cell("amaAlarmValue", k, row) };
                if (zone != "inside")
                    variables.AddRange(new[] { Cell("amaAlarmRisingThreshold", k, row), Cell("amaAlarmFallingThreshold", k, row) });
                SendTrap(zone == "inside" ? 2 : 3, row["amaAlarmEventIndex"], variables);
            }
            alarmZones = zones;
        }

        private void SampleTraps()
        {
            var values = new Dictionary<int, string>();
            foreach (var pair in Table("amaTrapEntry"))
            {
                int j = pair.Key;
                var row = pair.Value;
                MibNode watched = mib.GetByOid(row["amaTrapVariable"].ToString());
                if (row["amaTrapStatus"].ToString() != "1" || watched == null || watched.Usage != Usage.Scalar) continue;
                string text = Device.Read(watched);
                row["amaTrapValue"] = new SimpleType.OctetString(text);
                values[j] = text;
                if (trapValues.TryGetValue(j, out string last) && last != text)
                    SendTrap(1, row["amaTrapEventIndex"], new List<Variable> { Cell("amaTrapIndex", j, row), Cell("amaTrapVariable", j, row), Cell("amaTrapValue", j, row) });
            }
            trapValues = values;
        }

        private Variable Cell(string column, int row, Dictionary<string, object> cells)
        {
            MibNode node = mib.MibNodesByOid.Values.First(n => n.Name == column);
            return new Variable(node.Oid + "." + row, cells[column]);
        }

        /// <summary>A v1 trap to the owner of the event row, if that row is valid and its type is snmptrap(3) or logandtrap(4).</summary>
        private void SendTrap(int specific, object eventIndex, List<Variable> variables)
        {
            if (!Table("amaEventTableEntry").TryGetValue(int.Parse(eventIndex.ToString()), out var row)) return;
            string type = row["amaEventType"].ToString();
            if (row["amaEventStatus"].ToString() != "1" || (type != "3" && type != "4")) return;
            var ticks = new SimpleType.TimeTicks((upTime.ElapsedMilliseconds / 10).ToString(CultureInfo.InvariantCulture));
            var trap = new TrapMessage
            {
                Community = row["amaEventCommunity"].ToString(), Enterprise = Enterprise, AgentAddress = agentAddress,
                GenericTrap = 6, SpecificTrap = specific, TimeStamp = ticks,
            };
            trap.Variables.AddRange(variables);
            var owner = new IPEndPoint(IPAddress.Parse(row["amaEventOwner"].ToString()), trapPort);
            socket.SendTo(trap.Encode(), owner);
            row["amaEventLastTimeSent"] = ticks;
            Console.WriteLine("TRAP " + specific + " to " + owner + ": " + string.Join(", ", variables));
        }
    }
}
