// Stand-in for the device (a TV/satellite signal analyzer, which is not rebuilt): the value of
// each AMA-MIB scalar as the text tokens the program parses, a consistent profile per range,
// measured values drifting around per-range values, and the restart sequence.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Dart.Snmp;

namespace AmaAgent
{
    internal class Device
    {
        /// <summary>Level the profiles' quality values (MER, S/N) are given for.</summary>
        private const double NominalLevel = 56.8;

        /// <summary>Start values of the settings that do not depend on the range.</summary>
        private static readonly Dictionary<string, string> Common = new Dictionary<string, string>
        {
            ["amaRestart"] = "0", ["amaRecall"] = "0", ["amaDeviceMode"] = "RECMODE", ["amaCurrentRemoteUser"] = "",
            ["amaInputSource"] = "COAX", ["amaKeyLock"] = "OFF", ["amaAnalyzerFreeze"] = "OFF", ["amaAnalyzerMaxHold"] = "OFF",
            ["amaConstDiag"] = "OFF", ["amaScope"] = "OFF", ["amaBERMeasSetting"] = "e-8", ["amaAFC"] = "STD", ["amaAGC"] = "STD",
            ["amaCRL"] = "STD", ["amaRemoteSupplyVoltage"] = "OFF", ["amaState"] = "LOCK",
        };

        /// <summary>The profile of each range (TVANA, SATANA: the range with analog signals); a change of range loads it.
        /// A value "format|base" is measured: base with a little noise, formatted; base "@" is the level of the tuning.</summary>
        private static readonly Dictionary<string, Dictionary<string, string>> Profiles = new Dictionary<string, Dictionary<string, string>>
        {
            ["TV"] = new Dictionary<string, string>
            {
                ["amaRange"] = "TV", ["amaAnaDig"] = "DIG", ["amaNorm"] = "B/G", ["amaFrequency"] = "474.00MHz", ["amaChannel"] = "C21",
                ["amaDVBStandard"] = "DVBT", ["amaModulation"] = "64QAM", ["amaDVBTChannelBW"] = "8MHz",
                ["amaLevel"] = "L={0,5:F1}dBuV|@", ["amaMER"] = "MER={0,5:F1}dB|32.5", ["amaPreBER"] = "BER={0:0.00e-0}|2.0e-6",
                ["amaPostBER"] = "BER<1.00e-8", ["amaPE"] = "PE={0,6:F0}|0", ["amaFrequencyOffset"] = "FO={0,6:F3}MHz|0.012",
                ["amaFEC"] = "FEC=2/3", ["amaGuardInterval"] = "GI=1/4", ["amaTransmissionId"] = "ID=1234", ["amaFFT"] = "8kFFT",
            },
            ["TVANA"] = new Dictionary<string, string>
            {
                ["amaRange"] = "TV", ["amaAnaDig"] = "ANA", ["amaNorm"] = "B/G", ["amaFrequency"] = "471.25MHz", ["amaChannel"] = "C21",
                ["amaSoundCarrier"] = "SC1", ["amaVideoPolarity"] = "STD", ["amaLevel"] = "L={0,5:F1}dBuV|@",
                ["amaSCLevel"] = "SC={0,5:F1}dB|-12.0", ["amaSN"] = "SN={0,5:F1}dB|48.0", ["amaSoundState"] = "STEREO",
                ["amaCNICode"] = "---",
            },
            ["SAT"] = new Dictionary<string, string>
            {
                ["amaRange"] = "SAT", ["amaAnaDig"] = "DIG", ["amaFrequency"] = "12.692GHz", ["amaDVBStandard"] = "DVBS2",
                ["amaModulation"] = "8PSK", ["amaSymbolRate"] = "22000", ["amaLNBLayer"] = "18V/22kHz", ["amaLNBDiseqcVersion"] = "OFF",
                ["amaLNBDiseqcPosition"] = "P1", ["amaLNBDiseqcUncommSwitch"] = "SW1=OFF", ["amaLNBDiseqcRepeats"] = "0x",
                ["amaLNBDiseqcRecall"] = "0", ["amaLNBUnicableMode"] = "STD", ["amaLNBUnicableSCRAddress"] = "ADR0",
                ["amaLNBUnicableBank"] = "BANK0", ["amaLNBUnicableLO"] = "10.000GHz",
                ["amaLevel"] = "L={0,5:F1}dBuV|@", ["amaMER"] = "MER={0,5:F1}dB|14.5", ["amaPreBER"] = "BER={0:0.00e-0}|8.0e-5",
                ["amaPostBER"] = "BER<1.00e-8", ["amaPE"] = "PE={0,6:F0}|0", ["amaRemoteSupplyCurrent"] = "I={0,4:F0}mA|180",
                ["amaFEC"] = "FEC=3/4", ["amaPilots"] = "ON",
            },
            ["SATANA"] = new Dictionary<string, string>
            {
                ["amaRange"] = "SAT", ["amaAnaDig"] = "ANA", ["amaFrequency"] = "1234.00MHz", ["amaSoundCarrier"] = "7.02",
                ["amaVideoPolarity"] = "STD", ["amaLNBLayer"] = "18V", ["amaLNBDiseqcVersion"] = "OFF", ["amaLNBDiseqcPosition"] = "P1",
                ["amaLNBDiseqcUncommSwitch"] = "SW1=OFF", ["amaLNBDiseqcRepeats"] = "0x", ["amaLNBDiseqcRecall"] = "0",
                ["amaLNBUnicableMode"] = "STD", ["amaLNBUnicableSCRAddress"] = "ADR0", ["amaLNBUnicableBank"] = "BANK0",
                ["amaLNBUnicableLO"] = "10.000GHz", ["amaLevel"] = "L={0,5:F1}dBuV|@", ["amaSN"] = "SN={0,5:F1}dB|16.0",
            },
            ["FM"] = new Dictionary<string, string>
            {
                ["amaRange"] = "FM", ["amaAnaDig"] = "ANA", ["amaFrequency"] = "98.50MHz", ["amaLevel"] = "L={0,5:F1}dBuV|@",
                ["amaSoundState"] = "STEREO", ["amaStationName"] = "RADIO 1", ["amaRDSPICode"] = "D3C1",
            },
            ["RC"] = new Dictionary<string, string>
            {
                ["amaRange"] = "RC", ["amaAnaDig"] = "DIG", ["amaFrequency"] = "25.00MHz", ["amaDVBStandard"] = "DVBC",
                ["amaModulation"] = "16QAM", ["amaSymbolRate"] = "5120", ["amaLevel"] = "L={0,5:F1}dBuV|@",
                ["amaMER"] = "MER={0,5:F1}dB|30.0", ["amaPreBER"] = "BER<1.00e-8", ["amaPostBER"] = "BER<1.00e-8",
                ["amaPE"] = "PE={0,6:F0}|0",
            },
            ["EMI"] = new Dictionary<string, string>
            {
                ["amaRange"] = "EMI", ["amaAnaDig"] = "ANA", ["amaFrequency"] = "150.00MHz", ["amaLevel"] = "E(3.0m)={0,5:F1}dBuV/m|@",
            },
            ["DAB"] = new Dictionary<string, string>
            {
                ["amaRange"] = "DAB", ["amaAnaDig"] = "DIG", ["amaFrequency"] = "227.36MHz", ["amaChannel"] = "12C",
                ["amaLevel"] = "L={0,5:F1}dBuV|@", ["amaMER"] = "MER={0,5:F1}dB|22.0", ["amaPreBER"] = "BER={0:0.00e-0}|5.0e-5",
                ["amaPostBER"] = "BER<1.00e-8", ["amaTransmissionId"] = "Main 12 Sub 3",
            },
        };

        /// <summary>Values shown as "---" while the receiver is not locked.</summary>
        private static readonly HashSet<string> LockedOnly = new HashSet<string>
        {
            "amaMER", "amaPreBER", "amaPostBER", "amaPE", "amaFEC", "amaGuardInterval", "amaTransmissionId", "amaFFT", "amaPilots",
        };

        private readonly Random random = new Random();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private double level;

        /// <summary>Held by every reader and writer of the device and of the agent's tables.</summary>
        public readonly object Sync = new object();

        public Device()
        {
            foreach (var pair in Common) values[pair.Key] = pair.Value;
            Load("TV");
        }

        /// <summary>The value of a scalar as the device sends it.</summary>
        public string Read(MibNode node)
        {
            if (!values.TryGetValue(node.Name, out string value))
                return node.Type == typeof(SimpleType.OctetString) ? "---" : "0";
            if (values["amaState"] != "LOCK" && LockedOnly.Contains(node.Name))
                return "---";
            int bar = value.IndexOf('|');
            if (bar < 0 || node.Access == Access.ReadWrite) return value;
            string format = value.Substring(0, bar), text = value.Substring(bar + 1);
            double center = text == "@" ? level : double.Parse(text, CultureInfo.InvariantCulture);
            if (node.Name == "amaMER" || node.Name == "amaSN") center += 0.3 * (level - NominalLevel);
            double measured = center * (1 + (random.NextDouble() - 0.5) * 0.01);
            return string.Format(CultureInfo.InvariantCulture, format, measured);
        }

        /// <summary>Stores a value set by a manager, with its effect on the other values.</summary>
        public void Write(MibNode node, string value)
        {
            string name = node.Name;
            if (name == "amaRange" && Profiles.ContainsKey(value))
                Load(value);
            else if (name == "amaAnaDig" && (values["amaRange"] == "TV" || values["amaRange"] == "SAT") && values["amaAnaDig"] != value)
                Load(values["amaRange"] + (value == "ANA" ? "ANA" : ""));
            else
            {
                values[name] = value;
                if (name == "amaChannel" && values["amaRange"] == "TV")
                    TuneToChannel(value);
                if (name == "amaFrequency" || name == "amaChannel")
                    level = LevelAt(values["amaFrequency"] + values["amaChannel"]);
                else if (name == "amaRestart" && value == "1")
                    Restart();
            }
        }

        /// <summary>
        /// A TV channel of the European plan (C5-C12 at 7 MHz, C21-C69 at 8 MHz) tunes its frequency:
        /// the centre when digital, the picture carrier when analog. Other channels leave it.
        /// </summary>
        private void TuneToChannel(string channel)
        {
            if (channel.Length < 2 || channel[0] != 'C' || !int.TryParse(channel.Substring(1), out int n))
                return;
            double centre = n >= 21 && n <= 69 ? 474 + 8 * (n - 21) : n >= 5 && n <= 12 ? 177.5 + 7 * (n - 5) : 0;
            if (centre == 0)
                return;
            double frequency = values["amaAnaDig"] == "ANA" ? centre - (n >= 21 ? 2.75 : 2.25) : centre;
            values["amaFrequency"] = frequency.ToString("F2", CultureInfo.InvariantCulture) + "MHz";
        }

        /// <summary>Forces amaState (LOCK, UNLK, SCAN, BOOT).</summary>
        public void ForceState(string state)
        {
            values["amaState"] = state;
        }

        /// <summary>Forces the level (dBuV) that the measured level drifts around.</summary>
        public void ForceLevel(double dBuV)
        {
            level = dBuV;
        }

        private void Load(string profile)
        {
            foreach (var other in Profiles.Values)
                foreach (string name in other.Keys) values.Remove(name);
            foreach (var pair in Profiles[profile]) values[pair.Key] = pair.Value;
            values["amaState"] = "LOCK";
            if (!values.ContainsKey("amaChannel")) values["amaChannel"] = "---";
            level = LevelAt(values["amaFrequency"] + values["amaChannel"]);
        }

        /// <summary>A level between 45 and 70 dBuV that stays the same for the same tuning.</summary>
        private static double LevelAt(string tuning)
        {
            int hash = 17;
            foreach (char c in tuning) hash = unchecked(hash * 31 + c);
            return 45.0 + (hash & 0x7FFFFFFF) % 250 / 10.0;
        }

        /// <summary>amaRestart "1": BOOT, then SCAN, then LOCK, two seconds apart.</summary>
        private void Restart()
        {
            values["amaRestart"] = "0";
            values["amaState"] = "BOOT";
            Task.Delay(2000).ContinueWith(t => { lock (Sync) values["amaState"] = "SCAN"; });
            Task.Delay(4000).ContinueWith(t => { lock (Sync) values["amaState"] = "LOCK"; });
        }
    }
}
