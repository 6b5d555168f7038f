/*
 * Starts the application and runs the main window's life cycle. Main picks a UI culture and a
 * resource set, shows a splash screen and a login dialog, and runs the form only after a confirmed
 * login. The constructor creates the language handlers, initializes the controls and loads saved
 * agents from amaremote.ini in the user's application-data folder. agentInfoStoreInIniFile and
 * agentInfoDeleteFromIniFile rewrite that file through a temporary "_.ini" copy. Discovery empties
 * the list and the file, then queries agents on a slave thread and marshals the replies back.
 * Closing asks to save edited tables and waits, up to a fixed count, for agent resets.
 */
using System;
using System.Net;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;

using Dart.Snmp;

// others
using solnelio.AmaElements;

namespace solnelio.SNMPManager
{
  public partial class frmMain : Form, UndoRedoBySeralization.IRowPoolOwner
  {
    #region Variables and Properties

    // For Receiver allocation
    private string saveFilenameRemoteControl = "";
    private UndoRedoBySeralization.RowPool rowpool = new UndoRedoBySeralization.RowPool();

    // For Datalogger
    private string logFilenameMonitoring = "";
    private float[] measValsForDeltaEntries = new float[4];

    //For Monitoring
    private bool[] eventtableindexinuse = new bool[2];
    private bool[] traptableindexinuse = new bool[2];
    /// <summary>
    /// Sixteen in-use flags for alarm table slots, against two each for the event and trap tables;
    /// these fixed lengths cap how many slots of each kind can be marked.
    /// </summary>
    private bool[] alarmtableindexinuse = new bool[16];

    /// <summary>
    /// Static, so it holds a single value per process; the constructor sets it, so it records when
    /// the main form was built, not when Main started.
    /// </summary>
    private static DateTime ApplicationStartTime { get; set; }
    /// <summary>
    /// Elapsed local time since ApplicationStartTime; for example, a start at 10:00:00 and a call
    /// at 10:05:30 give 00:05:30. A change of the system clock in between shifts the result.
    /// </summary>
    private TimeSpan ApplicationRunTime()
    {
      return (DateTime.Now - ApplicationStartTime);
    }
    #endregion

    /// <summary>
    /// Constructor of frmMain. Calls InitializeComponent()
    /// </summary>
    public frmMain()
    {
      // Set before anything else so ApplicationRunTime measures from the start of construction.
      ApplicationStartTime = DateTime.Now;
      //---------------------------------------------------------------------
      //Create the language handler and initialize the element values
      //---------------------------------------------------------------------
      amaelreshandler = new ResHandlerAmaElements(System.Reflection.Assembly.GetExecutingAssembly(),
          Thread.CurrentThread.CurrentCulture.DisplayName, CultureInfo.CurrentCulture.NumberFormat);
      // Both handlers read the executing assembly and the current culture's display name; only the
      // first also receives the culture's number format.
      chatabelreshandler = new solnelio.ChaTabElements.ResHandlerChaTabElements(System.Reflection.Assembly.GetExecutingAssembly(), Thread.CurrentThread.CurrentCulture.DisplayName);
      //---------------------------------------------------------------------
      // check DPI: Needs to be set to 96 dpi for correct displaying
      float DPIX, DPIY;
      // Reads the screen resolution through a Graphics for this form. Any value other than 96 on
      // either axis only shows a warning; startup continues either way.
      Graphics graphics = this.CreateGraphics();
      DPIX = graphics.DpiX;
      DPIY = graphics.DpiY;
      if ((DPIX != 96) || (DPIY != 96))
      {
        // m_ResourceManager must already be set here, which Main does before it constructs the
        // form.
        string s = m_ResourceManager.GetString("Warning_WrongDPIMode");
        showInfo(s, Application.ProductName);
      }
      //---------------------------------------------------------------------
      // Generated code
      //---------------------------------------------------------------------
      InitializeComponent();
      //---------------------------------------------------------------------
      // Initialize Graph Displays
      //---------------------------------------------------------------------
      InitializeComponentLists();
      //---------------------------------------------------------------------
      // Set whats visible and whats not visible
      //---------------------------------------------------------------------
      updateControlsVisibility();
      // 
      // Make controls empty
      clearDisplayedValues();
      //---------------------------------------------------------------------
      // Load AgentInfo
      //---------------------------------------------------------------------
      string iniFilePath = "";
      // Agent list file shared with agentInfoGetFromIniFile, agentInfoStoreInIniFile and
      // agentInfoDeleteFromIniFile, which all build the same path.
      iniFilePath = Application.UserAppDataPath + "\\amaremote.ini";
      FileStream iniFile = null;
      // OpenOrCreate leaves an empty file behind on first run; a length of zero means no saved
      // agents, so parsing is skipped.
      iniFile = new FileStream(iniFilePath, FileMode.OpenOrCreate, FileAccess.Read);
      if (iniFile.Length != 0)
      {
        // The stream is closed before agentInfoGetFromIniFile runs, because that method opens the
        // same file again.
        iniFile.Close();
        this.agentInfoGetFromIniFile();
      }
      else
      {
        iniFile.Close();
      }
      //---------------------------------------------------------------------
      // Initialize undo/redo
      //---------------------------------------------------------------------
      history = new UndoRedo.UndoRedoHistory<UndoRedoBySeralization.IRowPoolOwner>(this);
      // Delegate instances that wrap rowPool_Update and tabStop_Click are created once per form
      // and kept in fields.
      updateRowPool = new UpdateRowPoolDelegate(this.rowPool_Update);
      tabStopClicked = new TabStopClickedDelegate(this.tabStop_Click);
    }

    /// <summary>
    /// The main function. Sets the culture, shows the splash screen
    /// and the login and then runs the main form.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      // Must run before any window, including the splash, is created, so that every form gets
      // visual styles.
      Application.EnableVisualStyles();
      // if there is not exact match of the current culture then load en-GB
      // for de-DE, de-AT etc.
      CultureInfo cur = Thread.CurrentThread.CurrentCulture;
      // Matching works by substring of display names. If the current culture's name contains the
      // display name of neutral "de", the UI culture becomes "de". If it contains the name of
      // "en", the UI culture becomes "en-GB". Any other culture is kept as it is.
      if (cur.DisplayName.Contains(CultureInfo.GetCultureInfo("de").DisplayName))
      {
        Thread.CurrentThread.CurrentUICulture =
        CultureInfo.GetCultureInfo("de");
      }
      else if (cur.DisplayName.Contains(CultureInfo.GetCultureInfo("en").DisplayName))
      {
        Thread.CurrentThread.CurrentUICulture =
        CultureInfo.GetCultureInfo("en-GB");
      }
      else
      {
        Thread.CurrentThread.CurrentUICulture = cur;
      }
      // Display Splash
      Splash splash = new Splash();
      splash.Show();
      // Lets the splash paint once before the loop below blocks the UI thread.
      System.Windows.Forms.Application.DoEvents();

      try
      {
        // Waits 100 times MAXMISSEDVALUESINAROW milliseconds in total, updating the counter label
        // on each pass; Refresh repaints the label, because no message loop is running yet.
        for (int i = 0; i < 100; ++i)
        {
          splash.lblInitialize.Text = "Start: ... " + i;
          splash.lblInitialize.Refresh();
          System.Threading.Thread.Sleep(MAXMISSEDVALUESINAROW);
        }
      }
      catch
      {
        // Any exception from the splash loop shows this fixed message box before Exit is called.
        MessageBox.Show("Beim Starten ist ein Fehler aufgetreten.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Application.Exit();
      }
      // The splash is closed before the login dialog opens, so only one of the two is on screen.
      splash.Close();
      //---------------------------------------------------------------------
      //Load the resource strings
      //---------------------------------------------------------------------
      if (cur.DisplayName.Contains(CultureInfo.GetCultureInfo("de").DisplayName))
      {
        // Uses the same display-name test as the UI culture above. The resource set must be chosen
        // before frmMain is built, because its constructor reads strings from it.
        m_ResourceManager = new System.Resources.ResourceManager("solnelio.SNMPManager.Properties.de.Resources",
          System.Reflection.Assembly.GetExecutingAssembly());
      }
      else if (cur.DisplayName.Contains(CultureInfo.GetCultureInfo("en").DisplayName))
      {
        m_ResourceManager = new System.Resources.ResourceManager("solnelio.SNMPManager.Properties.en.Resources",
        System.Reflection.Assembly.GetExecutingAssembly());
      }
      else
        m_ResourceManager = new System.Resources.ResourceManager("solnelio.SNMPManager.Properties.Resources",
        System.Reflection.Assembly.GetExecutingAssembly());
      //---------------------------------------------------------------------
      //-Check password
      //---------------------------------------------------------------------
      frmLogin frmLogin = null;
      try
      {
        frmLogin = new frmLogin();
        // Only OK starts the main form; cancelling the login disposes the dialog, and Main
        // returns, so the process ends.
        if (frmLogin.ShowDialog() == DialogResult.OK)
        {
          // Login results go into static fields before the form is constructed, so the form's code
          // can read them from its first use.
          userIsAdmin = frmLogin.UserIsAdmin;
          userName.AmaUsername = frmLogin.LoginName;
          frmLogin.Close();
          // Blocks until the main form closes. Because it is inside the try, an exception that
          // escapes the form's run also reaches the catch below.
          Application.Run(new frmMain());
        }
        else
          frmLogin.Dispose();
      }
      catch (System.Exception ex)
      {
        if (frmLogin != null)
          frmLogin.Close();
        // Any exception from the login or the main form's run is shown with its message before
        // Exit.
        System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Application.Exit();
      }
    }//Main

    private void frmMain_Load(object sender, System.EventArgs e)
    {
      this.Text = APP_NAME;
      // Elemente formatieren:
      toolTip1.SetToolTip(lbxAgents, m_ResourceManager.GetString("ToolTip_Agents1") + "\r\n" +
        m_ResourceManager.GetString("ToolTip_Agents2") + "\r\n" +
        m_ResourceManager.GetString("ToolTip_Agents3"));
      // Hands the SNMP manager's MIB object to Mib.Mib.Import before any agent is queried.
      Mib.Mib.Import(manager1.Mib);

      // Strings werden verschoben... wird korrigiert
      this.pnlControls.SuspendLayout();
      this.pnlControlsBasic.SuspendLayout();
      this.pnlControlsUnicable.SuspendLayout();
      this.pnlControlsLNB.SuspendLayout();
      this.pnlControlsGeneral.SuspendLayout();
      this.SuspendLayout();

      // Grows both combo boxes to 12 pt and double width and then, after Invalidate, shrinks them
      // back. Width survives the round trip even when odd: 101 becomes 202 and returns to 101 with
      // integer division. The font ends at 8 pt whatever it was before. Select(0, 0) leaves no
      // text highlighted.
      cbSymbolRate.Font = new Font(cbSymbolRate.Font.Name, 12);
      cbSymbolRate.Size = new Size(cbSymbolRate.Size.Width * 2, cbSymbolRate.Size.Height);
      cbSymbolRate.Select(0, 0);
      cbSCSAT.Font = new Font(cbSCSAT.Font.Name, 12);
      cbSCSAT.Size = new Size(cbSCSAT.Size.Width * 2, cbSCSAT.Size.Height);
      cbSCSAT.Select(0, 0);

      this.Invalidate();

      cbSymbolRate.Font = new Font(cbSymbolRate.Font.Name, 8);
      cbSymbolRate.Size = new Size(cbSymbolRate.Size.Width / 2, cbSymbolRate.Size.Height);
      cbSymbolRate.Select(0, 0);
      cbSCSAT.Font = new Font(cbSCSAT.Font.Name, 8);
      cbSCSAT.Size = new Size(cbSCSAT.Size.Width / 2, cbSCSAT.Size.Height);
      cbSCSAT.Select(0, 0);

      // Splitter setzen:
      splBackground.SplitterDistance = 330;

      // ResumeLayout(false) followed by PerformLayout runs exactly one layout for each container,
      // inner panels first and the form last.
      this.pnlControls.ResumeLayout(false);
      this.pnlControls.PerformLayout();
      this.pnlControlsBasic.ResumeLayout(false);
      this.pnlControlsBasic.PerformLayout();
      this.pnlControlsUnicable.ResumeLayout(false);
      this.pnlControlsUnicable.PerformLayout();
      this.pnlControlsLNB.ResumeLayout(false);
      this.pnlControlsLNB.PerformLayout();
      this.pnlControlsGeneral.ResumeLayout(false);
      this.pnlControlsGeneral.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      this.Invalidate();
    }//frmMain_Load

    #region Remote Control Initializing Functions

    /// <summary>
    /// First clears the items of every ComboBox placed directly in the general, LNB and Unicable
    /// panels. Then it fills each combo with the display texts of one lookup's keys. Combo item
    /// positions follow the order of each Keys array, so an index chosen in a combo corresponds to
    /// the key at that position.
    /// </summary>
    private void InitializeRemoteControlComponents()
    {
      // The new ComboBox is only a placeholder; the variable is reassigned for each match in the
      // loops.
      ComboBox comboBox = new ComboBox();

      foreach (Control contr in pnlControlsGeneral.Controls)
      {
        // Compares exact runtime types, so a control whose class only derives from ComboBox is not
        // matched and keeps its items.
        if (contr.GetType() == cbRange.GetType())
        {
          comboBox = (ComboBox)contr;
          comboBox.Items.Clear();
        }
      }
      foreach (Control contr in pnlControlsLNB.Controls)
      {
        if (contr.GetType() == cbRange.GetType())
        {
          comboBox = (ComboBox)contr;
          comboBox.Items.Clear();
        }
      }
      foreach (Control contr in pnlControlsUnicable.Controls)
      {
        if (contr.GetType() == cbRange.GetType())
        {
          comboBox = (ComboBox)contr;
          comboBox.Items.Clear();
        }
      }
      // cbReceiverMode is cleared on its own before it is refilled further down.
      cbReceiverMode.Items.Clear();
      cbDVBTBW.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaDVBTChannelBandwidth.Keys.ToArray()));
      cbCRL.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaCRL.Keys.ToArray()));
      cbVideoPolarity.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaVideoPolarity.Keys.ToArray()));
      cbRemoteSupplyVoltage.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaRemoteSupplyVoltage.Keys.ToArray()));
      cbAGC.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaAGC.Keys.ToArray()));
      cbAFC.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaAFC.Keys.ToArray()));

      // Quattro
      cbUnicableLO.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBUnicableLO.Keys.ToArray()));
      cbUnicableBank.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBUnicableBank.Keys.ToArray()));
      cbUnicableMode.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBUnicableMode.Keys.ToArray()));
      cbDiSEqCRepeats.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBDiseqcRepeats.Keys.ToArray()));
      cbUncommSwitch.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBDiseqcUncommSwitch.Keys.ToArray()));
      cbLNBLayer.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBLayer.Keys.ToArray()));
      cbDiSEqCPosition.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBDiseqcPosition.Keys.ToArray()));
      cbDiSEqCVersion.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBDiseqcVersion.Keys.ToArray()));

      //TV/SAT:
      cbSymbolRate.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaSymbolRate.amaSymbolRateKeys.ToArray()));
      cbModulation.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaModulation.Keys.ToArray()));
      cbDVBStd.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaDVBStandard.Keys.ToArray()));
      cbSCTV.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaSoundCarrierTV.Keys.ToArray()));

      //Central placard:
      cbLOAlignm.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLOAlignment.Keys.ToArray()));
      cbHFIF.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaHfIf.Keys.ToArray()));
      cbChannelType.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaChannelType.Keys.ToArray()));
      cbChannelTable.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaChannelTable.Keys.ToArray()));
      cbNorm.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaNorm.Keys.ToArray()));
      cbAnaDig.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaAnaDig.Keys.ToArray()));
      cbRange.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaRange.Keys.ToArray()));

      cbSCSAT.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaSoundCarrierSAT.AmaSoundCarrierSATKeys.ToArray()));
      cbUnicableSCRAdd.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaLNBUnicableSCRAdd.Keys.ToArray()));

      // Laptop/App:
      cbReceiverMode.Items.AddRange(DefaultAmaEnum.GetValuesText(AmaReceiverMode.Keys.ToArray()));
      cbAnalyzerFreeze.Items.AddRange(DefaultAmaEnum.GetValuesText(AnalyzerControl.AmaAnalyzerFreeze.Keys.ToArray()));
      cbAnalyzerMaxHold.Items.AddRange(DefaultAmaEnum.GetValuesText(AnalyzerControl.AmaAnalyzerMaxHold.Keys.ToArray()));
    }

    /// <summary>
    /// Restores every receiver control to its localized placeholder text, or to an empty text for a
    /// few of them. This sets Text only and selects no item. ResourceManager.GetString returns null
    /// for a name it does not know.
    /// </summary>
    private void ResetControlTexts()
    {
      this.SuspendLayout();

      cbAnalyzerFreeze.Text = m_ResourceManager.GetString("AnalyzFreeze_Text");
      cbAnalyzerMaxHold.Text = m_ResourceManager.GetString("AnalyzMaxHold_Text");
      cbReceiverMode.Text = m_ResourceManager.GetString("DeviceMode_Text");
      cbUnicableLO.Text = m_ResourceManager.GetString("UnicableLO_Text");
      cbUnicableMode.Text = m_ResourceManager.GetString("UnicableMode_Text");
      cbUnicableSCRAdd.Text = m_ResourceManager.GetString("UnicableSCRAdd_Text");
      cbUnicableBank.Text = m_ResourceManager.GetString("UnicableBank_Text");
      txtDiSEqCRecall.Clear();
      cbDiSEqCRepeats.Text = m_ResourceManager.GetString("DiSEqCRepeats_Text");
      cbUncommSwitch.Text = m_ResourceManager.GetString("UncommSwitch_Text");
      cbDiSEqCPosition.Text = m_ResourceManager.GetString("DiSEqCPosition_Text");
      cbLNBLayer.Text = m_ResourceManager.GetString("LNBLayer_Text");
      cbDiSEqCVersion.Text = m_ResourceManager.GetString("DiSEqCVersion_Text");
      // Supply voltage and both sound carrier fields get an empty text instead of a resource
      // string.
      cbRemoteSupplyVoltage.Text = "";
      cbCRL.Text = m_ResourceManager.GetString("CRL_Text");
      cbAGC.Text = m_ResourceManager.GetString("AGC_Text");
      cbAFC.Text = m_ResourceManager.GetString("AFC_Text");
      cbVideoPolarity.Text = m_ResourceManager.GetString("VideoPolarity_Text");
      cbSCSAT.Text = "";
      cbSCTV.Text = "";
      cbSymbolRate.Text = m_ResourceManager.GetString("SymbolRate_Text");
      cbModulation.Text = m_ResourceManager.GetString("Modulation_Text");
      cbDVBTBW.Text = m_ResourceManager.GetString("DVBTBW_Text");
      cbDVBStd.Text = m_ResourceManager.GetString("DVBStd_Text");
      txtFrequency.Clear();
      cbLOAlignm.Text = m_ResourceManager.GetString("LOAlignm_Text");
      cbHFIF.Text = m_ResourceManager.GetString("HFIF_Text");
      cbChannel.Text = m_ResourceManager.GetString("Channel_Text");
      cbChannelType.Text = m_ResourceManager.GetString("ChannelType_Text");
      cbChannelTable.Text = m_ResourceManager.GetString("ChannelTable_Text");
      cbNorm.Text = m_ResourceManager.GetString("Norm_Text");
      cbAnaDig.Text = m_ResourceManager.GetString("AnaDig_Text");
      cbRange.Text = m_ResourceManager.GetString("Range_Text");

      // Layout suspended at the start is resumed and run once after all the texts are set.
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Fired when the application is exited. We try to do a graceful
    /// shutdown of the manager here - not required by the function
    /// but a nice gesture.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Shared counter for the two bounded wait loops below; it is reset to 0 before the second
      // one.
      int i = 0;

      // Only requests cancellation; the background worker stops only once its own code checks the
      // request.
      bgwDataLogMerger.CancelAsync();
      // An agent selected in the list means a remote session may be open, so a reset is sent. The
      // loop then blocks the UI thread for DEFAULTTRAPMESSAGEVALUELENGTH times 200 ms, whatever
      // the agent answers.
      if (lbxAgents.SelectedIndex > -1)
      {
        this.sendResetCurrentRemoteUser();
        while (i != DEFAULTTRAPMESSAGEVALUELENGTH)
        {
          ++i;
          System.Threading.Thread.Sleep(200);
        }
      }
      // ask for changes to save
      if (viewState == ViewStates.ChannelTable)
      {
        // Cancel is set first, so the form stays open while the user decides. Yes exports and
        // keeps the close cancelled; No clears Cancel and lets the close go ahead.
        if (lvwChannelTable.ContentChanged == true)
        {
          e.Cancel = true;
          string ss = m_ResourceManager.GetString("Information_SaveChanges");
          string sc = m_ResourceManager.GetString("Information_SaveChangesCaption");
          if (showQuestion(ss, sc) == DialogResult.Yes)
          {
            exportToolStripMenuItem_Click(null, null);
          }
          else
          {
            e.Cancel = false;
          }
        }
      }
      else if (viewState == ViewStates.TuningMemory)
      {
        // Same prompt for the tuning memory view; only the checked list view differs.
        if (lvwTuningMemory.ContentChanged == true)
        {
          e.Cancel = true;
          string ss = m_ResourceManager.GetString("Information_SaveChanges");
          string sc = m_ResourceManager.GetString("Information_SaveChangesCaption");
          if (showQuestion(ss, sc) == DialogResult.Yes)
          {
            this.exportToolStripMenuItem_Click(null, e);
          }
          else
          {
            e.Cancel = false;
          }
        }
      }
      else
      {
        e.Cancel = false;
      }

      // With monitoring running, the state is set to Idle and the monitoring tables on the agent
      // are reset. The loop then polls monResetState every 200 ms and stops at Success or after
      // DEFAULTTRAPMESSAGEVALUELENGTH rounds. It ends early only if monResetState becomes Success
      // while it sleeps.
      if (monitoringState == MonitoringStates.Running)
      {
        monitoringState = MonitoringStates.Idle;
        e.Cancel = true;
        monResetState = MonitoringResetStates.Alarm;
        resetHardMonitoringTables();
        i = 0;
        while (monResetState != MonitoringResetStates.Success &&
          i != DEFAULTTRAPMESSAGEVALUELENGTH)
        {
          ++i;
          System.Threading.Thread.Sleep(200);
        }
        // Clearing Cancel after the wait lets the form close even if no reset was confirmed.
        e.Cancel = false;
      }
    }//frmMain_FormClosing

    #region Functions using ManagerBase's callback functions:

    /// <summary>
    /// Removes the listed agents from the ini file, clears the list
    /// and starts the discovery on a slave thread.
    /// </summary>
    private void discoverAgents()
    {
      // Each call rewrites amaremote.ini, so the file is rewritten once for each listed agent
      // before the list is cleared.
      for (int i = 0; i < lbxAgents.Items.Count; ++i)
      {
        agentInfoDeleteFromIniFile((AgentSettings)lbxAgents.Items[i]);
      }
      lbxAgents.Items.Clear();
      sbMngrStatus.Text = m_ResourceManager.GetString("State_GetAmas");
      try
      {
        // doDiscovery runs on a slave thread of the manager with no state object; Start throwing
        // here is shown as an error box, while failures inside the worker are marshalled instead.
        manager1.Start(new SlaveThreadStart(doDiscovery), null);
      }
      catch (System.Exception ex)
      {
        showError(ex.Message, "Discovery Failed");
      }
    }

    /// <summary>
    /// Slave thread discovery worker function. The discovery
    /// thread asks for a list of agent sysNames amongst multi-
    /// thread safe calls. The responses are marshalled back
    /// to the manager.
    /// </summary>
    private void doDiscovery(ManagerSlave slave, object state)
    {
      try
      {
        // The request carries a single variable with no value, which asks each agent that answers
        // for its system name.
        GetMessage discoverRequest = new GetMessage();
        discoverRequest.Variables.Clear();
        discoverRequest.Variables.Add(new Variable("1.3.6.1.2.1.1.5.0", null)); // sysName.0

        ((System.Net.Sockets.Socket)slave.Socket).ReceiveTimeout = discoverytimeout;

        // The request is sent once for each address of the local host, and each batch of responses
        // goes back to the manager under the tag "discovery". The loop stops after the first batch
        // that is not empty, so later addresses are not tried.
        IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress ip in hostEntry.AddressList)
        {
          ResponseMessage[] asyncResponse = slave.GetResponses(discoverRequest);
          manager1.Marshal(asyncResponse, null, "discovery");
          if (asyncResponse.Length != 0)
            break;
        }
      }
      catch (System.Exception ex)
      {
        manager1.Marshal(ex);
      }

    }//doDiscovery

    #endregion
    #region Functions for Handleling the Agent Info

    private void agentInfoStoreInIniFile(AgentSettings agent)
    {
      // Datei überschreiben:
      string datFilenameHandleDevices = "";
      datFilenameHandleDevices = Application.UserAppDataPath + "\\amaremote.ini";
      FileStream datFileHandleDevices = null;
      FileStream datFileHandleDevices2 = null;
      StreamWriter strWriter = null;
      try
      {
        // alle Einträge löschen bis auf einen deleteing agent.
        datFileHandleDevices = new FileStream(datFilenameHandleDevices, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        if (datFileHandleDevices.Length != 0)
        {
          StreamReader strReader = new StreamReader(datFileHandleDevices);
          string str = "";
          bool Header = false;
          bool foundList = false;
          bool foundAgent = false;
          bool foundList2 = false;
          while ((str = strReader.ReadLine()) != null)
          {
            if (str.Contains(INIFILEHEADER))
            {
              Header = true;
            }
            else if (Header)
            {
              if (str.Contains(INIFILEAGENTSLIST))
              {
                foundList = true;
              }
              else if (foundList)
              {
                if (strWriter == null)
                {
                  // Created on the first line after the list marker. The name drops the last four
                  // characters of the path and adds "_.ini", so amaremote.ini becomes
                  // amaremote_.ini.
                  datFileHandleDevices2 = new FileStream(datFilenameHandleDevices.Substring(0, datFilenameHandleDevices.Length - 4) + "_.ini", FileMode.Create);
                  strWriter = new StreamWriter(datFileHandleDevices2);
                }
                // A matching address gets the new agent's fields in place of the old ones. The
                // next five lines of the old entry are read and dropped.
                if (str.Equals(agent.Address))
                {
                  // foundList2 is true once any entry has been copied; the header block is written
                  // at most once, before the first entry.
                  if (!foundList2)
                  {
                    strWriter.WriteLine(INIFILEHEADER);
                    strWriter.WriteLine();
                    strWriter.WriteLine(INIFILEAGENTSLIST);
                  }
                  strWriter.WriteLine(agent.Address);
                  strWriter.WriteLine(agent.Community);
                  strWriter.WriteLine(agent.Timeout);
                  strWriter.WriteLine(agent.RepeatTime);
                  strWriter.WriteLine(agent.UseMultipleGetRequests);
                  strWriter.WriteLine(agent.Name);
                  for (int i = 0; i < 5; ++i)
                  {
                    str = strReader.ReadLine();
                  }
                  foundAgent = true;
                }
                else if (str.Contains("."))
                {
                  if (!foundAgent && !foundList2)
                  {
                    strWriter.WriteLine(INIFILEHEADER);
                    strWriter.WriteLine();
                    strWriter.WriteLine(INIFILEAGENTSLIST);
                  }
                  strWriter.WriteLine(str);
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  str = strReader.ReadLine();
                  strWriter.WriteLine(str);
                  foundList2 = true;
                }
              }
            }
          }
          // keinmal DiscoverAgents gedrückt, und keine ip addr gefunden:
          if (Header && foundList != false && foundAgent == false && (datFileHandleDevices2 == null))
          {
            StreamWriter writer = new StreamWriter(datFileHandleDevices);
            writer.WriteLine(agent.Address);
            writer.WriteLine(agent.Community);
            writer.WriteLine(agent.Timeout);
            writer.WriteLine(agent.RepeatTime);
            writer.WriteLine(agent.UseMultipleGetRequests);
            writer.WriteLine(agent.Name);
            writer.Flush();
            writer.Close();
          }
          // keinmal DiscoverAgents gedrückt, aber irps gibts. und ipAdresse nicht gefunden
          else if (Header)
          {
            // Entries were copied but none matched, so the new agent goes to the end of the
            // temporary file, after a header block if nothing was written yet.
            if (foundList && foundAgent == false && datFileHandleDevices2 != null)
            {
              if (!foundList2)
              {
                strWriter.WriteLine(INIFILEHEADER);
                strWriter.WriteLine();
                strWriter.WriteLine(INIFILEAGENTSLIST);
              }
              strWriter.WriteLine(agent.Address);
              strWriter.WriteLine(agent.Community);
              strWriter.WriteLine(agent.Timeout);
              strWriter.WriteLine(agent.RepeatTime);
              strWriter.WriteLine(agent.UseMultipleGetRequests);
              strWriter.WriteLine(agent.Name);
            }
          }
          // A non-empty file without a header line writes nothing, so the agent is not stored and
          // the file stays as it was.
          if (strWriter != null)
          {
            strWriter.Flush();
            strWriter.Close();
          }
          strReader.Close();
          datFileHandleDevices.Close();
          // The temporary file replaces the original, with overwrite allowed, and is then deleted;
          // this must happen after both streams are closed.
          FileInfo Des = new FileInfo(datFilenameHandleDevices.Substring(0, datFilenameHandleDevices.Length - 4) + "_.ini");
          if (Des.Exists)
          {
            Des.CopyTo(datFilenameHandleDevices, true);
            Des.Delete();
          }
        }
        // kein gefundener ini file
        else
        {
          // Empty file: writes a fresh header block and this single agent.
          if (datFileHandleDevices.CanWrite == true)
          {
            StreamWriter strWriter2 = new StreamWriter(datFileHandleDevices);
            strWriter2.WriteLine(INIFILEHEADER);
            strWriter2.WriteLine();
            strWriter2.WriteLine(INIFILEAGENTSLIST);
            strWriter2.WriteLine(agent.Address);
            strWriter2.WriteLine(agent.Community);
            strWriter2.WriteLine(agent.Timeout);
            strWriter2.WriteLine(agent.RepeatTime);
            strWriter2.WriteLine(agent.UseMultipleGetRequests);
            strWriter2.WriteLine(agent.Name);
            strWriter2.Flush();
            strWriter2.Close();
            datFileHandleDevices.Close();
          }
          else
          {
            // Thrown inside the try, so it ends up marshalled to the manager like any other error.
            throw new System.Exception("Log file not writable.");
          }
        }
      }
      catch (System.Exception ex)
      {
        if (datFileHandleDevices != null)
          datFileHandleDevices.Close();
        manager1.Marshal(ex);
      }
    }

    /// <summary>
    /// Reads every six-line entry after the header and list lines into the agent list box.
    /// FileMode.Open throws if the file is missing, and parse errors throw too; both are
    /// marshalled. Entries added before the failing line stay in the list.
    /// </summary>
    private void agentInfoGetFromIniFile()
    {
      string iniFilePath = "";
      iniFilePath = Application.UserAppDataPath + "\\amaremote.ini";
      FileStream iniFileStream = null;
      try
      {
        iniFileStream = new FileStream(iniFilePath, FileMode.Open, FileAccess.Read);
        if (iniFileStream.Length != 0)
        {
          AgentSettings agent = new AgentSettings();
          StreamReader strReader4 = new StreamReader(iniFileStream);
          string str = "";
          bool Header = false;
          bool foundList = false;
          while ((str = strReader4.ReadLine()) != null)
          {
            if (str.Contains(INIFILEHEADER))
            {
              Header = true;
            }
            else if (Header)
            {
              if (str.Contains(INIFILEAGENTSLIST))
              {
                foundList = true;
              }
              else if (foundList && str.Contains("."))
              {
                agent.Address = str;
                agent.Community = strReader4.ReadLine();
                // Timeout and repeat time must be integer text and the next line "True" or
                // "False"; the store method writes them in that form.
                agent.Timeout = int.Parse(strReader4.ReadLine());
                agent.RepeatTime = int.Parse(strReader4.ReadLine());
                agent.UseMultipleGetRequests = bool.Parse(strReader4.ReadLine());
                agent.Name = strReader4.ReadLine();
                lbxAgents.Items.Add(agent);
              }
            }
          }
          strReader4.Close();
          iniFileStream.Close();
        }
      }
      catch (System.Exception ex)
      {
        if (iniFileStream != null)
          iniFileStream.Close();
        manager1.Marshal(ex);
      }
    }

    /// <summary>
    /// Copies every entry except the one whose address matches into the temporary file, then puts
    /// the copy in place of the original.
    /// </summary>
    private void agentInfoDeleteFromIniFile(AgentSettings agent)
    {
      // Datei überschreiben:
      string datFilenameHandleDevices = "";
      datFilenameHandleDevices = Application.UserAppDataPath + "\\amaremote.ini";
      FileStream datFileHandleDevices = null;
      FileStream datFileHandleDevices2 = null;
      StreamWriter strWriter = null;
      FileInfo Des = null;
      try
      {
        // gelesenen agenten löschen
        datFileHandleDevices = new FileStream(datFilenameHandleDevices, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        if (datFileHandleDevices.Length != 0)
        {
          StreamReader strReader = new StreamReader(datFileHandleDevices);
          string str = "";
          bool Header = false;
          bool foundList = false;
          bool foundAgent = false;
          bool foundList2 = false;
          while ((str = strReader.ReadLine()) != null)
          {
            if (str.Contains(INIFILEHEADER))
            {
              Header = true;
            }
            else if (Header)
            {
              if (str.Contains(INIFILEAGENTSLIST))
              {
                foundList = true;
              }
              else if (foundList)
              {
                if (strWriter == null)
                {
                  datFileHandleDevices2 = new FileStream(datFilenameHandleDevices.Substring(0, datFilenameHandleDevices.Length - 4) + "_.ini", FileMode.Create);
                  strWriter = new StreamWriter(datFileHandleDevices2);
                }
                // The matching entry's address line and its five following lines are skipped, so
                // none of them reach the copy.
                if (str.Equals(agent.Address))
                {
                  for (int i = 0; i < 5; ++i)
                  {
                    str = strReader.ReadLine();
                  }
                  foundAgent = true;
                }
                else if (str.Contains("."))
                {
                  if (!foundList2)
                  {
                    strWriter.WriteLine(INIFILEHEADER);
                    strWriter.WriteLine();
                    strWriter.WriteLine(INIFILEAGENTSLIST);
                  }
                  strWriter.WriteLine(str);
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  strWriter.WriteLine(strReader.ReadLine());
                  str = strReader.ReadLine();
                  strWriter.WriteLine(str);
                  foundList2 = true;
                }
              }
            }
          }
          if (Header)
          {
            // No entry matched, so the copy is discarded and the original file stays unchanged.
            if (foundList && foundAgent == false)
            {
              if (strWriter != null)
              {
                strWriter.Close();
                strWriter = null;
              }
              Des = new FileInfo(datFilenameHandleDevices.Substring(0, datFilenameHandleDevices.Length - 4) + "_.ini");
              Des.Delete();
            }
          }
          if (strWriter != null)
          {
            strWriter.Flush();
            strWriter.Close();
          }
          strReader.Close();
          datFileHandleDevices.Close();
          // When the deleted agent was the only entry, the copy is empty and replaces the
          // original; the constructor then treats the empty file as having no agents.
          Des = new FileInfo(datFilenameHandleDevices.Substring(0, datFilenameHandleDevices.Length - 4) + "_.ini");
          if (Des.Exists)
          {
            Des.CopyTo(datFilenameHandleDevices, true);
            Des.Delete();
          }
        }
      }
      catch (System.Exception ex)
      {
        if (datFileHandleDevices != null)
          datFileHandleDevices.Close();
        manager1.Marshal(ex);
      }
    }
    #endregion

    /// <summary>
    /// Opens the manufacturer's web page.
    /// </summary>
    private void allMouse_Click(object sender, System.EventArgs e)
    {
      // Web page opened when one of the linked labels is clicked.
      string address = "http://www.lornetix-electronic.de";
      try
      {
        // Starts the address through the system shell. If that fails, the fallback below is tried,
        // and a failure there is ignored, so a click never raises an error.
        System.Diagnostics.Process.Start(address);
      }
      catch
      {
        // Mono's shell start finds no handler for a web address; the desktop's opener takes it.
        try
        {
          System.Diagnostics.Process.Start("xdg-open", address);
        }
        catch
        { }
      }
    }

    /// <summary>
    /// Sets the cursor to a finger for all lornetix labels
    /// </summary>
    private void allMouse_MouseEnter(object sender, System.EventArgs e)
    {
      // Changes the cursor for the whole form, not just the label; MouseLeave sets it back.
      this.Cursor = System.Windows.Forms.Cursors.Hand;
    }

    /// <summary>
    /// Sets the cursor back to an arrow for all lornetix labels
    /// </summary>
    private void allMouse_MouseLeave(object sender, System.EventArgs e)
    {
      this.Cursor = System.Windows.Forms.Cursors.Arrow;
    }

    /// <summary>
    /// Writes the application name on the background
    /// </summary>
    private void pbBackground_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      // A new font and brush are created on every paint and are not kept between paints.
      System.Drawing.Font font = new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Bold);
      // Centers the text vertically on the logo box's height using integer division; for example,
      // a height of 60 and a font height of 22 give 30 - 11 = 19.
      int y = Convert.ToInt32(pbLogo.Height / 2 - font.Height / 2);

      // ClearType with grid fitting is set before drawing, so it applies to the application name
      // drawn 10 pixels from the left edge.
      e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      e.Graphics.DrawString(APP_NAME, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), 10, y);
    }
  }//SNMPManager
}//namespace
