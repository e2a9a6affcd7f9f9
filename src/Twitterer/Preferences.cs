/*
 * Edits the stored Twitterer settings in a fixed dialog with two tabs. The settings are read
 * through RegistryFunctions when the form is built, and written back only when OK is clicked. The
 * constructor must call InitializeComponent before filling any control, because the control fields
 * are null until then. The reminder list is shown only while the reminder box is checked; the
 * constructor, the CheckedChanged handler and the OK handler each keep to that. A lookup that
 * returns "9999" leaves its control at its designer default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Twitterer
{
	/// <summary>
	/// Summary description for Preferences.
	/// </summary>
	public class Preferences : System.Windows.Forms.Form
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button okButton;
		private Button cancelButton;
		private CheckBox runInBackgroundCheckBox;
		private TabControl preferencesTabControl;
		private TabPage generalSettingsTab;
        private CSharpCustomPanelControl.CustomPanel generalPanel;
		private TabPage userDetailsSettingsTab;
		private GroupBox userIDGroupBox;
		private TextBox passwordTextBox;
		private TextBox userIDTextBox;
		private GroupBox passwordGroupBox;
        private CheckBox backgroundUpdatesCheckBox;
        private Label userDetailsLabel;
		/// <summary>
		/// Gradient panel on the User Details tab that holds the user ID box, the password box and
		/// their label.
		/// </summary>
		private CSharpCustomPanelControl.CustomPanel photoFinderPanel;
        /// <summary>
        /// Holds the fixed choices 10m, 30m, 1hr and 2hr. A stored ReminderTime string must equal
        /// one of them to be selected.
        /// </summary>
        private ListBox reminderListBox;
        private CheckBox reminderCheckbox;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the form release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.preferencesTabControl = new System.Windows.Forms.TabControl();
			this.userDetailsSettingsTab = new System.Windows.Forms.TabPage();
			this.photoFinderPanel = new CSharpCustomPanelControl.CustomPanel();
			this.userDetailsLabel = new System.Windows.Forms.Label();
			this.passwordGroupBox = new System.Windows.Forms.GroupBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.userIDGroupBox = new System.Windows.Forms.GroupBox();
			this.userIDTextBox = new System.Windows.Forms.TextBox();
			this.generalSettingsTab = new System.Windows.Forms.TabPage();
			this.generalPanel = new CSharpCustomPanelControl.CustomPanel();
            this.reminderListBox = new System.Windows.Forms.ListBox();
            this.reminderCheckbox = new System.Windows.Forms.CheckBox();
			this.backgroundUpdatesCheckBox = new System.Windows.Forms.CheckBox();
			this.runInBackgroundCheckBox = new System.Windows.Forms.CheckBox();
			this.preferencesTabControl.SuspendLayout();
			this.userDetailsSettingsTab.SuspendLayout();
			this.photoFinderPanel.SuspendLayout();
			this.passwordGroupBox.SuspendLayout();
			this.userIDGroupBox.SuspendLayout();
			this.generalSettingsTab.SuspendLayout();
			this.generalPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.Transparent;
			this.okButton.BackgroundImage = global::Twitterer.Properties.Resources.twittererImage;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(102, 178);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = false;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.Transparent;
			this.cancelButton.BackgroundImage = global::Twitterer.Properties.Resources.twittererImage;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(192, 178);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// preferencesTabControl
			// 
			this.preferencesTabControl.Controls.Add(this.userDetailsSettingsTab);
			this.preferencesTabControl.Controls.Add(this.generalSettingsTab);
			this.preferencesTabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.preferencesTabControl.Location = new System.Drawing.Point(13, 12);
			this.preferencesTabControl.Name = "preferencesTabControl";
			this.preferencesTabControl.SelectedIndex = 0;
			this.preferencesTabControl.Size = new System.Drawing.Size(338, 160);
			this.preferencesTabControl.TabIndex = 2;
			// 
			// userDetailsSettingsTab
			// 
			this.userDetailsSettingsTab.BackColor = System.Drawing.Color.LightSteelBlue;
			this.userDetailsSettingsTab.Controls.Add(this.photoFinderPanel);
			this.userDetailsSettingsTab.Location = new System.Drawing.Point(4, 22);
			this.userDetailsSettingsTab.Name = "userDetailsSettingsTab";
			this.userDetailsSettingsTab.Padding = new System.Windows.Forms.Padding(3);
			this.userDetailsSettingsTab.Size = new System.Drawing.Size(330, 134);
			this.userDetailsSettingsTab.TabIndex = 1;
			this.userDetailsSettingsTab.Text = "User Details";
			// 
			// photoFinderPanel
			// 
			this.photoFinderPanel.BackColor = System.Drawing.Color.PowderBlue;
			this.photoFinderPanel.BackColor2 = System.Drawing.Color.LightSteelBlue;
			this.photoFinderPanel.Controls.Add(this.userDetailsLabel);
			this.photoFinderPanel.Controls.Add(this.passwordGroupBox);
			this.photoFinderPanel.Controls.Add(this.userIDGroupBox);
			this.photoFinderPanel.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
			this.photoFinderPanel.Location = new System.Drawing.Point(3, 3);
			this.photoFinderPanel.Name = "photoFinderPanel";
			this.photoFinderPanel.Size = new System.Drawing.Size(324, 128);
			this.photoFinderPanel.TabIndex = 2;
			// 
			// userDetailsLabel
			// 
			this.userDetailsLabel.ForeColor = System.Drawing.Color.Black;
			this.userDetailsLabel.Location = new System.Drawing.Point(169, 39);
			this.userDetailsLabel.Name = "userDetailsLabel";
			this.userDetailsLabel.Size = new System.Drawing.Size(135, 32);
			this.userDetailsLabel.TabIndex = 4;
			this.userDetailsLabel.Text = "Enter your Twitter UserID and Password";
			// 
			// passwordGroupBox
			// 
			this.passwordGroupBox.Controls.Add(this.passwordTextBox);
			this.passwordGroupBox.ForeColor = System.Drawing.Color.Black;
			this.passwordGroupBox.Location = new System.Drawing.Point(12, 61);
			this.passwordGroupBox.Name = "passwordGroupBox";
			this.passwordGroupBox.Size = new System.Drawing.Size(117, 57);
			this.passwordGroupBox.TabIndex = 3;
			this.passwordGroupBox.TabStop = false;
			this.passwordGroupBox.Text = "Password";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(6, 20);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(100, 21);
			this.passwordTextBox.TabIndex = 1;
			// 
			// userIDGroupBox
			// 
			this.userIDGroupBox.Controls.Add(this.userIDTextBox);
			this.userIDGroupBox.ForeColor = System.Drawing.Color.Black;
			this.userIDGroupBox.Location = new System.Drawing.Point(12, 5);
			this.userIDGroupBox.Name = "userIDGroupBox";
			this.userIDGroupBox.Size = new System.Drawing.Size(117, 52);
			this.userIDGroupBox.TabIndex = 2;
			this.userIDGroupBox.TabStop = false;
			this.userIDGroupBox.Text = "UserID";
			// 
			// userIDTextBox
			// 
			this.userIDTextBox.Location = new System.Drawing.Point(6, 20);
			this.userIDTextBox.Name = "userIDTextBox";
			this.userIDTextBox.Size = new System.Drawing.Size(100, 21);
			this.userIDTextBox.TabIndex = 0;
			// 
			// generalSettingsTab
			// 
			this.generalSettingsTab.BackColor = System.Drawing.Color.LightSteelBlue;
			this.generalSettingsTab.Controls.Add(this.generalPanel);
			this.generalSettingsTab.Location = new System.Drawing.Point(4, 22);
			this.generalSettingsTab.Name = "generalSettingsTab";
			this.generalSettingsTab.Padding = new System.Windows.Forms.Padding(3);
			this.generalSettingsTab.Size = new System.Drawing.Size(330, 134);
			this.generalSettingsTab.TabIndex = 0;
			this.generalSettingsTab.Text = "General";
			this.generalSettingsTab.UseVisualStyleBackColor = true;
			// 
			// generalPanel
			// 
			this.generalPanel.BackColor = System.Drawing.Color.SteelBlue;
			this.generalPanel.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.generalPanel.Controls.Add(this.reminderListBox);
            this.generalPanel.Controls.Add(this.reminderCheckbox);
			this.generalPanel.Controls.Add(this.backgroundUpdatesCheckBox);
			this.generalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalPanel.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
			this.generalPanel.Location = new System.Drawing.Point(3, 3);
			this.generalPanel.Name = "generalPanel";
			this.generalPanel.Size = new System.Drawing.Size(324, 128);
			this.generalPanel.TabIndex = 2;
            // 
            // reminderListBox
            // 
            this.reminderListBox.FormattingEnabled = true;
            this.reminderListBox.Items.AddRange(new object[] {
            "10m",
            "30m",
            "1hr",
            "2hr"});
            this.reminderListBox.Location = new System.Drawing.Point(166, 41);
            this.reminderListBox.Name = "reminderListBox";
            this.reminderListBox.Size = new System.Drawing.Size(81, 30);
            this.reminderListBox.TabIndex = 2;
            this.reminderListBox.Visible = false;
            // 
            // reminderCheckbox
            // 
            this.reminderCheckbox.AutoSize = true;
            this.reminderCheckbox.ForeColor = System.Drawing.Color.White;
            this.reminderCheckbox.Location = new System.Drawing.Point(29, 41);
            this.reminderCheckbox.Name = "reminderCheckbox";
            this.reminderCheckbox.Size = new System.Drawing.Size(131, 17);
            this.reminderCheckbox.TabIndex = 1;
            this.reminderCheckbox.Text = "Updates Reminder";
            this.reminderCheckbox.UseVisualStyleBackColor = true;
            this.reminderCheckbox.CheckedChanged += new System.EventHandler(this.reminderCheckbox_CheckedChanged);
			// 
			// backgroundUpdatesCheckBox
			// 
			this.backgroundUpdatesCheckBox.AutoSize = true;
			this.backgroundUpdatesCheckBox.ForeColor = System.Drawing.Color.White;
			this.backgroundUpdatesCheckBox.Location = new System.Drawing.Point(29, 18);
			this.backgroundUpdatesCheckBox.Name = "backgroundUpdatesCheckBox";
			this.backgroundUpdatesCheckBox.Size = new System.Drawing.Size(218, 17);
			this.backgroundUpdatesCheckBox.TabIndex = 0;
			this.backgroundUpdatesCheckBox.Text = "Download Updates in Background";
			this.backgroundUpdatesCheckBox.UseVisualStyleBackColor = true;
			// 
			// runInBackgroundCheckBox
			// 
			this.runInBackgroundCheckBox.AutoSize = true;
			this.runInBackgroundCheckBox.Location = new System.Drawing.Point(19, 18);
			this.runInBackgroundCheckBox.Name = "runInBackgroundCheckBox";
			this.runInBackgroundCheckBox.Size = new System.Drawing.Size(186, 17);
			this.runInBackgroundCheckBox.TabIndex = 1;
			this.runInBackgroundCheckBox.Text = "Run PhotoFinder at all times";
			this.runInBackgroundCheckBox.UseVisualStyleBackColor = false;
			// 
			// Preferences
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::Twitterer.Properties.Resources.twittererImage;
			this.ClientSize = new System.Drawing.Size(369, 211);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.preferencesTabControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Preferences";
			this.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Twitterer Preferences";
			this.preferencesTabControl.ResumeLayout(false);
			this.userDetailsSettingsTab.ResumeLayout(false);
			this.photoFinderPanel.ResumeLayout(false);
			this.passwordGroupBox.ResumeLayout(false);
			this.passwordGroupBox.PerformLayout();
			this.userIDGroupBox.ResumeLayout(false);
			this.userIDGroupBox.PerformLayout();
			this.generalSettingsTab.ResumeLayout(false);
			this.generalPanel.ResumeLayout(false);
			this.generalPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public Preferences(String startingTab)
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// retrieve stored username from registry
			String userId = RegistryFunctions.GetRegistryKey("UserID", true);
			if (userId != "9999")
				this.userIDTextBox.Text = userId;

			// retrieve stored password from registry
			String password = RegistryFunctions.GetRegistryKey("Password", true);
			if (password != "9999")
				this.passwordTextBox.Text = password;

            // retrieve stored reminderTime from registry
            if (RegistryFunctions.GetRegistryKey("Reminder", false) == "true")
            {
                // Changing Checked from false to true raises CheckedChanged, so the handler also
                // runs here and sets the list's visibility and selection before the lines below
                // repeat the lookup.
                this.reminderCheckbox.Checked = true;
                this.reminderListBox.Visible = true;
            }
            else
            {
                this.reminderCheckbox.Checked = false;
                this.reminderListBox.Visible = false;
            }

            // Read whatever the Reminder flag is, so a stored time is selected even while the list
            // stays hidden.
            String reminderTime = RegistryFunctions.GetRegistryKey("ReminderTime", false);
            if (reminderTime != "9999")
                this.reminderListBox.SelectedItem = reminderTime;
            
            // retrieve stored backgroundDownloads value from registry
            if (RegistryFunctions.GetRegistryKey("BackgroundDownloads", false) == "true")
                this.backgroundUpdatesCheckBox.Checked = true;
            else
                this.backgroundUpdatesCheckBox.Checked = false;
			
			// if starting on User Detials, select this tab
			if (startingTab != null && startingTab == "User Details")
			{
				// Only the exact text "User Details" picks this tab; any other value, or null,
				// leaves the tab control at SelectedIndex 0.
				this.preferencesTabControl.SelectedTab = this.userDetailsSettingsTab;
			}
		}

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // save the userid in the registry
            if (this.userIDTextBox.Text != null)
                RegistryFunctions.AddRegistryKey("UserID", this.userIDTextBox.Text, true);
            else
                RegistryFunctions.DeleteRegistryKey("UserID");
            // save the password (encrypted) in the registry
            if (this.passwordTextBox.Text != null)
                RegistryFunctions.AddRegistryKey("Password", this.passwordTextBox.Text, true);
            else
                RegistryFunctions.DeleteRegistryKey("Password");
            // save the background downloads setting in the registry
            if (this.backgroundUpdatesCheckBox.Checked)
                RegistryFunctions.AddRegistryKey("BackgroundDownloads", "true", false);
            else
                RegistryFunctions.AddRegistryKey("BackgroundDownloads", "false", false);
            // save the reminderTime in registry
            if (this.reminderCheckbox.Checked)
            {
                RegistryFunctions.AddRegistryKey("Reminder", "true", false);
                // With no entry selected, the time is stored as "1hr", the same default the
                // CheckedChanged handler selects.
                if (this.reminderListBox.SelectedItems.Count > 0)
                    RegistryFunctions.AddRegistryKey("ReminderTime", this.reminderListBox.SelectedItem.ToString(), false);
                else
                    RegistryFunctions.AddRegistryKey("ReminderTime", "1hr", false);
            }
            else
            {
                RegistryFunctions.AddRegistryKey("Reminder", "false", false);
                // Removing ReminderTime when reminders are off keeps a stale time from lying
                // beside a false Reminder flag.
                RegistryFunctions.DeleteRegistryKey("ReminderTime");
            }
            // Closing after the writes means every setting is stored before the dialog's OK result
            // reaches the caller.
            this.Close();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is written, so edits made in the dialog are discarded and the stored values
            // stay as they were.
            this.Close();
        }

        private void reminderCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the list on check and hides it on uncheck, so its visibility matches the box.
            // A "9999" lookup selects "1hr" instead.
            if (reminderCheckbox.Checked)
            {
                this.reminderListBox.Visible = true;
                String reminderTime = RegistryFunctions.GetRegistryKey("ReminderTime", false);
                if (reminderTime != "9999")
                    this.reminderListBox.SelectedItem = reminderTime;
                else
                    this.reminderListBox.SelectedItem = "1hr";
            }
            else
                this.reminderListBox.Visible = false;
        }
	}
}
