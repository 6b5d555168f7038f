/*
 * Applies the user's edits on the main form's setting boxes to the device. Most handlers read the
 * chosen box position or typed text, wrap it in an AmaElements element, pass it to addControl and
 * sendControl for that element's MIB node, and show a localized error if any step throws. Each
 * handler then calls updateControlsVisibility. Several handlers also refill the option lists of
 * dependent boxes. Later handlers turn a box position back into a device index by assuming those
 * lists, so the range, standard and DiSEqC choices must be made before the boxes that depend on
 * them. The field currentReceiverMode carries the last applied receiver mode from one call to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace solnelio.SNMPManager
{
public partial class frmMain : System.Windows.Forms.Form, UndoRedoBySeralization.IRowPoolOwner
{
	/// <summary>
	/// Sends the chosen sound carrier position unchanged; no list mapping is needed for this box.
	/// </summary>
	private void cbSCSAT_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbSCSAT.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
            try
            {
				Element = new AmaElements.AmaSoundCarrierSAT(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaSoundCarrier, Element, true);
			}
			catch (Exception err)
			{
				// The exception message is used as a resource key, so the dialog shows the
				// localized text stored under that key.
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set SC Sat");
			}
			// This sits outside the try, so visibility is refreshed even when the send failed.
			this.updateControlsVisibility();
		}

	private void cbDVBStd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbDVBStd.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// For ranges 1 and 3 the box shows only a subset of the standards, so the box
				// position is mapped to the full standard index first. For range 0 and any other
				// range the position is sent unchanged.
				if (this.cbRange.SelectedIndex == 1)
				{
					intVal = AmaElements.AmaDVBStandard.GetIndxFromTVList(intVal);
				}
				else if (this.cbRange.SelectedIndex == 3)
				{
					intVal = AmaElements.AmaDVBStandard.GetIndxFromRCList(intVal);
				}
				Element = new AmaElements.AmaDVBStandard(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaDVBStandard, Element, true);
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set DVB Std");
			}
			this.updateControlsVisibility();

			// The dependent lists are rebuilt from intVal. For ranges 1 and 3 this is the mapped
			// standard index, not the box position. Each list's Text is reset to its placeholder
			// resource, so no stale choice stays visible.
			if (this.cbRange.SelectedIndex == 1)
			{
				this.cbModulation.Items.Clear();
				this.cbModulation.Text = m_ResourceManager.GetString ("Modulation_Text");
				this.cbSymbolRate.Items.Clear();
				this.cbSymbolRate.Text = m_ResourceManager.GetString ("SymbolRate_Text");
				this.cbReceiverMode.Items.Clear();
				// Standards 7, 8 and 9 leave all three lists empty. Standard 3 fills modulation
				// but no symbol rates. Standard 6 is the only one given the T2 receiver modes. Any
				// index not listed here, such as 0 or 1, also leaves the lists empty.
				switch (intVal)
				{
					case 7:
					case 8:
					case 9:
						break;
					case 2:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDVBCModValuesText());
						this.cbSymbolRate.Items.AddRange(AmaElements.AmaSymbolRate.GetDVBCSymbRValuesText());
						this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
						break;
					case 3:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDVBTModValuesText());
						this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
						break;
					case 6:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDVBTModValuesText());
						this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDVBT2());
						break;
					case 4:
					case 5:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDocsisModValuesText());
						this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
						break;
					case 10:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDocsisModValuesText());
						this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
						break;
				}
			}
			else if (this.cbRange.SelectedIndex == 0)
			{
				this.cbSymbolRate.Items.Clear();
				this.cbSymbolRate.Text = m_ResourceManager.GetString ("SymbolRate_Text");

				// In range 0 the raw position picks the symbol rate list: position 0 gets the
				// DVB-S rates and any other position gets the DVB-S2 rates. The modulation list is
				// not touched in this range.
				if (intVal == 0)
				{
					this.cbSymbolRate.Items.AddRange(AmaElements.AmaSymbolRate.GetDVBSSymbRValuesText());
				}
				else
				{
					this.cbSymbolRate.Items.AddRange(AmaElements.AmaSymbolRate.GetDVBS2SymbRValuesText());
				}

				this.cbReceiverMode.Items.Clear();				
				this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
			}
			else if (this.cbRange.SelectedIndex == 3)
			{
				this.cbModulation.Items.Clear();
				this.cbModulation.Text = m_ResourceManager.GetString ("Modulation_Text");
				this.cbSymbolRate.Items.Clear();
				this.cbSymbolRate.Text = m_ResourceManager.GetString ("SymbolRate_Text");

				// Standard 8 and any unlisted standard leave modulation and symbol rate empty.
				// Standard 7 fills modulation only.
				switch (intVal)
				{
					case	2:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDVBCModValuesText());
						this.cbSymbolRate.Items.AddRange(AmaElements.AmaSymbolRate.GetDVBCSymbRValuesText());
						break;
					case	7:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetDocsisModValuesText());
						break;
					case	9:
						this.cbModulation.Items.AddRange(AmaElements.AmaModulation.GetPRBSModValuesText());
						this.cbSymbolRate.Items.AddRange(AmaElements.AmaSymbolRate.GetPRBSSymbRValuesText());
						break;
					case	8:
						break;
				}
				// In range 3 the receiver mode list is rebuilt with the non-T2 digital modes for
				// every standard, after the switch.
				this.cbReceiverMode.Items.Clear();
				this.cbReceiverMode.Items.AddRange(AmaElements.AmaReceiverMode.GetValuesTextDigitalNotT2());
			}			
		}

	private void cbModulation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbModulation.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// The modulation box shows only the modes allowed for the current standard.
				// GetInternalIndex maps the box position to the device's modulation index, based
				// on the standard whose localized name is shown in cbDVBStd. Standards 4, 5, 7 and 10
				// share one list. Any standard not matched here sends the box position unchanged.
				if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[4]))
					|| this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[5]))
					|| this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[7]))
					|| this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[10])))
				{
					intVal = AmaElements.AmaModulation.GetInternalIndex (intVal, 4);
				}
				else if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[3])))
				{
					intVal = AmaElements.AmaModulation.GetInternalIndex (intVal, 3);
				}
				else if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[6])))
				{
					intVal = AmaElements.AmaModulation.GetInternalIndex (intVal, 6);
				}
				else if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[2])))
				{
					intVal = AmaElements.AmaModulation.GetInternalIndex (intVal, 2);
				}
				else if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[9])))
				{
					intVal = AmaElements.AmaModulation.GetInternalIndex (intVal, 9);
				}
				
				// intVal is now the device's modulation index, or the unchanged box position when
				// no standard matched above.
				Element = new AmaElements.AmaModulation(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaModulation, Element, true);
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Modulation");
			}

			this.updateControlsVisibility();

			// Automatically set Symbol Rate 5057 for QAM-64 and Symbol Rate 5361 for QAM-256: Docsis In Band Mode
			if (this.cbRange.SelectedIndex == 3
				&& this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[7])))
			{
				// intVal here is the mapped internal index, so internal 4 and 6 are tested. The
				// rate is only written as box text; nothing is sent from this handler.
				if (intVal == 4)	// Mode = 5 = QAM-64
				{
					this.cbSymbolRate.Text = 5057.ToString();
				}
				else if (intVal == 6)	// Mode = 7 = QAM-256
				{
					this.cbSymbolRate.Text = 5361.ToString();
				}
			}
		}

	private void cbSymbolRate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbSymbolRate.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// The box position is offset so that it lines up with the device's symbol rate
				// index. Under standard 1, position 0 is sent as 3; under standard 9, position 2
				// is sent as 7. For any other standard the position is sent as is.
				if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[1])))
				{
					intVal = intVal + 3;
				}
				else if (this.cbDVBStd.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaDVBStandard.Keys[9])))
				{
					intVal = intVal + 5;
				}
				
				Element = new AmaElements.AmaSymbolRate(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaSymbolRate, Element, true);
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Symbol Rate");
			}

			this.updateControlsVisibility();
		}

	private void cbDVBTBW_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sends the chosen DVB-T channel bandwidth position unchanged.
			int intVal = this.cbDVBTBW.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				Element = new AmaElements.AmaDVBTChannelBandwidth(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaDVBTChannelBW, Element, true);
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set DVBT BW");
			}

			this.updateControlsVisibility();
		}

	private void cbRemoteSupplyVoltage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sends the chosen remote supply voltage position unchanged.
			int intVal = this.cbRemoteSupplyVoltage.SelectedIndex;
			AmaElements.IAmaElement Element = null;
		
			try
			{
				Element = new AmaElements.AmaRemoteSupplyVoltage(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaRemoteSupplyVoltage, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Remote Supply Voltage");
			}

			this.updateControlsVisibility();
		}

	private void cbVideoPolarity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sends the chosen video polarity position unchanged.
			int intVal = this.cbVideoPolarity.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				Element = new AmaElements.AmaVideoPolarity(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaVideoPolarity, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Video Polarity");
			}

			this.updateControlsVisibility();
		}

	private void cbCRL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbCRL.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen CRL position unchanged.
				Element = new AmaElements.AmaCRL(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaCRL, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set CRL");
			}

			this.updateControlsVisibility();

			// Choosing a CRL resets the AGC box to its first entry's text and its full list.
			// cbAGC_SelectedIndexChanged does the same to this box, so each change puts the other
			// setting back to its default text.
			this.cbAGC.Items.Clear();
			this.cbAGC.Text = m_ResourceManager.GetString (AmaElements.AmaAGC.Keys[0]);
			this.cbAGC.Items.AddRange(AmaElements.DefaultAmaEnum.GetValuesText (AmaElements.AmaAGC.Keys.ToArray()));			
			
			// The hum reading is dropped from the handled controls and its label is blanked. The
			// phase jitter label is kept only when CRL position 1 was chosen.
			this.removeControl(new AmaElements.MeasuredValues.AmaHum());			
			this.lblAmaHum.Text = "";
			if (1 != intVal)
			{
				this.lblAmaPJ.Text = "";
			}
		}

	private void cbAGC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbAGC.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen AGC position unchanged.
				Element = new AmaElements.AmaAGC(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaAGC, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set AGC");
			}

			this.updateControlsVisibility();

			// Mirrors the CRL handler: the CRL box is reset and the phase jitter reading is
			// removed. The hum label survives only when AGC position 1 was chosen.
			this.cbCRL.Items.Clear();
			this.cbCRL.Text = m_ResourceManager.GetString (AmaElements.AmaCRL.Keys[0]);
			this.cbCRL.Items.AddRange(AmaElements.DefaultAmaEnum.GetValuesText (AmaElements.AmaCRL.Keys.ToArray()));		
			
			this.removeControl(new AmaElements.MeasuredValues.AmaPhaseJitter());			
			this.lblAmaPJ.Text = "";
			if (1 != intVal)
			{
				this.lblAmaHum.Text = "";
			}
		}

	private void cbAFC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbAFC.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen AFC position unchanged.
				Element = new AmaElements.AmaAFC(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaAFC, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set AFC");
			}

			this.updateControlsVisibility();
		}

	private void cbAnalyzerFreeze_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbAnalyzerFreeze.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen analyzer freeze position unchanged.
				Element = new AmaElements.AnalyzerControl.AmaAnalyzerFreeze(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaAnalyzerFreeze, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Anlazyer Freeze Mode");
			}

			this.updateControlsVisibility();
		}

	private void cbAnalyzerMaxHold_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbAnalyzerMaxHold.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen analyzer max hold position unchanged.
				Element = new AmaElements.AnalyzerControl.AmaAnalyzerMaxHold(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaAnalyzerMaxHold, Element, true);	
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Anlazyer Max Hold Mode");
			}
			
			this.updateControlsVisibility();
		}

	private void cbDiSEqCVersion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbDiSEqCVersion.SelectedIndex;
			AmaElements.IAmaElement Element = null;

			try
			{
				// Sends the chosen DiSEqC version position unchanged.
				Element = new AmaElements.AmaLNBDiseqcVersion(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBDiseqcVersion, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set DiSEqC Version");
			}

			this.updateControlsVisibility();

			// The LNB layer list depends on the version. Position 0 gets the DiSEqC-off layers,
			// and every other position gets the DiSEqC layers. The position list is rebuilt only
			// when DiSEqC is on: Unicable (5) gets its own position list and the other versions
			// get the full key list.
			this.cbLNBLayer.Items.Clear();
			this.cbLNBLayer.Text = m_ResourceManager.GetString("LNBLayer_Text");

			if (0 == intVal) // DiSEqC Off
			{
				this.cbLNBLayer.Items.AddRange(AmaElements.AmaLNBLayer.GetDiseqcOffValuesText());
			}
			else if (5 == intVal) // Unicable
			{
				this.cbLNBLayer.Items.AddRange(AmaElements.AmaLNBLayer.GetDiseqcValuesText());
				this.cbDiSEqCPosition.Items.Clear();
				this.cbDiSEqCPosition.Text = m_ResourceManager.GetString("DiSEqCPosition_Text");
				this.cbDiSEqCPosition.Items.AddRange(AmaElements.AmaLNBDiseqcPosition.GetDiseqcPosUnicValuesText());
			}
			else
			{
				this.cbLNBLayer.Items.AddRange(AmaElements.AmaLNBLayer.GetDiseqcValuesText());
				this.cbDiSEqCPosition.Items.Clear();
				this.cbDiSEqCPosition.Text = m_ResourceManager.GetString("DiSEqCPosition_Text");
				this.cbDiSEqCPosition.Items.AddRange(AmaElements.DefaultAmaEnum.GetValuesText (AmaElements.AmaLNBDiseqcPosition.Keys.ToArray()));
			}

			// With Unicable the HF/IF box is cut to the single entry for key 1, and the frequency
			// box is cleared. This happens only when that entry is not already shown, so choosing
			// Unicable again keeps a frequency that was typed. Any other version restores the full
			// HF/IF list and leaves its text as it is.
			if (5 == intVal) // Unicable
			{
				if (!this.cbHFIF.Text.Equals (m_ResourceManager.GetString (AmaElements.AmaHfIf.Keys[1])))
				{
					this.cbHFIF.Items.Clear();
					this.cbHFIF.Text = m_ResourceManager.GetString (AmaElements.AmaHfIf.Keys[1]);
					this.cbHFIF.Items.AddRange (new object [] {m_ResourceManager.GetString (AmaElements.AmaHfIf.Keys[1])});
					this.txtFrequency.Text = "";
				}
			}
			else
			{
				this.cbHFIF.Items.Clear();
				this.cbHFIF.Items.AddRange(AmaElements.DefaultAmaEnum.GetValuesText (AmaElements.AmaHfIf.Keys.ToArray()));
			}
		}

	private void cbDiSEqCPosition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbDiSEqCPosition.SelectedIndex;
			AmaElements.IAmaElement Element = null;

			try
			{
				// Sends the chosen DiSEqC position unchanged.
				Element = new AmaElements.AmaLNBDiseqcPosition(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBDiseqcPosition, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set DiSEqC Position");
			}

			this.updateControlsVisibility();
		}


	private void cbLNBLayer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbLNBLayer.SelectedIndex;
			AmaElements.IAmaElement Element = null;

			try
			{
				// The layer value is shifted by 5 when DiSEqC is on and the chosen text is not the
				// first layer key. For example, with a DiSEqC version chosen, an entry at position
				// 2 whose text differs from key 0 is sent as 7. With DiSEqC off, or with the key 0
				// entry chosen, the position is sent unchanged.
				if (   !this.cbLNBLayer.Text.Equals(m_ResourceManager.GetString(AmaElements.AmaLNBLayer.Keys[0]))
					&& !this.cbDiSEqCVersion.Text.Equals(m_ResourceManager.GetString(AmaElements.AmaLNBDiseqcVersion.Keys[0])))
				{
					intVal += 5;
				}
				
				Element = new AmaElements.AmaLNBLayer(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBLayer, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set LNB Layer");
			}
			
			this.updateControlsVisibility();

			// This tests the possibly shifted value, so the HF/IF box is limited to its key 0
			// entry only when 0 was sent. Otherwise the full HF/IF list is restored.
			if (0 == intVal) // DiSEqC Off
			{
				this.cbHFIF.Items.Clear();
				this.cbHFIF.Text = m_ResourceManager.GetString (AmaElements.AmaHfIf.Keys[0]);
				this.cbHFIF.Items.AddRange (new object [] {m_ResourceManager.GetString (AmaElements.AmaHfIf.Keys[0])});					
			}				
			else
			{
				this.cbHFIF.Items.Clear();
				this.cbHFIF.Items.AddRange(AmaElements.DefaultAmaEnum.GetValuesText (AmaElements.AmaHfIf.Keys.ToArray()));				
			}
		}
	
	private void cbUncommSwitch_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbUncommSwitch.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen uncommitted switch position unchanged.
				Element = new AmaElements.AmaLNBDiseqcUncommSwitch(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Uncommitted Switch");
			}

			this.updateControlsVisibility();
		}
	
	private void cbDiSEqCRepeats_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbDiSEqCRepeats.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen DiSEqC repeat count position unchanged.
				Element = new AmaElements.AmaLNBDiseqcRepeats(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBDiseqcRepeats, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set DiSEqC Repeats");
			}

			this.updateControlsVisibility();
		}

	private void cbUnicableMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbUnicableMode.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen Unicable mode position unchanged.
				Element = new AmaElements.AmaLNBUnicableMode(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBUnicableMode, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Unicable Mode");
			}

			this.updateControlsVisibility();

			// Unicable mode 0 drops the LO reading from the handled controls and blanks its label,
			// so no old LO value stays shown.
			if (0 == intVal)
			{
				this.removeControl(new AmaElements.AmaLNBUnicableLO());
				this.lblAmaLNBUnicableLO.Text = "";
			}
		}

	private void cbUnicableSCRAdd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbUnicableSCRAdd.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen SCR address position unchanged. The meaning of the position
				// depends on the list that cbUnicableBank last loaded.
				Element = new AmaElements.AmaLNBUnicableSCRAdd(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBUnicableSCRAddress, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Unicable SCR Address");
			}

			this.updateControlsVisibility();
		}
	
	private void cbUnicableBank_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbUnicableBank.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen Unicable bank position unchanged.
				Element = new AmaElements.AmaLNBUnicableBank(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBUnicableBank, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Unicable Bank");
			}

			this.updateControlsVisibility();

			// The SCR address list follows the bank. Bank 1 gets its own list, and any other
			// position, including none chosen, gets the bank 0 list.
			this.cbUnicableSCRAdd.Items.Clear();
			this.cbUnicableSCRAdd.Text = m_ResourceManager.GetString("UnicableSCRAdd_Text");
			if (1 == intVal)
			{
				this.cbUnicableSCRAdd.Items.AddRange(AmaElements.AmaLNBUnicableSCRAdd.GetUnicBank1ValuesText());
			}
			else
			{
				this.cbUnicableSCRAdd.Items.AddRange(AmaElements.AmaLNBUnicableSCRAdd.GetUnicBank0ValuesText());
			}
		}

	private void cbUnicableLO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int intVal = this.cbUnicableLO.SelectedIndex;
			AmaElements.IAmaElement Element = null;
			
			try
			{
				// Sends the chosen Unicable LO position unchanged.
				Element = new AmaElements.AmaLNBUnicableLO(intVal);
				this.addControl(Element);
				this.sendControl(Mib.Mib.NodeName.amaLNBUnicableLO, Element, true);				
			}
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Unicable LO");
			}

			this.updateControlsVisibility();
		}

	private void cbSCSAT_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only the Return key applies the typed sound carrier; the element is built from the
			// text instead of a box position.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				AmaElements.IAmaElement Element = null;
				String strVal = this.cbSCSAT.Text;
			
				try
				{
					Element = new AmaElements.AmaSoundCarrierSAT(strVal);
					this.addControl(Element);
					this.sendControl(Mib.Mib.NodeName.amaSoundCarrier, Element, true);
				}
				catch (Exception err)
				{
					// Typed text is refused with a message, not a resource key.
					this.showError(m_ResourceManager.GetString (err.Message) ?? err.Message,"Error During Set SC Sat");
				}

				this.updateControlsVisibility();
			}
		}
		
	private void cbSymbolRate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The typed symbol rate is checked against range 1 with rule set 1 and range 0 with
			// rule set 0. In any other range isValid stays false and nothing is sent.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				AmaElements.IAmaElement Element = null;
				string strVal = this.cbSymbolRate.Text;
				bool isValid = false;

				try
				{
					if (this.cbRange.SelectedIndex == 1)
					{
						isValid = AmaElements.AmaSymbolRate.ValidateInput (strVal, 1); // DVB-C Standard
						if (isValid)
						{
							// After a successful check, the box text is rewritten as the element's
							// KBd value. The send below still uses strVal, the text as it was
							// typed.
							this.cbSymbolRate.Text = AmaElements.AmaSymbolRate.GetKBdValue (new AmaElements.AmaSymbolRate (strVal)).ToString();
						}
					}
					else if (this.cbRange.SelectedIndex == 0)
					{
						isValid = AmaElements.AmaSymbolRate.ValidateInput (strVal, 0); // DVB-S Standard
						if (isValid)
						{
							this.cbSymbolRate.Text = AmaElements.AmaSymbolRate.GetKBdValue (new AmaElements.AmaSymbolRate (strVal)).ToString();
						}
					}
				}
				catch (Exception err)
				{
					// Errors thrown while checking carry plain messages, so err.Message is shown
					// directly and the box is cleared. If only the rewrite above throws, isValid
					// is already true and the send below still runs.
					this.showError(err.Message, "Error During Entry Symbol Rate");
					this.cbSymbolRate.Text = "";
				}				
				
				if (isValid)
				{
					try
					{
						Element = new AmaElements.AmaSymbolRate(strVal);
						this.addControl(Element);
						this.sendControl(Mib.Mib.NodeName.amaSymbolRate, Element, true);
					}
					catch (Exception err)
					{
						this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Symbol Rate");
					}

					this.updateControlsVisibility();
				}
			}
		}

	private void cbReceiverMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The mode is that of the chosen text: the analog list leaves out the constellation, so
			// its third entry is the scope (3), not position 2.
			int intVal = AmaElements.AmaReceiverMode.Keys.FindIndex(k => AmaElements.ResHandlerAmaElements.resourceMgr.GetString(k).Equals(this.cbReceiverMode.SelectedItem));
			// Null means nothing was chosen yet, so the element methods are left untouched. Any
			// text not found gives -1, which falls to the default branch.
			AmaElements.IAmaElement Element = null;

			try
			{
                // The previously applied mode is switched off before the new one is switched on.
                // Mode 1 is left by sending device mode 0 and blanking the channel label; modes 2
                // and 3 send 0 to the constellation or scope node.
                switch (currentReceiverMode)
                {
                    case 0:
                        break;
                    case 1:
                        // Set some fields to Blank
                        this.lblAmaChannel.Text = "";
						
                        Element = new AmaElements.AmaDeviceMode(0);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaDeviceMode, Element, true);
						
                        break;

                    case 2:
                        Element = new AmaElements.AmaConstDiag(0);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaConstDiag, Element, true);
                        break;

                    case 3:
                        Element = new AmaElements.AmaScope(0);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaScope, Element, true);
                        break;
                }

                // The new mode is switched on by sending 1 to its node. Mode 1 first clears the
                // displayed values. Mode 0, or a text that was not found, only re-enables the
                // controls.
                switch (intVal)
                {
                    case 1:
                        this.clearDisplayedValues();
						
                        Element = new AmaElements.AmaDeviceMode(1);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaDeviceMode, Element, true);
                        break;

                    case 2:
                        Element = new AmaElements.AmaConstDiag(1);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaConstDiag, Element, true);
                        break;

                    case 3:
                        Element = new AmaElements.AmaScope(1);
                        this.addControl(Element);
						this.sendControl (Mib.Mib.NodeName.amaScope, Element, true);
                        break;

                    default:
                        this.enableControls();
                        break;
                }
                // The mode is recorded only if every send succeeded, so after a failure the next
                // change again tries to switch off the old mode.
                currentReceiverMode = intVal;
            }
			catch (Exception err)
			{
				this.showError(m_ResourceManager.GetString (err.Message),"Error During Set Device Mode");
			}

			this.updateControlsVisibility();
		}
			
	private void txtRecall_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The typed recall number is parsed as an integer. A non-numeric entry makes int.Parse
			// throw, and that is reported through the catch below.
			if (e.KeyCode == System.Windows.Forms.Keys.Return 
				|| e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				AmaElements.IAmaElement Element = null;
				String strVal = this.txtRecall.Text;
			
				try
				{
					Element = new AmaElements.AmaRecall(int.Parse((String) strVal));
					this.addControl(Element);
					// Displayed values are cleared before the recall is sent. The default
					// controls, remote control components and control texts are then rebuilt,
					// because the recalled set replaces the current settings.
					this.clearDisplayedValues();
					this.sendControl(Mib.Mib.NodeName.amaRecall, Element, true);

					this.createDefaultControls();
					this.InitializeRemoteControlComponents ();
					this.ResetControlTexts();

					// If an agent is chosen, the first selected agent is asked for its values
					// again, so the form shows the recalled settings.
					if (this.lbxAgents.SelectedItem != null)
					{
						this.sbMngrStatus.Text = m_ResourceManager.GetString ("State_GetVals");
						AgentSettings ag = (AgentSettings)this.lbxAgents.SelectedItems[0];
						this.sendStartRequest(ag);
					}

					// Here visibility is refreshed only on success; on failure the recall box is
					// cleared instead.
					this.updateControlsVisibility();
				}
				catch (Exception err)
				{
					// A number outside 1..200 or no number is refused with a message, not a resource key.
					this.showError(m_ResourceManager.GetString (err.Message) ?? err.Message,"Error During Set Recall");
					this.txtRecall.Text = "";
				}
			}
		}

	private void txtDiSEqCRecall_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return 
				|| e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				AmaElements.IAmaElement Element = null;
				String strVal = this.txtDiSEqCRecall.Text;
			
				try
				{
					// The typed DiSEqC recall number is parsed and sent. Any error is shown with
					// its raw message, and the box text is kept.
					Element = new AmaElements.AmaLNBDiseqcRecall(int.Parse((String) strVal));
					this.addControl(Element);
					this.sendControl(Mib.Mib.NodeName.amaLNBDiseqcRecall, Element, true);
				}
				catch (Exception err)
				{
					this.showError(err.Message, "Error During Set DiSEqC Recall");
				}

				this.updateControlsVisibility();
			}
		}
	}
}
