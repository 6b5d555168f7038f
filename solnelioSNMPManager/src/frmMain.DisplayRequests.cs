/*
 * Runs a staged refresh of the measurement display for the agent selected in lbxAgents, and builds
 * the value lists for several of the SNMP get requests that refresh uses. updateDisplayRequest
 * reads the static displayState and compares the text now shown in the range, analog/digital,
 * standard, lock, DiSEqC and Unicable labels. From that it writes the next stage and calls one
 * send*Request with the selected AgentSettings. Some branches instead blank stale labels and call
 * the method again, so the next stage runs at once. The builders at the end of the file run as
 * Dart.Snmp slave-thread methods: each clears the static values list, queues Ama elements through
 * addValue and passes the same AgentSettings to sendMultipleValsRequests or
 * sendSingleValueRequest. StateDone ends a cycle by restarting the refresh timer.
 */
using System;
using System.Linq;
using solnelio.AmaElements;

namespace solnelio.SNMPManager
{
	public partial class frmMain : global::System.Windows.Forms.Form, global::UndoRedoBySeralization.IRowPoolOwner
	{
		/// <summary>
		/// Advances the display state machine by at least one stage. It needs a selected agent and
		/// an empty toBeReceived; otherwise it at most updates the status text. The stage comes
		/// from the static displayState. Every branch that sends a request writes the following
		/// stage before sending, so any later call continues from there. Branches that need no
		/// request for the current labels set a stage and call this method again, so one call can
		/// pass through several stages before anything is sent.
		/// </summary>
		private void updateDisplayRequest()
		{
			// With no agent selected the method returns without touching the status bar or the
			// stage.
			if (this.lbxAgents.SelectedIndex > -1)
			{
				// While toBeReceived holds entries, no new request is started and displayState is
				// left as it is; only the else branch at the end runs.
				if (global::solnelio.SNMPManager.frmMain.toBeReceived.Count == 0)
				{
					frmMain.DisplayStates displayStates = frmMain.DisplayStates.Start;
					// Snapshot of the shared stage, taken before any branch below overwrites
					// displayState; the switch dispatches on this value.
					displayStates = global::solnelio.SNMPManager.frmMain.displayState;
					// SelectedItems[0] must be an AgentSettings or the cast throws. This single
					// object is the state passed to every request sent below, and its
					// RecordingMode is set here first.
					global::solnelio.SNMPManager.AgentSettings agentSettings = (global::solnelio.SNMPManager.AgentSettings)this.lbxAgents.SelectedItems[0];
					// RecordingMode is recomputed on every call from viewState. sendMeasFMRequest
					// and sendMeasTVARequest read it to change their value lists during long-term
					// recording.
					if (viewState == frmMain.ViewStates.LongtermRecording)
					{
						agentSettings.RecordingMode = true;
					}
					else
					{
						agentSettings.RecordingMode = false;
					}
					this.sbMngrStatus.Text = global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString("State_GetVals");
					// Controls are enabled only when the remote user label shows this manager's
					// own user name. Receiver mode 0 gets enableControls, and any other mode gets
					// the reduced set.
					if (this.lblAmaCurrentRemoteUser.Text.Equals(global::solnelio.SNMPManager.frmMain.userName.AmaUsername))
					{
						if (global::solnelio.SNMPManager.frmMain.currentReceiverMode == 0)
						{
							this.enableControls();
						}
						else
						{
							this.enableControlsForNotReceiverMode();
						}
					}
					frmMain.DisplayStates displayStates2 = displayStates;
					switch (displayStates2)
					{
					// Start stage: first settle control access from the remote user label, then
					// choose the first request from the receiver mode or, failing that, the
					// displayed range.
					case frmMain.DisplayStates.Start:
						// An empty label means no remote user is shown, so this manager sends its
						// own user and enables its controls. A different user name disables them,
						// and the request chain still continues below.
						if (this.lblAmaCurrentRemoteUser.Text.Equals(""))
						{
							this.sendCurrentRemoteUser();
							if (global::solnelio.SNMPManager.frmMain.currentReceiverMode == 0)
							{
								this.enableControls();
							}
							else
							{
								this.enableControlsForNotReceiverMode();
							}
						}
						else if (!this.lblAmaCurrentRemoteUser.Text.Equals(global::solnelio.SNMPManager.frmMain.userName.AmaUsername))
						{
							this.disableControls();
						}
						// Receiver mode 1 takes precedence over the range label and ends the cycle
						// with a single analyzer-mode request.
						if (global::solnelio.SNMPManager.frmMain.currentReceiverMode == 1)
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendAnalyzerModeRequest(agentSettings);
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[2])))
						{
							// Range labels are compared with localized strings from
							// m_ResourceManager keyed by AmaRange.Keys, so the label must hold
							// exactly the text of the current UI language. Keys[2] and Keys[4]
							// need one request and go straight to StateDone. Keys[3], Keys[5],
							// Keys[1] and Keys[0] continue in State1.
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendFMRequest(agentSettings);
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State1;
							this.sendRCRequest(agentSettings);
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[4])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendEMIRequest(agentSettings);
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State1;
							this.sendDABRequest(agentSettings);
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])) || this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State1;
							this.sendAnaDigRequest(agentSettings);
						}
						else
						{
							// No range string matched. displayState stays Start, so the next call
							// runs the Start stage again.
							this.sendStartRequest(agentSettings);
						}
						break;
					// State1 refines the range. Keys[1] and Keys[0] split on the A or D marker in
					// lblAmaAnaDig. Keys[5] branches on the lock label, and Keys[3] on whether a
					// symbol rate is shown.
					case frmMain.DisplayStates.State1:
						if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
						{
							// Contains, not Equals: the label only has to include the enum name. A
							// is tested before D, so a label containing both takes the A path. A
							// label with neither sends nothing and leaves the stage at State1.
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State2;
								this.sendTVARequest(agentSettings);
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State2;
								this.sendTVDRequest(agentSettings);
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
						{
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
								// For Keys[0], the A branch jumps to State3, while the D branch
								// below goes to State2.
								this.sendSatARequest(agentSettings);
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State2;
								this.sendSatDRequest(agentSettings);
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[5])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							// The lock label is compared with the literal "LOCK", not a localized
							// string. When it is locked, laststateisunlocked is cleared and the
							// locked variant is requested. Otherwise the flag is set, the quality
							// labels are blanked so old figures do not remain, and the plain DAB
							// request is repeated.
							if (this.lblAmaState.Text.Equals("LOCK"))
							{
								global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
								this.sendDABLockedRequest(agentSettings);
							}
							else
							{
								global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
								this.lblAmaMER.Text = "";
								this.lblAmaPreBER.Text = "";
								this.lblAmaPostBER.Text = "";
								this.lblAmaPE.Text = "";
								this.sendDABRequest(agentSettings);
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
						{
							// A shown symbol rate leads to the modulation request in State2. An
							// empty one blanks the quality labels, sets StateDone and recurses,
							// which reaches the StateDone case within this same call.
							if (!this.lblAmaSymbolRate.Text.Equals(""))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State2;
								this.sendRCModRequest(agentSettings);
							}
							else
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								this.lblAmaMER.Text = "";
								this.lblAmaPreBER.Text = "";
								this.lblAmaPostBER.Text = "";
								this.lblAmaPE.Text = "";
								this.lblAmaFEC.Text = "";
								this.lblAmaFrequencyOffset.Text = "";
								this.updateDisplayRequest();
							}
						}
						break;
					// State2 chooses the standard-specific request once the analog/digital split
					// and the standard label are known.
					case frmMain.DisplayStates.State2:
						if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
						{
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
								this.sendTVARequest(agentSettings);
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
							{
								// The standard label is matched two ways: Keys[3] and Keys[6]
								// through the resource manager, while Values[2], Values[5] and
								// Values[4] are compared as raw strings with no lookup.
								if (this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[3])) || this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[6])))
								{
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
									this.sendDVBTRequest(agentSettings);
								}
								else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
								{
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
									this.sendDVBCRequest(agentSettings);
								}
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
						{
							// Both conditions must hold: the D marker and the localized Keys[1]
							// standard. The lock label then picks the locked request or a reset
							// plus the plain request.
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()) && this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[1])))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
								if (this.lblAmaState.Text.Equals("LOCK"))
								{
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
									this.sendDVBS2LockedRequest(agentSettings);
								}
								else
								{
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
									this.lblAmaMER.Text = "";
									this.lblAmaPreBER.Text = "";
									this.lblAmaPostBER.Text = "";
									this.lblAmaPE.Text = "";
									this.lblAmaFEC.Text = "";
									this.lblAmaFrequencyOffset.Text = "";
									this.sendDVBS2Request(agentSettings);
								}
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()) && this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[0])))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
								if (this.lblAmaState.Text.Equals("LOCK"))
								{
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
									this.sendSatDLockedRequest(agentSettings);
								}
								else
								{
									// Example: in State2 with range Keys[0], the D marker,
									// standard Keys[0] and a lock label other than "LOCK", the
									// labels are blanked and displayState becomes State3. The
									// recursive call then enters the State3 case, whose Keys[0]
									// branch moves to State4 and sends sendDisVerRequest.
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
									this.lblAmaMER.Text = "";
									this.lblAmaPreBER.Text = "";
									this.lblAmaPostBER.Text = "";
									this.lblAmaPE.Text = "";
									this.lblAmaFEC.Text = "";
									this.lblAmaFrequencyOffset.Text = "";
									this.updateDisplayRequest();
								}
							}
							else if (!this.lblAmaSoundCarrier.Text.Equals(""))
							{
								// Neither digital pairing matched but a sound carrier is shown.
								// The stage moves to State3 and recurses, which for this range
								// continues to State4.
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State3;
								this.updateDisplayRequest();
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
						{
							// Locked: the standard label selects one request among Values[7],
							// Values[2] and Values[9]. For any other standard no request is sent,
							// and the stage is still StateDone.
							if (this.lblAmaState.Text.Equals("LOCK"))
							{
								global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[7]))
								{
									this.sendUSDOCLockedRequest(agentSettings);
								}
								else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]))
								{
									this.sendDVBCLockedRequest(agentSettings);
								}
								else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[9]))
								{
									this.sendPRBSLockedRequest(agentSettings);
								}
							}
							else
							{
								// Unlocked: the cable-quality labels are blanked, and the
								// recursion with StateDone sets the idle status and restarts the
								// refresh timer.
								global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
								this.lblAmaMER.Text = "";
								this.lblAmaPreBER.Text = "";
								this.lblAmaPE.Text = "";
								this.lblAmaDocsisDF.Text = "";
								this.lblAmaRemoteSupplyCurrent.Text = "";
								this.lblAmaPJ.Text = "";
								this.lblAmaHum.Text = "";
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								this.updateDisplayRequest();
							}
						}
						break;
					// State3 finishes the Keys[1] and Keys[0] ranges: sound carrier or lock state
					// for Keys[1], and the DiSEqC chain for Keys[0].
					case frmMain.DisplayStates.State3:
						if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
						{
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.A.ToString()))
							{
								// Sound carrier Keys[2] gets one more request. Keys[0] and Keys[1]
								// need none and end the cycle through the recursive StateDone
								// call. Any other text sends nothing and keeps State3.
								if (this.lblAmaSoundCarrier.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[2])))
								{
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
									this.sendTVANicamRequest(agentSettings);
								}
								else if (this.lblAmaSoundCarrier.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[0])) || this.lblAmaSoundCarrier.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaSoundCarrierTV.Keys[1])))
								{
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
									this.updateDisplayRequest();
								}
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
							{
								if (this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[3])) || this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[6])))
								{
									// Locked means the DVBT locked request; otherwise eleven
									// labels are reset and the cycle ends through recursion.
									if (this.lblAmaState.Text.Equals("LOCK"))
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										this.sendDVBTLockedRequest(agentSettings);
									}
									else
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
										this.lblAmaMER.Text = "";
										this.lblAmaPreBER.Text = "";
										this.lblAmaPostBER.Text = "";
										this.lblAmaPE.Text = "";
										this.lblAmaRemoteSupplyCurrent.Text = "";
										this.lblAmaModulation.Text = "";
										this.lblAmaFEC.Text = "";
										this.lblAmaGuardInterval.Text = "";
										this.lblAmaCellID.Text = "";
										this.lblAmaFFT.Text = "";
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										this.updateDisplayRequest();
									}
								}
								else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
								{
									if (this.lblAmaState.Text.Equals("LOCK"))
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										// Values[4] is tested before Values[5]. The only remaining
										// member of the group, Values[2], falls through to the
										// DVBC locked request.
										if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
										{
											this.sendUSDOCLockedRequest(agentSettings);
										}
										else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]))
										{
											this.sendEUDOCLockedRequest(agentSettings);
										}
										else
										{
											this.sendDVBCLockedRequest(agentSettings);
										}
									}
									else
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
										this.lblAmaMER.Text = "";
										this.lblAmaPreBER.Text = "";
										this.lblAmaPE.Text = "";
										this.lblAmaDocsisDF.Text = "";
										this.lblAmaRemoteSupplyCurrent.Text = "";
										this.lblAmaPJ.Text = "";
										this.lblAmaHum.Text = "";
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										this.updateDisplayRequest();
									}
								}
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
						{
							// Only the Keys[0] range reaches State4; the DiSEqC and LNB stages
							// below follow only from here.
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State4;
							this.sendDisVerRequest(agentSettings);
						}
						break;
					// State4 is unconditional: the LNB layer request is always sent next, and
					// State5 then reads its result from lblAmaDiseqcVersion.
					case frmMain.DisplayStates.State4:
						global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State5;
						this.sendLNBLayerRequest(agentSettings);
						break;
					case frmMain.DisplayStates.State5:
						// For DiSEqC Keys[0], an empty LNB label selects the supply-voltage
						// request and a filled one the supply-current request. Keys[1] and Keys[4]
						// share the position request. Only Keys[5] continues, to State6.
						if (this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[0])))
						{
							if (this.lblAmaLNB.Text.Equals(""))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								this.sendRemSuppVoltRequest(agentSettings);
							}
							else
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								this.sendRemSuppCurrRequest(agentSettings);
							}
						}
						else if (this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[1])) || this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[4])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendDisPosRequest(agentSettings);
						}
						else if (this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[2])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendDisV11Request(agentSettings);
						}
						else if (this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[3])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendDisV12Request(agentSettings);
						}
						else if (this.lblAmaDiseqcVersion.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaLNBDiseqcVersion.Keys[5])))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.State6;
							this.sendUnicableRequest(agentSettings);
						}
						break;
					case frmMain.DisplayStates.State6:
						// Values[1] is tested first with Contains, so it wins if the label also
						// contains Values[0]. Values[0] needs no request and ends the cycle by
						// recursion.
						if (this.lblAmaLNBUnicableMode.Text.Contains(AmaLNBUnicableMode.Values[1]))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.sendUnicableWDBRequest(agentSettings);
						}
						else if (this.lblAmaLNBUnicableMode.Text.Contains(AmaLNBUnicableMode.Values[0]))
						{
							global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
							this.updateDisplayRequest();
						}
						break;
					// No branch of this method sets State7, so this case only runs when the field
					// already holds it on entry. It repeats measurements and uses
					// laststateisunlocked to tell a fresh lock from a lock that persists.
					case frmMain.DisplayStates.State7:
						if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[1])))
						{
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()))
							{
								if (this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[3])) || this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[6])))
								{
									if (this.lblAmaState.Text.Equals("LOCK"))
									{
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										// Example: a pass with the label not "LOCK" sets the flag
										// to true and blanks labels. The next locked pass sees
										// true and sends the full DVBT locked request. Every later
										// locked pass sees false and only starts
										// sendMeasDVBTRequest.
										if (global::solnelio.SNMPManager.frmMain.laststateisunlocked)
										{
											this.sendDVBTLockedRequest(agentSettings);
										}
										else
										{
											// The measurement builder is started directly as a
											// slave thread on manager1, with the same
											// AgentSettings as its state.
											this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasDVBTRequest), agentSettings);
										}
										// The flag is cleared on both paths, so only the first
										// locked pass after an unlocked one sends the locked
										// request.
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
									}
									else
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
										this.lblAmaMER.Text = "";
										this.lblAmaPreBER.Text = "";
										this.lblAmaPostBER.Text = "";
										this.lblAmaPE.Text = "";
										this.lblAmaRemoteSupplyCurrent.Text = "";
										this.lblAmaModulation.Text = "";
										this.lblAmaFEC.Text = "";
										this.lblAmaGuardInterval.Text = "";
										this.lblAmaCellID.Text = "";
										this.lblAmaFFT.Text = "";
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										this.updateDisplayRequest();
									}
								}
								else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]) || this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
								{
									if (this.lblAmaState.Text.Equals("LOCK"))
									{
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										// Same fresh-lock rule as above. After an unlock, the
										// locked request is picked by Values[4], Values[5] or the
										// rest of the group; otherwise the matching measurement
										// thread is started.
										if (global::solnelio.SNMPManager.frmMain.laststateisunlocked)
										{
											if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
											{
												this.sendUSDOCLockedRequest(agentSettings);
											}
											else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]))
											{
												this.sendEUDOCLockedRequest(agentSettings);
											}
											else
											{
												this.sendDVBCLockedRequest(agentSettings);
											}
										}
										else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[4]))
										{
											this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasUSDOCRequest), agentSettings);
										}
										else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[5]))
										{
											this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasEUDOCRequest), agentSettings);
										}
										else
										{
											this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasDVBCRequest), agentSettings);
										}
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
									}
									else
									{
										global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
										this.lblAmaMER.Text = "";
										this.lblAmaPreBER.Text = "";
										this.lblAmaDocsisDF.Text = "";
										this.lblAmaPE.Text = "";
										this.lblAmaRemoteSupplyCurrent.Text = "";
										this.lblAmaPJ.Text = "";
										this.lblAmaHum.Text = "";
										global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
										this.updateDisplayRequest();
									}
								}
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[0])))
						{
							if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()) && this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[1])))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								if (this.lblAmaState.Text.Equals("LOCK"))
								{
									if (global::solnelio.SNMPManager.frmMain.laststateisunlocked)
									{
										this.sendDVBS2LockedRequest(agentSettings);
									}
									else
									{
										// Starting the thread does not block. The recursive call
										// right after it runs the StateDone case if toBeReceived
										// is still empty at that moment.
										this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasSatDRequest), agentSettings);
										this.updateDisplayRequest();
									}
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
								}
								else
								{
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
									this.lblAmaMER.Text = "";
									this.lblAmaPreBER.Text = "";
									this.lblAmaPostBER.Text = "";
									this.lblAmaPE.Text = "";
									this.lblAmaFEC.Text = "";
									this.lblAmaFrequencyOffset.Text = "";
									// Unlocked in State7 re-sends the plain DVBS2 request, where
									// the other unlocked branches only recurse.
									this.sendDVBS2Request(agentSettings);
								}
							}
							else if (this.lblAmaAnaDig.Text.Contains(AmaAnaDig.amaAnaDigsDisplayed.D.ToString()) && this.lblAmaDVBStandard.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaDVBStandard.Keys[0])))
							{
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								if (this.lblAmaState.Text.Equals("LOCK"))
								{
									if (global::solnelio.SNMPManager.frmMain.laststateisunlocked)
									{
										this.sendSatDLockedRequest(agentSettings);
									}
									else
									{
										this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasSatDRequest), agentSettings);
										this.updateDisplayRequest();
									}
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = false;
								}
								else
								{
									global::solnelio.SNMPManager.frmMain.laststateisunlocked = true;
									this.lblAmaMER.Text = "";
									this.lblAmaPreBER.Text = "";
									this.lblAmaPostBER.Text = "";
									this.lblAmaPE.Text = "";
									this.lblAmaFEC.Text = "";
									this.lblAmaFrequencyOffset.Text = "";
									this.updateDisplayRequest();
								}
							}
						}
						else if (this.lblAmaRange.Text.Equals(global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString(AmaRange.Keys[3])))
						{
							if (!this.lblAmaSymbolRate.Text.Equals(""))
							{
								if (this.lblAmaState.Text.Equals("LOCK"))
								{
									// This Keys[3] branch neither reads nor changes
									// laststateisunlocked. A lock with a shown symbol rate always
									// starts a measurement thread chosen by Values[7], Values[2]
									// or Values[9].
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
									if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[7]))
									{
										this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasJ83BRequest), agentSettings);
									}
									else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[2]))
									{
										this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasDVBCRequest), agentSettings);
									}
									else if (this.lblAmaDVBStandard.Text.Equals(AmaDVBStandard.Values[9]))
									{
										this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMeasPRBSRequest), agentSettings);
									}
								}
								else
								{
									this.lblAmaMER.Text = "";
									this.lblAmaPreBER.Text = "";
									this.lblAmaPostBER.Text = "";
									this.lblAmaPE.Text = "";
									this.lblAmaPJ.Text = "";
									this.lblAmaHum.Text = "";
									global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
									this.updateDisplayRequest();
								}
							}
							else
							{
								this.lblAmaMER.Text = "";
								this.lblAmaPreBER.Text = "";
								this.lblAmaPostBER.Text = "";
								this.lblAmaPE.Text = "";
								this.lblAmaPJ.Text = "";
								this.lblAmaHum.Text = "";
								global::solnelio.SNMPManager.frmMain.displayState = frmMain.DisplayStates.StateDone;
								this.updateDisplayRequest();
							}
						}
						break;
					// StateDone closes a cycle: idle status, a restarted refresh timer, and
					// optionally the next automatic tuning step.
					case frmMain.DisplayStates.StateDone:
						this.sbMngrStatus.Text = global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString("State_Idle");
						this.startRefreshValuesTimer();
						// Automatic tuning continues only in the TuningMemory view once control
						// setup is Done and tuning is Running or Done. The state is set to Done
						// before DoTuning is called.
						if (viewState == frmMain.ViewStates.TuningMemory && autoTuningSetControlsState == frmMain.AutomaticTuningSetControlsStates.Done && (automaticTuningState == frmMain.AutomaticTuningStates.Running || automaticTuningState == frmMain.AutomaticTuningStates.Done))
						{
							automaticTuningState = frmMain.AutomaticTuningStates.Done;
							this.DoTuning();
						}
						break;
					}
				}
				else
				{
					// Values are still outstanding, so the getting-values status is kept and the
					// stage is not advanced.
					this.sbMngrStatus.Text = global::solnelio.SNMPManager.frmMain.m_ResourceManager.GetString("State_GetVals");
				}
			}
		}

		/// <summary>
		/// Slave-thread method that queues the user name element and hands the request to one of
		/// the two senders. Errors are reported through manager1.Marshal rather than thrown.
		/// </summary>
		private void sendCurrentRemoteUserRequest(global::Dart.Snmp.ManagerSlave slave, object state)
		{
			try
			{
				// values is static and shared by every builder in this file. Clearing it drops
				// anything queued earlier, so the request carries only what is added below.
				global::solnelio.SNMPManager.frmMain.values.Clear();
				// Only the static userName element is queued, the same object whose AmaUsername
				// updateDisplayRequest compares with the remote user label.
				this.addValue(global::solnelio.SNMPManager.frmMain.userName);
				// state must be an AgentSettings; any other type throws InvalidCastException,
				// which the catch below handles. UseMultipleGetRequests picks the sender, and both
				// get the same state object.
				if (((global::solnelio.SNMPManager.AgentSettings)state).UseMultipleGetRequests)
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMultipleValsRequests), state);
				}
				else
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendSingleValueRequest), state);
				}
			}
			catch (global::System.Exception ex)
			{
				// The "clear" message is marshalled first and the exception second, so nothing
				// propagates out of the slave thread.
				this.manager1.Marshal(null, "clear");
				this.manager1.Marshal(ex);
			}
		}

		/// <summary>
		/// Builds the FM measurement list. In recording mode it is level only; otherwise sound
		/// state, station name and RDS PI code follow, four elements in all.
		/// </summary>
		private void sendMeasFMRequest(global::Dart.Snmp.ManagerSlave slave, object state)
		{
			try
			{
				global::solnelio.SNMPManager.frmMain.values.Clear();
				global::solnelio.SNMPManager.AgentSettings agentSettings = (global::solnelio.SNMPManager.AgentSettings)state;
				this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaLevel());
				// RecordingMode was set by updateDisplayRequest from viewState, so long-term
				// recording polls just the level.
				if (!agentSettings.RecordingMode)
				{
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaSoundState());
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaStationName());
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaRDSPICode());
				}
				if (agentSettings.UseMultipleGetRequests)
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMultipleValsRequests), state);
				}
				else
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendSingleValueRequest), state);
				}
			}
			catch (global::System.Exception ex)
			{
				this.manager1.Marshal(null, "clear");
				this.manager1.Marshal(ex);
			}
		}

		/// <summary>
		/// Queues the level element alone, then hands off to the sender chosen by
		/// UseMultipleGetRequests.
		/// </summary>
		private void sendMeasRCRequest(global::Dart.Snmp.ManagerSlave slave, object state)
		{
			try
			{
				global::solnelio.SNMPManager.frmMain.values.Clear();
				this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaLevel());
				if (((global::solnelio.SNMPManager.AgentSettings)state).UseMultipleGetRequests)
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMultipleValsRequests), state);
				}
				else
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendSingleValueRequest), state);
				}
			}
			catch (global::System.Exception ex)
			{
				this.manager1.Marshal(null, "clear");
				this.manager1.Marshal(ex);
			}
		}

		/// <summary>
		/// Queues level and EMI identification, in that order, with no dependence on recording
		/// mode.
		/// </summary>
		private void sendMeasEMIRequest(global::Dart.Snmp.ManagerSlave slave, object state)
		{
			try
			{
				global::solnelio.SNMPManager.frmMain.values.Clear();
				this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaLevel());
				this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaEMIIdentification());
				if (((global::solnelio.SNMPManager.AgentSettings)state).UseMultipleGetRequests)
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMultipleValsRequests), state);
				}
				else
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendSingleValueRequest), state);
				}
			}
			catch (global::System.Exception ex)
			{
				this.manager1.Marshal(null, "clear");
				this.manager1.Marshal(ex);
			}
		}

		/// <summary>
		/// Builds the TVA measurement list. Recording mode gives Level, State and AmaSN, three
		/// elements. Otherwise it gives Level, AmaSN, SCLevel, SoundState and CNICode, five
		/// elements.
		/// </summary>
		private void sendMeasTVARequest(global::Dart.Snmp.ManagerSlave slave, object state)
		{
			try
			{
				global::solnelio.SNMPManager.frmMain.values.Clear();
				global::solnelio.SNMPManager.AgentSettings agentSettings = (global::solnelio.SNMPManager.AgentSettings)state;
				this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaLevel());
				// AmaState is added only in recording mode and sits between level and AmaSN, so
				// element positions differ between the two modes.
				if (agentSettings.RecordingMode)
				{
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaState());
				}
				this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaSN());
				if (!agentSettings.RecordingMode)
				{
					this.addValue(new global::solnelio.AmaElements.MeasuredValues.AmaSCLevel());
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaSoundState());
					this.addValue(new global::solnelio.AmaElements.ReceivedParameters.AmaCNICode());
				}
				if (agentSettings.UseMultipleGetRequests)
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendMultipleValsRequests), state);
				}
				else
				{
					this.manager1.Start(new global::Dart.Snmp.SlaveThreadStart(this.sendSingleValueRequest), state);
				}
			}
			catch (global::System.Exception ex)
			{
				this.manager1.Marshal(null, "clear");
				// As in the other builders, errors end the request here: "clear" and the exception
				// are marshalled, and no sender thread is started.
				this.manager1.Marshal(ex);
			}
		}
	}
}
