/*
 * Supplies the localized receiver-mode names offered for each kind of signal, picked from the
 * static Keys list built in the static constructor. Instances carry no MIB node of their own, so
 * the base receives a private placeholder enum member.
 */
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
	public class AmaReceiverMode : DefaultAmaEnum, IAmaElement
	{
		// AmaReceiverMode additional Mib enumeration
		enum DummyMibNodeEl
		{
			AmaReceiverMode = 0
		}

		// AmaValue
		public enum amaReceiverModes
		{
			RECMODEMEASURE = 0,
			RECMODEANALYZ = 1,
			RECMODECONST = 2,
			RECMODESCOPE = 3
		}
		public static List <string> Keys;
		public static List <string> Values;

		/// <summary>
		/// Initializes a new instance of the <see cref="solnelio.AmaElements.AmaReceiverMode"/> class.
		/// </summary>
		public AmaReceiverMode() : base (DummyMibNodeEl.AmaReceiverMode)
		{
			this.Key = "";
			this.Val = "";
		}

		/// <summary>
		/// Skips Const, so position 2 of the result is Scope, which is Keys[3]; a selected position
		/// must be mapped back through this table, not used directly as a Keys index.
		/// </summary>
		public static object[] GetValuesTextAnalog ()
		{
			object[] tmp = new object[3];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			tmp [1] = ResHandlerAmaElements.resourceMgr.GetString (Keys[1]);
			tmp [2] = ResHandlerAmaElements.resourceMgr.GetString (Keys[3]);
			return tmp;
		}

		/// <summary>
		/// Measure, Analyz and Const in Keys order, so positions here equal amaReceiverModes
		/// values.
		/// </summary>
		public static object[] GetValuesTextDigitalNotT2 ()
		{
			object[] tmp = new object[3];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			tmp [1] = ResHandlerAmaElements.resourceMgr.GetString (Keys[1]);
			tmp [2] = ResHandlerAmaElements.resourceMgr.GetString (Keys[2]);
			return tmp;
		}

		/// <summary>
		/// Only the first two modes, Measure and Analyz.
		/// </summary>
		public static object[] GetValuesTextDVBT2 ()
		{
			object[] tmp = new object[2];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			tmp [1] = ResHandlerAmaElements.resourceMgr.GetString (Keys[1]);
			return tmp;
		}

		public static object[] GetValuesTextFMDAB ()
		{
			object[] tmp = new object[2];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			tmp [1] = ResHandlerAmaElements.resourceMgr.GetString (Keys[1]);
			return tmp;
		}

		public static object[] GetValuesTextRC ()
		{
			object[] tmp = new object[3];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			tmp [1] = ResHandlerAmaElements.resourceMgr.GetString (Keys[1]);
			tmp [2] = ResHandlerAmaElements.resourceMgr.GetString (Keys[2]);
			return tmp;
		}

		/// <summary>
		/// Measure only.
		/// </summary>
		public static object[] GetValuesTextEMI ()
		{
			object[] tmp = new object[1];	
			tmp [0] = ResHandlerAmaElements.resourceMgr.GetString (Keys[0]);
			return tmp;
		}
		static AmaReceiverMode()
		{
			// This order fixes amaReceiverModes: Measure 0, Analyz 1, Const 2, Scope 3.
			string[] amaK = new string[]{"RecMode_Measure", "RecMode_Analyz", "RecMode_Const", "RecMode_Scope"};
			Keys = DefaultAmaEnum.BuildKeys (amaK);
			string[] amaV = new string[]{"MEASURE", "ANALYZ", "CONST", "SCOPE"};
			Values = DefaultAmaEnum.BuildValues (amaV);
		}
	}
}
