/*
 * Shows the stored login users in a list box and lets the operator add a user, set a new password
 * for one, or delete one. The constructor loads the login set into editUserCurrentLogins, and
 * every handler works on that shared list. After each change the handler writes the whole set back
 * with CreateNewUsersFile and, where it changes the list, rebuilds the list box from the list.
 * Because of that rebuild, list box index i always names user i.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace solnelio.SNMPManager
{
	public class frmEditUser : DefaultLogin
	{
		// internal variables............................................
		private Logins editUserCurrentLogins;
		
		/// <summary>
		/// InitializeComponent must run first, because the logins fill lbxUsers and the resource
		/// texts are applied to controls it creates. The first user is selected when any exist, so
		/// the Edit and Delete handlers start with a valid SelectedIndex.
		/// </summary>
		public frmEditUser()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// get current logins
			this.GetCurrentLoginData(ref editUserCurrentLogins);
			// init localized texts
			InitializeComponentTexts();
			// fill list box
			if (editUserCurrentLogins.user.Count > 0)
			{
				lbxUsers.Items.AddRange(editUserCurrentLogins.user.ToArray());
				lbxUsers.SelectedIndex = 0;
			}
		}

		private void cmdEditUserAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				using frmAddUser theFrm = new frmAddUser();
				if (theFrm.ShowDialog() == DialogResult.OK)
				{
					// create new user instance and fill it
					editUserCurrentLogins.user.Add (new AMAUser());
					// The new user is always the last entry, so Count - 1 addresses it. With two
					// existing users, it sits at index 2.
					editUserCurrentLogins.user[editUserCurrentLogins.user.Count - 1].loginname = theFrm.AddUserLogin;
					// create chilli password
					short value = CreateChilli();
					// The same chilli value is stored as text and passed to CreateHash, so the
					// saved chilli matches the one used for the saved hash.
					editUserCurrentLogins.user[editUserCurrentLogins.user.Count - 1].chilli = value.ToString();
					editUserCurrentLogins.user[editUserCurrentLogins.user.Count - 1].password = CreateHash(theFrm.AddUserPwd, value);
					// write new users file
					CreateNewUsersFile(editUserCurrentLogins);
					// The box is cleared and refilled so its order matches the list again, and
					// then the new user is selected.
					lbxUsers.Items.Clear();
					lbxUsers.Items.AddRange(editUserCurrentLogins.user.ToArray());
					lbxUsers.SelectedIndex = editUserCurrentLogins.user.Count - 1;
					// Setting None keeps this form open after the change, so the operator can make
					// more edits.
					this.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				// Any exception from the dialog, the hashing or the file write ends here and is
				// shown as a message only.
				MessageBox.Show(ex.Message, "Error Adding User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The selected list box index is used directly as the index into the user list. This
		/// relies on the box being refilled from the list after every change.
		/// </summary>
		private void cmdEditUserEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				using frmEditExistingUser theFrm = new frmEditExistingUser(editUserCurrentLogins.user[lbxUsers.SelectedIndex]);
				if (theFrm.ShowDialog() == DialogResult.OK)
				{
					// create chilli password
					short value = CreateChilli();
					// Only the chilli and password hash change, and the login name stays as it
					// was.
					editUserCurrentLogins.user[lbxUsers.SelectedIndex].chilli = value.ToString();
					editUserCurrentLogins.user[lbxUsers.SelectedIndex].password = CreateHash(theFrm.EditExistingUserPwd, value);
					// write new users file
					CreateNewUsersFile(editUserCurrentLogins);
					this.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error Editing Existing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void cmdEditUserDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no users, nothing is asked and nothing is written.
				if (editUserCurrentLogins.user.Count > 0)
				{
					string strText;
					string strCaption;
					strText = frmMain.m_ResourceManager.GetString("Information_DeleteUser");
					strCaption = frmMain.m_ResourceManager.GetString("Information_CaptionDeleteUser");
					if (MessageBox.Show(strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						// The user is removed before the file is written, so the saved set no
						// longer holds it.
						editUserCurrentLogins.user.RemoveAt(lbxUsers.SelectedIndex);
						// write new users file
						CreateNewUsersFile(editUserCurrentLogins);
						lbxUsers.Items.Clear();
						lbxUsers.Items.AddRange(editUserCurrentLogins.user.ToArray());
						// Selection goes back to the first user only while users remain, and an
						// empty box is left with no selection.
						if (editUserCurrentLogins.user.Count > 0)
						{
							lbxUsers.SelectedIndex = 0;
						}
						this.DialogResult = DialogResult.None;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error Editing Existing User", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// The OK button also has DialogResult.OK set in the designer, so the form closes either
		/// way.
		/// </summary>
		private void cmdEditUserOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
		
		private void cmdEditUserCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		// Windows Form Designer generated code below...........................

		// Required by the Windows Form Designer...............................
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		// From here: Windows Form Designer generated code.....................
		internal System.Windows.Forms.ListBox lbxUsers;
		private System.Windows.Forms.Label lblExistingUsers;
		private System.Windows.Forms.Button cmdEditUserAdd;
		private System.Windows.Forms.Button cmdEditUserEdit;
		private System.Windows.Forms.Button cmdEditUserDelete;
		private System.Windows.Forms.Button cmdEditUserCancel;
		private System.Windows.Forms.Button cmdEditUserOK;
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbxUsers = new System.Windows.Forms.ListBox();
			this.lblExistingUsers = new System.Windows.Forms.Label();
			this.cmdEditUserAdd = new System.Windows.Forms.Button();
			this.cmdEditUserEdit = new System.Windows.Forms.Button();
			this.cmdEditUserDelete = new System.Windows.Forms.Button();
			this.cmdEditUserCancel = new System.Windows.Forms.Button();
			this.cmdEditUserOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbxUsers
			// 
			this.lbxUsers.CausesValidation = false;
			this.lbxUsers.Font = new System.Drawing.Font("Tahoma", 9.75F
			                                             , System.Drawing.FontStyle.Bold);
			this.lbxUsers.ItemHeight = 16;
			this.lbxUsers.Location = new System.Drawing.Point(15, 31);
			this.lbxUsers.MinimumSize = new System.Drawing.Size(210, 52);
			this.lbxUsers.Name = "lbxUsers";
			this.lbxUsers.Size = new System.Drawing.Size(210, 84);
			this.lbxUsers.TabIndex = 101;
			// 
			// lblExistingUsers
			// 
			this.lblExistingUsers.AutoSize = true;
			this.lblExistingUsers.Location = new System.Drawing.Point(12, 9);
			this.lblExistingUsers.Name = "lblExistingUsers";
			this.lblExistingUsers.Size = new System.Drawing.Size(76, 13);
			this.lblExistingUsers.TabIndex = 102;
			this.lblExistingUsers.Text = "Existing Users:";
			// 
			// cmdEditUserAdd
			// 
			this.cmdEditUserAdd.Location = new System.Drawing.Point(241, 31);
			this.cmdEditUserAdd.Name = "cmdEditUserAdd";
			this.cmdEditUserAdd.Size = new System.Drawing.Size(134, 23);
			this.cmdEditUserAdd.TabIndex = 103;
			this.cmdEditUserAdd.Text = "Add user";
			this.cmdEditUserAdd.UseVisualStyleBackColor = true;
			this.cmdEditUserAdd.Click += new System.EventHandler(this.cmdEditUserAdd_Click);
			// 
			// cmdEditUserEdit
			// 
			this.cmdEditUserEdit.Location = new System.Drawing.Point(241, 59);
			this.cmdEditUserEdit.Name = "cmdEditUserEdit";
			this.cmdEditUserEdit.Size = new System.Drawing.Size(134, 23);
			this.cmdEditUserEdit.TabIndex = 104;
			this.cmdEditUserEdit.Text = "Edit user";
			this.cmdEditUserEdit.UseVisualStyleBackColor = true;
			this.cmdEditUserEdit.Click += new System.EventHandler(this.cmdEditUserEdit_Click);
			// 
			// cmdEditUserDelete
			// 
			this.cmdEditUserDelete.Location = new System.Drawing.Point(241, 89);
			this.cmdEditUserDelete.Name = "cmdEditUserDelete";
			this.cmdEditUserDelete.Size = new System.Drawing.Size(134, 23);
			this.cmdEditUserDelete.TabIndex = 105;
			this.cmdEditUserDelete.Text = "Delete user";
			this.cmdEditUserDelete.UseVisualStyleBackColor = true;
			this.cmdEditUserDelete.Click += new System.EventHandler(this.cmdEditUserDelete_Click);
			
			// 
			// cmdEditUserCancel
			// 
			this.cmdEditUserCancel.Location = new System.Drawing.Point(300, 132);
			this.cmdEditUserCancel.Name = "cmdEditUserCancel";
			this.cmdEditUserCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdEditUserCancel.TabIndex = 107;
			this.cmdEditUserCancel.Text = "Cancel";
			this.cmdEditUserCancel.UseVisualStyleBackColor = true;
			this.cmdEditUserCancel.Click += new System.EventHandler(this.cmdEditUserCancel_Click);
			// 
			// cmdEditUserOK
			// 
			this.cmdEditUserOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdEditUserOK.Location = new System.Drawing.Point(219, 132);
			this.cmdEditUserOK.Name = "cmdEditUserOK";
			this.cmdEditUserOK.Size = new System.Drawing.Size(75, 23);
			this.cmdEditUserOK.TabIndex = 106;
			this.cmdEditUserOK.Text = "OK";
			this.cmdEditUserOK.UseVisualStyleBackColor = true;
			this.cmdEditUserOK.Click += new System.EventHandler(this.cmdEditUserOK_Click);
			// 
			// frmEditUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(387, 168);
			this.Controls.Add(this.cmdEditUserCancel);
			this.Controls.Add(this.cmdEditUserOK);
			this.Controls.Add(this.cmdEditUserDelete);
			this.Controls.Add(this.cmdEditUserEdit);
			this.Controls.Add(this.cmdEditUserAdd);
			this.Controls.Add(this.lblExistingUsers);
			this.Controls.Add(this.lbxUsers);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmEditUser";
			this.ShowIcon = false;
			this.Text = "Edit user settings";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
                
		/// <summary>
		/// These resource strings replace the designer texts. The OK button has no string here and
		/// keeps its designer text "OK".
		/// </summary>
		private void InitializeComponentTexts()
		{
			this.Text = frmMain.m_ResourceManager.GetString("EditUser_Text");
			lblExistingUsers.Text = frmMain.m_ResourceManager.GetString("lblExistingUsers_Text");
			cmdEditUserAdd.Text = frmMain.m_ResourceManager.GetString("cmdEditUserAdd_Text");
			cmdEditUserEdit.Text = frmMain.m_ResourceManager.GetString("cmdEditUserEdit_Text");
			cmdEditUserDelete.Text = frmMain.m_ResourceManager.GetString("cmdEditUserDelete_Text");
			cmdEditUserCancel.Text = frmMain.m_ResourceManager.GetString("cmdCancel_Text");
		}
	}
}
