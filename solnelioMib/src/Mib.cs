/*
 * Hands the AMA-MIB module definitions to a Dart.Snmp MibNodes collection for the enterprise
 * subtree 1.3.6.1.4.1.35128. Import builds a local list in a fixed order and passes the whole list
 * to the collection in one call at the end. The list holds eighteen group nodes first, then the
 * scalars, tables, rows and columns of each group in identifier order, and three trap definitions
 * last. No state is kept between calls, and every call constructs new definition objects. The two
 * nested enums number the definitions in the same order as the Add calls, so the list order and
 * the enum numbering have to be edited together to stay aligned.
 */
using Dart.Snmp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solnelio.Mib
{
    /// <summary>
    /// Has no fields and no instance members. Everything in it is either static or a nested enum,
    /// so callers reach it as Mib.Import(...), Mib.NodeName.x and Mib.TrapName.x without creating
    /// an instance.
    /// </summary>
    public class Mib
    {
        /// <summary>
        /// Builds every definition as a local variable and appends it right after it is
        /// constructed. It then calls mib.Import once with the finished list, so the collection
        /// receives the module as a single batch rather than one entry at a time. Each call
        /// produces the same list contents from literals, keeps nothing afterwards and returns
        /// nothing. Each local variable is named after the name string passed to its constructor,
        /// which makes it easy to match every Add to its NodeName member when editing.
        /// </summary>
        public static void Import(MibNodes mib)
        {
            // The list is typed on the shared base MibDefinition, so MibNode and MibTrap objects
            // can sit in one list. Its order is the order the collection receives, and it is the
            // order that NodeName and TrapName count along.
            List<MibDefinition> mibdefs = new List<MibDefinition>();

            // Group nodes pass Usage.Node, an empty type text, the literal 0 where leaves pass an
            // Access value, and Status.Mandatory. They also pass an empty description, null where
            // leaves pass a typeof value class, the module name AMA-MIB, and an empty final syntax
            // string. The root identifier 1.3.6.1.4.1.35128 sits under the standard SNMP
            // enterprises arc 1.3.6.1.4.1. Every other identifier in this method, the trap
            // enterprise strings included, extends this prefix.
            MibNode solnelio = new MibNode(Usage.Node, "1.3.6.1.4.1.35128", "", 0, Status.Mandatory, "", "solnelio", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(solnelio);
            // ama adds arc 1 under the root, giving 1.3.6.1.4.1.35128.1. The sixteen remaining
            // group nodes and every leaf below them share this prefix, so each identifier further
            // down begins with these nine numbers.
            MibNode ama = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1", "", 0, Status.Mandatory, "", "ama", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(ama);
            // control is arc 1.1. Its scalars run from 1.1.1 to 1.1.34, and every one of them
            // passes Access.ReadWrite, which makes this the branch of settable receiver
            // parameters. For example, amaFrequency is 1.3.6.1.4.1.35128.1.1.6: the control prefix
            // plus its own arc 6.
            MibNode control = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.1", "", 0, Status.Mandatory, "", "control", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(control);
            // measuredValues is arc 1.2 and receivedParameters is arc 1.3. Every scalar registered
            // under either of them passes Access.Read, so both branches carry values the device
            // reports rather than values a manager sets.
            MibNode measuredValues = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.2", "", 0, Status.Mandatory, "", "measuredValues", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(measuredValues);
            MibNode receivedParameters = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.3", "", 0, Status.Mandatory, "", "receivedParameters", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(receivedParameters);
            // trapControl is arc 1.4 and holds no scalars. Its children are the event, alarm and
            // trap tables at 1.4.1, 1.4.2 and 1.4.3, and the values live in the column entries
            // beneath their rows.
            MibNode trapControl = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.4", "", 0, Status.Mandatory, "", "trapControl", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(trapControl);
            // traps, arc 1.5, gets no child nodes in the list. Its full identifier
            // 1.3.6.1.4.1.35128.1.5 reappears as the enterprise string of all three MibTrap
            // entries at the end.
            MibNode traps = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.5", "", 0, Status.Mandatory, "", "traps", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(traps);
            // transportStreamData, arc 1.6, adds a level: its seven subgroups tsPATPMT through
            // tsLCNT take arcs 1.6.1 to 1.6.7. Leaves under them are therefore one arc deeper than
            // elsewhere. For example, amaSDTTSID is 1.3.6.1.4.1.35128.1.6.2.3.
            MibNode transportStreamData = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6", "", 0, Status.Mandatory, "", "transportStreamData", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(transportStreamData);
            MibNode tsPATPMT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.1", "", 0, Status.Mandatory, "", "tsPATPMT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsPATPMT);
            MibNode tsSDT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.2", "", 0, Status.Mandatory, "", "tsSDT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsSDT);
            MibNode tsNIT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.3", "", 0, Status.Mandatory, "", "tsNIT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsNIT);
            MibNode tsEIT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.4", "", 0, Status.Mandatory, "", "tsEIT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsEIT);
            MibNode tsTDTTOT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.5", "", 0, Status.Mandatory, "", "tsTDTTOT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsTDTTOT);
            MibNode tsBAT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.6", "", 0, Status.Mandatory, "", "tsBAT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsBAT);
            MibNode tsLCNT = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.6.7", "", 0, Status.Mandatory, "", "tsLCNT", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(tsLCNT);
            // deviceManagement (1.7), analyzerControl (1.8) and fileTransferConfig (1.9) complete
            // the first level under ama. Arcs within one parent have to stay distinct, so the next
            // free first-level arc under ama is 10.
            MibNode deviceManagement = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.7", "", 0, Status.Mandatory, "", "deviceManagement", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(deviceManagement);
            MibNode analyzerControl = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.8", "", 0, Status.Mandatory, "", "analyzerControl", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(analyzerControl);
            MibNode fileTransferConfig = new MibNode(Usage.Node, "1.3.6.1.4.1.35128.1.9", "", 0, Status.Mandatory, "", "fileTransferConfig", null, "", "", "", "", "", "", "AMA-MIB", "");
            mibdefs.Add(fileTransferConfig);
            // Leaf scalars pass, in order: Usage.Scalar, a type text, an Access value, a Status
            // value, the description, the name, and typeof the Dart.Snmp value class. After these
            // come six empty strings, the module name, and the syntax in SMI spelling. The type
            // text and the last string state the same type twice, here OctetString ( SIZE ( 1 ) )
            // and OCTET STRING ( SIZE ( 1 ) ). A change to one should therefore be mirrored in the
            // other, and in the typeof class as well.
            MibNode amaRestart = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.1", "OctetString ( SIZE ( 1 ) )", Access.ReadWrite, Status.Obsolete, "1: Restart", "amaRestart", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 1 ) )");
            mibdefs.Add(amaRestart);
            // In SMI a SIZE clause with one number fixes the length, so amaRecall is declared as
            // exactly four octets. A range such as SIZE (0..127), used by amaEventCommunity
            // further down, instead allows every length from empty up to 127.
            MibNode amaRecall = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.2", "OctetString ( SIZE ( 4 ) )", Access.ReadWrite, Status.Obsolete, "Tuning memory cell to recall", "amaRecall", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaRecall);
            // The permitted words exist only in the description text. The definition constrains
            // the value only through its three-octet size, and that size matches the longest
            // listed words, SAT, EMI and DAB.
            MibNode amaRange = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.3", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Range: SAT, TV, FM, RC, EMI, DAB", "amaRange", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaRange);
            MibNode amaAnaDig = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.4", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Analog (ANA) or digital (DIG) signals.", "amaAnaDig", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaAnaDig);
            MibNode amaNorm = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.5", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "TV Norm: B/G, D/K, I, L, M/N", "amaNorm", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaNorm);
            // The sixteen octets leave room for frequency texts such as 12.692GHz or 150.00MHz.
            // Each of these is nine characters, including the unit.
            MibNode amaFrequency = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.6", "OctetString ( SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "Frequency (150.00MHz, 12.692GHz, ...)", "amaFrequency", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaFrequency);
            // The five-octet size covers both channel forms in the description. DAB names such as
            // 13F take three characters, and TV names are a letter followed by a number.
            MibNode amaChannel = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.7", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "Channel (only TV and DAB range), TV: C, S or D plus number DAB: 5A...13F", "amaChannel", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaChannel);
            // The longest listed standards, DVBS2, DVBT2, USDOC and EUDOC, are exactly five
            // characters. The SIZE ( 5 ) declaration therefore fits them with nothing to spare.
            MibNode amaDVBStandard = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.8", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "DVB standard: DVBT, DVBT2, DVBC, DVBS, DVBS2, USDOC (US DOCSIS/AnnexB), EUDOC (Euro DOCSIS/AnnexA), OFF, J83B, PRBS, DTMB ...", "amaDVBStandard", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaDVBStandard);
            // 256QAM and 4QAMNR are six characters each, which equals the declared size. Shorter
            // names such as QPSK or 8PSK also fit within it.
            MibNode amaModulation = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.9", "OctetString ( SIZE ( 6 ) )", Access.ReadWrite, Status.Obsolete, "Digital signal modulation: QPSK, 8PSK, 16QAM, 256QAM, 4QAMNR ... For DVBT, DVBT2, DTMB, DVBS and DVBS2 the ACCESS is read-only.", "amaModulation", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 6 ) )");
            mibdefs.Add(amaModulation);
            MibNode amaSymbolRate = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.10", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "Symbol rate [kBd]", "amaSymbolRate", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaSymbolRate);
            MibNode amaSoundCarrier = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.11", "OctetString ( SIZE ( 4 ) )", Access.ReadWrite, Status.Obsolete, "Sat analog: frequency in MHz (7.02, ...) TV analog: SC1, SC2 or NIC", "amaSoundCarrier", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaSoundCarrier);
            // 14V/22kHz and 18V/22kHz are nine characters each, the longest layer texts in the
            // description. They fill the SIZE ( 9 ) declaration exactly.
            MibNode amaLNBLayer = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.12", "OctetString ( SIZE ( 9 ) )", Access.ReadWrite, Status.Obsolete, "Layer: OFF: no layer 14V: vertical low 14V/22kHz: vertical high 18V: horizontal low 18V/22kHz: horizontal high DiSEqC layer: V/Lo: vertical low V/Hi: vertical high H/Lo: horizontal low H/Hi: horizontal high", "amaLNBLayer", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaLNBLayer);
            // UNICABLE is eight characters, the longest version text listed, and it matches SIZE (
            // 8 ). Shorter entries such as V1.0 or OFF also fit.
            MibNode amaLNBDiseqcVersion = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.13", "OctetString ( SIZE ( 8 ) )", Access.ReadWrite, Status.Obsolete, "DiSEqC version: OFF: no DiSEqC V1.0: DiSEqC version 1.0 V1.1: DiSEqC version 1.1 V1.2: DiSEqC version 1.2 V2.0: DiSEqC version 2.0 UNICABLE: unicable", "amaLNBDiseqcVersion", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaLNBDiseqcVersion);
            MibNode amaLNBDiseqcPosition = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.14", "OctetString ( SIZE ( 2 ) )", Access.ReadWrite, Status.Obsolete, "DiSEqC position: P1: position 1 P2: position 2 P3: position 3 P4: position 4", "amaLNBDiseqcPosition", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 2 ) )");
            mibdefs.Add(amaLNBDiseqcPosition);
            // A single switch setting such as SW1=OFF is seven characters. The 32-octet size is
            // larger than any one setting in the description.
            MibNode amaLNBDiseqcUncommSwitch = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.15", "OctetString ( SIZE ( 32 ) )", Access.ReadWrite, Status.Obsolete, "Uncommitted Switch: SW1=ON: switch 1 on SW1=OFF: switch 1 off SW2=ON: switch 2 on SW2=OFF: switch 2 off SW3=ON: switch 3 on SW3=OFF: switch 3 off SW4=ON: switch 4 on SW4=OFF: switch 4 off", "amaLNBDiseqcUncommSwitch", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaLNBDiseqcUncommSwitch);
            // The repeat values 0x, 1x, 2x and 3x are two characters each, which matches SIZE ( 2
            // ).
            MibNode amaLNBDiseqcRepeats = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.16", "OctetString ( SIZE ( 2 ) )", Access.ReadWrite, Status.Obsolete, "DiSEqC repeats: 0x: no repeats 1x: repeat once 2x: repeat twice 3x: repeat three times", "amaLNBDiseqcRepeats", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 2 ) )");
            mibdefs.Add(amaLNBDiseqcRepeats);
            // The description allows recall positions 0 to 99, at most two digits. They are
            // carried as text within the three-octet size.
            MibNode amaLNBDiseqcRecall = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.17", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Recall position: 0...99", "amaLNBDiseqcRecall", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaLNBDiseqcRecall);
            MibNode amaLNBUnicableMode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.18", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Unicable mode: STD: standard WDB: wideband", "amaLNBUnicableMode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaLNBUnicableMode);
            MibNode amaLNBUnicableSCRAddress = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.19", "OctetString ( SIZE ( 4 ) )", Access.ReadWrite, Status.Obsolete, "Unicable satellite channel router address (ADR0 ... ADR7).", "amaLNBUnicableSCRAddress", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaLNBUnicableSCRAddress);
            // BANK0 through BANK3 are five characters each, which matches SIZE ( 5 ).
            MibNode amaLNBUnicableBank = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.20", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "Unicable bank: BANK0: bank 0 for units with 8 receivers BANK1: bank 1 for units with 4 receivers BANK2: bank 2 for units with 8 receivers BANK3: bank 3 for units with 8 receivers", "amaLNBUnicableBank", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaLNBUnicableBank);
            MibNode amaLNBUnicableLO = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.21", "OctetString ( SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "Local oscillator frequency (10.000GHz, 10.200GHz, 13.250GHz, 13.450GHz)", "amaLNBUnicableLO", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaLNBUnicableLO);
            // Voltages from 5V to 20V and the word OFF are all at most three characters, within
            // the five-octet size.
            MibNode amaRemoteSupplyVoltage = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.22", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "Remote supply voltage: 5V ... 20V or OFF to turn it off", "amaRemoteSupplyVoltage", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaRemoteSupplyVoltage);
            MibNode amaVideoPolarity = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.23", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Video polarity: STD: standard INV: inverse", "amaVideoPolarity", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaVideoPolarity);
            // FAST(STD) is exactly nine characters, which is why amaCRL, amaAGC and amaAFC all
            // declare SIZE ( 9 ).
            MibNode amaCRL = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.24", "OctetString ( SIZE ( 9 ) )", Access.ReadWrite, Status.Obsolete, "Clock recovery loop setting to see phase jitter: FAST(STD), SLOW", "amaCRL", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaCRL);
            MibNode amaAGC = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.25", "OctetString ( SIZE ( 9 ) )", Access.ReadWrite, Status.Obsolete, "Automatic gain control setting to see hum: FAST(STD), SLOW", "amaAGC", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaAGC);
            MibNode amaDVBTChannelBW = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.26", "OctetString ( SIZE ( 4 ) )", Access.ReadWrite, Status.Obsolete, "DVBT channel band width: AUTO, 8MHz, 7MHz, 6MHz", "amaDVBTChannelBW", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaDVBTChannelBW);
            MibNode amaAFC = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.27", "OctetString ( SIZE ( 9 ) )", Access.ReadWrite, Status.Obsolete, "Automatic frequency control setting to see frequency offset: ON(STD), OFF", "amaAFC", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaAFC);
            // The two settings e-8 and e-9 are three characters each and fit the four-octet size.
            // The description gives e-8 as the default depth.
            MibNode amaBERMeasSetting = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.28", "OctetString ( SIZE ( 4 ) )", Access.ReadWrite, Status.Obsolete, "Sets the depth of the bit error rate measurement to e8 (default) or e9: e-8, e-9", "amaBERMeasSetting", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaBERMeasSetting);
            MibNode amaOpticalLambda = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.29", "OctetString ( SIZE ( 6 ) )", Access.ReadWrite, Status.Obsolete, "Optical lambda value: 1310nm, 1490nm, 1550nm", "amaOpticalLambda", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 6 ) )");
            mibdefs.Add(amaOpticalLambda);
            MibNode amaConstDiag = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.30", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Constellation diagram: OFF (default) ON", "amaConstDiag", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaConstDiag);
            MibNode amaScope = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.31", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Scope mode: OFF (default) ON", "amaScope", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaScope);
            // SINGLECAR is nine characters and MULTICAR is eight, so the nine-octet size matches
            // the longer mode.
            MibNode amaCarrierMode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.32", "OctetString ( SIZE ( 9 ) )", Access.ReadWrite, Status.Obsolete, "DTMB carrier mode: SINGLECAR, MULTICAR", "amaCarrierMode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaCarrierMode);
            // The description treats -1 and 65535 as the same default. In 16 bits, -1 has the
            // pattern 65536 - 1 = 65535, and either spelling fits the sixteen-octet text.
            MibNode amaBouquetID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.33", "OctetString ( SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "The BAT information with this Bouquet ID feeds the LCNT. Default and if the Bouquet ID is -1 (resp. 65535), the LCN information from NIT is used.", "amaBouquetID", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaBouquetID);
            // One octet holds a single line digit, 5, 6 or 7, as the description lists.
            MibNode amaSNLine = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.1.34", "OctetString ( SIZE ( 1 ) )", Access.ReadWrite, Status.Obsolete, "For Analog (ANA) signals choose the line for signal to noise margin measurement and calculation: 5: line 5 6: line 6 7: line 7.", "amaSNLine", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 1 ) )");
            mibdefs.Add(amaSNLine);
            // The measuredValues arc 1.2 begins here, and every entry under it passes Access.Read.
            // Readings are carried as formatted text with units rather than as numbers. For
            // example, L= 56.8dBuV takes 11 of the 19 declared octets.
            MibNode amaLevel = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.1", "OctetString ( SIZE ( 19 ) )", Access.Read, Status.Obsolete, "Measured level at given frequency (L= 56.8dBuV, ...)", "amaLevel", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 19 ) )");
            mibdefs.Add(amaLevel);
            MibNode amaSCLevel = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.2", "OctetString ( SIZE ( 10 ) )", Access.Read, Status.Obsolete, "Sound carrier (1, 2 or nicam) level [dB] (SC=-12.0dB, ...)", "amaSCLevel", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaSCLevel);
            MibNode amaSN = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.3", "OctetString ( SIZE ( 9 ) )", Access.Read, Status.Obsolete, "Signal to noise ratio (S/N) of analog signal", "amaSN", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaSN);
            MibNode amaMER = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.4", "OctetString ( SIZE ( 10 ) )", Access.Read, Status.Obsolete, "MER of digital signal", "amaMER", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaMER);
            // The sample BER<1.00e-8 is eleven characters, within the fourteen declared octets.
            MibNode amaPreBER = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.5", "OctetString ( SIZE ( 14 ) )", Access.Read, Status.Obsolete, "PreBER (bit error rate pre FEC) (BER<1.00e-8, ...)", "amaPreBER", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 14 ) )");
            mibdefs.Add(amaPreBER);
            MibNode amaPostBER = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.6", "OctetString ( SIZE ( 12 ) )", Access.Read, Status.Obsolete, "PostBER (bit error rate post FEC, if FEC present in signal path)", "amaPostBER", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 12 ) )");
            mibdefs.Add(amaPostBER);
            // The sample PE= 10000 is exactly nine characters, including the space, so it fills
            // SIZE ( 9 ) completely.
            MibNode amaPE = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.7", "OctetString ( SIZE ( 9 ) )", Access.Read, Status.Obsolete, "Packet error absolut (PE= 10000, ...)", "amaPE", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaPE);
            MibNode amaRemoteSupplyCurrent = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.8", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "Remote supply current", "amaRemoteSupplyCurrent", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaRemoteSupplyCurrent);
            MibNode amaPJ = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.9", "OctetString ( SIZE ( 10 ) )", Access.Read, Status.Obsolete, "Phase jitter (<0.40GRD, 0.60GRD, ...)", "amaPJ", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaPJ);
            MibNode amaDOCSISDutyFactor = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.10", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "DOCSIS down stream duty factor in per cent (10.7, 85.8, ...)", "amaDOCSISDutyFactor", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaDOCSISDutyFactor);
            MibNode amaFrequencyOffset = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.11", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "Frequency offset to center frequency", "amaFrequencyOffset", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaFrequencyOffset);
            MibNode amaHum = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.12", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "Hum (<0.5%, 0.7%, ...)", "amaHum", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaHum);
            // The sample P=-20.0dBm is ten characters, within the twelve declared octets.
            MibNode amaOpticalPower = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.13", "OctetString ( SIZE ( 12 ) )", Access.Read, Status.Obsolete, "Optical power in dBm (P=-20.0dBm, P= 5.0dBm, ...)", "amaOpticalPower", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 12 ) )");
            mibdefs.Add(amaOpticalPower);
            MibNode amaOMI = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.14", "OctetString ( SIZE ( 10 ) )", Access.Read, Status.Obsolete, "Optical modulation index in % (OMI= 4.0%, ...)", "amaOMI", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaOMI);
            MibNode amaTSDataRate = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.15", "OctetString ( SIZE ( 12 ) )", Access.Read, Status.Obsolete, "Net data rate of the transport stream in Mbit/s.", "amaTSDataRate", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 12 ) )");
            mibdefs.Add(amaTSDataRate);
            MibNode amaTSPayload = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.16", "OctetString ( SIZE ( 12 ) )", Access.Read, Status.Obsolete, "Payload of the transport stream (without stuffed bits etc.) in Mbit/s.", "amaTSPayload", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 12 ) )");
            mibdefs.Add(amaTSPayload);
            // The values run from <3.0% up to >20.0%. The longest of them, >20.0%, is six
            // characters, within the eight declared octets.
            MibNode amaResidualCarrier = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.2.17", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "The residual carrier (RC) in % (<3.0%, 11.0%, ..., >20.0%).", "amaResidualCarrier", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaResidualCarrier);
            // The receivedParameters arc 1.3 begins here. LOCK and UNLK are four characters each
            // and fill SIZE ( 4 ). amaState is also the one variable that amaTrapVariable's
            // description names as supervisable, so a trap row would point at
            // 1.3.6.1.4.1.35128.1.3.1.
            MibNode amaState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.1", "OctetString ( SIZE ( 4 ) )", Access.Read, Status.Obsolete, "State (LOCK, UNLK,...)", "amaState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaState);
            // The DVB sample FEC=2/3 is seven characters and the DTMB sample FEC=0.4 is the same
            // length. Both fit the eight declared octets.
            MibNode amaFEC = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.2", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "Forward error correction: DVB: FEC=2/3, ... DTMB: FEC=0.4, ...", "amaFEC", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaFEC);
            MibNode amaGuardInterval = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.3", "OctetString ( SIZE ( 4 ) )", Access.Read, Status.Obsolete, "Guard interval (GI=1/4, GI=945c ...)", "amaGuardInterval", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaGuardInterval);
            MibNode amaTransmissionId = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.4", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "DVBT/DVBT2: Cell / network identification number DAB: TII MainID and SubID", "amaTransmissionId", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTransmissionId);
            MibNode amaFFT = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.5", "OctetString ( SIZE ( 7 ) )", Access.Read, Status.Obsolete, "FFT length (2kFFT, 8kFFT, ...)", "amaFFT", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 7 ) )");
            mibdefs.Add(amaFFT);
            MibNode amaPilots = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.6", "OctetString ( SIZE ( 9 ) )", Access.Read, Status.Obsolete, "DVBS2: Pilots ON or OFF DVBT2: Pilot pattern (PP1...PP8)", "amaPilots", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 9 ) )");
            mibdefs.Add(amaPilots);
            MibNode amaSoundState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.7", "OctetString ( SIZE ( 6 ) )", Access.Read, Status.Obsolete, "Sound state: STEREO, MONO, Bilingual, FM off, No FM carrier", "amaSoundState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 6 ) )");
            mibdefs.Add(amaSoundState);
            MibNode amaStationName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.8", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "For example Programme Service Name (PS) of RDS at FM", "amaStationName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaStationName);
            // The description's limit of 13 characters matches the declared SIZE ( 13 ).
            MibNode amaEMIIdentification = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.9", "OctetString ( SIZE ( 13 ) )", Access.Read, Status.Obsolete, "Consists of up to 13 letters, digits, and special characters", "amaEMIIdentification", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 13 ) )");
            mibdefs.Add(amaEMIIdentification);
            MibNode amaRDSPICode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.10", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "PI code of RDS in four hexadecimal values", "amaRDSPICode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaRDSPICode);
            MibNode amaCNICode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.11", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "CNI code of TV analog in three hexadecimal values", "amaCNICode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaCNICode);
            MibNode amaFECInterleaverMode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.12", "OctetString ( SIZE ( 3 ) )", Access.Read, Status.Obsolete, "FEC interleaver mode (240, 720)", "amaFECInterleaverMode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaFECInterleaverMode);
            // The teletext header is a 32-octet text, the largest size in the receivedParameters
            // branch.
            MibNode amaTeletextHeader = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.3.13", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "First line of teletext page from analog signal starting with service name.", "amaTeletextHeader", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaTeletextHeader);
            // A table is registered as three kinds of entry. There is a Usage.Table entry typed
            // SequenceOf, a Usage.Row entry typed Sequence at arc .1 below it, and one
            // Usage.Column entry per member under the row. Table and row pass Access.Unknown, and
            // only the columns carry values. The member list in the table and row strings repeats
            // the column entries in the same order: amaEventIndex is column 1 and amaEventStatus
            // is column 7.
            MibNode amaEventTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.4.1", "SequenceOf Sequence { amaEventIndex Integer , amaEventDescription OctetString , amaEventType Integer , amaEventCommunity OctetString , amaEventLastTimeSent TimeTicks , amaEventOwner IpAddress , amaEventStatus Integer }", Access.Unknown, Status.Obsolete, "A list of events to be generated.", "amaEventTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaEventTableEntry");
            mibdefs.Add(amaEventTable);
            // Rows are the only entries that fill the index argument, the third empty-string slot
            // after the type, here with amaEventIndex. Under SNMP rules a cell identifier is the
            // column identifier followed by the index value. For example, the description of event
            // 3 is 1.3.6.1.4.1.35128.1.4.1.1.2.3.
            MibNode amaEventTableEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.4.1.1", "Sequence { amaEventIndex Integer , amaEventDescription OctetString , amaEventType Integer , amaEventCommunity OctetString , amaEventLastTimeSent TimeTicks , amaEventOwner IpAddress , amaEventStatus Integer }", Access.Unknown, Status.Obsolete, "A set of parameters that describe an event to be generated when certain conditions are met.", "amaEventTableEntry", typeof(Dart.Snmp.Sequence), "", "", "amaEventIndex", "", "", "", "AMA-MIB", "AmaEventTableEntry");
            mibdefs.Add(amaEventTableEntry);
            // The index is read-only and ranges from 1 to 65535. A row with index 0, or with any
            // value above 65535, falls outside the declared range.
            MibNode amaEventIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the event table. Each such entry defines one event that is to be generated when the appropriate conditions occur.", "amaEventIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaEventIndex);
            // This column and amaEventType pass Status.Optional. Most other leaves in this method
            // pass Status.Obsolete.
            MibNode amaEventDescription = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.2", "OctetString", Access.ReadWrite, Status.Optional, "A comment describing this event entry.", "amaEventDescription", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING(SIZE(0..127))");
            mibdefs.Add(amaEventDescription);
            // The named numbers run from none(1) to logandtrap(4), with no 0. The same text
            // appears in both the type string and the SMI string.
            MibNode amaEventType = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.3", "Integer { none(1), log(2), snmptrap(3), logandtrap(4) }", Access.ReadWrite, Status.Optional, "The type of notification that the probe will make about this event. In the case of log, an entry is made in the log table for each event. In the case of snmp-trap, an SNMP trap is sent to one or more management stations.", "amaEventType", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { none(1), log(2), snmptrap(3), logandtrap(4) }");
            mibdefs.Add(amaEventType);
            // This is the first range-sized string in the module. Any length from empty up to 127
            // octets is declared, unlike the fixed sizes of the scalars.
            MibNode amaEventCommunity = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.4", "OctetString (SIZE (0..127))", Access.ReadWrite, Status.Obsolete, "If an SNMP trap is to be sent, it will be sent to the SNMP community specified by this octet string.", "amaEventCommunity", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING (SIZE (0..127))");
            mibdefs.Add(amaEventCommunity);
            // TimeTicks count hundredths of a second. A value of 360000 therefore means 3600
            // seconds, one hour of sysUpTime, and the description gives zero for an entry that has
            // never fired.
            MibNode amaEventLastTimeSent = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.5", "TimeTicks", Access.Read, Status.Optional, "The value of sysUpTime at the time this event entry last generated an event. If this entry has not generated any events, this value will be zero.", "amaEventLastTimeSent", typeof(Dart.Snmp.SimpleType.TimeTicks), "", "", "", "", "", "", "AMA-MIB", "TimeTicks");
            mibdefs.Add(amaEventLastTimeSent);
            // Typed with the Dart.Snmp IpAddress class, which SNMP encodes as four octets. Per the
            // description, it names the receiver of the event.
            MibNode amaEventOwner = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.6", "IpAddress", Access.ReadWrite, Status.Obsolete, "The entity that configured this entry and is therefore using the resources assigned to it. Event reciever ip address.", "amaEventOwner", typeof(Dart.Snmp.SimpleType.IpAddress), "", "", "", "", "", "", "AMA-MIB", "IpAddress");
            mibdefs.Add(amaEventOwner);
            // The four-value status set valid(1), createRequest(2), underCreation(3) and
            // invalid(4) is reused unchanged by amaAlarmStatus and amaTrapStatus.
            MibNode amaEventStatus = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.1.1.7", "Integer { valid(1), createRequest(2), underCreation(3), invalid(4) }", Access.ReadWrite, Status.Obsolete, "The status of this event entry. If this object is not equal to valid(1), all associated log entries shall be deleted by the agent.", "amaEventStatus", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { valid(1), createRequest(2), underCreation(3), invalid(4) }");
            mibdefs.Add(amaEventStatus);
            // The alarm table at arc 1.4.2 has eight columns. amaAlarmVariable is declared as Id,
            // so it holds an object identifier rather than text or a number.
            MibNode amaAlarmTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.4.2", "SequenceOf Sequence { amaAlarmIndex          Integer, amaAlarmVariable         Id, amaAlarmSampleType        Integer, amaAlarmValue          OctetString, amaAlarmRisingThreshold     OctetString, amaAlarmFallingThreshold     OctetString, amaAlarmEventIndex       Integer, amaAlarmStatus          Integer }", Access.Unknown, Status.Obsolete, "A list of alarm entries.", "amaAlarmTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaAlarmEntry");
            mibdefs.Add(amaAlarmTable);
            // The description's own example, amaAlarmValue.8, is the value cell of alarm row 8.
            // Written out in numbers it is 1.3.6.1.4.1.35128.1.4.2.1.4.8: column 4 of the row,
            // then index 8.
            MibNode amaAlarmEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.4.2.1", "Sequence { amaAlarmIndex          Integer, amaAlarmVariable         Id, amaAlarmSampleType        Integer, amaAlarmValue          OctetString, amaAlarmRisingThreshold     OctetString, amaAlarmFallingThreshold     OctetString, amaAlarmEventIndex       Integer, amaAlarmStatus          Integer }", Access.Unknown, Status.Obsolete, "A list of parameters that set up a periodic checking for alarm conditions. For example, an instance of the alarmValue object might be named amaAlarmValue.8", "amaAlarmEntry", typeof(Dart.Snmp.Sequence), "", "", "amaAlarmIndex", "", "", "", "AMA-MIB", "AmaAlarmEntry");
            mibdefs.Add(amaAlarmEntry);
            MibNode amaAlarmIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the alarm table. Each such entry defines a diagnostic sample at a particular interval for an object on the device.", "amaAlarmIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaAlarmIndex);
            // The description limits supervision to amaLevel, amaSCLevel, amaSN, amaMER,
            // amaPreBER, amaPostBER and amaPE, which are arcs 1.2.1 to 1.2.7. Watching MER would
            // store the identifier 1.3.6.1.4.1.35128.1.2.4 here.
            MibNode amaAlarmVariable = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.2", "Id", Access.ReadWrite, Status.Obsolete, "The object identifier of the particular variable to be sampled. Supervision available for: amaLevel, amaSCLevel, amaSN, amaMER, amaPreBER, amaPostBER, amaPE. This object may not be modified if the associated alarmStatus object is equal to valid(1).", "amaAlarmVariable", typeof(Dart.Snmp.SimpleType.Id), "", "", "", "", "", "", "AMA-MIB", "OBJECT IDENTIFIER");
            mibdefs.Add(amaAlarmVariable);
            // Worked from the description: two samples of 40 then 55 under deltaValue(2) give 15
            // to compare against the thresholds. Under absoluteValue(1), 55 itself is compared.
            MibNode amaAlarmSampleType = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.3", "Integer { absoluteValue(1), deltaValue(2) }", Access.ReadWrite, Status.Obsolete, "The method of sampling the selected variable and calculating the value to be compared against the thresholds. If the value of this object is absoluteValue(1), the value of the selected variable will be compared directly with the thresholds at the end of the sampling interval. If the value of this object is deltaValue(2), the value of the selected variable at the last sample will be subtracted from the current value, and the difference compared with the thresholds. This object may not be modified if the associated alarmStatus object is equal to valid(1).", "amaAlarmSampleType", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { absoluteValue(1), deltaValue(2) }");
            mibdefs.Add(amaAlarmSampleType);
            // The sampled value is carried as a sixteen-octet string, matching the text form of
            // the measured values it can point at.
            MibNode amaAlarmValue = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.4", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The value of the statistic during the last sampling period. For example, if the sample type is deltaValue, this value will be the difference between the samples at the beginning and end of the period. If the sample type is absoluteValue, this value will be the sampled value at the end of the period. This is the value that is compared with the rising and falling thresholds. The value during the current sampling period is not made available until the period is completed and will remain available until the next period completes.", "amaAlarmValue", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaAlarmValue);
            // Worked from the description with a rising threshold of 50. Samples of 45 then 52
            // fire one event, and a later 60 fires nothing. The next rising event can fire only
            // after a sample has dropped below 50 again.
            MibNode amaAlarmRisingThreshold = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.5", "OctetString ( SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "A threshold for the sampled statistic. When the current sampled value is greater than or equal to this threshold, and the value at the last sampling interval was less than this threshold, a single event will be generated. After a rising event is generated, another such event will not be generated until the sampled value falls below this threshold. This object may not be modified if the associated alarmStatus object is equal to valid(1).", "amaAlarmRisingThreshold", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaAlarmRisingThreshold);
            // Worked from the description with a falling threshold of 20. Samples of 25 then 18
            // fire one event, and a later 15 fires nothing. The next falling event can fire only
            // after the value has risen above 20 again.
            MibNode amaAlarmFallingThreshold = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.6", "OctetString ( SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "A threshold for the sampled statistic. When the current sampled value is less than or equal to this threshold, and the value at the last sampling interval was greater than this threshold, a single event will be generated. After a falling event is generated, another such event will not be generated until the sampled value rises above this threshold. This object may not be modified if the associated alarmStatus object is equal to valid(1).", "amaAlarmFallingThreshold", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaAlarmFallingThreshold);
            // A plain Integer with no declared range that refers to an amaEventIndex value. An
            // alarm row holding 3 here uses event row 3, whose cells end in .3 under
            // 1.3.6.1.4.1.35128.1.4.1.1.
            MibNode amaAlarmEventIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.7", "Integer", Access.ReadWrite, Status.Obsolete, "The index of the amaEventEntry that is used when a threshold is crossed. The amaEventEntry identified by a particular value of this index is the same as identified by the same value of the amaEventIndex object. If there is no corresponding entry in the eventTable, then no association exists. This object may not be modified if the associated alarmStatus object is equal to valid(1).", "amaAlarmEventIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaAlarmEventIndex);
            MibNode amaAlarmStatus = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.2.1.8", "Integer { valid(1), createRequest(2), underCreation(3), invalid(4) }", Access.ReadWrite, Status.Obsolete, "The status of this alarm entry.", "amaAlarmStatus", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { valid(1), createRequest(2), underCreation(3), invalid(4) }");
            mibdefs.Add(amaAlarmStatus);
            // The trap table at arc 1.4.3 repeats the alarm layout with five columns: index,
            // variable, value, event index and status. It has no sample type and no thresholds.
            MibNode amaTrapTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.4.3", "SequenceOf Sequence { amaTrapIndex          Integer, amaTrapVariable         Id, amaTrapValue          OctetString, amaTrapEventIndex      Integer, amaTrapStatus          Integer }", Access.Unknown, Status.Obsolete, "A list of trap entries.", "amaTrapTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaTrapEntry");
            mibdefs.Add(amaTrapTable);
            // Indexed by amaTrapIndex. A trap row's value cell for index 2 is
            // 1.3.6.1.4.1.35128.1.4.3.1.3.2.
            MibNode amaTrapEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.4.3.1", "Sequence { amaTrapIndex          Integer, amaTrapVariable         Id, amaTrapValue          OctetString, amaTrapEventIndex      Integer, amaTrapStatus          Integer }", Access.Unknown, Status.Obsolete, "A list of parameters that set up a periodic checking for trap conditions.", "amaTrapEntry", typeof(Dart.Snmp.Sequence), "", "", "amaTrapIndex", "", "", "", "AMA-MIB", "AmaTrapEntry");
            mibdefs.Add(amaTrapEntry);
            MibNode amaTrapIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.3.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the trap table. Each such entry defines a diagnostic sample at a particular interval for an object on the device.", "amaTrapIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaTrapIndex);
            MibNode amaTrapVariable = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.3.1.2", "Id", Access.ReadWrite, Status.Obsolete, "The object identifier of the particular variable to be sampled. Supervision available for: amaState. This object may not be modified if the associated amaTrapStatus object is equal to valid(1).", "amaTrapVariable", typeof(Dart.Snmp.SimpleType.Id), "", "", "", "", "", "", "AMA-MIB", "OBJECT IDENTIFIER");
            mibdefs.Add(amaTrapVariable);
            MibNode amaTrapValue = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.3.1.3", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The value of the statistic during the last sampling period. The value during the current sampling period is not made available until the period is completed and will remain available until the next period completes.", "amaTrapValue", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTrapValue);
            // Like amaAlarmEventIndex, this links a trap row to an event row by sharing the
            // amaEventIndex value.
            MibNode amaTrapEventIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.3.1.4", "Integer", Access.ReadWrite, Status.Obsolete, "The index of the amaEventEntry that is used when a trap is to be generated. The amaEventEntry identified by a particular value of this index is the same as identified by the same value of the amaEventIndex object. If there is no corresponding entry in the eventTable, then no association exists. This object may not be modified if the associated amaTrapStatus object is equal to valid(1).", "amaTrapEventIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaTrapEventIndex);
            MibNode amaTrapStatus = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.4.3.1.5", "Integer { valid(1), createRequest(2), underCreation(3), invalid(4) }", Access.ReadWrite, Status.Obsolete, "The status of this trap entry.", "amaTrapStatus", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { valid(1), createRequest(2), underCreation(3), invalid(4) }");
            mibdefs.Add(amaTrapStatus);
            // Each transport-stream subgroup follows one shape: a state text at arc .1, then
            // counts and identifiers, then a table. The table's arc differs between groups: .4 for
            // PATPMT, .5 for SDT and EIT, .6 for NIT, .3 for TDTTOT and BAT, and .4 for LCNT.
            MibNode amaPATPMTState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.1.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of PATPMT", "amaPATPMTState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaPATPMTState);
            // The count scalars of the transport-stream groups are plain Integer with no declared
            // range, unlike the index columns, which are limited to 1..65535.
            MibNode amaPATPMTSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.1.2", "Integer", Access.Read, Status.Obsolete, "The number of entries in the PATPMT table.", "amaPATPMTSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaPATPMTSize);
            MibNode amaPATPMTPMTSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.1.3", "Integer", Access.Read, Status.Obsolete, "The number of program entries in the PATPMT table.", "amaPATPMTPMTSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaPATPMTPMTSize);
            MibNode amaPATPMTTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.1.4", "SequenceOf Sequence { amaPATPMTIndex           Integer, amaPATPMTProgram          Integer, amaPATPMTPMTPID          Integer, amaPATPMTProgramElements   Integer, amaPATPMTEPID           Integer, amaPATPMTStreamType        OctetString, amaPATPMTLanguage         OctetString }", Access.Unknown, Status.Obsolete, "A list of PATPMT entries.", "amaPATPMTTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaPATPMTEntry");
            mibdefs.Add(amaPATPMTTable);
            MibNode amaPATPMTEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.1.4.1", "Sequence { amaPATPMTIndex           Integer, amaPATPMTProgram          Integer, amaPATPMTPMTPID          Integer, amaPATPMTProgramElements   Integer, amaPATPMTEPID           Integer, amaPATPMTStreamType        OctetString, amaPATPMTLanguage         OctetString }", Access.Unknown, Status.Obsolete, "A list of program numbers and its corresponding elements.", "amaPATPMTEntry", typeof(Dart.Snmp.Sequence), "", "", "amaPATPMTIndex", "", "", "", "AMA-MIB", "AmaPATPMTEntry");
            mibdefs.Add(amaPATPMTEntry);
            MibNode amaPATPMTIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the PATPMT table.", "amaPATPMTIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaPATPMTIndex);
            MibNode amaPATPMTProgram = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies the program.", "amaPATPMTProgram", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaPATPMTProgram);
            MibNode amaPATPMTPMTPID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.3", "Integer (1..65535)", Access.Read, Status.Obsolete, "The PMT PID of the program.", "amaPATPMTPMTPID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaPATPMTPMTPID);
            MibNode amaPATPMTProgramElements = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.4", "Integer (1..65535)", Access.Read, Status.Obsolete, "The number of elements of the corresponding program.", "amaPATPMTProgramElements", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaPATPMTProgramElements);
            MibNode amaPATPMTEPID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.5", "Integer (1..65535)", Access.Read, Status.Obsolete, "The elementary PID.", "amaPATPMTEPID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaPATPMTEPID);
            // The description's sample 2 Video MPEG-2 shows that the number and its label travel
            // together as one text, which is why the column is 32 octets wide.
            MibNode amaPATPMTStreamType = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.6", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The stream type of the element (2 Video MPEG-2, 3 Audio MPEG-1, ...).", "amaPATPMTStreamType", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaPATPMTStreamType);
            MibNode amaPATPMTLanguage = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.1.4.1.7", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "The language of the element (mainly for audio or subtitle).", "amaPATPMTLanguage", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaPATPMTLanguage);
            // The SDT subgroup at 1.6.2 places four scalars (state, size, TSID and original
            // network ID) before its table at 1.6.2.5.
            MibNode amaSDTState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.2.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of SDT", "amaSDTState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaSDTState);
            MibNode amaSDTSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.2.2", "Integer", Access.Read, Status.Obsolete, "The number of services in the SDT table.", "amaSDTSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaSDTSize);
            MibNode amaSDTTSID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.2.3", "Integer", Access.Read, Status.Obsolete, "The tansport stream ID.", "amaSDTTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaSDTTSID);
            MibNode amaSDTOrgNID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.2.4", "Integer", Access.Read, Status.Obsolete, "The original network ID.", "amaSDTOrgNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaSDTOrgNID);
            // Nine columns, with the schedule flag, present/following flag, running state and free
            // CA mode all declared Integer (1..255). The member list is repeated in the row string
            // that follows.
            MibNode amaSDTTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.2.5", "SequenceOf Sequence { amaSDTIndex          Integer, amaSDTSID           Integer, amaSDTServiceName       OctetString, amaSDTNetworkName       OctetString, amaSDTEITSchedFl Integer, amaSDTEITPFFl  Integer, amaSDTRunState        Integer, amaSDTFreeCAMode       Integer, amaSDTServiceType       Integer }", Access.Unknown, Status.Obsolete, "A list of SDT entries.", "amaSDTTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaSDTEntry");
            mibdefs.Add(amaSDTTable);
            MibNode amaSDTEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.2.5.1", "Sequence { amaSDTIndex          Integer, amaSDTSID           Integer, amaSDTServiceName       OctetString, amaSDTNetworkName       OctetString, amaSDTEITSchedFl Integer, amaSDTEITPFFl  Integer, amaSDTRunState        Integer, amaSDTFreeCAMode       Integer, amaSDTServiceType       Integer }", Access.Unknown, Status.Obsolete, "A list of service IDs and its corresponding elements.", "amaSDTEntry", typeof(Dart.Snmp.Sequence), "", "", "amaSDTIndex", "", "", "", "AMA-MIB", "AmaSDTEntry");
            mibdefs.Add(amaSDTEntry);
            MibNode amaSDTIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the SDT table.", "amaSDTIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaSDTIndex);
            MibNode amaSDTSID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "The service ID.", "amaSDTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaSDTSID);
            MibNode amaSDTServiceName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.3", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The service name.", "amaSDTServiceName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaSDTServiceName);
            MibNode amaSDTNetworkName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.4", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The network (provider) name.", "amaSDTNetworkName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaSDTNetworkName);
            // The EIT flag columns here and the matching EIT table columns use the narrower range
            // 1..255 instead of 1..65535.
            MibNode amaSDTEITSchedFl = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.5", "Integer (1..255)", Access.Read, Status.Obsolete, "The EIT schedule flag.", "amaSDTEITSchedFl", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaSDTEITSchedFl);
            MibNode amaSDTEITPFFl = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.6", "Integer (1..255)", Access.Read, Status.Obsolete, "The EIT present following flag.", "amaSDTEITPFFl", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaSDTEITPFFl);
            MibNode amaSDTRunState = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.7", "Integer (1..255)", Access.Read, Status.Obsolete, "The running status (4 (running), ...)", "amaSDTRunState", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaSDTRunState);
            MibNode amaSDTFreeCAMode = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.8", "Integer (1..255)", Access.Read, Status.Obsolete, "The free CA mode.", "amaSDTFreeCAMode", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaSDTFreeCAMode);
            // The service type uses 1..65535 even though the description's sample 0x01 is 1 in
            // decimal.
            MibNode amaSDTServiceType = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.2.5.1.9", "Integer (1..65535)", Access.Read, Status.Obsolete, "The service type (0x01 digital television service, ...).", "amaSDTServiceType", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaSDTServiceType);
            MibNode amaNITState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of NIT.", "amaNITState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITState);
            MibNode amaNITSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.2", "Integer", Access.Read, Status.Obsolete, "The number of ts IDs in the NIT table.", "amaNITSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaNITSize);
            MibNode amaNITName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.3", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The network name.", "amaNITName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITName);
            MibNode amaNITNID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.4", "Integer", Access.Read, Status.Obsolete, "The network ID.", "amaNITNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaNITNID);
            MibNode amaNITSections = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.5", "Integer", Access.Read, Status.Obsolete, "The amount of sections.", "amaNITSections", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaNITSections);
            // The NIT table has thirteen columns, the most of any table in the module. The last
            // seven are text columns holding tuning parameters.
            MibNode amaNITTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.3.6", "SequenceOf Sequence { amaNITIndex          Integer, amaNITTSID          Integer, amaNITOrgNID  Integer, amaNITDelSys  Integer, amaNITServIDLCN       Integer, amaNITLCN       Integer, amaNITFrequency        OctetString, amaNITSRBW       OctetString, amaNITModulation       OctetString, amaNITFEC       OctetString, amaNITHierarchy       OctetString, amaNITGI       OctetString, amaNITFFT       OctetString }", Access.Unknown, Status.Obsolete, "A list of NIT entries.", "amaNITTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaNITEntry");
            mibdefs.Add(amaNITTable);
            // Indexed by amaNITIndex. For example, the frequency cell of row 4 is
            // 1.3.6.1.4.1.35128.1.6.3.6.1.7.4.
            MibNode amaNITEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.3.6.1", "Sequence { amaNITIndex          Integer, amaNITTSID          Integer, amaNITOrgNID  Integer, amaNITDelSys  Integer, amaNITServIDLCN       Integer, amaNITLCN       Integer, amaNITFrequency        OctetString, amaNITSRBW       OctetString, amaNITModulation       OctetString, amaNITFEC       OctetString, amaNITHierarchy       OctetString, amaNITGI       OctetString, amaNITFFT       OctetString }", Access.Unknown, Status.Obsolete, "A list of TS IDs and its corresponding elements.", "amaNITEntry", typeof(Dart.Snmp.Sequence), "", "", "amaNITIndex", "", "", "", "AMA-MIB", "AmaNITEntry");
            mibdefs.Add(amaNITEntry);
            MibNode amaNITIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the NIT table.", "amaNITIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITIndex);
            MibNode amaNITTSID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "The transport stream ID of NIT.", "amaNITTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITTSID);
            MibNode amaNITOrgNID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.3", "Integer (1..65535)", Access.Read, Status.Obsolete, "The original network ID of NIT.", "amaNITOrgNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITOrgNID);
            // The description's samples 0x44 and 0x43 are 68 and 67 in decimal, both inside the
            // declared range 1..65535.
            MibNode amaNITDelSys = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.4", "Integer (1..65535)", Access.Read, Status.Obsolete, "The delivery system (0x44 (cable), 0x43 (sat), ...).", "amaNITDelSys", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITDelSys);
            MibNode amaNITServIDLCN = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.5", "Integer (1..65535)", Access.Read, Status.Obsolete, "The service ID for a logical channel number (LCN).", "amaNITServIDLCN", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITServIDLCN);
            MibNode amaNITLCN = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.6", "Integer (1..65535)", Access.Read, Status.Obsolete, "The logical channel number for the service ID.", "amaNITLCN", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaNITLCN);
            // The sample texts use a comma as the decimal mark, as in 113,00MHz. The satellite
            // form packs frequency, polarisation and orbital position into one 32-octet string.
            MibNode amaNITFrequency = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.7", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "Cable: frequncy (113,00MHz, ...) Sat: frequency, horizontal or vertical and orbital position (11,7964GHz H 19,2 E, ...).", "amaNITFrequency", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaNITFrequency);
            MibNode amaNITSRBW = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.8", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The symbol rate (DVBC and DVBS) or band width (DVBT).", "amaNITSRBW", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITSRBW);
            MibNode amaNITModulation = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.9", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The modulation (256QAM, DVB-S2 QPSK, COFDM 16QAM, ...).", "amaNITModulation", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITModulation);
            MibNode amaNITFEC = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.10", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "Forward error correction (2/3, ...) for DVBS and DVBT only.", "amaNITFEC", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaNITFEC);
            MibNode amaNITHierarchy = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.11", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The hierarchy, for DVBT only.", "amaNITHierarchy", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITHierarchy);
            MibNode amaNITGI = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.12", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "Guard interval (1/4, ...), for DVBT only.", "amaNITGI", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaNITGI);
            MibNode amaNITFFT = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.3.6.1.13", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "FFT length (2kFFT, 8kFFT, ...), for DVBT only.", "amaNITFFT", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaNITFFT);
            MibNode amaNITMNNLanguage = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.7", "OctetString ( SIZE ( 4 ) )", Access.Read, Status.Obsolete, "The multilingual network name language.", "amaNITMNNLanguage", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 4 ) )");
            mibdefs.Add(amaNITMNNLanguage);
            MibNode amaNITMultilingualNetworkName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.8", "OctetString ( SIZE ( 24 ) )", Access.Read, Status.Obsolete, "The multilingual network name.", "amaNITMultilingualNetworkName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 24 ) )");
            mibdefs.Add(amaNITMultilingualNetworkName);
            MibNode amaNITVersion = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.3.9", "Integer", Access.Read, Status.Obsolete, "The version.", "amaNITVersion", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaNITVersion);
            // EIT at 1.6.4 mirrors SDT's layout: state, size, TSID and original network ID, then
            // the table at 1.6.4.5.
            MibNode amaEITState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.4.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of EIT", "amaEITState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaEITState);
            MibNode amaEITSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.4.2", "Integer", Access.Read, Status.Obsolete, "The number of services in the EIT table.", "amaEITSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaEITSize);
            MibNode amaEITTSID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.4.3", "Integer", Access.Read, Status.Obsolete, "The transport stream ID of EIT.", "amaEITTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaEITTSID);
            MibNode amaEITOrgNID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.4.4", "Integer", Access.Read, Status.Obsolete, "The original network ID of EIT.", "amaEITOrgNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaEITOrgNID);
            // Eight columns. The event name, start time and duration are text, while the IDs,
            // running state and free CA mode are integers.
            MibNode amaEITTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.4.5", "SequenceOf Sequence { amaEITIndex          Integer, amaEITEID           Integer, amaEITSID       Integer, amaEITEventName        OctetString, amaEITStartTime        OctetString, amaEITDuration        OctetString, amaEITRunState Integer, amaEITFreeCAMode       Integer }", Access.Unknown, Status.Obsolete, "A list of EIT entries.", "amaEITTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaEITEntry");
            mibdefs.Add(amaEITTable);
            MibNode amaEITEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.4.5.1", "Sequence { amaEITIndex          Integer, amaEITEID           Integer, amaEITSID       Integer, amaEITEventName        OctetString, amaEITStartTime        OctetString, amaEITDuration        OctetString, amaEITRunState Integer, amaEITFreeCAMode       Integer }", Access.Unknown, Status.Obsolete, "A list of event IDs and its corresponding elements.", "amaEITEntry", typeof(Dart.Snmp.Sequence), "", "", "amaEITIndex", "", "", "", "AMA-MIB", "AmaEITEntry");
            mibdefs.Add(amaEITEntry);
            MibNode amaEITIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the EIT table.", "amaEITIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaEITIndex);
            MibNode amaEITEID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "The event ID.", "amaEITEID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaEITEID);
            MibNode amaEITSID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.3", "Integer (1..65535)", Access.Read, Status.Obsolete, "The service ID.", "amaEITSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaEITSID);
            // Per the description, names longer than 32 characters are cut, which matches the
            // 32-octet size.
            MibNode amaEITEventName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.4", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The event name cut to 32 characters.", "amaEITEventName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaEITEventName);
            MibNode amaEITStartTime = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.5", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The start time.", "amaEITStartTime", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaEITStartTime);
            MibNode amaEITDuration = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.6", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The duration.", "amaEITDuration", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaEITDuration);
            MibNode amaEITRunState = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.7", "Integer (1..255)", Access.Read, Status.Obsolete, "The running status (4 (running), ...)", "amaEITRunState", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaEITRunState);
            MibNode amaEITFreeCAMode = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.4.5.1.8", "Integer (1..255)", Access.Read, Status.Obsolete, "The free CA mode.", "amaEITFreeCAMode", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaEITFreeCAMode);
            // TDTTOT at 1.6.5 has only state and size before its table at 1.6.5.3.
            MibNode amaTDTTOTState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.5.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of TDTTOT", "amaTDTTOTState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTDTTOTState);
            MibNode amaTDTTOTSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.5.2", "Integer", Access.Read, Status.Obsolete, "The number of entries in the TDTTOT table.", "amaTDTTOTSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaTDTTOTSize);
            MibNode amaTDTTOTTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.5.3", "SequenceOf Sequence { amaTDTTOTIndex           Integer, amaTDTTOTDate           OctetString, amaTDTTOTTime           OctetString, amaTDTTOTCountry    OctetString, amaTDTTOTLocalTimeOffset      OctetString }", Access.Unknown, Status.Obsolete, "A list of TDTTOT entries.", "amaTDTTOTTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaTDTTOTEntry");
            mibdefs.Add(amaTDTTOTTable);
            // Per the description, every row carries a date and time, while country and local time
            // offset apply to TOT rows only.
            MibNode amaTDTTOTEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.5.3.1", "Sequence { amaTDTTOTIndex           Integer, amaTDTTOTDate           OctetString, amaTDTTOTTime           OctetString, amaTDTTOTCountry    OctetString, amaTDTTOTLocalTimeOffset      OctetString }", Access.Unknown, Status.Obsolete, "A list of time stamps and in case of TOT country and local time offset.", "amaTDTTOTEntry", typeof(Dart.Snmp.Sequence), "", "", "amaTDTTOTIndex", "", "", "", "AMA-MIB", "AmaTDTTOTEntry");
            mibdefs.Add(amaTDTTOTEntry);
            MibNode amaTDTTOTIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.5.3.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the TDTTOT table.", "amaTDTTOTIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaTDTTOTIndex);
            MibNode amaTDTTOTDate = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.5.3.1.2", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The date of time stamp.", "amaTDTTOTDate", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTDTTOTDate);
            MibNode amaTDTTOTTime = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.5.3.1.3", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The time of time stamp.", "amaTDTTOTTime", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTDTTOTTime);
            MibNode amaTDTTOTCountry = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.5.3.1.4", "OctetString ( SIZE ( 8 ) )", Access.Read, Status.Obsolete, "The country code (DEU (German), ...), TOT only.", "amaTDTTOTCountry", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaTDTTOTCountry);
            MibNode amaTDTTOTLocalTimeOffset = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.5.3.1.5", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "The local time offset, TOT only.", "amaTDTTOTLocalTimeOffset", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaTDTTOTLocalTimeOffset);
            // BAT at 1.6.6 has state and size, then its table at 1.6.6.3.
            MibNode amaBATState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.6.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of BAT", "amaBATState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaBATState);
            MibNode amaBATSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.6.2", "Integer", Access.Read, Status.Obsolete, "The number of entries in the BAT table.", "amaBATSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaBATSize);
            MibNode amaBATTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.6.3", "SequenceOf Sequence { amaBATIndex          Integer, amaBATBouquetID Integer, amaBATSection         Integer, amaBATSections        Integer, amaBATBouquetName OctetString, amaBATTSID          Integer, amaBATOrgNID  Integer }", Access.Unknown, Status.Obsolete, "A list of BAT entries.", "amaBATTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaBATEntry");
            mibdefs.Add(amaBATTable);
            MibNode amaBATEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.6.3.1", "Sequence { amaBATIndex          Integer, amaBATBouquetID Integer, amaBATSection         Integer, amaBATSections        Integer, amaBATBouquetName OctetString, amaBATTSID          Integer, amaBATOrgNID  Integer }", Access.Unknown, Status.Obsolete, "A list of bouquet informations.", "amaBATEntry", typeof(Dart.Snmp.Sequence), "", "", "amaBATIndex", "", "", "", "AMA-MIB", "AmaBATEntry");
            mibdefs.Add(amaBATEntry);
            MibNode amaBATIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the BAT table.", "amaBATIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATIndex);
            // Bouquet IDs here share the range 1..65535 that amaBouquetID's description refers to
            // when it treats 65535 as the default.
            MibNode amaBATBouquetID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "The Bouquet ID out of the BAT.", "amaBATBouquetID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATBouquetID);
            MibNode amaBATSection = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.3", "Integer (1..65535)", Access.Read, Status.Obsolete, "The section number with the according Bouquet ID.", "amaBATSection", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATSection);
            MibNode amaBATSections = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.4", "Integer (1..65535)", Access.Read, Status.Obsolete, "The number of sections with the according Bouquet ID.", "amaBATSections", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATSections);
            MibNode amaBATBouquetName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.5", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The bouquet name of BAT.", "amaBATBouquetName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaBATBouquetName);
            MibNode amaBATTSID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.6", "Integer (1..65535)", Access.Read, Status.Obsolete, "The transport stream ID of BAT.", "amaBATTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATTSID);
            MibNode amaBATOrgNID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.6.3.1.7", "Integer (1..65535)", Access.Read, Status.Obsolete, "The original network ID of BAT.", "amaBATOrgNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaBATOrgNID);
            // LCNT at 1.6.7 has state, size and network ID, then its table at 1.6.7.4.
            MibNode amaLCNTState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.7.1", "OctetString ( SIZE ( 16 ) )", Access.Read, Status.Obsolete, "State of LCNT", "amaLCNTState", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 16 ) )");
            mibdefs.Add(amaLCNTState);
            MibNode amaLCNTSize = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.7.2", "Integer", Access.Read, Status.Obsolete, "The number of entries in the LCNT table.", "amaLCNTSize", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaLCNTSize);
            MibNode amaLCNTNID = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.6.7.3", "Integer", Access.Read, Status.Obsolete, "The network ID.", "amaLCNTNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER");
            mibdefs.Add(amaLCNTNID);
            // Eleven columns combine NIT and BAT information. The bouquet ID and name columns are
            // filled only when the channel number comes from the BAT.
            MibNode amaLCNTTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.6.7.4", "SequenceOf Sequence { amaLCNTSectionIndex      Integer, amaLCNTIndex         Integer, amaLCNTTSID          Integer, amaLCNTOrgNID  Integer, amaLCNTFrequency       OctetString, amaLCNTServIDLCN       Integer, amaLCNTServiceName      OctetString, amaLCNTLCN       Integer, amaLCNTLCNVisible       Integer, amaLCNTBouquetID Integer, amaLCNTBouquetName OctetString }", Access.Unknown, Status.Obsolete, "A list of LCNT entries.", "amaLCNTTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaLCNTEntry");
            mibdefs.Add(amaLCNTTable);
            // This is the only row with two index columns: amaLCNTSectionIndex, then amaLCNTIndex.
            // A cell identifier takes both values in that order. For example, the LCN of section
            // 2, entry 5 is 1.3.6.1.4.1.35128.1.6.7.4.1.8.2.5.
            MibNode amaLCNTEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.6.7.4.1", "Sequence { amaLCNTSectionIndex      Integer, amaLCNTIndex         Integer, amaLCNTTSID          Integer, amaLCNTOrgNID  Integer, amaLCNTFrequency       OctetString, amaLCNTServIDLCN       Integer, amaLCNTServiceName      OctetString, amaLCNTLCN       Integer, amaLCNTLCNVisible       Integer, amaLCNTBouquetID Integer, amaLCNTBouquetName OctetString }", Access.Unknown, Status.Obsolete, "A list of LCNs and additional information from NIT or BAT.", "amaLCNTEntry", typeof(Dart.Snmp.Sequence), "", "", "amaLCNTSectionIndex, amaLCNTIndex", "", "", "", "AMA-MIB", "AmaLCNTEntry");
            mibdefs.Add(amaLCNTEntry);
            // This is the first index of the LCNT row. Each value selects a group of entries
            // within which amaLCNTIndex counts.
            MibNode amaLCNTSectionIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an sub entry in the LCNT table.", "amaLCNTSectionIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTSectionIndex);
            MibNode amaLCNTIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.2", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the LCNT table.", "amaLCNTIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTIndex);
            MibNode amaLCNTTSID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.3", "Integer (1..65535)", Access.Read, Status.Obsolete, "The transport stream ID of NIT or BAT.", "amaLCNTTSID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTTSID);
            MibNode amaLCNTOrgNID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.4", "Integer (1..65535)", Access.Read, Status.Obsolete, "The original network ID of NIT or BAT.", "amaLCNTOrgNID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTOrgNID);
            MibNode amaLCNTFrequency = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.5", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "Cable: frequncy (113,00MHz, ...) Sat: frequency, horizontal or vertical and orbital position (11,7964GHz H 19,2 E, ...).", "amaLCNTFrequency", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaLCNTFrequency);
            MibNode amaLCNTServIDLCN = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.6", "Integer (1..65535)", Access.Read, Status.Obsolete, "The service ID for a logical channel number (LCN).", "amaLCNTServIDLCN", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTServIDLCN);
            MibNode amaLCNTServiceName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.7", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "The service name for the service ID.", "amaLCNTServiceName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaLCNTServiceName);
            MibNode amaLCNTLCN = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.8", "Integer (1..65535)", Access.Read, Status.Obsolete, "The logical channel number for the service ID.", "amaLCNTLCN", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTLCN);
            MibNode amaLCNTLCNVisible = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.9", "Integer (1..65535)", Access.Read, Status.Obsolete, "The logical channel number visible flag.", "amaLCNTLCNVisible", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTLCNVisible);
            MibNode amaLCNTBouquetID = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.10", "Integer (1..65535)", Access.Read, Status.Obsolete, "If the logical channel number source is the BAT, this is the according bouquet ID.", "amaLCNTBouquetID", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaLCNTBouquetID);
            MibNode amaLCNTBouquetName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.6.7.4.1.11", "OctetString ( SIZE ( 32 ) )", Access.Read, Status.Obsolete, "If the logical channel number source is the BAT, this is the according bouquet name.", "amaLCNTBouquetName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 32 ) )");
            mibdefs.Add(amaLCNTBouquetName);
            // The deviceManagement arc 1.7 begins here. ANALYZMODE is exactly ten characters and
            // fills SIZE ( 10 ). RECMODE and UMSMODE are shorter.
            MibNode amaDeviceMode = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.1", "OctetString ( SIZE ( 10 ) )", Access.ReadWrite, Status.Obsolete, "Device mode: RECMODE: receiver mode (default) ANALYZMODE: analyzer mode UMSMODE: UMS mode", "amaDeviceMode", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaDeviceMode);
            // COAX, FIBRE and ASIIN are at most five characters, matching SIZE ( 5 ).
            MibNode amaInputSource = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.2", "OctetString ( SIZE ( 5 ) )", Access.ReadWrite, Status.Obsolete, "Input source for measurement signal: COAX(default), FIBRE or ASIIN.", "amaInputSource", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaInputSource);
            MibNode amaSerialNumber = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.3", "OctetString ( SIZE ( 5 ) )", Access.Read, Status.Obsolete, "Serial number", "amaSerialNumber", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 5 ) )");
            mibdefs.Add(amaSerialNumber);
            MibNode amaSWVersion = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.4", "OctetString ( SIZE ( 12 ) )", Access.Read, Status.Obsolete, "Firmware version (Vxx.11e, ...)", "amaSWVersion", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 12 ) )");
            mibdefs.Add(amaSWVersion);
            MibNode amaCurrentRemoteUser = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.5", "OctetString ( SIZE ( 20 ) )", Access.ReadWrite, Status.Obsolete, "A remote user name can be set to be able to build up access control handling", "amaCurrentRemoteUser", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 20 ) )");
            mibdefs.Add(amaCurrentRemoteUser);
            // A read-write text taking OFF or ON per the description. The eight-octet size is
            // larger than either word.
            MibNode amaKeyLock = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.6", "OctetString ( SIZE ( 8 ) )", Access.ReadWrite, Status.Obsolete, "Sets device to remote mode with key lock to prevent device from manual changes: OFF (default), ON", "amaKeyLock", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 8 ) )");
            mibdefs.Add(amaKeyLock);
            MibNode amaMPEGVersion = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.7.7", "OctetString ( SIZE ( 20 ) )", Access.Read, Status.Obsolete, "MPEG module software and fpga configuration version (SW V4.6 FPGA V04.01, ...).", "amaMPEGVersion", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 20 ) )");
            mibdefs.Add(amaMPEGVersion);
            // This is the only table under deviceManagement, placed at 1.7.8 after the scalars
            // 1.7.1 to 1.7.7. It has seven columns describing one SNMPv3 user.
            MibNode amaUsmUserTable = new MibNode(Usage.Table, "1.3.6.1.4.1.35128.1.7.8", "SequenceOf Sequence { amaUsmUserIndex Integer , amaUsmUserName OctetString , amaUsmUserAuthProt Integer , amaUsmUserAuthKey OctetString , amaUsmUserPrivProt Integer , amaUsmUserPrivKey OctetString , amaUsmUserStatus Integer }", Access.Unknown, Status.Obsolete, "A list of users to use snmp v3.", "amaUsmUserTable", typeof(Dart.Snmp.SequenceOf), "", "", "", "", "", "", "AMA-MIB", "SEQUENCE OF AmaUsmUserEntry");
            mibdefs.Add(amaUsmUserTable);
            MibNode amaUsmUserEntry = new MibNode(Usage.Row, "1.3.6.1.4.1.35128.1.7.8.1", "Sequence { amaUsmUserIndex Integer , amaUsmUserName OctetString , amaUsmUserAuthProt Integer , amaUsmUserAuthKey OctetString , amaUsmUserPrivProt Integer , amaUsmUserPrivKey OctetString , amaUsmUserStatus Integer }", Access.Unknown, Status.Obsolete, "A set of security parameters to authenticate the user and encrypt the SNMPv3 messages.", "amaUsmUserEntry", typeof(Dart.Snmp.Sequence), "", "", "amaUsmUserIndex", "", "", "", "AMA-MIB", "AmaUsmUserEntry");
            mibdefs.Add(amaUsmUserEntry);
            // The description says only one row is allowed, so the expected index is 1. The
            // declared range is still 1..65535.
            MibNode amaUsmUserIndex = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.1", "Integer (1..65535)", Access.Read, Status.Obsolete, "An index that uniquely identifies an entry in the USM user table. Right now there is only one entry allowed.", "amaUsmUserIndex", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..65535)");
            mibdefs.Add(amaUsmUserIndex);
            MibNode amaUsmUserName = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.2", "OctetString SIZE ( 16 ) )", Access.ReadWrite, Status.Obsolete, "The user/security name for SNMPv3 transmision.", "amaUsmUserName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING( SIZE ( 16 ) )");
            mibdefs.Add(amaUsmUserName);
            // Two named numbers: noAuthNoPriv(1) and hMACSHA96(2).
            MibNode amaUsmUserAuthProt = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.3", "Integer { noAuthNoPriv(1), hMACSHA96(2) }", Access.ReadWrite, Status.Obsolete, "The type of authentication. noAuthNoPriv: no authentication required, no privacy supported hMACSHA96: SHA_96 authentication, privacy protocol might be chosen.", "amaUsmUserAuthProt", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { noAuthNoPriv(1), hMACSHA96(2) }");
            mibdefs.Add(amaUsmUserAuthProt);
            // Per the description, writing a key starts a calculation on the device that can take
            // minutes. amaUsmUserStatus is the column to read for its progress, and reading this
            // column returns '***'.
            MibNode amaUsmUserAuthKey = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.4", "OctetString ( SIZE ( 20 ) )", Access.ReadWrite, Status.Optional, "The authentication key. After this parameter is set, it might take several minutes for the device to calculate the internal, localized key. Check the amaUsmUserStatus for feedback. Reading this parameter returns '***'.", "amaUsmUserAuthKey", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 20 ) )");
            mibdefs.Add(amaUsmUserAuthKey);
            // Two named numbers: noPriv(1) and aESCFB128(2). Per the description, the second is
            // AES in CFB mode with 128 bits.
            MibNode amaUsmUserPrivProt = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.5", "Integer { noPriv(1), aESCFB128(2) }", Access.ReadWrite, Status.Optional, "The type of privacy protocol to encrypt and decrypt the SNMPv3 messages. noPriv: no encryption required. cFBAES128: AES_CFB_128 encryption.", "amaUsmUserPrivProt", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { noPriv(1), aESCFB128(2) }");
            mibdefs.Add(amaUsmUserPrivProt);
            MibNode amaUsmUserPrivKey = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.6", "OctetString ( SIZE ( 20 ) )", Access.ReadWrite, Status.Optional, "The privacy key. After this parameter is set, it might take several minutes for the device to calculate the internal, localized key. Check the amaUsmUserStatus for feedback. Reading this parameter returns '***'.", "amaUsmUserPrivKey", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 20 ) )");
            mibdefs.Add(amaUsmUserPrivKey);
            // Seven named numbers from default(1) to invalid(7). Per the description, a key write
            // moves the entry through calculating(4) to authValid(5) or privValid(6).
            MibNode amaUsmUserStatus = new MibNode(Usage.Column, "1.3.6.1.4.1.35128.1.7.8.1.7", "Integer { default(1), enteringStarted(2), userValid(3), calculating(4), authValid(5), privValid(6), invalid(7) }", Access.Read, Status.Obsolete, "The status of this USM user entry. default: The device starts with the default settings. userValid: User name entry valid. calculating: After key entry the device calculates the localized key authValid: Localized key is calculated, authentication key is valid privValid: Localized key is calculated, privacy key is valid invalid: The entry was invalid.", "amaUsmUserStatus", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { default(1), enteringStarted(2), userValid(3), calculating(4), authValid(5), privValid(6), invalid(7) }");
            mibdefs.Add(amaUsmUserStatus);
            // analyzerControl at 1.8 holds two read-write switches, freeze and maximum hold, each
            // OFF or ON in three octets.
            MibNode amaAnalyzerFreeze = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.8.1", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Analyzer freeze mode: OFF: (default) ON", "amaAnalyzerFreeze", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaAnalyzerFreeze);
            MibNode amaAnalyzerMaxHold = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.8.2", "OctetString ( SIZE ( 3 ) )", Access.ReadWrite, Status.Obsolete, "Analyzer maximum hold mode: OFF: (default) ON", "amaAnalyzerMaxHold", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 3 ) )");
            mibdefs.Add(amaAnalyzerMaxHold);
            // fileTransferConfig at 1.9 begins with two ten-octet FTP credential texts. Two
            // parallel workflows follow, one for uploaded files at 1.9.3 to 1.9.10 and one for
            // files to download at 1.9.11 to 1.9.18.
            MibNode amaFTPUserName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.1", "OctetString ( SIZE ( 10 ) )", Access.ReadWrite, Status.Obsolete, "The FTP user name.", "amaFTPUserName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaFTPUserName);
            MibNode amaFTPPassword = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.2", "OctetString ( SIZE ( 10 ) )", Access.ReadWrite, Status.Obsolete, "The FTP user password.", "amaFTPPassword", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 10 ) )");
            mibdefs.Add(amaFTPPassword);
            // File names are up to 50 octets, the largest fixed size in the module.
            MibNode amaUploadedFileName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.3", "OctetString ( SIZE ( 50 ) )", Access.ReadWrite, Status.Obsolete, "The name of a file uploaded via FTP that is to be executed. For example the name of a firmware upgrade file.", "amaUploadedFileName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 50 ) )");
            mibdefs.Add(amaUploadedFileName);
            // Each of the five execution parameters is an Integer (1..255) passing
            // Status.Optional, so 0 lies outside the declared range.
            MibNode amaUploadedFileExecutionParam1 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.4", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The first optional parameter for a file execution.", "amaUploadedFileExecutionParam1", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaUploadedFileExecutionParam1);
            MibNode amaUploadedFileExecutionParam2 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.5", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The second optional parameter for a file execution.", "amaUploadedFileExecutionParam2", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaUploadedFileExecutionParam2);
            MibNode amaUploadedFileExecutionParam3 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.6", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The third optional parameter for a file execution.", "amaUploadedFileExecutionParam3", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaUploadedFileExecutionParam3);
            MibNode amaUploadedFileExecutionParam4 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.7", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The fourth optional parameter for a file execution.", "amaUploadedFileExecutionParam4", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaUploadedFileExecutionParam4);
            MibNode amaUploadedFileExecutionParam5 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.8", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The fifth optional parameter for a file execution.", "amaUploadedFileExecutionParam5", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaUploadedFileExecutionParam5);
            // Per the description, writing the one-character text 1 starts execution and 0 does
            // nothing. The value is declared as a string, not an integer.
            MibNode amaUploadedFileStartExecution = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.9", "OctetString ( SIZE ( 1 ) )", Access.ReadWrite, Status.Obsolete, "Triggers the file exection. 0: do nothing 1: start file execution", "amaUploadedFileStartExecution", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 1 ) )");
            mibdefs.Add(amaUploadedFileStartExecution);
            // Per these descriptions, the upload sequence is: write the file name and any
            // parameters, write 1 to amaUploadedFileStartExecution, then read this state. Six
            // named numbers run from idle(1) through executionStarted(2) and
            // executionSuccessful(3) to three error codes, 4 to 6.
            MibNode amaUploadedFileExecutionState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.10", "Integer { idle(1), executionStarted(2), executionSuccessful(3), errorNoFile(4), errorWrongFile(5), errorExecutionFailed(6) }", Access.Read, Status.Obsolete, "The state of the uploaded file execution. For example the state of the installation of a firmware upgrade file.", "amaUploadedFileExecutionState", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { idle(1), executionStarted(2), executionSuccessful(3), errorNoFile(4), errorWrongFile(5), errorExecutionFailed(6) }");
            mibdefs.Add(amaUploadedFileExecutionState);
            // The download workflow mirrors the upload one: a 50-octet file name, five optional
            // parameters, a one-character trigger and a state value.
            MibNode amaFileToDownloadName = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.11", "OctetString ( SIZE ( 50 ) )", Access.ReadWrite, Status.Obsolete, "The name of a file to download via FTP that is to be generated. For example the name of a measured values file.", "amaFileToDownloadName", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 50 ) )");
            mibdefs.Add(amaFileToDownloadName);
            MibNode amaFileToDownloadGenerationParam1 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.12", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The first optional parameter for a file generation.", "amaFileToDownloadGenerationParam1", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaFileToDownloadGenerationParam1);
            MibNode amaFileToDownloadGenerationParam2 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.13", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The second optional parameter for a file generation.", "amaFileToDownloadGenerationParam2", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaFileToDownloadGenerationParam2);
            MibNode amaFileToDownloadGenerationParam3 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.14", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The third optional parameter for a file generation.", "amaFileToDownloadGenerationParam3", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaFileToDownloadGenerationParam3);
            MibNode amaFileToDownloadGenerationParam4 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.15", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The fourth optional parameter for a file generation.", "amaFileToDownloadGenerationParam4", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaFileToDownloadGenerationParam4);
            MibNode amaFileToDownloadGenerationParam5 = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.16", "Integer (1..255)", Access.ReadWrite, Status.Optional, "The fifth optional parameter for a file generation.", "amaFileToDownloadGenerationParam5", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER (1..255)");
            mibdefs.Add(amaFileToDownloadGenerationParam5);
            // Per the description, writing 1 starts generation and 0 does nothing.
            MibNode amaFileToDownloadStartGeneration = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.17", "OctetString ( SIZE ( 1 ) )", Access.ReadWrite, Status.Obsolete, "Triggers the file generation. 0: do nothing 1: start file generation", "amaFileToDownloadStartGeneration", typeof(Dart.Snmp.SimpleType.OctetString), "", "", "", "", "", "", "AMA-MIB", "OCTET STRING ( SIZE ( 1 ) )");
            mibdefs.Add(amaFileToDownloadStartGeneration);
            // Seven named numbers: idle(1), generationStarted(2), generationSuccessful(3) and four
            // error codes, 4 to 7. The error codes cover a file that already exists, lack of
            // memory, an invalid name and a failed generation.
            MibNode amaFileToDownloadGenerationState = new MibNode(Usage.Scalar, "1.3.6.1.4.1.35128.1.9.18", "Integer { idle(1), generationStarted(2), generationSuccessful(3), errorFileAlreadyExists(4), errorNotEnoughMemorySpace(5), errorFilenameInvalid(6), errorGenerationFailed(7) }", Access.Read, Status.Obsolete, "The state of the file generation. For example the state of the measurement for a measured values file.", "amaFileToDownloadGenerationState", typeof(Dart.Snmp.SimpleType.Integer), "", "", "", "", "", "", "AMA-MIB", "INTEGER { idle(1), generationStarted(2), generationSuccessful(3), errorFileAlreadyExists(4), errorNotEnoughMemorySpace(5), errorFilenameInvalid(6), errorGenerationFailed(7) }");
            mibdefs.Add(amaFileToDownloadGenerationState);
            // Traps use a different constructor. It takes two numbers, the name, the enterprise
            // identifier, a comma-separated list of variable names, the description and the module
            // name. SNMPv1 marks enterprise-specific traps with generic code 6, and the three
            // traps pass 6 followed by specific codes 1, 2 and 3. amaTrapState lists the
            // trap-table columns as its variables.
            MibTrap amaTrapState = new MibTrap(6, 1, "amaTrapState", "1.3.6.1.4.1.35128.1.5", "amaTrapIndex, amaTrapVariable, amaTrapValue", "Measurement reciever unlocked", "AMA-MIB");
            mibdefs.Add(amaTrapState);
            // amaTrapOK lists three alarm-table columns (index, variable and value), each of which
            // is registered as a MibNode earlier in the list.
            MibTrap amaTrapOK = new MibTrap(6, 2, "amaTrapOK", "1.3.6.1.4.1.35128.1.5", "amaAlarmIndex, amaAlarmVariable, amaAlarmValue", "The SNMP trap that is generated when an alarm entry falls below the limit again.", "AMA-MIB");
            mibdefs.Add(amaTrapOK);
            // amaTrapAlarm lists the same three alarm columns as amaTrapOK, plus both thresholds,
            // five variables in all.
            MibTrap amaTrapAlarm = new MibTrap(6, 3, "amaTrapAlarm", "1.3.6.1.4.1.35128.1.5", "amaAlarmIndex, amaAlarmVariable, amaAlarmValue, amaAlarmRisingThreshold, amaAlarmFallingThreshold", "The SNMP trap that is generated when an alarm entry crosses its rising or falling threshold and generates an event that is configured for sending SNMP traps.", "AMA-MIB");
            mibdefs.Add(amaTrapAlarm);

            // The single Import call receives 247 entries: 244 MibNode objects followed by 3
            // MibTrap objects.
            mib.Import(mibdefs);
        }

        /// <summary>
        /// Numbers each MibNode by its zero-based position in the list, from solnelio = 0 to
        /// amaFileToDownloadGenerationState = 243. Inserting a node anywhere but at the end shifts
        /// every later member by one. Adding a node therefore means editing the Add order and these
        /// numbers together.
        /// </summary>
        public enum NodeName
        {
            /// <summary>
            /// Members 0 to 17 are the eighteen group nodes, in the same order as their Add calls.
            /// </summary>
            solnelio = 0,
            ama = 1,
            control = 2,
            measuredValues = 3,
            receivedParameters = 4,
            trapControl = 5,
            traps = 6,
            transportStreamData = 7,
            tsPATPMT = 8,
            tsSDT = 9,
            tsNIT = 10,
            tsEIT = 11,
            tsTDTTOT = 12,
            tsBAT = 13,
            tsLCNT = 14,
            deviceManagement = 15,
            analyzerControl = 16,
            fileTransferConfig = 17,
            /// <summary>
            /// amaRestart = 18 is the first leaf. Each control scalar's number equals its last arc
            /// plus 17; for example, amaFrequency (arc 1.1.6) is 23.
            /// </summary>
            amaRestart = 18,
            amaRecall = 19,
            amaRange = 20,
            amaAnaDig = 21,
            amaNorm = 22,
            amaFrequency = 23,
            amaChannel = 24,
            amaDVBStandard = 25,
            amaModulation = 26,
            amaSymbolRate = 27,
            amaSoundCarrier = 28,
            amaLNBLayer = 29,
            amaLNBDiseqcVersion = 30,
            amaLNBDiseqcPosition = 31,
            amaLNBDiseqcUncommSwitch = 32,
            amaLNBDiseqcRepeats = 33,
            amaLNBDiseqcRecall = 34,
            amaLNBUnicableMode = 35,
            amaLNBUnicableSCRAddress = 36,
            amaLNBUnicableBank = 37,
            amaLNBUnicableLO = 38,
            amaRemoteSupplyVoltage = 39,
            amaVideoPolarity = 40,
            amaCRL = 41,
            amaAGC = 42,
            amaDVBTChannelBW = 43,
            amaAFC = 44,
            amaBERMeasSetting = 45,
            amaOpticalLambda = 46,
            amaConstDiag = 47,
            amaScope = 48,
            amaCarrierMode = 49,
            amaBouquetID = 50,
            amaSNLine = 51,
            /// <summary>
            /// The measuredValues leaves start at 52. amaLevel (arc 1.2.1) is 52, so each leaf's
            /// number is its last arc plus 51.
            /// </summary>
            amaLevel = 52,
            amaSCLevel = 53,
            amaSN = 54,
            amaMER = 55,
            amaPreBER = 56,
            amaPostBER = 57,
            amaPE = 58,
            amaRemoteSupplyCurrent = 59,
            amaPJ = 60,
            amaDOCSISDutyFactor = 61,
            amaFrequencyOffset = 62,
            amaHum = 63,
            amaOpticalPower = 64,
            amaOMI = 65,
            amaTSDataRate = 66,
            amaTSPayload = 67,
            amaResidualCarrier = 68,
            /// <summary>
            /// The receivedParameters leaves start at 69. amaState (arc 1.3.1) is 69, and
            /// amaTeletextHeader (arc 1.3.13) is 81.
            /// </summary>
            amaState = 69,
            amaFEC = 70,
            amaGuardInterval = 71,
            amaTransmissionId = 72,
            amaFFT = 73,
            amaPilots = 74,
            amaSoundState = 75,
            amaStationName = 76,
            amaEMIIdentification = 77,
            amaRDSPICode = 78,
            amaCNICode = 79,
            amaFECInterleaverMode = 80,
            amaTeletextHeader = 81,
            /// <summary>
            /// Tables, rows and columns each get their own number. The event table therefore
            /// occupies 82 to 90: the table at 82, the row at 83, and seven columns at 84 to 90.
            /// </summary>
            amaEventTable = 82,
            amaEventTableEntry = 83,
            amaEventIndex = 84,
            amaEventDescription = 85,
            amaEventType = 86,
            amaEventCommunity = 87,
            amaEventLastTimeSent = 88,
            amaEventOwner = 89,
            amaEventStatus = 90,
            amaAlarmTable = 91,
            amaAlarmEntry = 92,
            amaAlarmIndex = 93,
            amaAlarmVariable = 94,
            amaAlarmSampleType = 95,
            amaAlarmValue = 96,
            amaAlarmRisingThreshold = 97,
            amaAlarmFallingThreshold = 98,
            amaAlarmEventIndex = 99,
            amaAlarmStatus = 100,
            amaTrapTable = 101,
            amaTrapEntry = 102,
            amaTrapIndex = 103,
            amaTrapVariable = 104,
            amaTrapValue = 105,
            amaTrapEventIndex = 106,
            amaTrapStatus = 107,
            /// <summary>
            /// The transport-stream entries start at 108 with amaPATPMTState and run through
            /// amaLCNTBouquetName at 207.
            /// </summary>
            amaPATPMTState = 108,
            amaPATPMTSize = 109,
            amaPATPMTPMTSize = 110,
            amaPATPMTTable = 111,
            amaPATPMTEntry = 112,
            amaPATPMTIndex = 113,
            amaPATPMTProgram = 114,
            amaPATPMTPMTPID = 115,
            amaPATPMTProgramElements = 116,
            amaPATPMTEPID = 117,
            amaPATPMTStreamType = 118,
            amaPATPMTLanguage = 119,
            amaSDTState = 120,
            amaSDTSize = 121,
            amaSDTTSID = 122,
            amaSDTOrgNID = 123,
            amaSDTTable = 124,
            amaSDTEntry = 125,
            amaSDTIndex = 126,
            amaSDTSID = 127,
            amaSDTServiceName = 128,
            amaSDTNetworkName = 129,
            amaSDTEITSchedFl = 130,
            amaSDTEITPFFl = 131,
            amaSDTRunState = 132,
            amaSDTFreeCAMode = 133,
            amaSDTServiceType = 134,
            amaNITState = 135,
            amaNITSize = 136,
            amaNITName = 137,
            amaNITNID = 138,
            amaNITSections = 139,
            amaNITTable = 140,
            amaNITEntry = 141,
            amaNITIndex = 142,
            amaNITTSID = 143,
            amaNITOrgNID = 144,
            amaNITDelSys = 145,
            amaNITServIDLCN = 146,
            amaNITLCN = 147,
            amaNITFrequency = 148,
            amaNITSRBW = 149,
            amaNITModulation = 150,
            amaNITFEC = 151,
            amaNITHierarchy = 152,
            amaNITGI = 153,
            amaNITFFT = 154,
            amaNITMNNLanguage = 155,
            amaNITMultilingualNetworkName = 156,
            amaNITVersion = 157,
            amaEITState = 158,
            amaEITSize = 159,
            amaEITTSID = 160,
            amaEITOrgNID = 161,
            amaEITTable = 162,
            amaEITEntry = 163,
            amaEITIndex = 164,
            amaEITEID = 165,
            amaEITSID = 166,
            amaEITEventName = 167,
            amaEITStartTime = 168,
            amaEITDuration = 169,
            amaEITRunState = 170,
            amaEITFreeCAMode = 171,
            amaTDTTOTState = 172,
            amaTDTTOTSize = 173,
            amaTDTTOTTable = 174,
            amaTDTTOTEntry = 175,
            amaTDTTOTIndex = 176,
            amaTDTTOTDate = 177,
            amaTDTTOTTime = 178,
            amaTDTTOTCountry = 179,
            amaTDTTOTLocalTimeOffset = 180,
            amaBATState = 181,
            amaBATSize = 182,
            amaBATTable = 183,
            amaBATEntry = 184,
            amaBATIndex = 185,
            amaBATBouquetID = 186,
            amaBATSection = 187,
            amaBATSections = 188,
            amaBATBouquetName = 189,
            amaBATTSID = 190,
            amaBATOrgNID = 191,
            amaLCNTState = 192,
            amaLCNTSize = 193,
            amaLCNTNID = 194,
            amaLCNTTable = 195,
            amaLCNTEntry = 196,
            amaLCNTSectionIndex = 197,
            amaLCNTIndex = 198,
            amaLCNTTSID = 199,
            amaLCNTOrgNID = 200,
            amaLCNTFrequency = 201,
            amaLCNTServIDLCN = 202,
            amaLCNTServiceName = 203,
            amaLCNTLCN = 204,
            amaLCNTLCNVisible = 205,
            amaLCNTBouquetID = 206,
            amaLCNTBouquetName = 207,
            /// <summary>
            /// The deviceManagement entries start at 208. The USM table, its row and its seven
            /// columns take 215 to 223.
            /// </summary>
            amaDeviceMode = 208,
            amaInputSource = 209,
            amaSerialNumber = 210,
            amaSWVersion = 211,
            amaCurrentRemoteUser = 212,
            amaKeyLock = 213,
            amaMPEGVersion = 214,
            amaUsmUserTable = 215,
            amaUsmUserEntry = 216,
            amaUsmUserIndex = 217,
            amaUsmUserName = 218,
            amaUsmUserAuthProt = 219,
            amaUsmUserAuthKey = 220,
            amaUsmUserPrivProt = 221,
            amaUsmUserPrivKey = 222,
            amaUsmUserStatus = 223,
            amaAnalyzerFreeze = 224,
            amaAnalyzerMaxHold = 225,
            amaFTPUserName = 226,
            amaFTPPassword = 227,
            amaUploadedFileName = 228,
            amaUploadedFileExecutionParam1 = 229,
            amaUploadedFileExecutionParam2 = 230,
            amaUploadedFileExecutionParam3 = 231,
            amaUploadedFileExecutionParam4 = 232,
            amaUploadedFileExecutionParam5 = 233,
            amaUploadedFileStartExecution = 234,
            amaUploadedFileExecutionState = 235,
            amaFileToDownloadName = 236,
            amaFileToDownloadGenerationParam1 = 237,
            amaFileToDownloadGenerationParam2 = 238,
            amaFileToDownloadGenerationParam3 = 239,
            amaFileToDownloadGenerationParam4 = 240,
            amaFileToDownloadGenerationParam5 = 241,
            amaFileToDownloadStartGeneration = 242,
            /// <summary>
            /// This is the highest NodeName value and the last MibNode added. The next node
            /// appended to the list would take 244.
            /// </summary>
            amaFileToDownloadGenerationState = 243,
        }

        /// <summary>
        /// Numbers the three MibTrap entries from 0 in their own order. Counted within the whole
        /// list they sit at positions 244, 245 and 246, after every node, so these values count
        /// traps only.
        /// </summary>
        public enum TrapName
        {
            /// <summary>
            /// amaTrapState = 0, while its constructor passes specific code 1. Each member here is
            /// one below the specific code its trap passes: amaTrapOK = 1 passes 2, and
            /// amaTrapAlarm = 2 passes 3.
            /// </summary>
            amaTrapState = 0,
            amaTrapOK = 1,
            amaTrapAlarm = 2,
        }

    }
}
