/*
 * Drives the form end to end. Each test gets a fresh form from Open and disposes it in Close, then
 * finds controls by name through the lookup helpers and changes them. It reads the results back
 * from the controls or from the registry. Apply goes through the form's menu, the way a user does.
 * The registry is shared state, so values applied in one test stay for later tests and runs.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace DeviceProfiles.Tests
{
	/// <summary>
	///     drives the form as Program starts it, through its own controls and menu
	/// </summary>
	[TestFixture]
	public class DeviceProfilesTests
	{
		/// <summary>
		/// Profile settings sit under this key with the profile index appended, so index 1 is read
		/// from Profile1.
		/// </summary>
		const string ProfileKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVDEVANDeviceProfiles\\Profile";
		const string ControlPanel = "HKEY_CURRENT_USER\\ControlPanel\\";
		const string Notifications = ControlPanel + "Notifications\\";
		DeviceProfiles form;

		[SetUp]
		public void Open()
		{
			form = new DeviceProfiles();
			form.Show();
		}

		[TearDown]
		public void Close()
		{
			form.Dispose();
		}

		/// <summary>
		/// Casting a control of another type throws, and a name the form lacks gives null.
		/// </summary>
		ComboBox Box(string name)
		{
			return (ComboBox)form.Controls[name];
		}

		CheckBox Check(string name)
		{
			return (CheckBox)form.Controls[name];
		}

		NumericUpDown Number(string name)
		{
			return (NumericUpDown)form.Controls[name];
		}

		void Apply()
		{
			// The first menu item is treated as the apply command.
			form.Menu.MenuItems[0].PerformClick();
		}

		[Test]
		public void ChoosingAProfileNeverSavedShowsTheDefaults()
		{
			// Index 5 must never have been applied, or its saved values replace these defaults.
			Box("cboProfile").SelectedIndex = 5;

			Assert.AreEqual("Ring", Box("cboIncomingRingType").Text);
			Assert.IsFalse(Check("chkReminders1").Checked);
			Assert.AreEqual(3, Number("nudDeviceVol").Value);
			Assert.AreEqual(3, Number("nudPhoneVol").Value);
			Assert.AreEqual(4, Number("nudBrightness").Value);
		}

		[Test]
		public void ApplySavesTheProfileAndSetsTheDevice()
		{
			Box("cboProfile").SelectedIndex = 1;
			Box("cboIncomingRingType").SelectedIndex = 3;
			Check("chkReminders1").Checked = true;
			Check("chkReminders4").Checked = true;
			Check("chkNewEmail2").Checked = true;
			Check("chkNewTextMessage3").Checked = true;
			Check("chkMissedCall1").Checked = true;
			Check("chkVoiceMail2").Checked = true;
			Check("chkVoiceMail3").Checked = true;
			Number("nudDeviceVol").Value = 5;
			Number("nudPhoneVol").Value = 2;
			Number("nudBrightness").Value = 7;
			Apply();

			// RingType holds the selected index, not the text; index 3 reads back as Vibrate
			// below.
			Assert.AreEqual(3, Registry.GetValue(ProfileKey + "1", "RingType", null));
			Assert.AreEqual(1, Registry.GetValue(ProfileKey + "1", "Reminders4", null));
			Assert.AreEqual(0, Registry.GetValue(ProfileKey + "1", "Reminders2", null));
			Assert.AreEqual(5, Registry.GetValue(ProfileKey + "1", "DeviceVol", null));
			Assert.AreEqual(2, Registry.GetValue(ProfileKey + "1", "PhoneVol", null));
			Assert.AreEqual(7, Registry.GetValue(ProfileKey + "1", "Brightness", null));
			// Index 3 matches the fourth entry of the script table in the ring-type test.
			Assert.AreEqual("av3w3r", Registry.GetValue(ControlPanel + "Sounds\\RingTone0", "Script", null));
			// Reminder options are expected offset by REMINDERSBASEVALUE, while the other
			// notification rows are plain numbers.
			Assert.AreEqual(DeviceProfiles.REMINDERSBASEVALUE + 3, Registry.GetValue(Notifications + "{15F11F90-8A5F-454c-89FC-BA9B7AAB0CAD}", "Options", null));
			Assert.AreEqual(8, Registry.GetValue(Notifications + "{A877D65A-239C-47a7-9304-0D347F580408}", "Options", null));
			Assert.AreEqual(4, Registry.GetValue(Notifications + "{A877D65B-239C-47a7-9304-0D347F580408}", "Options", null));
			Assert.AreEqual(1, Registry.GetValue(Notifications + "{A877D660-239C-47a7-9304-0D347F580408}", "Options", null));
			Assert.AreEqual(12, Registry.GetValue(Notifications + "{A877D661-239C-47a7-9304-0D347F580408}", "Options", null));
			Assert.AreEqual(2, Registry.GetValue(ControlPanel + "SoundCategories\\Ring", "Initvol", null));
			Assert.AreEqual(7, Registry.GetValue(ControlPanel + "BackLight", "BrightNess", null));

			// Profile 2 has never been applied, so its default shows, proving the form reloads on
			// each selection.
			Box("cboProfile").SelectedIndex = 2;
			Assert.AreEqual(3, Number("nudDeviceVol").Value);
			Box("cboProfile").SelectedIndex = 1;
			Assert.AreEqual("Vibrate", Box("cboIncomingRingType").Text);
			Assert.IsTrue(Check("chkReminders4").Checked);
			Assert.IsFalse(Check("chkReminders2").Checked);
			Assert.IsTrue(Check("chkVoiceMail3").Checked);
			Assert.AreEqual(5, Number("nudDeviceVol").Value);
			Assert.AreEqual(2, Number("nudPhoneVol").Value);
			Assert.AreEqual(7, Number("nudBrightness").Value);
		}

		[Test]
		public void EachRingTypeAppliesItsOwnScript()
		{
			string[] scripts = { "apw3r", "c50apw3c150r", "p", "av3w3r", "av0pw3r", "v3w3apw3r", "a" };
			// Profile 8 keeps this test away from profiles 1 and 5.
			Box("cboProfile").SelectedIndex = 8;
			for (int i = 0; i < scripts.Length; i++)
			{
				Box("cboIncomingRingType").SelectedIndex = i;
				Apply();
				// The combo text is the failure message, naming the ring type whose script
				// differs.
				Assert.AreEqual(scripts[i], Registry.GetValue(ControlPanel + "Sounds\\RingTone0", "Script", null), Box("cboIncomingRingType").Text);
			}
		}
	}
}
