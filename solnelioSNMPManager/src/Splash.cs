/*
 * Builds a borderless, topmost start window centred on screen with the logo, the product name and
 * version, and a progress label that other code in the assembly can update through lblInitialize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Start screen shown by Main before the login. It runs before m_ResourceManager is chosen,
    /// so it shows no resource texts: the logo, the product and the progress in lblInitialize.
    /// </summary>
    public class Splash : Form
    {
        private PictureBox pbSplashLogo;
        private Label lblProduct;
        internal Label lblInitialize;

        public Splash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbSplashLogo = new PictureBox();
            this.lblProduct = new Label();
            this.lblInitialize = new Label();
            this.SuspendLayout();
            // 
            // pbSplashLogo
            // 
            this.pbSplashLogo.Image = global::solnelio.SNMPManager.Properties.Resources._1004kws_rzLogo_AppAMAremote;
            this.pbSplashLogo.Location = new Point(12, 12);
            this.pbSplashLogo.Name = "pbSplashLogo";
            this.pbSplashLogo.Size = new Size(356, 100);
            this.pbSplashLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbSplashLogo.TabIndex = 0;
            this.pbSplashLogo.TabStop = false;
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 120);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(356, 24);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
            this.lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblInitialize
            // 
            this.lblInitialize.Location = new Point(12, 156);
            this.lblInitialize.Name = "lblInitialize";
            this.lblInitialize.Size = new Size(356, 20);
            this.lblInitialize.TabIndex = 2;
            this.lblInitialize.Text = "Start: ...";
            this.lblInitialize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 188);
            this.Controls.Add(this.lblInitialize);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.pbSplashLogo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
