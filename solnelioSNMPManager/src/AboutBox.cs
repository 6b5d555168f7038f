using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Help - Info: logo, product, the versions of the program and its parts, copyright and the
    /// description of the device.
    /// </summary>
    public class AboutBox : Form
    {
        private PictureBox pbAboutLogo;
        private Label lblAboutProduct;
        private Label lblAboutVersions;
        private Label lblAboutCopyright;
        private TextBox txtAboutDescription;
        private Button cmdAboutOK;

        public AboutBox()
        {
            // The controls must exist before InitializeComponentTexts sets their texts.
            InitializeComponent();
            InitializeComponentTexts();
        }

        private void InitializeComponentTexts()
        {
            this.Text = frmMain.m_ResourceManager.GetString("About_FormText");
            lblAboutProduct.Text = Application.ProductName;
            // The program's version first, then the version of each solnelio part it loads.
            string versions = frmMain.m_ResourceManager.GetString("About_Versions") + " " + Application.ProductName + " " +
                Assembly.GetExecutingAssembly().GetName().Version;
            // Only referenced assemblies whose names start with solnelio are listed, so system
            // libraries are left out. Each listed part gets its own line after the program's
            // version.
            foreach (AssemblyName an in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                if (an.Name.StartsWith("solnelio"))
                {
                    versions += "\r\n" + an.Name + " " + an.Version;
                }
            }
            lblAboutVersions.Text = versions;
            lblAboutCopyright.Text = frmMain.m_ResourceManager.GetString("Copyright");
            txtAboutDescription.Text = frmMain.m_ResourceManager.GetString("AMA_Description");
        }

        private void InitializeComponent()
        {
            this.pbAboutLogo = new PictureBox();
            this.lblAboutProduct = new Label();
            this.lblAboutVersions = new Label();
            this.lblAboutCopyright = new Label();
            this.txtAboutDescription = new TextBox();
            this.cmdAboutOK = new Button();
            this.SuspendLayout();
            // 
            // pbAboutLogo
            // 
            this.pbAboutLogo.Image = global::solnelio.SNMPManager.Properties.Resources._1004kws_rzLogo_AppAMAremote;
            this.pbAboutLogo.Location = new Point(12, 12);
            this.pbAboutLogo.Name = "pbAboutLogo";
            this.pbAboutLogo.Size = new Size(130, 200);
            this.pbAboutLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbAboutLogo.TabIndex = 0;
            this.pbAboutLogo.TabStop = false;
            // 
            // lblAboutProduct
            // 
            this.lblAboutProduct.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblAboutProduct.Location = new Point(150, 12);
            this.lblAboutProduct.Name = "lblAboutProduct";
            this.lblAboutProduct.Size = new Size(270, 20);
            this.lblAboutProduct.TabIndex = 1;
            // 
            // lblAboutVersions
            // 
            this.lblAboutVersions.Location = new Point(150, 38);
            this.lblAboutVersions.Name = "lblAboutVersions";
            this.lblAboutVersions.Size = new Size(270, 80);
            this.lblAboutVersions.TabIndex = 2;
            // 
            // lblAboutCopyright
            // 
            this.lblAboutCopyright.Location = new Point(150, 122);
            this.lblAboutCopyright.Name = "lblAboutCopyright";
            this.lblAboutCopyright.Size = new Size(270, 20);
            this.lblAboutCopyright.TabIndex = 3;
            // 
            // txtAboutDescription
            // 
            this.txtAboutDescription.Location = new Point(150, 146);
            this.txtAboutDescription.Multiline = true;
            this.txtAboutDescription.Name = "txtAboutDescription";
            this.txtAboutDescription.ReadOnly = true;
            this.txtAboutDescription.ScrollBars = ScrollBars.Vertical;
            this.txtAboutDescription.Size = new Size(270, 66);
            this.txtAboutDescription.TabIndex = 4;
            this.txtAboutDescription.TabStop = false;
            // 
            // cmdAboutOK
            // 
            this.cmdAboutOK.DialogResult = DialogResult.OK;
            this.cmdAboutOK.Location = new Point(345, 222);
            this.cmdAboutOK.Name = "cmdAboutOK";
            this.cmdAboutOK.Size = new Size(75, 23);
            this.cmdAboutOK.TabIndex = 5;
            this.cmdAboutOK.Text = "OK";
            this.cmdAboutOK.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.cmdAboutOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdAboutOK;
            this.ClientSize = new Size(432, 257);
            this.Controls.Add(this.cmdAboutOK);
            this.Controls.Add(this.txtAboutDescription);
            this.Controls.Add(this.lblAboutCopyright);
            this.Controls.Add(this.lblAboutVersions);
            this.Controls.Add(this.lblAboutProduct);
            this.Controls.Add(this.pbAboutLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
