/*
 * A modal settings dialog shows the discovery timeout, answer timeout and repeat time as text. It
 * returns them as integers through read-only properties after OK has checked that each parses. The
 * constructor fills the boxes from its arguments and sets the title, appending the address when
 * one is given. Address and community are passed back unchanged. Version reports SNMP v1 whatever
 * was passed in, and Security returns the instance created with the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dart.Snmp;
using System.Collections.Generic;


namespace solnelio.SNMPManager
{
	public class frmMessageSettings : Form
	{
        private string address;
        private string community;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.TextBox txtRepeatTime;
		private System.Windows.Forms.CheckBox chkMultipleRequests;
		private System.Windows.Forms.Label lblTimeout;
		private System.Windows.Forms.TextBox txtTimeout;
		private System.Windows.Forms.Label lblRepeatTime;
        private System.Windows.Forms.Label lblSettingsExplanation;
        private System.Windows.Forms.Label lblDiscoveryTimeout;
        private System.Windows.Forms.TextBox txtDiscoveryTimeout;

        /// <summary>
        /// Created with the form and returned as is by the Security property.
        /// </summary>
        Security security = new Security();

        /// <summary>
        /// The address must not be null, since address.Equals on null throws. An empty address
        /// gives the plain title; any other address is appended directly to the localized prefix.
        /// </summary>
        public frmMessageSettings(string address, string community, int timeout, int repeattime, int discoverytimeout, SnmpVersion version, bool useMultipleGetRequests, IDictionary<string, Dart.Snmp.Passwords> users, string selectedUser)
		{
			this.InitializeComponent();
            // Runs before the title is chosen, so the address-specific title below replaces the
            // generic one it sets.
            this.InitializeComponentTexts();

            this.address = address;
            if (address.Equals(""))
            {   
                this.Text = frmMain.m_ResourceManager.GetString("Transmission_Settings_Text");
            }
            else
            {
                this.Text = frmMain.m_ResourceManager.GetString("Transmission_Settings_For_Text") + address;
            }
            
            this.community = community;
            this.txtTimeout.Text = timeout.ToString();
            this.txtRepeatTime.Text = repeattime.ToString();
            this.chkMultipleRequests.Checked = useMultipleGetRequests;
            this.txtDiscoveryTimeout.Text = discoverytimeout.ToString();
		}

        public string Address
        {
            get { return this.address; }
        }

        public string Community
        {
            get { return this.community; }
        }

		/// <summary>
		/// Parses the box text on every read, so it throws FormatException or OverflowException if
		/// read while the text is not a valid Int32. After an OK close, the text has passed that
		/// check.
		/// </summary>
		public int Timeout
		{
			get { return Convert.ToInt32(txtTimeout.Text); }
		}

		public int RepeatTime
		{
			get { return Convert.ToInt32(txtRepeatTime.Text); }
		}

		public bool UseMultipleGetRequests
		{
            get { return chkMultipleRequests.Checked; }
		}

        public int DiscoveryTimeout
        {
            get { return Convert.ToInt32(txtDiscoveryTimeout.Text); }
        }

        public SnmpVersion Version
		{
            // Returns Ver1 whatever version the constructor received.
            get { return SnmpVersion.Ver1; }
		}

		public Security Security
		{
			get { return security; }
		}

        #region Events

        /// <summary>
        /// Checks the boxes in the order discovery timeout, answer timeout, repeat time, and stops
        /// at the first that Convert.ToInt32 rejects, such as "12a", an empty box or "3000000000",
        /// which is beyond Int32. DialogResult is set, closing the dialog, only when all three
        /// parse; zero and negative numbers pass.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)

		{
			try
			{
				Convert.ToInt32(txtDiscoveryTimeout.Text);
			}
			catch
			{
				MessageBox.Show(frmMain.m_ResourceManager.GetString("Exception_Discoverytimenotnumber"), frmMain.m_ResourceManager.GetString("Exception_DiscoverytimenotnumberCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            try
            {
                Convert.ToInt32(txtTimeout.Text);
            }
            catch
            {
                MessageBox.Show(frmMain.m_ResourceManager.GetString("Exception_Timeoutnotnumber"), frmMain.m_ResourceManager.GetString("Exception_TimeoutnotnumberCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
			try
			{
				Convert.ToInt32(txtRepeatTime.Text);
			}
			catch
			{
				MessageBox.Show(frmMain.m_ResourceManager.GetString("Exception_Repeattimenotnumber"), frmMain.m_ResourceManager.GetString("Exception_RepeattimenumberCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
					
			this.DialogResult = DialogResult.OK;
		}

        #endregion


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Cancel closes the dialog through its designer DialogResult, while OK has none and closes
		/// only when cmdOK_Click sets one. AcceptButton routes Enter to that handler. The check box
		/// is hidden, so UseMultipleGetRequests returns what the constructor set.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageSettings));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.txtRepeatTime = new System.Windows.Forms.TextBox();
            this.chkMultipleRequests = new System.Windows.Forms.CheckBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblRepeatTime = new System.Windows.Forms.Label();
            this.lblSettingsExplanation = new System.Windows.Forms.Label();
            this.lblDiscoveryTimeout = new System.Windows.Forms.Label();
            this.txtDiscoveryTimeout = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Location = new System.Drawing.Point(164, 172);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 60;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(245, 172);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 70;
            this.cmdCancel.Text = "Cancel";
            // 
            // txtRepeatTime
            // 
            this.txtRepeatTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepeatTime.BackColor = System.Drawing.Color.White;
            this.txtRepeatTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepeatTime.Location = new System.Drawing.Point(213, 90);
            this.txtRepeatTime.Name = "txtRepeatTime";
            this.txtRepeatTime.Size = new System.Drawing.Size(94, 20);
            this.txtRepeatTime.TabIndex = 10;
            this.txtRepeatTime.Text = "10";
            // 
            // chkMultipleRequests
            // 
            this.chkMultipleRequests.AutoSize = true;
            this.chkMultipleRequests.Checked = true;
            this.chkMultipleRequests.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMultipleRequests.Location = new System.Drawing.Point(14, 142);
            this.chkMultipleRequests.Name = "chkMultipleRequests";
            this.chkMultipleRequests.Size = new System.Drawing.Size(249, 18);
            this.chkMultipleRequests.TabIndex = 50;
            this.chkMultipleRequests.Text = "Send individual Get requests for each variable";
            this.chkMultipleRequests.UseVisualStyleBackColor = true;
            this.chkMultipleRequests.Visible = false;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(12, 67);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(115, 14);
            this.lblTimeout.TabIndex = 146;
            this.lblTimeout.Text = "Answer Timeout (ms):";
            // 
            // txtTimeout
            // 
            this.txtTimeout.BackColor = System.Drawing.Color.White;
            this.txtTimeout.Location = new System.Drawing.Point(213, 64);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(94, 20);
            this.txtTimeout.TabIndex = 147;
            this.txtTimeout.Text = "100000";
            // 
            // lblRepeatTime
            // 
            this.lblRepeatTime.AutoSize = true;
            this.lblRepeatTime.Location = new System.Drawing.Point(12, 93);
            this.lblRepeatTime.Name = "lblRepeatTime";
            this.lblRepeatTime.Size = new System.Drawing.Size(127, 14);
            this.lblRepeatTime.TabIndex = 151;
            this.lblRepeatTime.Text = "Repeat request after (s):";
            // 
            // lblSettingsExplanation
            // 
            this.lblSettingsExplanation.AutoSize = true;
            this.lblSettingsExplanation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingsExplanation.Location = new System.Drawing.Point(12, 9);
            this.lblSettingsExplanation.Name = "lblSettingsExplanation";
            this.lblSettingsExplanation.Size = new System.Drawing.Size(228, 14);
            this.lblSettingsExplanation.TabIndex = 152;
            this.lblSettingsExplanation.Text = "Settings for sending and recieving messages:";
            // 
            // lblDiscoveryTimeout
            // 
            this.lblDiscoveryTimeout.AutoSize = true;
            this.lblDiscoveryTimeout.Location = new System.Drawing.Point(12, 41);
            this.lblDiscoveryTimeout.Name = "lblDiscoveryTimeout";
            this.lblDiscoveryTimeout.Size = new System.Drawing.Size(151, 14);
            this.lblDiscoveryTimeout.TabIndex = 153;
            this.lblDiscoveryTimeout.Text = "AMA Discovery Timeout (ms):";
            // 
            // txtDiscoveryTimeout
            // 
            this.txtDiscoveryTimeout.BackColor = System.Drawing.Color.White;
            this.txtDiscoveryTimeout.Location = new System.Drawing.Point(213, 38);
            this.txtDiscoveryTimeout.Name = "txtDiscoveryTimeout";
            this.txtDiscoveryTimeout.Size = new System.Drawing.Size(94, 20);
            this.txtDiscoveryTimeout.TabIndex = 154;
            this.txtDiscoveryTimeout.Text = "20000";
            // 
            // frmMessageSettings
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 208);
            this.Controls.Add(this.txtDiscoveryTimeout);
            this.Controls.Add(this.lblDiscoveryTimeout);
            this.Controls.Add(this.lblSettingsExplanation);
            this.Controls.Add(this.lblRepeatTime);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.chkMultipleRequests);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.txtRepeatTime);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 240);
            this.Name = "frmMessageSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Transmission settings";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Replaces the designer captions with localized strings; the constructor sets the title
        /// again afterwards.
        /// </summary>
        private void InitializeComponentTexts()
        {
            this.Text = frmMain.m_ResourceManager.GetString("Transmission_Settings_Text");
            this.lblSettingsExplanation.Text = frmMain.m_ResourceManager.GetString("lblSettingsExplanation_Text");
            this.lblDiscoveryTimeout.Text = frmMain.m_ResourceManager.GetString("lblDiscoveryTimeout_Text");
            this.lblTimeout.Text = frmMain.m_ResourceManager.GetString("lblTimeout_Text");
            this.lblRepeatTime.Text = frmMain.m_ResourceManager.GetString("lblRepeatTime_Text");
            this.cmdCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
        }

        #endregion
    }
}
