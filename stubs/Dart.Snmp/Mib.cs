// Stand-in for the MIB part of the commercial Dart.Snmp library (not served by any registry):
// written from its callers (004 Mib.cs, 006 TrapLogEntry.cs, 001). Holds the node table that
// solnelio.Mib.Mib.Import fills, in import order, so that Mib.NodeName members index it by position,
// and makes the variables of its nodes.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Dart.Snmp
{
    /// <summary>Kind of a MIB object.</summary>
    public enum Usage { Node, Scalar, Table, Row, Column }

    /// <summary>MAX-ACCESS of a MIB object.</summary>
    public enum Access { Unknown, Read, ReadWrite }

    /// <summary>STATUS of a MIB object.</summary>
    public enum Status { Mandatory, Optional, Obsolete }

    /// <summary>Base of the definitions handed to MibNodes.Import.</summary>
    public abstract class MibDefinition
    {
        public string Name { get; protected set; }
        public string Description { get; protected set; }
        public string Module { get; protected set; }

        public override string ToString() { return Name; }
    }

    /// <summary>An object of the MIB tree.</summary>
    public class MibNode : MibDefinition
    {
        public Usage Usage { get; }
        public string Oid { get; }
        public string Syntax { get; }
        public Access Access { get; }
        public Status Status { get; }
        /// <summary>Value type of the object (a SimpleType class), null for plain nodes.</summary>
        public Type Type { get; }
        public string IndexNames { get; }
        public string Asn1Syntax { get; }

        public MibNode(Usage usage, string oid, string syntax, Access access, Status status, string description, string name,
            Type valueType, string unused8, string unused9, string indexNames, string unused11, string unused12, string unused13,
            string module, string asn1Syntax)
        {
            Usage = usage;
            Oid = oid;
            Syntax = syntax;
            Access = access;
            Status = status;
            Description = description;
            Name = name;
            Type = valueType;
            IndexNames = indexNames;
            Module = module;
            Asn1Syntax = asn1Syntax;
        }
    }

    /// <summary>An SNMPv1 trap (notification) definition.</summary>
    public class MibTrap : MibDefinition
    {
        public int GenericTrap { get; }
        public int SpecificTrap { get; }
        public string Enterprise { get; }
        /// <summary>Names of the objects the trap carries, in order.</summary>
        public string[] Objects { get; }

        public MibTrap(int generic, int specific, string name, string enterprise, string objects, string description, string module)
        {
            GenericTrap = generic;
            SpecificTrap = specific;
            Name = name;
            Enterprise = enterprise;
            Objects = objects.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Objects.Length; i++) Objects[i] = Objects[i].Trim();
            Description = description;
            Module = module;
        }
    }

    /// <summary>The imported trap definitions.</summary>
    public class MibTraps : List<MibTrap>
    {
        /// <summary>The trap with these attributes, or null.</summary>
        public MibTrap GetByTrapAttributes(int generic, int specific, string enterprise)
        {
            return Find(t => t.GenericTrap == generic && t.SpecificTrap == specific && t.Enterprise == enterprise.TrimStart('.'));
        }
    }

    /// <summary>The MIB known to a manager: nodes in import order, by OID, and traps.</summary>
    public partial class MibNodes
    {
        private readonly List<MibNode> nodes = new List<MibNode>();

        public IDictionary<string, MibNode> MibNodesByOid { get; } = new Dictionary<string, MibNode>();
        public MibTraps Traps { get; } = new MibTraps();

        /// <summary>Registers the definitions in list order; nodes keep their position for GetByNodeName.</summary>
        public void Import(List<MibDefinition> definitions)
        {
            foreach (MibDefinition definition in definitions)
            {
                if (definition is MibNode node)
                {
                    nodes.Add(node);
                    MibNodesByOid[node.Oid] = node;
                }
                else if (definition is MibTrap trap)
                    Traps.Add(trap);
            }
        }

        /// <summary>The node at the enum member's position in the import order.</summary>
        public MibNode GetByNodeName(Enum name)
        {
            return nodes[Convert.ToInt32(name)];
        }

        /// <summary>A variable for the node: scalar and column nodes get the instance ".0"; the value is NULL (for a GET).</summary>
        public Variable CreateVariable(Enum name)
        {
            MibNode node = GetByNodeName(name);
            string id = node.Usage == Usage.Scalar || node.Usage == Usage.Column ? node.Oid + ".0" : node.Oid;
            return new Variable(id, null, node);
        }

        /// <summary>As CreateVariable(name), with a value of the node's type made from the text.</summary>
        public Variable CreateVariable(Enum name, string value)
        {
            Variable variable = CreateVariable(name);
            try
            {
                variable.Value = Activator.CreateInstance(variable.Definition.Type, value);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return variable;
        }

        /// <summary>The node of this OID, else of its longest registered prefix, else null.</summary>
        public MibNode GetByOid(string oid)
        {
            oid = oid.TrimStart('.');
            while (true)
            {
                if (MibNodesByOid.TryGetValue(oid, out MibNode node)) return node;
                int dot = oid.LastIndexOf('.');
                if (dot < 0) return null;
                oid = oid.Substring(0, dot);
            }
        }
    }
}
