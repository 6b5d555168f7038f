/*
 * Handles the receive side of the SNMP form. Incoming trap and notification messages are appended
 * to a daily or configured log file and shown as rows in the received-traps list, newest first. A
 * timeout handler re-arms the send-receive countdown and restarts the pending request round for
 * the selected agent on a manager1 worker thread. While recording, it counts consecutive misses
 * and uses that count to restart, mark or hard-finish the measurement. Agent search replies become
 * agent entries with default settings, and a helper blanks the measurement labels and value lists.
 * The row builders share the alarms object and manager1.Mib for name lookups and threshold checks.
 */
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using solnelio.TrapElements;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using System.Resources;


// SNMP Managers SDK
using Dart.Snmp;

using System.Xml.Serialization;

using System.Linq.Expressions;
using UndoRedoBySeralization;

namespace solnelio.SNMPManager
{
	public partial class frmMain : System.Windows.Forms.Form, IRowPoolOwner
	{
		/// <summary>
		/// Displays the values received in a trap in the respective display elements.
		/// </summary>
		/// <param name="e"></param>
		private void displayTrapMessage(MessageEventArgs e)
		{
			// Each trap is logged first and then shown. The row's first three columns are the
			// arrival time on this machine, the sender address and the text for the specific-trap
			// number.
			foreach (TrapMessage input in e.Messages.OfType<TrapMessage>())
			{

				TrapLogEntry entry = new TrapLogEntry(input, manager1.Mib, alarms);
				this.AddLog(entry);
				
				// j is the next free column in text. It advances only for recognised variables, so
				// unknown variables leave no gap between shown values, and their unused slots stay
				// null at the end of the array.
				int j = 0;
				string[] text = new string[input.Variables.Count];
				ListViewItem item = new ListViewItem(
					new string[] { System.DateTime.Now.ToString(), input.Origin.Address.ToString(), TrapType.GetTrapTypeText(int.Parse(input.SpecificTrap.ToString()))});


				AmaAlarmVariable alarmVariable = null;
				// alarmIndex stays 0 until an amaAlarmVariable is seen while alarms is present, so
				// the threshold checks below depend on that variable arriving before the
				// thresholds.
				int alarmIndex = 0;
				foreach (Variable snmpVariable in (input).Variables)
				{
					try
					{
						string value = snmpVariable.Value.ToString();
						switch (snmpVariable.Definition.Name)
						{
							case "amaTrapVariable":
								// The value is an OID; it is shown by its MIB name, or as received
								// when the MIB does not know it.
								MibNode trapVariableNode = manager1.Mib.GetByOid(value);
								text[j] = trapVariableNode != null ? AmaTrapVariable.DisplayElement(trapVariableNode.Name) : value;
								break;
							case "amaTrapIndex":
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaTrapValue":
								text[j] = AmaTrapValue.DisplayElement(value);
								break;
							case "amaAlarmVariable":
								alarmVariable = new AmaAlarmVariable(value);
								if (alarms != null)
									alarmIndex = alarms.GetIndexOfVariable(alarmVariable);
								MibNode alarmVariableNode = manager1.Mib.GetByOid(value);
								text[j] = alarmVariableNode != null ? AmaAlarmVariable.DisplayElement(alarmVariableNode.Name) : value;
								break;
							case "amaAlarmIndex":
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaAlarmValue":
								text[j] = AmaAlarmValue.DisplayElement(value);
								break;
							case "amaAlarmRisingThreshold":
								// When the alarm has no rising threshold, the value is not shown.
								// The continue still runs the finally block, so j moves on and
								// this slot stays null, keeping later values in the same columns.
								// With alarms null, the threshold is always shown.
								if (alarms != null && !(alarms.GetAlarmRisingThresholdValueExists(alarmIndex)))
								{
									continue;
								}
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaAlarmFallingThreshold":
								if (alarms != null && !(alarms.GetAlarmFallingThresholdValueExists(alarmIndex)))
								{
									continue;
								}
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							// Unrecognised variables undo the increment done by finally, so they
							// take no column.
							default:
								j--;
								break;
						}
					}
					finally
					{
						// This runs on break, on continue and in the default case alike; the
						// default's decrement cancels it.
						j++;
					}
				}
				// set details of trap, use log output as these are custom strings -> no additional code
				item.SubItems.AddRange(text);
				try
				{
					// If reading the details throws, the row is still added, just without a Tag.
					item.Tag = entry.Details;
				}
				catch (Exception)
				{
					item.Tag = null;
				}
				// Inserting at index 0 keeps the newest message at the top.
				this.lvwReceivedTrapMessages.Items.Insert(0, item);
			}

			// Notifications go through the same steps as traps; only the trap-type number is found
			// differently.
			foreach (NotificationMessage input in e.Messages.OfType<NotificationMessage>())
			{
				TrapLogEntry entry = new TrapLogEntry(input, manager1.Mib, alarms);
				this.AddLog(entry);

				int j = 0;
				string[] text = new string[input.Variables.Count];
				// The trap type is the last character of the notification OID parsed as a number,
				// e.g. an OID ending in .4 gives 4.
				ListViewItem item = new ListViewItem(
				    new string[]
				        {
				            System.DateTime.Now.ToString(), input.Origin.Address.ToString(),
				            TrapType.GetTrapTypeText(int.Parse(input.Oid.ToString().Substring(input.Oid.ToString().Length - 1, 1)))
				        });
			    AmaAlarmVariable alarmVariable = null;
			    int alarmIndex = 0;
				foreach (Variable snmpVariable in input.Variables)
				{
					try
					{
						string value = snmpVariable.Value.ToString();
						switch (snmpVariable.Definition.Name)
						{
							case "amaTrapVariable":
								MibNode trapVariableNode = manager1.Mib.GetByOid(value);
								text[j] = trapVariableNode != null ? AmaTrapVariable.DisplayElement(trapVariableNode.Name) : value;
								break;
							case "amaTrapIndex":
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaTrapValue":
								text[j] = AmaTrapValue.DisplayElement(value);
								break;
							case "amaAlarmVariable":
								alarmVariable = new AmaAlarmVariable(value);
								if (alarms != null)
									alarmIndex = alarms.GetIndexOfVariable(alarmVariable);
								MibNode alarmVariableNode = manager1.Mib.GetByOid(value);
								text[j] = alarmVariableNode != null ? AmaAlarmVariable.DisplayElement(alarmVariableNode.Name) : value;
								
								break;
							case "amaAlarmIndex":
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaAlarmValue":
								text[j] = AmaAlarmValue.DisplayElement(value);
								break;
							case "amaAlarmRisingThreshold":
								if (alarms != null && !(alarms.GetAlarmRisingThresholdValueExists(alarmIndex)))
								{
									continue;
								}
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							case "amaAlarmFallingThreshold":
								if (alarms != null && !(alarms.GetAlarmFallingThresholdValueExists(alarmIndex)))
								{
									continue;
								}
								text[j] = DefaultTrapElement.DisplayElement(value);
								break;
							default:
								j--;
								break;
						}
					}
					finally
					{
						j++;
					}
				}
				item.SubItems.AddRange(text);
				try
				{
					item.Tag = entry.Details;
				}
				catch (Exception)
				{
					item.Tag = null;
				}
				this.lvwReceivedTrapMessages.Items.Insert(0, item);
			}
		}

		/// <summary>
		/// Appends the entry's Details text to the log file. Errors from opening or writing the
		/// file are shown to the user instead of being thrown, so the caller goes on to display the
		/// trap.
		/// </summary>
		private void AddLog(TrapLogEntry entry)
		{
			string fileName = "";
			// An empty setting gives one file per day in the user's app-data folder, named trap
			// plus the entry's year, month and day padded to 4, 2 and 2 digits (month 3 becomes
			// 03). A setting containing a backslash is used as a full path; anything else is a
			// file name in that folder.
			if (logFilenameMonitoring.Equals(""))
			{
				fileName = Application.UserAppDataPath + "\\trap" + entry.Time.Year.ToString("0000") + entry.Time.Month.ToString("00") + entry.Time.Day.ToString("00") + DEFAULTFILEEXTENTIONLOG;
			}
			else if (logFilenameMonitoring.Contains("\\"))
			{
				fileName = logFilenameMonitoring;
			}
			else
			{
				fileName = Application.UserAppDataPath + "\\" + logFilenameMonitoring;
			}

			FileStream fs = null;
			try
			{
				// Append mode creates the file when it is missing and adds to its end otherwise.
				fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				if (fs.CanWrite)
				{
					// The text is encoded with the system's default code page; the byte count
					// comes from a second encoding of the same string.
					fs.Write(Encoding.Default.GetBytes(entry.Details), 0, Encoding.Default.GetByteCount(entry.Details));
					fs.Flush();
					fs.Close();
				}
				else
				{
					throw new Exception("Log file not writable.");
				}
			}
			catch (Exception ex)
			{
				showInfo(ex.Message, "Error during log");
				// Closes the stream if it was opened before the failure, so the file handle is
				// released.
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		/// <summary>
		/// Sets the countdown to the selected agent's repeat time, or to the default repeat time
		/// when no agent is selected.
		/// </summary>
		private void resetWatchdog()
		{
			if (lbxAgents.SelectedItems == null || lbxAgents.SelectedItems.Count == 0)
				sendreceivetimer = defaultrepeattime;
			else
				sendreceivetimer = ((AgentSettings)lbxAgents.SelectedItems[0]).RepeatTime;
		}

		/// <summary>
		/// Called when the send-receive countdown expires. It re-arms the countdown and, if a
		/// display cycle is unfinished or responses are still awaited, starts a new request round.
		/// </summary>
		private void sendreceivetimeoutoccured()
		{
			// if no agent selected show error
			if (lbxAgents.SelectedIndex > -1)
			{
				AgentSettings settings = (AgentSettings)lbxAgents.SelectedItems[0];

				// reset watchdog
				resetWatchdog();

				// check if something is set to request
				if ((displayState != DisplayStates.StateDone) || (toBeReceived.Count != 0))
				{
					// empty send-receive-queue
					toBeReceived.Clear();

					// Outstanding expected responses have just been discarded, and the display
					// cycle restarts from Start before the new request is issued.
					displayState = DisplayStates.Start;

					// The request runs on a worker thread started by manager1, with the agent
					// settings as its argument. UseMultipleGetRequests picks sendMultipleRequests
					// over sendSingleRequest.
					if (settings.UseMultipleGetRequests)
					{
						// request dscu
						manager1.Start(new SlaveThreadStart(sendMultipleRequests), settings);
					}
					else
					{
						// request dscu
						manager1.Start(new SlaveThreadStart(sendSingleRequest), settings);
					}


					// While recording, each timeout adds to sendreceivetimeoutsInARow. Branches
					// are tried in order with exact equality: a finished recording cycle restarts
					// first, so the count limits are checked only while a cycle is in progress.
					// Reaching MAXMISSEDVALUESINAROW restarts the cycle, reaching
					// DEFAULTTRAPMESSAGEVALUELENGTH ends the measurement and resets the count, and
					// any other count marks State1.
					if (timerRecordingInterval.Enabled)
					{
						// first missed value in series
						sendreceivetimeoutsInARow++;

						// request in progress?
						if (displayRecState == DisplayStates.StateDone)
						{
							displayRecState = DisplayStates.Start;
						}
							// check if number of missed values exceeds defined limit 
						else if (sendreceivetimeoutsInARow == MAXMISSEDVALUESINAROW)
						{
							displayRecState = DisplayStates.Start;
						}
							// allow a limited number of timeouts before stopping the measurement
						else if (sendreceivetimeoutsInARow == DEFAULTTRAPMESSAGEVALUELENGTH)
						{
							this.recordingView.ltrHardFinishMeasurement();
							sendreceivetimeoutsInARow = 0;
						}
						else
						{
							displayRecState = DisplayStates.State1;
						}

						// write missed value(s) meas recording display
						updateMeasValsRecordingRequest();
					}
				}

				// display (still) available values
				if (this.timerRefreshValues.Enabled)
				{
					// Restarting the measurement display shows whatever values are still held,
					// even after a timeout.
					displayMeasState = DisplayStates.Start;
					updateMeasValsDisplayRequest();
				}


			}
			else
			{
				// Without a selected agent no request is sent, and the recall text box is cleared.
				showError(m_ResourceManager.GetString("Error_SelectAgentFirst"), "Error During Set");
				txtRecall.Text = "";
			}
		}

		/// <summary>
		/// Receives the result of an agent search: either an Exception, whose message is shown, or
		/// an array of responses.
		/// </summary>
		private void displayAgents(object responses)
		{
			if (responses is Exception)
			{
				showError(((Exception)responses).Message, m_ResourceManager.GetString("Exception_NoAgentCaption"));
				return;
			}
			ResponseMessage[] resp = (responses as ResponseMessage[]);
			foreach (ResponseMessage response in resp)
			{
				// Only error-free replies whose first variable, after trimming, equals ama
				// followed by a NUL character count as agents. Trim removes only white space, so
				// the NUL must be present.
				if (response.ErrorStatus.Equals(ErrorStatus.NoError) &&
					response.Variables[0].Value.ToString().Trim().Equals("ama\0"))
				{
					// Each found agent gets community public, SNMP version 1 and the form's
					// default timeout, repeat time, request mode and name. It is stored in the ini
					// file right away.
					AgentSettings settings = new AgentSettings();
                    settings.Address = response.Origin.Address.ToString();
                    settings.Community = "public";
					settings.Timeout = defaulttimeout;
					settings.Version = SnmpVersion.One;
					settings.RepeatTime = defaultrepeattime;
					settings.UseMultipleGetRequests = defaultmultiplerequests;
					settings.Name = defaultagentname;
					lbxAgents.Items.Add(settings);

					agentInfoStoreInIniFile(settings);
				}
			}

			// The count includes agents already in the list, so the hint about adding an agent by
			// hand appears only when the list is still empty.
			if(lbxAgents.Items.Count == 0)
			{
				showError(m_ResourceManager.GetString("Exception_NoAgent1") + "\r\n" + m_ResourceManager.GetString("Exception_NoAgent2") + "\r\n" + m_ResourceManager.GetString("Exception_NoAgent3") + m_ResourceManager.GetString("settingsToolStripMenuItem_Text") + " - " + m_ResourceManager.GetString("tsmiAddAgent_Text") + ".", m_ResourceManager.GetString("Exception_NoAgentCaption"));
			}
                
			// A lone agent is selected automatically.
			if (lbxAgents.Items.Count == 1) lbxAgents.SelectedIndex = 0;
		}

		/// <summary>
		/// Clears the displayfields in the work area
		/// </summary>
		internal void clearDisplayedValues()
		{
			// Blanks the measurement labels of the work area listed here.
			lblAmaAnaDig.Text = "";
			lblAmaCellID.Text = "";
			lblAmaChannel.Text = "";
			lblAmaCNICode.Text = "";
			lblAmaDeviceModeAnalyz.Text = "";
			lblAmaDVBStandard.Text = "";
			lblAmaFEC.Text = "";
			lblAmaFFT.Text = "";
			lblAmaFrequency.Text = "";
			lblAmaFrequencyOffset.Text = "";
			lblAmaEMIID.Text = "";
			lblAmaGuardInterval.Text = "";
			lblAmaHum.Text = "";
			lblAmaLevel.Text = "";
			lblAmaLNB.Text = "";
			lblAmaLNBDiseqcRepeats.Text = "";
			lblAmaLNBUnicableBank.Text = "";
			lblAmaLNBUnicableMode.Text = "";
			lblAmaLNBUnicableLO.Text = "";
			lblAmaLNBUnicableSCRAdd.Text = "";
			lblAmaMER.Text = "";
			lblAmaModulation.Text = "";
			lblAmaNorm.Text = "";
			lblAmaPE.Text = "";
			lblAmaPilots.Text = "";
			lblAmaPJ.Text = "";
			lblAmaPostBER.Text = "";
			lblAmaPreBER.Text = "";
			lblAmaRange.Text = "";
			lblAmaRDSPICode.Text = "";
			lblAmaRecall.Text = "";
			lblAmaRemoteSupplyCurrent.Text = "";
			lblAmaRemoteSupplyVoltage.Text = "";
			lblAmaVideoPolarity.Text = "";
			lblAmaSCLevel.Text = "";
			lblAmaSN.Text = "";
			lblAmaSoundCarrier.Text = "";
			lblAmaSoundState.Text = "";
			lblAmaState.Text = "";
			lblAmaStationName.Text = "";
			lblAmaSymbolRate.Text = "";
			lblAmaDiseqcVersion.Text = "";
			lblAmaDVBTBW.Text = "";
			lblAmaDocsisDF.Text = "";
			lblAmaEMI3mLevel.Text = "";
			lblAmaCurrentRemoteUser.Text = "";

			displayedValues[0] = null;
			displayedValues[1] = null;
			displayedValues[2] = null;

			// The three value lists are replaced by new empty lists rather than cleared, so any
			// code still holding the old lists keeps their contents.
			displayedValues[0] = new List<string>();
			displayedValues[1] = new List<string>();
			displayedValues[2] = new List<string>();
		}
	}
}
