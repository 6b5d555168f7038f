/*
 * Holds the settings dialog for one agent. The constructor fills the boxes from the caller's
 * values, and the caller then reads them back through read-only properties whose OK and Cancel
 * buttons set DialogResult. Each property reads the controls when called, so it must be read
 * before the form is disposed. EndPoint also rewrites the address box while it normalizes it. The
 * community and SNMP version are fixed, and the label texts come from frmMain's resource manager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using Dart.Snmp;

namespace solnelio.SNMPManager
{
	public class frmAgentSettings : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// Placeholder address for the address box, set by the designer and restored when dynamic
	    /// DNS is unchecked.
	    /// </summary>
	    private const string DEFAULTIP = "00.00.00.00";
	    private int discoverytimeout;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.TextBox txtAgentIP;
		private System.Windows.Forms.Label lblAgentIP;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblSettingsExplanation;
		private System.Windows.Forms.Label lblRepeatTime;
		private System.Windows.Forms.TextBox txtTimeout;
		private System.Windows.Forms.Label lblTimeout;
		internal System.Windows.Forms.TextBox txtRepeatTime;
		private System.Windows.Forms.CheckBox chkMultipleRequests;
		private System.Windows.Forms.CheckBox chkDynDns;
		private System.Windows.Forms.Label lblAgentName;
		private System.Windows.Forms.TextBox txtAgentName;

		public frmAgentSettings(string agentaddress, int timeout, int repeatTime, int discoverytimeout, 
			bool useMultipleGetRequests, bool useDynDns, string agentname)
		{
			InitializeComponent();		   
		    // Must follow InitializeComponent, because it writes to the controls created there and
		    // replaces their designer texts.
		    InitializeComponentTexts();
		    this.discoverytimeout = discoverytimeout;
			// An empty address keeps the designer placeholder and the localized window title.
			if(!agentaddress.Equals("")) 
			{
				txtAgentIP.Text = agentaddress;
				this.Text = agentaddress;
			}

			if (!agentname.Equals(""))
			{
				txtAgentName.Text = agentname;
            }

			txtTimeout.Text = timeout.ToString();
			txtRepeatTime.Text = repeatTime.ToString();
		    chkMultipleRequests.Checked = useMultipleGetRequests;
		    // Setting Checked to true raises CheckedChanged, which empties the address box filled
		    // above.
		    chkDynDns.Checked = useDynDns;
		}

		public IPEndPoint EndPoint
		{
			get 
			{
				try
				{
					if (!txtAgentIP.Text.Contains(".00."))
					{
						txtAgentIP.Text = txtAgentIP.Text.Replace(".00",".");
					}
                    if (!txtAgentIP.Text.Contains(".0."))
					{
						txtAgentIP.Text = txtAgentIP.Text.Replace(".0", ".");
					}
                    if (txtAgentIP.Text.EndsWith("."))
					{
						txtAgentIP.AppendText("0");
					}
					return new IPEndPoint(IPAddress.Parse(txtAgentIP.Text), 161);
				}
				catch (FormatException e)
				{
					throw e;
				}
			}
		}

	    public IPHostEntry EndHost
	    {
            // Wraps the raw box text as a host name and does no DNS lookup.
            get { return new  IPHostEntry() {HostName = txtAgentIP.Text } ; }
	    }

		public string Community
		{
			get { return "public"; }
		}

		public int Timeout
		{
			// Convert.ToInt32 throws FormatException on non-numeric text and OverflowException on
			// values out of int range, and RepeatTime does the same.
			get { return  Convert.ToInt32(txtTimeout.Text); }
		}
		public int RepeatTime
		{
			get { return Convert.ToInt32(txtRepeatTime.Text);}
		}
		public Dart.Snmp.SnmpVersion Version
		{
			get { return Dart.Snmp.SnmpVersion.V1; }
		}

		/// <summary>
		/// Timout in milliseconds for the broadcast discovery
		/// </summary>
		public int DiscoveryTimeout
		{
			get { return discoverytimeout; }
		}

        /// <summary>
        /// Specifies whether to use a multiple GETBULK or individual GET requests
        /// </summary>
        public bool UseMultipleGetRequests
        {
            get { return chkMultipleRequests.Checked; }
        }

	    public bool UseDynDnsAddress
	    {
	        get { return chkDynDns.Checked; }
	    }
        
	    private void chkDynDns_CheckedChanged(object sender, EventArgs e)
	    {
	        // Checking clears the address so a name can be typed, and unchecking puts the
	        // placeholder back.
	        if (chkDynDns.Checked)
	        {
	            txtAgentIP.Text = "";
	        }
	        else
	        {
	            txtAgentIP.Text = DEFAULTIP;
	        }
	    }

	    public string AgentName
	    {
	        get { return txtAgentName.Text; }
	    }

	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmdOk = new System.Windows.Forms.Button();
			this.txtAgentIP = new System.Windows.Forms.TextBox();
			this.lblAgentIP = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblSettingsExplanation = new System.Windows.Forms.Label();
			this.lblRepeatTime = new System.Windows.Forms.Label();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.txtRepeatTime = new System.Windows.Forms.TextBox();
			this.chkMultipleRequests = new System.Windows.Forms.CheckBox();
			this.chkDynDns = new System.Windows.Forms.CheckBox();
			this.lblAgentName = new System.Windows.Forms.Label();
			this.txtAgentName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cmdOk
			// 
			this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.Location = new System.Drawing.Point(160, 256);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 60;
			this.cmdOk.Text = "OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			// 
			// txtAgentIP
			// 
			this.txtAgentIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAgentIP.BackColor = System.Drawing.Color.White;
			this.txtAgentIP.ForeColor = System.Drawing.Color.Black;
			this.txtAgentIP.Location = new System.Drawing.Point(15, 56);
			this.txtAgentIP.Name = "txtAgentIP";
			this.txtAgentIP.Size = new System.Drawing.Size(304, 20);
			this.txtAgentIP.TabIndex = 10;
			this.txtAgentIP.Text = DEFAULTIP;
			// 
			// lblAgentIP
			// 
			this.lblAgentIP.AutoSize = true;
			this.lblAgentIP.Location = new System.Drawing.Point(12, 34);
			this.lblAgentIP.Name = "lblAgentIP";
			this.lblAgentIP.Size = new System.Drawing.Size(86, 13);
			this.lblAgentIP.TabIndex = 17;
			this.lblAgentIP.Text = "AMA IP address:";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(241, 256);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 70;
			this.cmdCancel.Text = "Cancel";
			// 
			// lblSettingsExplanation
			// 
			this.lblSettingsExplanation.AutoSize = true;
			this.lblSettingsExplanation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSettingsExplanation.Location = new System.Drawing.Point(12, 9);
			this.lblSettingsExplanation.Name = "lblSettingsExplanation";
			this.lblSettingsExplanation.Size = new System.Drawing.Size(228, 14);
			this.lblSettingsExplanation.TabIndex = 153;
			this.lblSettingsExplanation.Text = "Settings for sending and recieving messages:";
			// 
			// lblRepeatTime
			// 
			this.lblRepeatTime.AutoSize = true;
			this.lblRepeatTime.Location = new System.Drawing.Point(12, 176);
			this.lblRepeatTime.Name = "lblRepeatTime";
			this.lblRepeatTime.Size = new System.Drawing.Size(121, 13);
			this.lblRepeatTime.TabIndex = 157;
			this.lblRepeatTime.Text = "Repeat request after (s):";
			// 
			// txtTimeout
			// 
			this.txtTimeout.BackColor = System.Drawing.Color.White;
			this.txtTimeout.Location = new System.Drawing.Point(174, 147);
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.Size = new System.Drawing.Size(69, 20);
			this.txtTimeout.TabIndex = 30;
			this.txtTimeout.Text = "100000";
			// 
			// lblTimeout
			// 
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Location = new System.Drawing.Point(12, 147);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(108, 13);
			this.lblTimeout.TabIndex = 155;
			this.lblTimeout.Text = "Answer Timeout (ms):";
			// 
			// txtRepeatTime
			// 
			this.txtRepeatTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtRepeatTime.BackColor = System.Drawing.Color.White;
			this.txtRepeatTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRepeatTime.Location = new System.Drawing.Point(174, 176);
			this.txtRepeatTime.Name = "txtRepeatTime";
			this.txtRepeatTime.Size = new System.Drawing.Size(69, 20);
			this.txtRepeatTime.TabIndex = 40;
			this.txtRepeatTime.Text = "10";
			// 
			// chkMultipleRequests
			// 
			this.chkMultipleRequests.AutoSize = true;
			this.chkMultipleRequests.Location = new System.Drawing.Point(15, 213);
			this.chkMultipleRequests.Name = "chkMultipleRequests";
			this.chkMultipleRequests.Size = new System.Drawing.Size(243, 17);
			this.chkMultipleRequests.TabIndex = 50;
			this.chkMultipleRequests.Text = "Send individual Get requests for each variable";
			this.chkMultipleRequests.UseVisualStyleBackColor = true;
			// 
			// chkDynDns
			// 
			this.chkDynDns.AutoSize = true;
			this.chkDynDns.Enabled = false;
			this.chkDynDns.Location = new System.Drawing.Point(116, 33);
			this.chkDynDns.Name = "chkDynDns";
			this.chkDynDns.Size = new System.Drawing.Size(153, 17);
			this.chkDynDns.TabIndex = 159;
			this.chkDynDns.Text = "Use dynamic DNS address";
			this.chkDynDns.UseVisualStyleBackColor = true;
			this.chkDynDns.Visible = false;
			this.chkDynDns.CheckedChanged += new System.EventHandler(this.chkDynDns_CheckedChanged);
			// 
			// lblAgentName
			// 
			this.lblAgentName.AutoSize = true;
			this.lblAgentName.Location = new System.Drawing.Point(12, 88);
			this.lblAgentName.Name = "lblAgentName";
			this.lblAgentName.Size = new System.Drawing.Size(93, 13);
			this.lblAgentName.TabIndex = 160;
			this.lblAgentName.Text = "AMA name/place:";
			// 
			// txtAgentName
			// 
			this.txtAgentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAgentName.BackColor = System.Drawing.Color.White;
			this.txtAgentName.ForeColor = System.Drawing.Color.Black;
			this.txtAgentName.Location = new System.Drawing.Point(15, 110);
			this.txtAgentName.Name = "txtAgentName";
			this.txtAgentName.Size = new System.Drawing.Size(304, 20);
			this.txtAgentName.TabIndex = 20;
			// 
			// frmAgentSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 294);
			this.Controls.Add(this.txtAgentName);
			this.Controls.Add(this.lblAgentName);
			this.Controls.Add(this.chkDynDns);
			this.Controls.Add(this.chkMultipleRequests);
			this.Controls.Add(this.lblRepeatTime);
			this.Controls.Add(this.txtTimeout);
			this.Controls.Add(this.lblTimeout);
			this.Controls.Add(this.txtRepeatTime);
			this.Controls.Add(this.lblSettingsExplanation);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblAgentIP);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtAgentIP);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmAgentSettings";
			this.ShowIcon = false;
			this.Text = "Settings for AMA ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        private void InitializeComponentTexts()
        {
            // ResourceManager.GetString returns null for a missing key, which leaves the control
            // without text.
            this.Text = frmMain.m_ResourceManager.GetString("Add_AMA_Text");
            this.lblSettingsExplanation.Text = frmMain.m_ResourceManager.GetString("lblSettingsExplanation_Text");
            this.lblAgentIP.Text = frmMain.m_ResourceManager.GetString("lblAgentIP_Text");
            this.lblAgentName.Text = frmMain.m_ResourceManager.GetString("lblAgentName_Text");
            this.lblTimeout.Text = frmMain.m_ResourceManager.GetString("lblTimeout_Text");
            this.lblRepeatTime.Text = frmMain.m_ResourceManager.GetString("lblRepeatTime_Text");
            this.cmdCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
            this.chkMultipleRequests.Text = frmMain.m_ResourceManager.GetString("chkMultipleRequests_Text");
            this.chkDynDns.Text = frmMain.m_ResourceManager.GetString("chkUseDynDns_Text");
        }
    }
}
