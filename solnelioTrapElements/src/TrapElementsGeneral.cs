using System;
using System.Linq;

namespace solnelio.TrapElements
{
	#region Interface ITrapElement

	/// <summary>
	/// An ITrapElement is an element of a Trap, 
	/// </summary>
	public interface ITrapElement
	{
		/// <summary>
		/// Returns formatted string of element.<br></br>
		/// Format: MibName = MibValue <br></br>
		/// In this case an object name is returned.
		/// </summary>
		String ToTrapString();

		/// <summary>
		/// Returns value of a specific trap element.
		/// </summary>
		String Val { get; }

        /// <summary>
        /// MIB node this element stands for.
        /// </summary>
        Enum MibNodeEl { get; }
		
	}
	#endregion
	#region Logging and Exceptions

	/// <summary>
	/// Defines type of system log.
	/// </summary>
	public enum LogType
	{
		/// <summary>
		/// Exception thrown from application.
		/// </summary>
        Exception,
		/// <summary>
		/// Signals start of log.
		/// </summary>
        LogStart,
		/// <summary>
		/// Signals end of log.
		/// </summary>
        LogStop,
		/// <summary>
		/// Text contains trap message.
		/// </summary>
		TrapMessage,
		/// <summary>
		/// Text contains notification message.
		/// </summary>
		NotificationMessage
	}

	#endregion
	#region Trap Elements



	/// <summary>
	/// Text of the Trap type <br></br>
	/// Possible Values:<br></br>
	/// 1 = State<br></br>
	/// 2 = Ok<br></br>
	/// 3 = Alarm
	/// </summary>
	public class TrapType
	{
		/// <summary>
		/// Get Trap type description.
		/// </summary>
		/// <param name="number">Trap type number.</param>
		/// <returns>Trap type string as defined in MIB.</returns>
		public static string GetTrapTypeText(int number)
		{
			// Maps the MIB trap type codes to text. Any other code gives an empty string.
			switch (number)
			{
                case 1:
					return "State";
                case 2:
					return "Ok";
                case 3:
					return "Alarm";
				default:
					return "";
			}
		}
	}

	/// <summary>
	/// Represents the element corresponding to Trap Variable
	/// </summary>
	/// <remarks>
	/// This element corresponds to amaTrapVariable.x in the Mib implemention.
	/// </remarks>
	public class AmaTrapVariable : DefaultTrapElement, ITrapElement
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="val">Trap variable value.</param>
		public AmaTrapVariable(string val)
			:base(Mib.Mib.NodeName.amaTrapVariable)
		{
			Val = val;
		}

		/// <summary>
		/// Returns the supervision state without the prefix code from date received via mib.
		/// </summary>
		/// <param name="value">the complete txt of supervision state</param>
		/// <returns>supervision state without code-prefix</returns>
		public static string DisplayElement(string value)
		{
			// The first three characters are a code prefix and are dropped. A value of three
			// characters or fewer gives an empty string.
			if(value.Length > 3)
				return value.Substring(3);
			else
				return "";
		}

	}


	/// <summary>
	/// Represents the element corresponding to the trap status valid
	/// </summary>
	/// <remarks>
	/// This element corresponds to amaTrapStatus in the Mib implemention.  Set to 1, for a valid trap. <br></br>
	/// INTEGER{valid(1),createRequest(2),underCreation(3),invalid(4) }
	/// </remarks>
	public class AmaTrapStatus : DefaultTrapElement, ITrapElement
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="isValid">Set to 1, for a valid trap.</param>
		public AmaTrapStatus(bool isValid)
			: base(Mib.Mib.NodeName.amaTrapStatus)
		{
			// Uses the same valid(1)/invalid(4) coding as the alarm and event status elements.
			if (isValid)
			{
				Val = "1";
			}
			else
			{
				Val = "4";
			}
		}
	}

    /// <summary>
    /// Trap element for amaAlarmVariable. The value is stored as given, with no checks.
    /// </summary>
    public class AmaAlarmVariable : DefaultTrapElement, ITrapElement
    {

        public AmaAlarmVariable(string val)
            : base(Mib.Mib.NodeName.amaAlarmVariable)
        {
            Val = val;
        }

        /// <summary>
        /// Returns the supervision state without the prefix code from date received via mib.
        /// </summary>
        /// <param name="value">the complete txt of supervision state</param>
        /// <returns>supervision state without code-prefix</returns>
        public static string DisplayElement(string value)
        {
            // The three-character code prefix is dropped, in the same way as
            // AmaTrapVariable.DisplayElement.
            if (value.Length > 3)
                return value.Substring(3);
            else
                return "";
        }
    }


    /// <summary>
    /// Represents the element corresponding to amaAlarmEventIndex
    /// </summary>
    public class AmaAlarmEventIndex : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="val">Specification of the event number</param>
        public AmaAlarmEventIndex(string val)
            : base(Mib.Mib.NodeName.amaAlarmEventIndex)
        {
            Val = val;
        }

    }

	#endregion
}
