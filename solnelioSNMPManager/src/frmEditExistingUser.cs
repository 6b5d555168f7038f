/*
 * Collects and checks a new password for an existing user in a modal dialog that shows the user's
 * login name. The new-password check accepts 8 to 20 characters and stores the text in
 * passwrdsuggestion. The confirmation check compares the second box against that stored value and,
 * on a match, publishes it through EditExistingUserPwd. Pressing Enter in either box runs that
 * box's check, and the OK button runs both in order, setting DialogResult to OK only when both
 * pass. Because the confirmation reads the stored candidate, the new-password check or the first
 * box's Leave handler must have run before it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
    public class frmEditExistingUser : Form
    {
        /// <summary>
        /// Set only when the confirmation matches, so a caller should read it after the dialog
        /// returns OK; until then it stays null.
        /// </summary>
        public string EditExistingUserPwd { get; set; }

        /// <summary>
        /// Candidate password shared between the two boxes. It is written by the length check or by
        /// leaving the first box with a valid length, and read by the confirmation check.
        /// </summary>
        private string passwrdsuggestion;

        public frmEditExistingUser(AMAUser currentUsers)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into labels and buttons that are
            // only created there.
            InitializeComponentTexts(currentUsers.loginname);          
        }

        /// <summary>
        /// Validates password between 8 and 20 characters and not empty.
        /// </summary>
        /// <returns>True if password is okay, false otherwise.</returns>
        private bool editExistingUserNewPassword()
        {
            bool retval = false;

            // Examples: 7 or 21 characters fail here, while 8 and 20 pass.
            if (this.txtEditExistingUserNewPwd.TextLength > 20 || this.txtEditExistingUserNewPwd.TextLength < 8)
            {
                retval = false;
                // The message is spliced from three resource pieces with the limits 8 and 20
                // placed between them, so translations must be written around those two numbers.
                string error_message = frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize1") + "8" + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize2") + "20" + frmMain.m_ResourceManager.GetString("Exception_PasswordWrongSize3");
                MessageBox.Show(error_message, "Error Editing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.txtEditExistingUserNewPwd.TextLength < 1)
            {
                retval = false;
                string error_message = frmMain.m_ResourceManager.GetString("Exception_NoPassword");
                MessageBox.Show(error_message, "Error Editing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                passwrdsuggestion = txtEditExistingUserNewPwd.Text;
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Keydown textbox new password
        /// </summary>
        private void txtEditExistingUserNewPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!this.editExistingUserNewPassword())
                {
                    // DialogResult None keeps a modal form open, so the user stays in the dialog
                    // to correct the entry.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;                                ;                    
                }
            }
        }

        /// <summary>
        /// Leave event for envoking password checking function
        /// </summary>
        private void txtEditExistingUserNewPwd_Leave(object sender, EventArgs e)
        {
            // The candidate is kept without a warning, so the user may move on or cancel; OK checks both boxes.
            if (this.txtEditExistingUserNewPwd.TextLength >= 8 && this.txtEditExistingUserNewPwd.TextLength <= 20)
            {
                // The new box has TabIndex 22 and the confirm box 23, so tabbing onward fires this
                // and stores the candidate before the confirmation is typed.
                passwrdsuggestion = txtEditExistingUserNewPwd.Text;
            }
        }

        /// <summary>
        /// Validates password against the first 
        /// </summary>
        /// <returns>True if password is okay, false otherwise.</returns>
        private bool editExistingUserConfirmPassword()
        {
            bool retval = false;

            // An empty confirmation gets its own message rather than the mismatch one.
            if (txtEditExistingUserConfirmPwd.TextLength < 1)
            {
                retval = false;
                string error_message = frmMain.m_ResourceManager.GetString("Exception_NoPasswordConfirmation");
                MessageBox.Show(error_message,"Error Editing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The comparison is ordinal and case-sensitive, and it uses the stored candidate
                // rather than the first box's current text. If no candidate has been stored yet,
                // the null never equals the typed text, so the mismatch message is shown.
                if (!string.Equals(passwrdsuggestion, this.txtEditExistingUserConfirmPwd.Text))
                {
                    retval = false;
                    string error_message = frmMain.m_ResourceManager.GetString("Error_ConfirmPassword");
                    MessageBox.Show(error_message,"Error Editing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    retval = true;
                    // The only place that sets the public result.
                    EditExistingUserPwd = passwrdsuggestion;
                }
            }

            return retval;
        }

        /// <summary>
        /// KeyDown envoking confirming password
        /// </summary>
        private void txtEditExistingUserConfirmPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!editExistingUserConfirmPassword())
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;;
                }
            }
        }

        /// <summary>
        /// Leave event for the confirming password box
        /// </summary>
        private void txtEditExistingUserConfirmPwd_Leave(object sender, EventArgs e)
        {
            // No check here, so the user may go back to the first box or cancel; OK confirms the password.
        }

        private void cmdEditExistingUserOK_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, a failed length check shows one warning and skips the
            // confirmation. When the length check passes, it also refreshes the candidate from the
            // first box, so the confirmation compares against the current text.
            if (this.editExistingUserNewPassword() && this.editExistingUserConfirmPassword())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // The OK button carries no DialogResult (Mono closes a modal form as soon as one
                // is set), so the dialog stays open.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void cmdEditExistingUserCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves EditExistingUserPwd as it was.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;

        private TextBox txtEditExistingUserConfirmPwd;
        private TextBox txtEditExistingUserNewPwd;
        private Button cmdEditExistingUserCancel;
        private Button cmdEditExistingUserOK;
        private Label lblEditExistingUserConfirmPwd;
        private Label lblEditExistingUserNewPwd;
        private Label lblEditExistingUserLogin;
        private Label lblEditExistingUserLoginText;

        /// <summary>
        /// Builds the controls with fixed English texts. Several of these texts are replaced by
        /// resource strings in InitializeComponentTexts afterward.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEditExistingUserConfirmPwd = new System.Windows.Forms.TextBox();
            this.txtEditExistingUserNewPwd = new System.Windows.Forms.TextBox();
            this.cmdEditExistingUserCancel = new System.Windows.Forms.Button();
            this.cmdEditExistingUserOK = new System.Windows.Forms.Button();
            this.lblEditExistingUserConfirmPwd = new System.Windows.Forms.Label();
            this.lblEditExistingUserNewPwd = new System.Windows.Forms.Label();
            this.lblEditExistingUserLogin = new System.Windows.Forms.Label();
            this.lblEditExistingUserLoginText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtEditExistingUserConfirmPwd
            // 
            this.txtEditExistingUserConfirmPwd.BackColor = System.Drawing.Color.White;
            this.txtEditExistingUserConfirmPwd.ForeColor = System.Drawing.Color.Black;
            this.txtEditExistingUserConfirmPwd.Location = new System.Drawing.Point(135, 55);
            this.txtEditExistingUserConfirmPwd.Name = "txtEditExistingUserConfirmPwd";
            this.txtEditExistingUserConfirmPwd.PasswordChar = '*';
            this.txtEditExistingUserConfirmPwd.Size = new System.Drawing.Size(175, 20);
            this.txtEditExistingUserConfirmPwd.TabIndex = 23;
            this.txtEditExistingUserConfirmPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditExistingUserConfirmPwd_KeyDown);
            this.txtEditExistingUserConfirmPwd.Leave += new System.EventHandler(this.txtEditExistingUserConfirmPwd_Leave);
            // 
            // txtEditExistingUserNewPwd
            // 
            this.txtEditExistingUserNewPwd.BackColor = System.Drawing.Color.White;
            this.txtEditExistingUserNewPwd.ForeColor = System.Drawing.Color.Black;
            this.txtEditExistingUserNewPwd.Location = new System.Drawing.Point(135, 32);
            this.txtEditExistingUserNewPwd.Name = "txtEditExistingUserNewPwd";
            this.txtEditExistingUserNewPwd.PasswordChar = '*';
            this.txtEditExistingUserNewPwd.Size = new System.Drawing.Size(175, 20);
            this.txtEditExistingUserNewPwd.TabIndex = 22;
            this.txtEditExistingUserNewPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditExistingUserNewPwd_KeyDown);
            this.txtEditExistingUserNewPwd.Leave += new System.EventHandler(this.txtEditExistingUserNewPwd_Leave);
            // 
            // cmdEditExistingUserCancel
            // 
            this.cmdEditExistingUserCancel.Location = new System.Drawing.Point(235, 94);
            this.cmdEditExistingUserCancel.Name = "cmdEditExistingUserCancel";
            this.cmdEditExistingUserCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdEditExistingUserCancel.TabIndex = 19;
            this.cmdEditExistingUserCancel.Text = "Cancel";
            this.cmdEditExistingUserCancel.UseVisualStyleBackColor = true;
            this.cmdEditExistingUserCancel.Click += new System.EventHandler(this.cmdEditExistingUserCancel_Click);
            // 
            // cmdEditExistingUserOK
            // 
            this.cmdEditExistingUserOK.Location = new System.Drawing.Point(154, 94);
            this.cmdEditExistingUserOK.Name = "cmdEditExistingUserOK";
            this.cmdEditExistingUserOK.Size = new System.Drawing.Size(75, 23);
            this.cmdEditExistingUserOK.TabIndex = 18;
            this.cmdEditExistingUserOK.Text = "OK";
            this.cmdEditExistingUserOK.UseVisualStyleBackColor = true;
            this.cmdEditExistingUserOK.Click += new System.EventHandler(this.cmdEditExistingUserOK_Click);
            // 
            // lblEditExistingUserConfirmPwd
            // 
            this.lblEditExistingUserConfirmPwd.AutoSize = true;
            this.lblEditExistingUserConfirmPwd.Location = new System.Drawing.Point(13, 55);
            this.lblEditExistingUserConfirmPwd.Name = "lblEditExistingUserConfirmPwd";
            this.lblEditExistingUserConfirmPwd.Size = new System.Drawing.Size(94, 13);
            this.lblEditExistingUserConfirmPwd.TabIndex = 17;
            this.lblEditExistingUserConfirmPwd.Text = "Confirm Password:";
            // 
            // lblEditExistingUserNewPwd
            // 
            this.lblEditExistingUserNewPwd.AutoSize = true;
            this.lblEditExistingUserNewPwd.Location = new System.Drawing.Point(12, 32);
            this.lblEditExistingUserNewPwd.Name = "lblEditExistingUserNewPwd";
            this.lblEditExistingUserNewPwd.Size = new System.Drawing.Size(81, 13);
            this.lblEditExistingUserNewPwd.TabIndex = 16;
            this.lblEditExistingUserNewPwd.Text = "New Password:";
            // 
            // lblEditExistingUserLogin
            // 
            this.lblEditExistingUserLogin.AutoSize = true;
            this.lblEditExistingUserLogin.Location = new System.Drawing.Point(12, 9);
            this.lblEditExistingUserLogin.Name = "lblEditExistingUserLogin";
            this.lblEditExistingUserLogin.Size = new System.Drawing.Size(36, 13);
            this.lblEditExistingUserLogin.TabIndex = 13;
            this.lblEditExistingUserLogin.Text = "Login:";
            // 
            // lblEditExistingUserLoginText
            // 
            this.lblEditExistingUserLoginText.AutoSize = true;
            this.lblEditExistingUserLoginText.Location = new System.Drawing.Point(135, 9);
            this.lblEditExistingUserLoginText.MinimumSize = new System.Drawing.Size(175, 20);
            this.lblEditExistingUserLoginText.Name = "lblEditExistingUserLoginText";
            this.lblEditExistingUserLoginText.Size = new System.Drawing.Size(175, 20);
            this.lblEditExistingUserLoginText.TabIndex = 24;
            this.lblEditExistingUserLoginText.Text = "Username";
            // 
            // frmEditExistingUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 131);
            this.Controls.Add(this.lblEditExistingUserLoginText);
            this.Controls.Add(this.txtEditExistingUserConfirmPwd);
            this.Controls.Add(this.txtEditExistingUserNewPwd);
            this.Controls.Add(this.cmdEditExistingUserCancel);
            this.Controls.Add(this.cmdEditExistingUserOK);
            this.Controls.Add(this.lblEditExistingUserConfirmPwd);
            this.Controls.Add(this.lblEditExistingUserNewPwd);
            this.Controls.Add(this.lblEditExistingUserLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditExistingUser";
            this.ShowIcon = false;
            this.Text = "Edit existing user";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
   
        private void InitializeComponentTexts(string currentUserLogin)
        {
            this.Text = frmMain.m_ResourceManager.GetString("EditExistingUser_Text");
            this.lblEditExistingUserLogin.Text = frmMain.m_ResourceManager.GetString("lblLogin_Text");
            this.lblEditExistingUserNewPwd.Text = frmMain.m_ResourceManager.GetString("lblNewPwd_Text");
            this.lblEditExistingUserConfirmPwd.Text = frmMain.m_ResourceManager.GetString("lblConfirmPwd_Text");
            this.cmdEditExistingUserCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
            // The login is shown as passed in, not read from resources.
            this.lblEditExistingUserLoginText.Text = currentUserLogin;          
        }

        #endregion
    }
}
