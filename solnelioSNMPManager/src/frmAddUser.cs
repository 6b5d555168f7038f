/*
 * A modal dialog collects a login name and a password typed twice, checks them, and hands them to
 * the caller through AddUserLogin and AddUserPwd. Each entry box has a check method. The check
 * shows a localized message box on failure and stores the value on success. Key and leave handlers
 * run these checks early, and the OK button runs all three in order. The password check stores the
 * new password in passwrdsuggestion, and the confirmation check compares against that field rather
 * than against the box. Captions come from the resource manager held by frmMain, applied once the
 * controls exist.
 */
using System;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    public class frmAddUser : Form
    {
        #region Form Setup
        private System.ComponentModel.IContainer components;
        private TextBox txtAddUserConfirmPwd;
        private TextBox txtAddUserNewPwd;
        private TextBox txtAddUserLogin;
        private Button cmdAddUserCancel;
        private Button cmdAddUserOK;
        private Label lblAddUserConfirmPwd;
        private Label lblAddUserNewPwd;
        private Label lblAddUserHint;
        private Label lblAddUserNewLogin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and masks both password boxes with '*'. It wires the
        /// KeyDown and Leave handlers that drive the early checks. Most texts set here are English
        /// defaults that InitializeComponentTexts replaces; the OK button keeps its designer text.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAddUserConfirmPwd = new System.Windows.Forms.TextBox();
            this.txtAddUserNewPwd = new System.Windows.Forms.TextBox();
            this.txtAddUserLogin = new System.Windows.Forms.TextBox();
            this.cmdAddUserCancel = new System.Windows.Forms.Button();
            this.cmdAddUserOK = new System.Windows.Forms.Button();
            this.lblAddUserConfirmPwd = new System.Windows.Forms.Label();
            this.lblAddUserNewPwd = new System.Windows.Forms.Label();
            this.lblAddUserHint = new System.Windows.Forms.Label();
            this.lblAddUserNewLogin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtAddUserConfirmPwd
            // 
            this.txtAddUserConfirmPwd.BackColor = System.Drawing.Color.White;
            this.txtAddUserConfirmPwd.ForeColor = System.Drawing.Color.Black;
            this.txtAddUserConfirmPwd.Location = new System.Drawing.Point(135, 104);
            this.txtAddUserConfirmPwd.Name = "txtAddUserConfirmPwd";
            this.txtAddUserConfirmPwd.PasswordChar = '*';
            this.txtAddUserConfirmPwd.Size = new System.Drawing.Size(175, 20);
            this.txtAddUserConfirmPwd.TabIndex = 23;
            this.txtAddUserConfirmPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddUserConfirmPwd_KeyDown);
            this.txtAddUserConfirmPwd.Leave += new System.EventHandler(this.txtAddUserConfirmPwd_Leave);
            // 
            // txtAddUserNewPwd
            // 
            this.txtAddUserNewPwd.BackColor = System.Drawing.Color.White;
            this.txtAddUserNewPwd.ForeColor = System.Drawing.Color.Black;
            this.txtAddUserNewPwd.Location = new System.Drawing.Point(135, 81);
            this.txtAddUserNewPwd.Name = "txtAddUserNewPwd";
            this.txtAddUserNewPwd.PasswordChar = '*';
            this.txtAddUserNewPwd.Size = new System.Drawing.Size(175, 20);
            this.txtAddUserNewPwd.TabIndex = 22;
            this.txtAddUserNewPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddUserNewPwd_KeyDown);
            this.txtAddUserNewPwd.Leave += new System.EventHandler(this.txtAddUserNewPwd_Leave);
            // 
            // txtAddUserLogin
            // 
            this.txtAddUserLogin.BackColor = System.Drawing.Color.White;
            this.txtAddUserLogin.ForeColor = System.Drawing.Color.Black;
            this.txtAddUserLogin.Location = new System.Drawing.Point(135, 8);
            this.txtAddUserLogin.Name = "txtAddUserLogin";
            this.txtAddUserLogin.Size = new System.Drawing.Size(175, 20);
            this.txtAddUserLogin.TabIndex = 20;
            this.txtAddUserLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddUserLogin_KeyDown);
            this.txtAddUserLogin.Leave += new System.EventHandler(this.txtAddUserLogin_Leave);
            // 
            // cmdAddUserCancel
            // 
            this.cmdAddUserCancel.Location = new System.Drawing.Point(235, 143);
            this.cmdAddUserCancel.Name = "cmdAddUserCancel";
            this.cmdAddUserCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdAddUserCancel.TabIndex = 19;
            this.cmdAddUserCancel.Text = "Cancel";
            this.cmdAddUserCancel.UseVisualStyleBackColor = true;
            this.cmdAddUserCancel.Click += new System.EventHandler(this.cmdAddUserCancel_Click);
            // 
            // cmdAddUserOK
            // 
            this.cmdAddUserOK.Location = new System.Drawing.Point(154, 143);
            this.cmdAddUserOK.Name = "cmdAddUserOK";
            this.cmdAddUserOK.Size = new System.Drawing.Size(75, 23);
            this.cmdAddUserOK.TabIndex = 18;
            this.cmdAddUserOK.Text = "OK";
            this.cmdAddUserOK.UseVisualStyleBackColor = true;
            this.cmdAddUserOK.Click += new System.EventHandler(this.cmdAddUserOK_Click);
            // 
            // lblAddUserConfirmPwd
            // 
            this.lblAddUserConfirmPwd.AutoSize = true;
            this.lblAddUserConfirmPwd.Location = new System.Drawing.Point(13, 104);
            this.lblAddUserConfirmPwd.Name = "lblAddUserConfirmPwd";
            this.lblAddUserConfirmPwd.Size = new System.Drawing.Size(94, 13);
            this.lblAddUserConfirmPwd.TabIndex = 17;
            this.lblAddUserConfirmPwd.Text = "Confirm Password:";
            // 
            // lblAddUserNewPwd
            // 
            this.lblAddUserNewPwd.AutoSize = true;
            this.lblAddUserNewPwd.Location = new System.Drawing.Point(12, 81);
            this.lblAddUserNewPwd.Name = "lblAddUserNewPwd";
            this.lblAddUserNewPwd.Size = new System.Drawing.Size(81, 13);
            this.lblAddUserNewPwd.TabIndex = 16;
            this.lblAddUserNewPwd.Text = "New Password:";
            // 
            // lblAddUserHint
            // 
            this.lblAddUserHint.AutoSize = true;
            this.lblAddUserHint.Location = new System.Drawing.Point(12, 31);
            this.lblAddUserHint.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblAddUserHint.MinimumSize = new System.Drawing.Size(300, 32);
            this.lblAddUserHint.Name = "lblAddUserHint";
            this.lblAddUserHint.Size = new System.Drawing.Size(300, 39);
            this.lblAddUserHint.TabIndex = 14;
            this.lblAddUserHint.Text = "Hint: This name is used to register the AMA.remote" +
    " at the measurement device. For other users this" +
    " descriptor will serve as identification.";
            // 
            // lblAddUserNewLogin
            // 
            this.lblAddUserNewLogin.AutoSize = true;
            this.lblAddUserNewLogin.Location = new System.Drawing.Point(12, 9);
            this.lblAddUserNewLogin.Name = "lblAddUserNewLogin";
            this.lblAddUserNewLogin.Size = new System.Drawing.Size(36, 13);
            this.lblAddUserNewLogin.TabIndex = 13;
            this.lblAddUserNewLogin.Text = "Login:";
            // 
            // frmAddUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 181);
            this.Controls.Add(this.txtAddUserConfirmPwd);
            this.Controls.Add(this.txtAddUserNewPwd);
            this.Controls.Add(this.txtAddUserLogin);
            this.Controls.Add(this.cmdAddUserCancel);
            this.Controls.Add(this.cmdAddUserOK);
            this.Controls.Add(this.lblAddUserConfirmPwd);
            this.Controls.Add(this.lblAddUserNewPwd);
            this.Controls.Add(this.lblAddUserHint);
            this.Controls.Add(this.lblAddUserNewLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAddUser";
            this.ShowIcon = false;
            this.Text = "Add user";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Must run after InitializeComponent, because it writes to the labels and button that
        /// method creates.
        /// </summary>
        private void InitializeComponentTexts()
        {
            this.Text = frmMain.m_ResourceManager.GetString("AddUser_Text");
            lblAddUserNewLogin.Text = frmMain.m_ResourceManager.GetString("lblLogin_Text");
            lblAddUserHint.Text = frmMain.m_ResourceManager.GetString("lblLoginHint_Text");
            lblAddUserNewPwd.Text = frmMain.m_ResourceManager.GetString("lblNewPwd_Text");
            lblAddUserConfirmPwd.Text = frmMain.m_ResourceManager.GetString("lblConfirmPwd_Text");
            cmdAddUserCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
        }
        

        #endregion

        /// <summary>
        /// Written only by a passing login check, so it stays null until one passes.
        /// </summary>
        public string AddUserLogin { get; set; }
        /// <summary>
        /// Written only when the confirmation matches the stored candidate.
        /// </summary>
        public string AddUserPwd { get; set; }

        public frmAddUser()
        {
            InitializeComponent();
            // Runs second so the localized texts overwrite the designer defaults.
            InitializeComponentTexts();
        }

        /// <summary>
        /// Accepts a login of 1 to 20 characters: a 21-character name fails the first branch and an
        /// empty one fails the second. AddUserLogin is written only on success, so a failed check
        /// leaves the last good value in place.
        /// </summary>
        private bool addNewUserLogin()
        {
            bool returnValue = false;
            if (txtAddUserLogin.TextLength > 20)
            {
                returnValue = false;
                // The limit 20 is appended right after the localized text, so the resource string
                // must read as a prefix to that number.
                string s1 = frmMain.m_ResourceManager.GetString("Exception_LoginNameTooLong") + "20" + ".";
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else if (txtAddUserLogin.TextLength < 1)
            {
                returnValue = false;
                string s1 = frmMain.m_ResourceManager.GetString("Exception_NoLoginName");
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else
            {
                returnValue = true;
                AddUserLogin = txtAddUserLogin.Text;
            }
            return returnValue;
        }

        private void txtAddUserLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // On failure the dialog result is reset to None so the modal form stays open.
                if (!this.addNewUserLogin())
                    this.DialogResult = DialogResult.None;
            }
        }

        private void txtAddUserLogin_Leave(object sender, EventArgs e)
        {
            // Returns focus to the login box on failure, so the user is sent back to fix the name.
            if (!this.addNewUserLogin())
            {
                txtAddUserLogin.Select();
            }
            this.DialogResult = DialogResult.None;
        }

        //checks password
        string passwrdsuggestion;
        /// <summary>
        /// Accepts a password of 8 to 20 characters; for example, 7 or 21 characters fail the size
        /// branch. On success only the candidate field is written, not AddUserPwd; the confirmation
        /// check promotes it.
        /// </summary>
        private bool addUserNewPassword()
        {
            bool returnValue = false;
            if (txtAddUserNewPwd.TextLength > 20 || txtAddUserNewPwd.TextLength < 8)
            {
                returnValue = false;
                // The message is built from three resource parts placed around the numbers 8 and
                // 20.
                string s1 = frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize1") + 8 + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize2") + 20 + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize3");
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else if (txtAddUserNewPwd.TextLength < 1)
            {
                returnValue = false;
                string s1 = frmMain.m_ResourceManager.GetString("Exception_NoPassword");
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else
            {
                // Kept as the candidate that addUserConfirmPassword compares against.
                passwrdsuggestion = txtAddUserNewPwd.Text;
                returnValue = true;
            }
            return returnValue;
        }

        private void txtAddUserNewPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!this.addUserNewPassword())
                    this.DialogResult = DialogResult.None;
            }
        }


        private void txtAddUserNewPwd_Leave(object sender, EventArgs e)
        {
            // The candidate is kept without a warning, so the user may move on or cancel; OK checks the boxes.
            if (txtAddUserNewPwd.TextLength >= 8 && txtAddUserNewPwd.TextLength <= 20)
            {
                // Text outside 8 to 20 leaves any earlier candidate in place; OK re-runs the full
                // size check before confirming.
                passwrdsuggestion = txtAddUserNewPwd.Text;
            }
        }

        /// <summary>
        /// Needs a non-empty confirmation that equals the candidate exactly. string.Equals is
        /// ordinal and case-sensitive, so "Secret12" and "secret12" differ. If no password has
        /// passed yet, the candidate is null and any non-empty confirmation fails.
        /// </summary>
        private bool addUserConfirmPassword()
        {
            bool returnValue = false;
            if (txtAddUserConfirmPwd.TextLength < 1)
            {
                returnValue = false;
                string s1 = frmMain.m_ResourceManager.GetString("Exception_NoPasswordConfirmation");
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else
            if (!string.Equals(passwrdsuggestion, txtAddUserConfirmPwd.Text))
            {
                returnValue = false;
                string s1 = frmMain.m_ResourceManager.GetString("Error_ConfirmPassword");
                MessageBox.Show(s1,
                                "Error Editing User",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else
            {
                returnValue = true;
                // AddUserPwd takes the candidate rather than the confirmation box text; the two
                // are equal here.
                AddUserPwd = passwrdsuggestion;
            }
            return returnValue;
        }

        private void txtAddUserConfirmPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!this.addUserConfirmPassword())
                    this.DialogResult = DialogResult.None;
            }
        }

        private void txtAddUserConfirmPwd_Leave(object sender, EventArgs e)
        {
            // No check here, so the user may go back to the password box or cancel; OK confirms the password.
        }

        /// <summary>
        /// Runs the three checks in order, and &amp;&amp; stops at the first failure, so only one
        /// message appears. The OK button carries no DialogResult (Mono closes a modal form as soon as
        /// one is set), so the dialog stays open on failure. Each passing check stores its value again, so the
        /// properties match the current text.
        /// </summary>
        private void cmdAddUserOK_Click(object sender, EventArgs e)
        {
            if (this.addNewUserLogin() && this.addUserNewPassword() && this.addUserConfirmPassword())
            {
                // Setting OK closes the modal dialog, and both properties now hold values from
                // this run of the checks.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void cmdAddUserCancel_Click(object sender, EventArgs e)
        {
            // The properties may still hold values from earlier passing checks, so they carry no
            // meaning after Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
