/*
 * Static state for the main form: a resource lookup and number format, lists of elements and
 * identifiers, counters, default settings, and enum step variables for display, monitoring
 * configuration and reset, automatic tuning and recording. Every field is static, so its value is
 * shared by all frmMain instances and lasts as long as the type is loaded. Most step variables
 * start at their enum's first member; the exceptions are noted where they are declared.
 */
using Dart.Snmp;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using UndoRedoBySeralization;
using solnelio.AmaElements;
using solnelio.AMAManagement;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;

namespace solnelio.SNMPManager
{
    public partial class frmMain : System.Windows.Forms.Form, IRowPoolOwner
    {
        #region Fields
        /// <summary>
        /// Looks up the named resource set in the executing assembly; nothing is loaded until the
        /// first string is requested.
        /// </summary>
        public static ResourceManager m_ResourceManager = new ResourceManager("solnelio.SNMPManager.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Read once, when the type is initialized, so later changes to the thread's current
        /// culture do not reach this value.
        /// </summary>
        public static NumberFormatInfo m_NumberFormat = CultureInfo.CurrentCulture.NumberFormat;

        private static List<IAmaElement> controls = new List<IAmaElement>();
        private static List<IAmaElement> values = new List<IAmaElement>();
        static List<string> toBeReceived = new List<string>();
        private static List<string> toBeReceivedForMonitoring = new List<string>();

        /// <summary>
        /// The array has three slots, and each slot is null until a list is assigned to it, so it
        /// must be created before it is read.
        /// </summary>
        internal static List<string>[] displayedValues = new List<string>[3];
        internal static DisplayStates displayState = DisplayStates.Start;
        /// <summary>
        /// Members run from Start (0) to StateDone (8); displayState, displayMeasState and
        /// displayRecState all use this enum and each starts at Start.
        /// </summary>
        internal enum DisplayStates { Start, State1, State2, State3, State4, State5, State6, State7, StateDone };
        static DisplayStates displayMeasState = DisplayStates.Start;
        internal static DisplayStates displayRecState = DisplayStates.Start;
        private static bool laststateisunlocked = false;
        private static bool lastWindowStateMinimized = false;

        private static int sendreceivetimer = 0;
        private static int sendreceivetimeoutsInARow = 0;
        private static int missingValuesInARow = 0;
        private static int discoverytimeout = 2000;
        private static int defaulttimeout = 20000;
        private static int defaultrepeattime = 15;
        private static bool defaultmultiplerequests = false;
        private static bool defaultusedyndns = false;
        private static string defaultagentname = "";

        private enum ViewStates { RemoteControl, TuningMemory, ChannelTable, DataLogViewer, Monitoring, LongtermRecording };
        /// <summary>
        /// Starts on RemoteControl, the first of the six views.
        /// </summary>
        static ViewStates viewState = ViewStates.RemoteControl;

        private static int columnheaderwidthchangedjustcalled = 0;

        private static List<ListViewItem> itemsToBeDragged = null;
        private static ListViewItem selectedItem = null;
        private static List<ListViewItem> rowsToBeCopied = null;

        private static ListViewItem clickedItem = null;

        private static TuningMemory tuningMem = null;
        private static ChannelTable channelTab = null;

        private static DefaultListView currentListView = null;

        /// <summary>
        /// Public and writable from outside the form; it starts as true.
        /// </summary>
        public static bool showmessagebox = true;

        private static bool showexclamationmarkagc = false;
        private static bool showexclamationmarkcrl = false;
        private static bool showexclamationmarkafc = false;

        private static int selectedagentindx = 0;

        /// <summary>
        /// A value type, so assigning or passing it copies both fields together.
        /// </summary>
        struct SetObject
        {
            public AgentSettings Agent;
            public Variable Variable;
        }

        #region Monitoring

        private enum MonitoringStates { Idle, Running, Stopped };
        private static MonitoringStates monitoringState = MonitoringStates.Idle;

        private enum MonitoringConfigurationStates { Event, Trap, Alarm, Success };
        private static MonitoringConfigurationStates monConfigState = MonitoringConfigurationStates.Event;
        /// <summary>
        /// The suffix on each member gives its step number, and Done5 is the step after the fourth.
        /// </summary>
        private enum MonitoringEventConfigurationStates { Type1, Community2, Owner3, Status4, Done5 };
        private static MonitoringEventConfigurationStates monEventConfigState = MonitoringEventConfigurationStates.Type1;
        private enum MonitoringTrapConfigurationStates { Variable1, EventIndex2, Status3, Done4 };
        private static MonitoringTrapConfigurationStates monTrapConfigState = MonitoringTrapConfigurationStates.Variable1;
        /// <summary>
        /// The seven steps run from Variable1 to Done7.
        /// </summary>
        private enum MonitoringAlarmConfigurationStates { Variable1, SampleType2, RisThreshold3, FallThreshold4, EventIndex5, Status6, Done7 };
        private static MonitoringAlarmConfigurationStates monAlarmConfigState = MonitoringAlarmConfigurationStates.Variable1;

        private enum MonitoringResetStates { Event, Trap, Alarm, Success };
        /// <summary>
        /// Starts at Alarm rather than at Event, the first member.
        /// </summary>
        private static MonitoringResetStates monResetState = MonitoringResetStates.Alarm;

        private static int alarmtableindextoreset = 0;

        private static bool stopAfterStart = false;
        private static int eventtableindex = 0;
        private static int traptableindex = 0;
        private static int alarmtableindex = 0;
        private static int alarmsindex = 0;
        private static int alarmscount = 0;
        /// <summary>
        /// Starts at Done7, the last step, while monAlarmConfigState starts at Variable1, so the
        /// two differ until one is assigned.
        /// </summary>
        private static MonitoringAlarmConfigurationStates lastMonAlarmConfigState = MonitoringAlarmConfigurationStates.Done7;

        #endregion Monitoring

        #region AutomaticTuning

        private enum AutomaticTuningStates { Idle, Running, Done, Error };
        private static AutomaticTuningStates automaticTuningState = AutomaticTuningStates.Idle;

        private enum AutomaticTuningSetControlsStates { Start, Control1, Control2, Control3, Control4, Control5, Control6, Control7, Control8, Control9, Control10, Control11, Done };
        /// <summary>
        /// Starts at Done rather than Start, while automaticTuningState starts at Idle.
        /// </summary>
        private static AutomaticTuningSetControlsStates autoTuningSetControlsState = AutomaticTuningSetControlsStates.Done;

        private enum AutomaticUncomSwTuningStates { SW1, SW2, SW3, SW4 };
        private static AutomaticUncomSwTuningStates uncomSwTuningState = AutomaticUncomSwTuningStates.SW1;

        #endregion AutomaticTuning

        private static string eventOwner = "";

        #region LongtermRecording

        internal static int recordingMeasurementIndex = 0;

        #endregion LongtermRecording

        /// <summary>
        /// Starts as false.
        /// </summary>
        static bool userIsAdmin = false;
        /// <summary>
        /// Created at type initialization, so userName is never null before it is first reassigned.
        /// </summary>
        static AmaCurrentRemoteUser userName = new AmaCurrentRemoteUser("");
        private static int currentReceiverMode = 0;
        #endregion Fields
    }
}
