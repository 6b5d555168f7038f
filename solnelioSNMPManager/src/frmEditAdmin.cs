/*
 * A dialog for changing the administrator's login name and password. The constructor loads the
 * stored logins and then replaces the designer's label texts with resource strings. The OK click
 * runs four checks in a fixed order: login length, the old password against the stored hash, the
 * new password's length and the confirmation. Only when all four pass does it store a fresh random
 * salt ("chilli") and hash, and write the users file. The key and leave handlers run the same
 * checks earlier and set DialogResult to None, so the modal form stays open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace solnelio.SNMPManager
{
    public class frmEditAdmin : DefaultLogin
    {
        private System.Windows.Forms.Label lblEditAdminHeader;
        private System.Windows.Forms.Label lblEditAdminNewLogin;
        private System.Windows.Forms.Label lblEditAdminHint;
        private System.Windows.Forms.Label lblEditAdminOldPwd;
        private System.Windows.Forms.Label lblEditAdminNewPwd;
        private System.Windows.Forms.Label lblEditAdminConfirmPwd;
        
        private System.Windows.Forms.Button cmdEditAdminOK;
        private System.Windows.Forms.Button cmdEditAdminCancel;

        private System.Windows.Forms.TextBox txtEditAdminLogin;
        private System.Windows.Forms.TextBox txtEditAdminOldPwd;
        private System.Windows.Forms.TextBox txtEditAdminNewPwd;
        private System.Windows.Forms.TextBox txtEditAdminConfirmPwd;
        
        /// <summary>
        /// Filled by the constructor. The OK handler changes only its admin entry and then hands
        /// the whole object to CreateNewUsersFile.
        /// </summary>
        private Logins editAdminCurrentLogins;

        /// <summary>
        /// Set by any key press in the login box. After that, leaving the box validates the login
        /// name.
        /// </summary>
        private bool entrychanged;

        public string CurrentAdminUserName
        {
            // Reads the loaded logins, so after a successful OK it returns the new name written on
            // the OK path.
            get { return editAdminCurrentLogins.admin.loginname; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmEditAdmin"/> class.
        /// </summary>
        public frmEditAdmin()
        {
            InitializeComponent();

            // Must run before InitializeComponentTexts, because the header text reads the current
            // admin login name.
            GetCurrentLoginData(ref editAdminCurrentLogins);
            InitializeComponentTexts();
        }

        /// <summary>
        /// New password that passed the length check. The new-password check and the leave handler
        /// set it, the confirmation check compares against it, and OK hashes it.
        /// </summary>
        private string passwrdsuggestion;
        /// <summary>
        /// Handles the Click event of the cmdEditAdminOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmdEditAdminOK_Click(object sender, EventArgs e)
        {
            // && stops at the first failing check, so only one warning appears. The confirmation
            // check needs passwrdsuggestion, which the new-password check sets just before it.
            if (addNewAdminLogin() && addNewAdminOldPassword() && addNewAdminNewPassword() && addNewAdminConfirmPassword())
            {
                editAdminCurrentLogins.admin.loginname = txtEditAdminLogin.Text;

                // A new salt is made on every save. It is kept as decimal text, e.g. 1234 becomes
                // "1234", so addNewAdminOldPassword can Int16.Parse it back.
                short randomZahl = CreateChilli();

                editAdminCurrentLogins.admin.chilli = randomZahl.ToString();

                // The hash must use the same chilli stored on the line above. If the stored pair
                // does not match, the next old-password check fails.
                editAdminCurrentLogins.admin.password = CreateHash(passwrdsuggestion, randomZahl);
                
                // None keeps the modal dialog open when the file cannot be written.
                if (CreateNewUsersFile(editAdminCurrentLogins))
                    this.DialogResult = DialogResult.OK;
                else
                    this.DialogResult = DialogResult.None;
            }

            else
            {
                // Setting None keeps the dialog open so the user can correct the field named in
                // the warning.
                this.DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Accepts a login of 1 to 20 characters and shows a warning otherwise.
        /// </summary>
        private bool addNewAdminLogin()
        {
            bool success = false;

            //Auf konfiguriete Länge prüfen.
            if(txtEditAdminLogin.TextLength > 20)
            {
                success = false;
                // The limit is appended after the resource text, so 21 characters gives a message
                // ending in "20.".
                string zu_lang = frmMain.m_ResourceManager.GetString("Exception_LoginNameTooLong") + 20 + ".";
                MessageBox.Show(zu_lang, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            //Min. Länge unterschritten?
            else if(txtEditAdminLogin.TextLength < 1)
            {
                success = false;
                string kein_passwort = frmMain.m_ResourceManager.GetString("Exception_NoLoginName");
                MessageBox.Show(kein_passwort, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            else
            {
                success = true;
            }

            return success;
        }


        private void txtEditAdminLogin_Leave(object sender, EventArgs e)
        {
            if (entrychanged)
            {
                // Validation on leave only happens once a key was pressed in the box. An invalid
                // name puts focus back into the box.
                if (!addNewAdminLogin())
                {
                    txtEditAdminLogin.Select();
                }
                // Leave fires before a button's Click, so this None is replaced if OK or Cancel
                // was the target.
                this.DialogResult = DialogResult.None;
            }
        }

        private void txtEditAdminLogin_KeyDown(object sender, KeyEventArgs e)
        {
            entrychanged = true;
            // Only Return triggers the check. Other keys just mark the entry as changed.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!addNewAdminLogin())
                {
                    this.DialogResult = DialogResult.None;
                }
            } 
        }


        private bool addNewAdminOldPassword()
        {
            bool success = false;

            // Hashes the typed text with the stored chilli and compares it with the stored hash.
            // Int16.Parse throws if the stored chilli is not a number in short range.
            if (!CreateHash(txtEditAdminOldPwd.Text, Int16.Parse(editAdminCurrentLogins.admin.chilli)).Equals(editAdminCurrentLogins.admin.password))
            {
                success = false;
                string kein_passwort = frmMain.m_ResourceManager.GetString("Exception_WrongOldLoginPwd");
                MessageBox.Show(kein_passwort, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            else
            {
                success = true;
            }

            return success;
        }


        private void txtEditAdminOldPwd_Leave(object sender, EventArgs e)
        {
            // Unlike the login box, this check runs on every leave, whether or not anything was
            // typed.
            if (!addNewAdminOldPassword())
            {
                txtEditAdminOldPwd.Select();
            }
            this.DialogResult = DialogResult.None;
        }

        private void txtEditAdminOldPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!addNewAdminOldPassword())
                {
                    this.DialogResult = DialogResult.None;
                }
            }
        }


        /// <summary>
        /// Accepts 8 to 20 characters and stores the text in passwrdsuggestion. For example, 7
        /// characters gives a message built from three resource parts with 8 and 20 between them.
        /// </summary>
        private bool addNewAdminNewPassword()
        {
            bool success = false;

            //Auf konfiguriete Länge prüfen.
            if(txtEditAdminNewPwd.TextLength > 20 || txtEditAdminNewPwd.TextLength < 8)
            {
                success = false;
                // The bounds are written into the message between the resource fragments, so these
                // numbers must match the condition above.
                string zu_lang = frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize1") + 8 + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize2") + 20 + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize3");
                MessageBox.Show(zu_lang, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //Min. Länge unterschritten?
            else if (txtEditAdminNewPwd.TextLength < 1)
            {
                success = false;
                string kein_passwort = frmMain.m_ResourceManager.GetString("Exception_NoPassword");
                MessageBox.Show(kein_passwort, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else
            {
                passwrdsuggestion = txtEditAdminNewPwd.Text;
                success = true;
            }

            return success;
        }


        private void txtEditAdminNewPwd_Leave(object sender, EventArgs e)
        {
            // The candidate is kept without a warning, so the user may move on or cancel; OK checks the boxes.
            if (txtEditAdminNewPwd.TextLength >= 8 && txtEditAdminNewPwd.TextLength <= 20)
            {
                passwrdsuggestion = txtEditAdminNewPwd.Text;
            }
        }

        private void txtEditAdminNewPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Pressing Return here also refreshes passwrdsuggestion when the length is valid.
                if (!addNewAdminNewPassword())
                {
                    this.DialogResult = DialogResult.None;
                }
            }

        }


        /// <summary>
        /// Checks for an empty box first, then compares with passwrdsuggestion. string.Equals is
        /// ordinal and case-sensitive, and it returns false while passwrdsuggestion is still null.
        /// </summary>
        private bool addNewAdminConfirmPassword()
        {
            bool success = false;
            if (txtEditAdminConfirmPwd.TextLength < 1)
            {
                success = false;
                string kein_passwort = frmMain.m_ResourceManager.GetString("Exception_NoPasswordConfirmation");
                MessageBox.Show(kein_passwort, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else if (!txtEditAdminConfirmPwd.Text.Equals(passwrdsuggestion))
            {
                success = false;
                string confirm_false = frmMain.m_ResourceManager.GetString("Error_ConfirmPassword");
                MessageBox.Show(confirm_false, "Error Editing Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            else
            {
                success = true;
            }
    
            return success;
        }


        private void txtEditAdminConfirmPwd_Leave(object sender, EventArgs e)
        {
            // No check here, so the user may go back to the password box or cancel; OK confirms the password.
        }

        private void txtEditAdminConfirmPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Return validates against whatever new password was last accepted.
                if (!addNewAdminConfirmPassword())
                {
                    this.DialogResult = DialogResult.None;
                }
            }
        }

        private void cmdEditAdminCancel_Click(object sender, EventArgs e)
        {
            // Only the OK path changes editAdminCurrentLogins, so cancelling writes nothing and
            // leaves the loaded data as it was.
            this.DialogResult = DialogResult.Cancel;
        }


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEditAdminHeader = new System.Windows.Forms.Label();
            this.lblEditAdminNewLogin = new System.Windows.Forms.Label();
            this.lblEditAdminHint = new System.Windows.Forms.Label();
            this.lblEditAdminOldPwd = new System.Windows.Forms.Label();
            this.lblEditAdminNewPwd = new System.Windows.Forms.Label();
            this.lblEditAdminConfirmPwd = new System.Windows.Forms.Label();

            this.cmdEditAdminOK = new System.Windows.Forms.Button();
            this.cmdEditAdminCancel = new System.Windows.Forms.Button();

            this.txtEditAdminLogin = new System.Windows.Forms.TextBox();
            this.txtEditAdminOldPwd = new System.Windows.Forms.TextBox();
            this.txtEditAdminNewPwd = new System.Windows.Forms.TextBox();
            this.txtEditAdminConfirmPwd = new System.Windows.Forms.TextBox();

            this.SuspendLayout();

            // 
            // lblEditAdminHeader
            // 
            this.lblEditAdminHeader.AutoSize = true;
            this.lblEditAdminHeader.Location = new System.Drawing.Point(13, 13);
            this.lblEditAdminHeader.Name = "lblEditAdminHeader";
            this.lblEditAdminHeader.Size = new System.Drawing.Size(151, 13);
            this.lblEditAdminHeader.TabIndex = 0;
            this.lblEditAdminHeader.Text = "Admin should be changed to...";

            // 
            // lblEditAdminNewLogin
            // 
            this.lblEditAdminNewLogin.AutoSize = true;
            this.lblEditAdminNewLogin.Location = new System.Drawing.Point(12, 36);
            this.lblEditAdminNewLogin.Name = "lblEditAdminNewLogin";
            this.lblEditAdminNewLogin.Size = new System.Drawing.Size(57, 13);
            this.lblEditAdminNewLogin.TabIndex = 1;
            this.lblEditAdminNewLogin.Text = "New login:";

            // 
            // lblEditAdminHint
            // 
            this.lblEditAdminHint.AutoSize = true;
            this.lblEditAdminHint.Location = new System.Drawing.Point(13, 62);
            this.lblEditAdminHint.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblEditAdminHint.MinimumSize = new System.Drawing.Size(300, 32);
            this.lblEditAdminHint.Name = "lblEditAdminHint";
            this.lblEditAdminHint.Size = new System.Drawing.Size(300, 39);
            this.lblEditAdminHint.TabIndex = 2;
            this.lblEditAdminHint.Text = "Hint: This name is used to register the AMA.remote at the measurement device." +
                " For other users this descriptor will serve as identification.";

            // 
            // lblEditAdminOldPwd
            // 
            this.lblEditAdminOldPwd.AutoSize = true;
            this.lblEditAdminOldPwd.Location = new System.Drawing.Point(13, 117);
            this.lblEditAdminOldPwd.Name = "lblEditAdminOldPwd";
            this.lblEditAdminOldPwd.Size = new System.Drawing.Size(93, 13);
            this.lblEditAdminOldPwd.TabIndex = 3;
            this.lblEditAdminOldPwd.Text = "Current Password:";

            // 
            // lblEditAdminNewPwd
            // 
            this.lblEditAdminNewPwd.AutoSize = true;
            this.lblEditAdminNewPwd.Location = new System.Drawing.Point(13, 140);
            this.lblEditAdminNewPwd.Name = "lblEditAdminNewPwd";
            this.lblEditAdminNewPwd.Size = new System.Drawing.Size(81, 13);
            this.lblEditAdminNewPwd.TabIndex = 4;
            this.lblEditAdminNewPwd.Text = "New Password:";

            // 
            // lblEditAdminConfirmPwd
            // 
            this.lblEditAdminConfirmPwd.AutoSize = true;
            this.lblEditAdminConfirmPwd.Location = new System.Drawing.Point(13, 163);
            this.lblEditAdminConfirmPwd.Name = "lblEditAdminConfirmPwd";
            this.lblEditAdminConfirmPwd.Size = new System.Drawing.Size(94, 13);
            this.lblEditAdminConfirmPwd.TabIndex = 5;
            this.lblEditAdminConfirmPwd.Text = "Confirm Password:";

            // 
            // cmdEditAdminOK
            // 
            this.cmdEditAdminOK.Location = new System.Drawing.Point(154, 196);
            this.cmdEditAdminOK.Name = "cmdEditAdminOK";
            this.cmdEditAdminOK.Size = new System.Drawing.Size(75, 23);
            this.cmdEditAdminOK.TabIndex = 20;
            this.cmdEditAdminOK.Text = "OK";
            this.cmdEditAdminOK.UseVisualStyleBackColor = true;
            this.cmdEditAdminOK.Click += new System.EventHandler(this.cmdEditAdminOK_Click);

            // 
            // cmdEditAdminCancel
            // 
            this.cmdEditAdminCancel.Location = new System.Drawing.Point(235, 196);
            this.cmdEditAdminCancel.Name = "cmdEditAdminCancel";
            this.cmdEditAdminCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdEditAdminCancel.TabIndex = 21;
            this.cmdEditAdminCancel.Text = "Cancel";
            this.cmdEditAdminCancel.UseVisualStyleBackColor = true;
            this.cmdEditAdminCancel.Click += new System.EventHandler(this.cmdEditAdminCancel_Click);

            // 
            // txtEditAdminLogin
            // 
            this.txtEditAdminLogin.BackColor = System.Drawing.Color.White;
            this.txtEditAdminLogin.ForeColor = System.Drawing.Color.Black;
            this.txtEditAdminLogin.Location = new System.Drawing.Point(135, 35);
            this.txtEditAdminLogin.Name = "txtEditAdminLogin";
            this.txtEditAdminLogin.Size = new System.Drawing.Size(175, 20);
            this.txtEditAdminLogin.TabIndex = 8;
            this.txtEditAdminLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditAdminLogin_KeyDown);
            this.txtEditAdminLogin.Leave += new System.EventHandler(this.txtEditAdminLogin_Leave);

            // 
            // txtEditAdminOldPwd
            // 
            this.txtEditAdminOldPwd.BackColor = System.Drawing.Color.White;
            this.txtEditAdminOldPwd.ForeColor = System.Drawing.Color.Black;
            this.txtEditAdminOldPwd.Location = new System.Drawing.Point(135, 114);
            this.txtEditAdminOldPwd.Name = "txtEditAdminOldPwd";
            this.txtEditAdminOldPwd.PasswordChar = '*';
            this.txtEditAdminOldPwd.Size = new System.Drawing.Size(175, 20);
            this.txtEditAdminOldPwd.TabIndex = 9;
            this.txtEditAdminOldPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditAdminOldPwd_KeyDown);
            this.txtEditAdminOldPwd.Leave += new System.EventHandler(this.txtEditAdminOldPwd_Leave);

            // 
            // txtEditAdminNewPwd
            // 
            this.txtEditAdminNewPwd.BackColor = System.Drawing.Color.White;
            this.txtEditAdminNewPwd.ForeColor = System.Drawing.Color.Black;
            this.txtEditAdminNewPwd.Location = new System.Drawing.Point(135, 137);
            this.txtEditAdminNewPwd.Name = "txtEditAdminNewPwd";
            this.txtEditAdminNewPwd.PasswordChar = '*';
            this.txtEditAdminNewPwd.Size = new System.Drawing.Size(175, 20);
            this.txtEditAdminNewPwd.TabIndex = 10;
            this.txtEditAdminNewPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditAdminNewPwd_KeyDown);
            this.txtEditAdminNewPwd.Leave += new System.EventHandler(this.txtEditAdminNewPwd_Leave);

            // 
            // txtEditAdminConfirmPwd
            // 
            this.txtEditAdminConfirmPwd.BackColor = System.Drawing.Color.White;
            this.txtEditAdminConfirmPwd.ForeColor = System.Drawing.Color.Black;
            this.txtEditAdminConfirmPwd.Location = new System.Drawing.Point(135, 160);
            this.txtEditAdminConfirmPwd.Name = "txtEditAdminConfirmPwd";
            this.txtEditAdminConfirmPwd.PasswordChar = '*';
            this.txtEditAdminConfirmPwd.Size = new System.Drawing.Size(175, 20);
            this.txtEditAdminConfirmPwd.TabIndex = 11;
            this.txtEditAdminConfirmPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditAdminConfirmPwd_KeyDown);
            this.txtEditAdminConfirmPwd.Leave += new System.EventHandler(this.txtEditAdminConfirmPwd_Leave);

            // 
            // frmEditAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 236);
            this.Controls.Add(this.txtEditAdminConfirmPwd);
            this.Controls.Add(this.txtEditAdminNewPwd);
            this.Controls.Add(this.txtEditAdminOldPwd);
            this.Controls.Add(this.txtEditAdminLogin);
            this.Controls.Add(this.cmdEditAdminCancel);
            this.Controls.Add(this.cmdEditAdminOK);
            this.Controls.Add(this.lblEditAdminConfirmPwd);
            this.Controls.Add(this.lblEditAdminNewPwd);
            this.Controls.Add(this.lblEditAdminOldPwd);
            this.Controls.Add(this.lblEditAdminHint);
            this.Controls.Add(this.lblEditAdminNewLogin);
            this.Controls.Add(this.lblEditAdminHeader);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditAdmin";
            this.ShowIcon = false;
            this.Text = "Edit administrator settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Replaces designer texts with localized strings. The OK button is not set here and keeps
        /// its designer text.
        /// </summary>
        private void InitializeComponentTexts()
        {
            this.Text = frmMain.m_ResourceManager.GetString("EditAdmin_Text");
            // Shows the current name in angle brackets before the resource text, e.g. "<admin>"
            // followed by the header string.
            lblEditAdminHeader.Text = "<" + this.editAdminCurrentLogins.admin.loginname + ">" + frmMain.m_ResourceManager.GetString("lblEditAdminHeader_Text");
            lblEditAdminNewLogin.Text = frmMain.m_ResourceManager.GetString("lblEditAdminNewLogin_Text");
            lblEditAdminHint.Text = frmMain.m_ResourceManager.GetString("lblLoginHint_Text");
            lblEditAdminOldPwd.Text = frmMain.m_ResourceManager.GetString("lblEditAdminOldPwd_Text");
            lblEditAdminNewPwd.Text = frmMain.m_ResourceManager.GetString("lblNewPwd_Text");
            lblEditAdminConfirmPwd.Text = frmMain.m_ResourceManager.GetString("lblConfirmPwd_Text");
            cmdEditAdminCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");

        }
    }
}
