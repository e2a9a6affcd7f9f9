/*
 * Drives the Preferences dialog through its controls and checks, through RegistryFunctions, what
 * OK, Cancel and the reminder checkbox leave under HKEY_CURRENT_USER\Software\Twitterer, plus the
 * logging of an encrypted value that can't be read. Each test starts and ends with the five values
 * in names deleted, so an absent value reads back as "9999". Controls are looked up by name
 * anywhere in the form's control tree.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Twitterer.Tests
{
	public class PreferencesTests : IDisposable
	{
		private static readonly String[] names = { "UserID", "Password", "BackgroundDownloads", "Reminder", "ReminderTime" };

		/// <summary>
		/// xUnit builds a new instance per test, so clearing here gives every test empty settings
		/// even when an earlier run left values behind.
		/// </summary>
		public PreferencesTests()
		{
			Dispose();
		}

		public void Dispose()
		{
			foreach (String name in names)
				RegistryFunctions.DeleteRegistryKey(name);
		}

		private static T Find<T>(Form form, String name) where T : Control
		{
			// Find also searches nested controls; a name that isn't found makes the indexing
			// throw.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static void Save(String userId, String password, bool reminder, String reminderTime)
		{
			Preferences preferences = new Preferences(null);
			preferences.Show();
			Find<TextBox>(preferences, "userIDTextBox").Text = userId;
			Find<TextBox>(preferences, "passwordTextBox").Text = password;
			Find<CheckBox>(preferences, "backgroundUpdatesCheckBox").Checked = true;
			Find<CheckBox>(preferences, "reminderCheckbox").Checked = reminder;
			// A null SelectedItem clears the selection, the case where OK stores "1hr".
			Find<ListBox>(preferences, "reminderListBox").SelectedItem = reminderTime;
			// Clicking OK is expected to save and close; closing a form opened with Show disposes
			// it.
			Find<Button>(preferences, "okButton").PerformClick();
			Assert.True(preferences.IsDisposed);
		}

		[Fact]
		public void OpensOnUserDetailsWithBothTabsAndResources()
		{
			using (Preferences preferences = new Preferences("User Details"))
			{
				TabControl tabs = Find<TabControl>(preferences, "preferencesTabControl");
				Assert.Equal("User Details", tabs.SelectedTab.Text);
				Assert.Equal(new[] { "User Details", "General" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
				Assert.NotNull(preferences.Icon);
				Assert.NotNull(preferences.BackgroundImage);
			}
		}

		[Fact]
		public void OkSavesSettingsAndTheNextDialogShowsThem()
		{
			Save("alice", "secret", true, "30m");
			Assert.Equal("alice", RegistryFunctions.GetRegistryKey("UserID", true));
			Assert.Equal("secret", RegistryFunctions.GetRegistryKey("Password", true));
			// Read without decryption, the password is the Base64 text of the protected bytes, not
			// the plain string.
			Assert.NotEqual("secret", RegistryFunctions.GetRegistryKey("Password", false));
			Assert.Equal("true", RegistryFunctions.GetRegistryKey("BackgroundDownloads", false));
			Assert.Equal("true", RegistryFunctions.GetRegistryKey("Reminder", false));
			Assert.Equal("30m", RegistryFunctions.GetRegistryKey("ReminderTime", false));

			using (Preferences preferences = new Preferences(null))
			{
				preferences.Show();
				// Visible is true only when every parent is shown, so the second tab, General, is
				// selected before the checks.
				Find<TabControl>(preferences, "preferencesTabControl").SelectedIndex = 1;
				Assert.Equal("alice", Find<TextBox>(preferences, "userIDTextBox").Text);
				Assert.Equal("secret", Find<TextBox>(preferences, "passwordTextBox").Text);
				Assert.True(Find<CheckBox>(preferences, "backgroundUpdatesCheckBox").Checked);
				Assert.True(Find<CheckBox>(preferences, "reminderCheckbox").Checked);
				Assert.True(Find<ListBox>(preferences, "reminderListBox").Visible);
				Assert.Equal("30m", Find<ListBox>(preferences, "reminderListBox").SelectedItem);
			}
		}

		[Fact]
		public void OkStoresOneHourWhenNoTimeIsPickedAndRemovesTheTimeWhenRemindersAreOff()
		{
			Save("alice", "secret", true, null);
			Assert.Equal("1hr", RegistryFunctions.GetRegistryKey("ReminderTime", false));

			Save("alice", "secret", false, null);
			Assert.Equal("false", RegistryFunctions.GetRegistryKey("Reminder", false));
			// With reminders off the time is removed, so the read falls back to "9999".
			Assert.Equal("9999", RegistryFunctions.GetRegistryKey("ReminderTime", false));
		}

		[Fact]
		public void CancelStoresNothing()
		{
			Preferences preferences = new Preferences(null);
			preferences.Show();
			Find<TextBox>(preferences, "userIDTextBox").Text = "alice";
			Find<Button>(preferences, "cancelButton").PerformClick();
			Assert.True(preferences.IsDisposed);
			// Nothing was saved and the constructor cleared every name, so each read gives "9999".
			foreach (String name in names)
				Assert.Equal("9999", RegistryFunctions.GetRegistryKey(name, false));
		}

		[Fact]
		public void ReminderToggleShowsTheSavedTimeAndHidesTheList()
		{
			// Stored before the dialog is built, so the dialog has a saved time to select.
			RegistryFunctions.AddRegistryKey("ReminderTime", "2hr", false);
			using (Preferences preferences = new Preferences(null))
			{
				preferences.Show();
				Find<TabControl>(preferences, "preferencesTabControl").SelectedIndex = 1;
				CheckBox reminder = Find<CheckBox>(preferences, "reminderCheckbox");
				ListBox reminderList = Find<ListBox>(preferences, "reminderListBox");
				reminder.Checked = true;
				Assert.True(reminderList.Visible);
				Assert.Equal("2hr", reminderList.SelectedItem);
				reminder.Checked = false;
				Assert.False(reminderList.Visible);
			}
		}

		[Fact]
		public void UnreadableEncryptedValueGives9999AndIsLogged()
		{
			// Plain text with spaces is not Base64, so decoding throws inside GetRegistryKey,
			// which logs the error and returns "9999".
			RegistryFunctions.AddRegistryKey("Password", "not encrypted", false);
			// The log may already hold lines from earlier runs, so growth is measured from its
			// current length.
			long before = File.Exists("logfile.txt") ? new FileInfo("logfile.txt").Length : 0;
			Assert.Equal("9999", RegistryFunctions.GetRegistryKey("Password", true));
			String[] lines = File.ReadAllLines("logfile.txt");
			Assert.True(new FileInfo("logfile.txt").Length > before);
			Assert.Contains("Password", lines[lines.Length - 1]);
		}
	}
}
