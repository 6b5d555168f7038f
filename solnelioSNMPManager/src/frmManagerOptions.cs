/*
 * Dialog that collects the manager's engine id, the trap destination address and the local end
 * point of the trap listener. The constructor builds the controls, sets the resource texts and
 * then fills in the defaults. The properties read the text boxes each time they are called, so
 * after ShowDialog returns they give what was typed. OK and Cancel close the dialog with their
 * DialogResult, and Enter and Escape press them.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Asked by StartManager before supervision starts: the engine id of the manager, the address
    /// the device sends its traps to (event owner) and the local end point where the manager
    /// listens for them. Both addresses default to this machine, the trap port to 162.
    /// </summary>
    public class frmManagerOptions : Form
    {
        private const string DEFAULTMANAGERIP = "127.0.0.1";
        private const int DEFAULTTRAPPORT = 162;

        private Label lblEngineId;
        private Label lblMgrIP;
        private Label lblSubnet;
        private Label lblPort;
        private TextBox txtEngineId;
        private TextBox txtMgrIP;
        private TextBox txtSubnet;
        private TextBox txtPort;
        private Button cmdOK;
        private Button cmdCancel;

        public frmManagerOptions()
        {
            // InitializeComponent must run first, because InitializeComponentTexts sets texts on
            // controls that it creates.
            InitializeComponent();
            InitializeComponentTexts();
            txtEngineId.Text = Application.ProductName;
            txtMgrIP.Text = DEFAULTMANAGERIP;
            txtSubnet.Text = DEFAULTMANAGERIP;
            txtPort.Text = DEFAULTTRAPPORT.ToString();
        }

        public string EngineId
        {
            get { return txtEngineId.Text; }
        }

        /// <summary>
        /// The address written into the device's event table as owner; traps go there.
        /// </summary>
        public string EventOwner
        {
            get { return txtMgrIP.Text; }
        }

        /// <summary>
        /// Local end point of the trap listener. A bad address or port throws FormatException,
        /// which StartManager reports.
        /// </summary>
        public EndPoint EndPoint
        {
            get { return new IPEndPoint(IPAddress.Parse(txtSubnet.Text), Convert.ToInt32(txtPort.Text)); }
        }

        private void InitializeComponentTexts()
        {
            // Only these texts come from the resources; the engine id and port labels and OK keep
            // their fixed texts.
            this.Text = Application.ProductName;
            lblMgrIP.Text = frmMain.m_ResourceManager.GetString("lblMgrIP_Text");
            lblSubnet.Text = frmMain.m_ResourceManager.GetString("lblSubnet_Text");
            cmdCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
        }

        private void InitializeComponent()
        {
            this.lblEngineId = new Label();
            this.lblMgrIP = new Label();
            this.lblSubnet = new Label();
            this.lblPort = new Label();
            this.txtEngineId = new TextBox();
            this.txtMgrIP = new TextBox();
            this.txtSubnet = new TextBox();
            this.txtPort = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblEngineId.AutoSize = true;
            this.lblEngineId.Location = new Point(13, 16);
            this.lblEngineId.Name = "lblEngineId";
            this.lblEngineId.Text = "Engine ID:";
            this.lblMgrIP.AutoSize = true;
            this.lblMgrIP.Location = new Point(13, 45);
            this.lblMgrIP.Name = "lblMgrIP";
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new Point(13, 74);
            this.lblSubnet.Name = "lblSubnet";
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(13, 103);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // text boxes
            // 
            this.txtEngineId.Location = new Point(165, 13);
            this.txtEngineId.Name = "txtEngineId";
            this.txtEngineId.Size = new Size(145, 20);
            this.txtEngineId.TabIndex = 0;
            this.txtMgrIP.Location = new Point(165, 42);
            this.txtMgrIP.Name = "txtMgrIP";
            this.txtMgrIP.Size = new Size(145, 20);
            this.txtMgrIP.TabIndex = 1;
            this.txtSubnet.Location = new Point(165, 71);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new Size(145, 20);
            this.txtSubnet.TabIndex = 2;
            this.txtPort.Location = new Point(165, 100);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(60, 20);
            this.txtPort.TabIndex = 3;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(154, 136);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(235, 136);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmManagerOptions
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(326, 172);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtSubnet);
            this.Controls.Add(this.txtMgrIP);
            this.Controls.Add(this.txtEngineId);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblSubnet);
            this.Controls.Add(this.lblMgrIP);
            this.Controls.Add(this.lblEngineId);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManagerOptions";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
