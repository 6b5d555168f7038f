/*
 * Runs the login dialog. On construction it makes sure users.xml exists in the per-user
 * application data folder, writing one with a default administrator when it is absent, and then
 * loads the stored logins. A click on Login hashes the typed password with the matching entry's
 * chilli and compares the result with the stored hash. On a match the dialog records the name and
 * whether the entry was the administrator, then closes with OK. Otherwise it warns, clears the
 * password and stays open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Login dialog shown by Main. The name and password are checked against users.xml, the
    /// administrator first, then the users. Only a valid login ends the dialog with OK; Cancel
    /// ends the program. When users.xml does not exist yet, a users file with the default
    /// administrator below is written and that login is shown on the form.
    /// </summary>
    public class frmLogin : DefaultLogin
    {
        /// <summary>
        /// Default administrator of a first start; within MAXLOGINLENGTH and MINPWDLENGTH..MAXPWDLENGTH.
        /// It is changed through Settings - Edit admin.
        /// </summary>
        public const string DEFAULTLOGINNAME = "admin";
        public const string DEFAULTPASSWORD = "changeme";

        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLoginDefault;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button cmdLogin;
        private System.Windows.Forms.Button cmdCancel;

        private Logins loginCurrentLogins;
        private bool loginfilecreated = false;
        private bool userIsAdmin = false;
        private string loginName = "";

        /// <summary>
        /// True only after a login that matched the administrator entry.
        /// </summary>
        public bool UserIsAdmin
        {
            get { return userIsAdmin; }
        }

        public string LoginName
        {
            get { return loginName; }
        }

        public frmLogin()
        {
            InitializeComponent();
            InitializeComponentTexts();

            if (!System.IO.File.Exists(Path.Combine(Application.UserAppDataPath, "users.xml")))
            {
                // First start: write a users file holding only the default administrator.
                Logins logins = new Logins();
                // The default administrator gets a fresh chilli, and the stored password is the
                // hash of the default password with that chilli, which is the form checkLogin
                // compares against.
                short chilli = CreateChilli();
                logins.admin = new AMAUser();
                logins.admin.loginname = DEFAULTLOGINNAME;
                logins.admin.chilli = chilli.ToString();
                logins.admin.password = CreateHash(DEFAULTPASSWORD, chilli);
                CreateNewUsersFile(logins);
                loginfilecreated = true;

                // The default login is shown on the form and the name is prefilled, so only the
                // password needs typing; the Shown handler then moves focus to it.
                lblLoginDefault.Text = frmMain.m_ResourceManager.GetString("lblLoginDefault_Text") + " " + DEFAULTLOGINNAME + " / " + DEFAULTPASSWORD;
                lblLoginDefault.Visible = true;
                txtLogin.Text = DEFAULTLOGINNAME;
            }

            // This runs after the first-start branch, so a freshly written file is the one read
            // back into loginCurrentLogins, which checkLogin relies on.
            GetCurrentLoginData(ref loginCurrentLogins);
        }

        private void frmLogin_Shown(object sender, EventArgs e)
        {
            // The notice comes in Shown rather than in the constructor, so the form is already
            // visible behind the message box.
            if (loginfilecreated)
            {
                MessageBox.Show(frmMain.m_ResourceManager.GetString("Error_LoginFileMissing"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPassword.Select();
            }
        }

        /// <summary>
        /// Looks the name up as administrator, then among the users, and compares the hash of the
        /// typed password with the stored one.
        /// </summary>
        private bool checkLogin(string name, string password, out bool isAdmin)
        {
            isAdmin = false;
            AMAUser admin = loginCurrentLogins.admin;
            // A name matching the administrator is decided here alone. A wrong password returns
            // false without searching the users, and isAdmin is true only when the hash matches.
            if (admin != null && admin.loginname == name)
            {
                // Int16.Parse throws if the stored chilli is not a number.
                isAdmin = CreateHash(password, Int16.Parse(admin.chilli)).Equals(admin.password);
                return isAdmin;
            }
            // The first user with the given name decides; later entries with the same name are
            // never checked.
            foreach (AMAUser user in loginCurrentLogins.user)
            {
                if (user.loginname == name)
                {
                    return CreateHash(password, Int16.Parse(user.chilli)).Equals(user.password);
                }
            }
            return false;
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            bool isAdmin;
            if (checkLogin(txtLogin.Text, txtPassword.Text, out isAdmin))
            {
                userIsAdmin = isAdmin;
                loginName = txtLogin.Text;
                // Setting DialogResult closes the modal form, and UserIsAdmin and LoginName are
                // set before it so the caller can read them once ShowDialog returns.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // A wrong login keeps the dialog open for another try.
                this.DialogResult = DialogResult.None;
                MessageBox.Show(frmMain.m_ResourceManager.GetString("Error_WrongLogin"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Clear();
                txtPassword.Select();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblLogin = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLoginDefault = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cmdLogin = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(13, 16);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.TabIndex = 0;
            this.lblLogin.Text = "Login:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(13, 45);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            // 
            // lblLoginDefault
            // 
            this.lblLoginDefault.Location = new System.Drawing.Point(13, 72);
            this.lblLoginDefault.Name = "lblLoginDefault";
            this.lblLoginDefault.Size = new System.Drawing.Size(300, 32);
            this.lblLoginDefault.TabIndex = 2;
            this.lblLoginDefault.Visible = false;
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(135, 13);
            this.txtLogin.MaxLength = MAXLOGINLENGTH;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(175, 20);
            this.txtLogin.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(135, 42);
            this.txtPassword.MaxLength = MAXPWDLENGTH;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(175, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(154, 110);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(75, 23);
            this.cmdLogin.TabIndex = 5;
            this.cmdLogin.Text = "Login";
            this.cmdLogin.UseVisualStyleBackColor = true;
            this.cmdLogin.Click += new System.EventHandler(this.cmdLogin_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(235, 110);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.cmdLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(326, 146);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lblLoginDefault);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Shown += new System.EventHandler(this.frmLogin_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeComponentTexts()
        {
            // Runs after InitializeComponent and replaces its fixed English texts with those from
            // the resource manager.
            this.Text = frmMain.m_ResourceManager.GetString("Login_Text");
            lblLogin.Text = frmMain.m_ResourceManager.GetString("lblLogin_Text");
            lblPassword.Text = frmMain.m_ResourceManager.GetString("lblPassword_Text");
            cmdLogin.Text = frmMain.m_ResourceManager.GetString("cmdLogin_Text");
            cmdCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
        }
    }
}
