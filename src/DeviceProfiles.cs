/*
 * A Windows Forms screen keeps eleven named device profiles in the registry and pushes the chosen
 * one onto the device's live settings. Picking an entry in the profile combo box calls
 * LoadProfile, which fills every control from that profile's registry key. The Apply menu item
 * calls SaveProfile and then ApplyProfile. SaveProfile writes the controls back to the profile's
 * key. ApplyProfile turns the same control values into ring script, notification, volume and
 * backlight values under HKEY_CURRENT_USER\ControlPanel, and passes the device volume to
 * GetSetVol. The controls are the only state these methods share; no profile data is cached in
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

namespace DeviceProfiles
{
	/// <summary>
	///     this app lets the user create a unique device profile for each circumstance
	///     in their daily life. e.g. work
	/// </summary>
	public partial class DeviceProfiles : System.Windows.Forms.Form
	{
        /// <summary>
        /// Ring script strings, one for each item in cboIncomingRingType. ApplyProfile writes the
        /// matching string unchanged as the RingTone0 "Script" value.
        /// </summary>
        public const string RING = "apw3r";
        public const string INCREASINGRING = "c50apw3c150r";
        public const string RINGONCE = "p";
        public const string VIBRATE = "av3w3r";
        public const string VIBRATEANDRING = "av0pw3r";
        public const string VIBRATETHENRING = "v3w3apw3r";
        public const string NONE = "a";
        /// <summary>
        /// This is the starting value only for the Reminders "Options" word; the other four events
        /// start at 0. It equals 0x40000000, and the flag sum added to it is at most 15, so adding
        /// the flags never carries into or changes this bit.
        /// </summary>
        public const int REMINDERSBASEVALUE = 1073741824;
        /// <summary>
        /// Each member is a distinct single bit. Adding any subset therefore gives the same result
        /// as OR-ing it, with no carries. For example, SOUND plus VIBRATE gives 3.
        /// </summary>
        public enum NotificationType
        {
            /// <summary>
            /// The four checkbox columns, numbered 1 to 4, map to SOUND, SCREEN, LIGHT and VIBRATE
            /// in that order. This matches the "Sound/Screen/Light/Vibrate" header label, not the
            /// numeric order of the values.
            /// </summary>
            SOUND = 1,
            SCREEN = 8,
            LIGHT = 4,
            VIBRATE = 2
        }
        /// <summary>
        /// The six levels rise in equal steps of 0x33333333 from 0 to 0xFFFFFFFF. ApplyProfile maps
        /// spinner values 0 through 5 to V0 through V5.
        /// </summary>
        public enum DeviceVolume
        {
            V0 = 0x00000000,
            V1 = 0x33333333,
            V2 = 0x66666666,
            /// <summary>
            /// The values from V3 up exceed int.MaxValue, so unchecked keeps the same 32-bit
            /// pattern as a negative int; V5 becomes -1.
            /// </summary>
            V3 = unchecked((int)0x99999999),
            V4 = unchecked((int)0xCCCCCCCC),
            V5 = unchecked((int)0xFFFFFFFF)
        }

        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private CheckBox chkReminders1;
        private Label lblProfile;
        private ComboBox cboProfile;
        private Label lblIncomingRingType;
        private ComboBox cboIncomingRingType;
        private Label lblReminders;
        private Label lblSoundScreenLightVibrate;
        private CheckBox chkReminders2;
        private CheckBox chkReminders3;
        private CheckBox chkReminders4;
        private CheckBox chkNewEmail4;
        private CheckBox chkNewEmail3;
        private CheckBox chkNewEmail2;
        private Label lblNewEmail;
        private CheckBox chkNewEmail1;
        private CheckBox chkNewTextMessage4;
        private CheckBox chkNewTextMessage3;
        private CheckBox chkNewTextMessage2;
        private Label lblNewTextMessage;
        private CheckBox chkNewTextMessage1;
        private CheckBox chkMissedCall4;
        private CheckBox chkMissedCall3;
        private CheckBox chkMissedCall2;
        private Label lblMissedCall;
        private CheckBox chkMissedCall1;
        private CheckBox chkVoiceMail4;
        private CheckBox chkVoiceMail3;
        private CheckBox chkVoiceMail2;
        private Label lblVoiceMail;
        private CheckBox chkVoiceMail1;
        private NumericUpDown nudPhoneVol;
        private Label lblPhoneVolume;
        private Label lblDeviceVolume;
        private NumericUpDown nudDeviceVol;
        private PictureBox pictureBox1;
        private MenuItem menuItem2;
        private Label lblBrightness;
        private NumericUpDown nudBrightness;
        private Button button1;

		public DeviceProfiles()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When disposing is true, the components container is released if one exists. The base
		/// class then disposes the form and the controls it holds.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the form. There is one label and four checkboxes for each event row, and three
		/// NumericUpDown spinners. The spinners' Maximum values of 5, 5 and 10, with the default
		/// Minimum of 0, set the only ranges LoadProfile may assign to them.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceProfiles));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.chkReminders1 = new System.Windows.Forms.CheckBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.cboProfile = new System.Windows.Forms.ComboBox();
            this.lblIncomingRingType = new System.Windows.Forms.Label();
            this.cboIncomingRingType = new System.Windows.Forms.ComboBox();
            this.lblReminders = new System.Windows.Forms.Label();
            this.lblSoundScreenLightVibrate = new System.Windows.Forms.Label();
            this.chkReminders2 = new System.Windows.Forms.CheckBox();
            this.chkReminders3 = new System.Windows.Forms.CheckBox();
            this.chkReminders4 = new System.Windows.Forms.CheckBox();
            this.chkNewEmail4 = new System.Windows.Forms.CheckBox();
            this.chkNewEmail3 = new System.Windows.Forms.CheckBox();
            this.chkNewEmail2 = new System.Windows.Forms.CheckBox();
            this.lblNewEmail = new System.Windows.Forms.Label();
            this.chkNewEmail1 = new System.Windows.Forms.CheckBox();
            this.chkNewTextMessage4 = new System.Windows.Forms.CheckBox();
            this.chkNewTextMessage3 = new System.Windows.Forms.CheckBox();
            this.chkNewTextMessage2 = new System.Windows.Forms.CheckBox();
            this.lblNewTextMessage = new System.Windows.Forms.Label();
            this.chkNewTextMessage1 = new System.Windows.Forms.CheckBox();
            this.chkMissedCall4 = new System.Windows.Forms.CheckBox();
            this.chkMissedCall3 = new System.Windows.Forms.CheckBox();
            this.chkMissedCall2 = new System.Windows.Forms.CheckBox();
            this.lblMissedCall = new System.Windows.Forms.Label();
            this.chkMissedCall1 = new System.Windows.Forms.CheckBox();
            this.chkVoiceMail4 = new System.Windows.Forms.CheckBox();
            this.chkVoiceMail3 = new System.Windows.Forms.CheckBox();
            this.chkVoiceMail2 = new System.Windows.Forms.CheckBox();
            this.lblVoiceMail = new System.Windows.Forms.Label();
            this.chkVoiceMail1 = new System.Windows.Forms.CheckBox();
            this.nudPhoneVol = new System.Windows.Forms.NumericUpDown();
            this.lblPhoneVolume = new System.Windows.Forms.Label();
            this.lblDeviceVolume = new System.Windows.Forms.Label();
            this.nudDeviceVol = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.nudBrightness = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Apply";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // chkReminders1
            // 
            this.chkReminders1.Location = new System.Drawing.Point(101, 95);
            this.chkReminders1.Name = "chkReminders1";
            this.chkReminders1.Size = new System.Drawing.Size(25, 20);
            this.chkReminders1.TabIndex = 2;
            this.chkReminders1.Tag = "1";
            // 
            // lblProfile
            // 
            this.lblProfile.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblProfile.Location = new System.Drawing.Point(69, 6);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(47, 19);
            this.lblProfile.Text = "Profile:";
            // 
            // cboProfile
            // 
            this.cboProfile.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboProfile.Items.Add("Normal");
            this.cboProfile.Items.Add("Loud");
            this.cboProfile.Items.Add("Vibrate");
            this.cboProfile.Items.Add("Quiet");
            this.cboProfile.Items.Add("Phone Only");
            this.cboProfile.Items.Add("Off");
            this.cboProfile.Items.Add("Outdoor");
            this.cboProfile.Items.Add("Sleeping");
            this.cboProfile.Items.Add("Custom1");
            this.cboProfile.Items.Add("Custom2");
            this.cboProfile.Items.Add("Custom3");
            this.cboProfile.Location = new System.Drawing.Point(120, 3);
            this.cboProfile.Name = "cboProfile";
            this.cboProfile.Size = new System.Drawing.Size(98, 20);
            this.cboProfile.TabIndex = 0;
            this.cboProfile.SelectedIndexChanged += new System.EventHandler(this.cboProfile_SelectedIndexChanged);
            // 
            // lblIncomingRingType
            // 
            this.lblIncomingRingType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblIncomingRingType.Location = new System.Drawing.Point(6, 49);
            this.lblIncomingRingType.Name = "lblIncomingRingType";
            this.lblIncomingRingType.Size = new System.Drawing.Size(116, 19);
            this.lblIncomingRingType.Text = "Incoming Ring Type:";
            // 
            // cboIncomingRingType
            // 
            this.cboIncomingRingType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cboIncomingRingType.Items.Add("Ring");
            this.cboIncomingRingType.Items.Add("Increasing ring");
            this.cboIncomingRingType.Items.Add("Ring once");
            this.cboIncomingRingType.Items.Add("Vibrate");
            this.cboIncomingRingType.Items.Add("Vibrate and ring");
            this.cboIncomingRingType.Items.Add("Vibrate then ring");
            this.cboIncomingRingType.Items.Add("None");
            this.cboIncomingRingType.Location = new System.Drawing.Point(120, 47);
            this.cboIncomingRingType.Name = "cboIncomingRingType";
            this.cboIncomingRingType.Size = new System.Drawing.Size(98, 20);
            this.cboIncomingRingType.TabIndex = 1;
            // 
            // lblReminders
            // 
            this.lblReminders.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblReminders.Location = new System.Drawing.Point(3, 96);
            this.lblReminders.Name = "lblReminders";
            this.lblReminders.Size = new System.Drawing.Size(80, 19);
            this.lblReminders.Text = "Reminders:";
            // 
            // lblSoundScreenLightVibrate
            // 
            this.lblSoundScreenLightVibrate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSoundScreenLightVibrate.Location = new System.Drawing.Point(89, 77);
            this.lblSoundScreenLightVibrate.Name = "lblSoundScreenLightVibrate";
            this.lblSoundScreenLightVibrate.Size = new System.Drawing.Size(148, 19);
            this.lblSoundScreenLightVibrate.Text = "Sound/Screen/Light/Vibrate";
            // 
            // chkReminders2
            // 
            this.chkReminders2.Location = new System.Drawing.Point(132, 95);
            this.chkReminders2.Name = "chkReminders2";
            this.chkReminders2.Size = new System.Drawing.Size(25, 20);
            this.chkReminders2.TabIndex = 3;
            this.chkReminders2.Tag = "8";
            // 
            // chkReminders3
            // 
            this.chkReminders3.Location = new System.Drawing.Point(163, 95);
            this.chkReminders3.Name = "chkReminders3";
            this.chkReminders3.Size = new System.Drawing.Size(25, 20);
            this.chkReminders3.TabIndex = 4;
            this.chkReminders3.Tag = "4";
            // 
            // chkReminders4
            // 
            this.chkReminders4.Location = new System.Drawing.Point(194, 95);
            this.chkReminders4.Name = "chkReminders4";
            this.chkReminders4.Size = new System.Drawing.Size(25, 20);
            this.chkReminders4.TabIndex = 5;
            this.chkReminders4.Tag = "2";
            // 
            // chkNewEmail4
            // 
            this.chkNewEmail4.Location = new System.Drawing.Point(194, 114);
            this.chkNewEmail4.Name = "chkNewEmail4";
            this.chkNewEmail4.Size = new System.Drawing.Size(25, 20);
            this.chkNewEmail4.TabIndex = 9;
            this.chkNewEmail4.Tag = "2";
            // 
            // chkNewEmail3
            // 
            this.chkNewEmail3.Location = new System.Drawing.Point(163, 114);
            this.chkNewEmail3.Name = "chkNewEmail3";
            this.chkNewEmail3.Size = new System.Drawing.Size(25, 20);
            this.chkNewEmail3.TabIndex = 8;
            this.chkNewEmail3.Tag = "4";
            // 
            // chkNewEmail2
            // 
            this.chkNewEmail2.Location = new System.Drawing.Point(132, 114);
            this.chkNewEmail2.Name = "chkNewEmail2";
            this.chkNewEmail2.Size = new System.Drawing.Size(25, 20);
            this.chkNewEmail2.TabIndex = 7;
            this.chkNewEmail2.Tag = "8";
            // 
            // lblNewEmail
            // 
            this.lblNewEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNewEmail.Location = new System.Drawing.Point(3, 115);
            this.lblNewEmail.Name = "lblNewEmail";
            this.lblNewEmail.Size = new System.Drawing.Size(80, 19);
            this.lblNewEmail.Text = "New Email:";
            // 
            // chkNewEmail1
            // 
            this.chkNewEmail1.Location = new System.Drawing.Point(101, 114);
            this.chkNewEmail1.Name = "chkNewEmail1";
            this.chkNewEmail1.Size = new System.Drawing.Size(25, 20);
            this.chkNewEmail1.TabIndex = 6;
            this.chkNewEmail1.Tag = "1";
            // 
            // chkNewTextMessage4
            // 
            this.chkNewTextMessage4.Location = new System.Drawing.Point(194, 133);
            this.chkNewTextMessage4.Name = "chkNewTextMessage4";
            this.chkNewTextMessage4.Size = new System.Drawing.Size(25, 20);
            this.chkNewTextMessage4.TabIndex = 13;
            this.chkNewTextMessage4.Tag = "2";
            // 
            // chkNewTextMessage3
            // 
            this.chkNewTextMessage3.Location = new System.Drawing.Point(163, 133);
            this.chkNewTextMessage3.Name = "chkNewTextMessage3";
            this.chkNewTextMessage3.Size = new System.Drawing.Size(25, 20);
            this.chkNewTextMessage3.TabIndex = 12;
            this.chkNewTextMessage3.Tag = "4";
            // 
            // chkNewTextMessage2
            // 
            this.chkNewTextMessage2.Location = new System.Drawing.Point(132, 133);
            this.chkNewTextMessage2.Name = "chkNewTextMessage2";
            this.chkNewTextMessage2.Size = new System.Drawing.Size(25, 20);
            this.chkNewTextMessage2.TabIndex = 11;
            this.chkNewTextMessage2.Tag = "8";
            // 
            // lblNewTextMessage
            // 
            this.lblNewTextMessage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNewTextMessage.Location = new System.Drawing.Point(3, 134);
            this.lblNewTextMessage.Name = "lblNewTextMessage";
            this.lblNewTextMessage.Size = new System.Drawing.Size(80, 19);
            this.lblNewTextMessage.Text = "New Text Msg:";
            // 
            // chkNewTextMessage1
            // 
            this.chkNewTextMessage1.Location = new System.Drawing.Point(101, 133);
            this.chkNewTextMessage1.Name = "chkNewTextMessage1";
            this.chkNewTextMessage1.Size = new System.Drawing.Size(25, 20);
            this.chkNewTextMessage1.TabIndex = 10;
            this.chkNewTextMessage1.Tag = "1";
            // 
            // chkMissedCall4
            // 
            this.chkMissedCall4.Location = new System.Drawing.Point(194, 152);
            this.chkMissedCall4.Name = "chkMissedCall4";
            this.chkMissedCall4.Size = new System.Drawing.Size(25, 20);
            this.chkMissedCall4.TabIndex = 17;
            this.chkMissedCall4.Tag = "2";
            // 
            // chkMissedCall3
            // 
            this.chkMissedCall3.Location = new System.Drawing.Point(163, 152);
            this.chkMissedCall3.Name = "chkMissedCall3";
            this.chkMissedCall3.Size = new System.Drawing.Size(25, 20);
            this.chkMissedCall3.TabIndex = 16;
            this.chkMissedCall3.Tag = "4";
            // 
            // chkMissedCall2
            // 
            this.chkMissedCall2.Location = new System.Drawing.Point(132, 152);
            this.chkMissedCall2.Name = "chkMissedCall2";
            this.chkMissedCall2.Size = new System.Drawing.Size(25, 20);
            this.chkMissedCall2.TabIndex = 15;
            this.chkMissedCall2.Tag = "8";
            // 
            // lblMissedCall
            // 
            this.lblMissedCall.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMissedCall.Location = new System.Drawing.Point(3, 153);
            this.lblMissedCall.Name = "lblMissedCall";
            this.lblMissedCall.Size = new System.Drawing.Size(80, 19);
            this.lblMissedCall.Text = "Missed Call:";
            // 
            // chkMissedCall1
            // 
            this.chkMissedCall1.Location = new System.Drawing.Point(101, 152);
            this.chkMissedCall1.Name = "chkMissedCall1";
            this.chkMissedCall1.Size = new System.Drawing.Size(25, 20);
            this.chkMissedCall1.TabIndex = 14;
            this.chkMissedCall1.Tag = "1";
            // 
            // chkVoiceMail4
            // 
            this.chkVoiceMail4.Location = new System.Drawing.Point(194, 171);
            this.chkVoiceMail4.Name = "chkVoiceMail4";
            this.chkVoiceMail4.Size = new System.Drawing.Size(25, 20);
            this.chkVoiceMail4.TabIndex = 21;
            this.chkVoiceMail4.Tag = "2";
            // 
            // chkVoiceMail3
            // 
            this.chkVoiceMail3.Location = new System.Drawing.Point(163, 171);
            this.chkVoiceMail3.Name = "chkVoiceMail3";
            this.chkVoiceMail3.Size = new System.Drawing.Size(25, 20);
            this.chkVoiceMail3.TabIndex = 20;
            this.chkVoiceMail3.Tag = "4";
            // 
            // chkVoiceMail2
            // 
            this.chkVoiceMail2.Location = new System.Drawing.Point(132, 171);
            this.chkVoiceMail2.Name = "chkVoiceMail2";
            this.chkVoiceMail2.Size = new System.Drawing.Size(25, 20);
            this.chkVoiceMail2.TabIndex = 19;
            this.chkVoiceMail2.Tag = "8";
            // 
            // lblVoiceMail
            // 
            this.lblVoiceMail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVoiceMail.Location = new System.Drawing.Point(3, 172);
            this.lblVoiceMail.Name = "lblVoiceMail";
            this.lblVoiceMail.Size = new System.Drawing.Size(80, 19);
            this.lblVoiceMail.Text = "Voice Mail:";
            // 
            // chkVoiceMail1
            // 
            this.chkVoiceMail1.Location = new System.Drawing.Point(101, 171);
            this.chkVoiceMail1.Name = "chkVoiceMail1";
            this.chkVoiceMail1.Size = new System.Drawing.Size(25, 20);
            this.chkVoiceMail1.TabIndex = 18;
            this.chkVoiceMail1.Tag = "1";
            // 
            // nudPhoneVol
            // 
            this.nudPhoneVol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.nudPhoneVol.Location = new System.Drawing.Point(191, 201);
            this.nudPhoneVol.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPhoneVol.Name = "nudPhoneVol";
            this.nudPhoneVol.Size = new System.Drawing.Size(47, 20);
            this.nudPhoneVol.TabIndex = 23;
            // 
            // lblPhoneVolume
            // 
            this.lblPhoneVolume.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPhoneVolume.Location = new System.Drawing.Point(128, 204);
            this.lblPhoneVolume.Name = "lblPhoneVolume";
            this.lblPhoneVolume.Size = new System.Drawing.Size(59, 19);
            this.lblPhoneVolume.Text = "Phone Vol:";
            // 
            // lblDeviceVolume
            // 
            this.lblDeviceVolume.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDeviceVolume.Location = new System.Drawing.Point(3, 204);
            this.lblDeviceVolume.Name = "lblDeviceVolume";
            this.lblDeviceVolume.Size = new System.Drawing.Size(59, 19);
            this.lblDeviceVolume.Text = "Device Vol:";
            // 
            // nudDeviceVol
            // 
            this.nudDeviceVol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.nudDeviceVol.Location = new System.Drawing.Point(66, 201);
            this.nudDeviceVol.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudDeviceVol.Name = "nudDeviceVol";
            this.nudDeviceVol.Size = new System.Drawing.Size(47, 20);
            this.nudDeviceVol.TabIndex = 22;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(49, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblBrightness
            // 
            this.lblBrightness.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblBrightness.Location = new System.Drawing.Point(27, 232);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(111, 19);
            this.lblBrightness.Text = "Backlight On Battery:";
            // 
            // nudBrightness
            // 
            this.nudBrightness.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.nudBrightness.Location = new System.Drawing.Point(144, 230);
            this.nudBrightness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBrightness.Name = "nudBrightness";
            this.nudBrightness.Size = new System.Drawing.Size(47, 20);
            this.nudBrightness.TabIndex = 24;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(16, 250);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 17);
            this.button1.TabIndex = 36;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DeviceProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblBrightness);
            this.Controls.Add(this.nudBrightness);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDeviceVolume);
            this.Controls.Add(this.nudDeviceVol);
            this.Controls.Add(this.lblPhoneVolume);
            this.Controls.Add(this.nudPhoneVol);
            this.Controls.Add(this.chkVoiceMail4);
            this.Controls.Add(this.chkVoiceMail3);
            this.Controls.Add(this.chkVoiceMail2);
            this.Controls.Add(this.lblVoiceMail);
            this.Controls.Add(this.chkVoiceMail1);
            this.Controls.Add(this.chkMissedCall4);
            this.Controls.Add(this.chkMissedCall3);
            this.Controls.Add(this.chkMissedCall2);
            this.Controls.Add(this.lblMissedCall);
            this.Controls.Add(this.chkMissedCall1);
            this.Controls.Add(this.chkNewTextMessage4);
            this.Controls.Add(this.chkNewTextMessage3);
            this.Controls.Add(this.chkNewTextMessage2);
            this.Controls.Add(this.lblNewTextMessage);
            this.Controls.Add(this.chkNewTextMessage1);
            this.Controls.Add(this.chkNewEmail4);
            this.Controls.Add(this.chkNewEmail3);
            this.Controls.Add(this.chkNewEmail2);
            this.Controls.Add(this.lblNewEmail);
            this.Controls.Add(this.chkNewEmail1);
            this.Controls.Add(this.chkReminders4);
            this.Controls.Add(this.chkReminders3);
            this.Controls.Add(this.chkReminders2);
            this.Controls.Add(this.lblSoundScreenLightVibrate);
            this.Controls.Add(this.lblReminders);
            this.Controls.Add(this.cboIncomingRingType);
            this.Controls.Add(this.lblIncomingRingType);
            this.Controls.Add(this.cboProfile);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.chkReminders1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "DeviceProfiles";
            this.Text = "Mobile Profile Mngr";
            this.Load += new System.EventHandler(this.DeviceProfiles_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Save the settings associated with the currently selected profile.
        /// </summary>
        private void SaveProfile()
        {
            // The key ends in the combo index, so "Vibrate" at index 2 maps to ...\Profile2. With
            // nothing selected, SelectedIndex is -1 and the key ends in "Profile-1". Every value
            // is written as an int (booleans as 0 or 1, decimals converted), and LoadProfile's
            // (int) unboxing casts depend on that.
            string ProfileKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVDEVANDeviceProfiles\\Profile" + cboProfile.SelectedIndex.ToString();
            Registry.SetValue(ProfileKey, "RingType", cboIncomingRingType.SelectedIndex);
            Registry.SetValue(ProfileKey, "Reminders1", Convert.ToInt32(chkReminders1.Checked));
            Registry.SetValue(ProfileKey, "Reminders2", Convert.ToInt32(chkReminders2.Checked));
            Registry.SetValue(ProfileKey, "Reminders3", Convert.ToInt32(chkReminders3.Checked));
            Registry.SetValue(ProfileKey, "Reminders4", Convert.ToInt32(chkReminders4.Checked));
            Registry.SetValue(ProfileKey, "NewEMail1", Convert.ToInt32(chkNewEmail1.Checked));
            Registry.SetValue(ProfileKey, "NewEMail2", Convert.ToInt32(chkNewEmail2.Checked));
            Registry.SetValue(ProfileKey, "NewEMail3", Convert.ToInt32(chkNewEmail3.Checked));
            Registry.SetValue(ProfileKey, "NewEMail4", Convert.ToInt32(chkNewEmail4.Checked));
            Registry.SetValue(ProfileKey, "NewTxtMsg1", Convert.ToInt32(chkNewTextMessage1.Checked));
            Registry.SetValue(ProfileKey, "NewTxtMsg2", Convert.ToInt32(chkNewTextMessage2.Checked));
            Registry.SetValue(ProfileKey, "NewTxtMsg3", Convert.ToInt32(chkNewTextMessage3.Checked));
            Registry.SetValue(ProfileKey, "NewTxtMsg4", Convert.ToInt32(chkNewTextMessage4.Checked));
            Registry.SetValue(ProfileKey, "MissedCall1", Convert.ToInt32(chkMissedCall1.Checked));
            Registry.SetValue(ProfileKey, "MissedCall2", Convert.ToInt32(chkMissedCall2.Checked));
            Registry.SetValue(ProfileKey, "MissedCall3", Convert.ToInt32(chkMissedCall3.Checked));
            Registry.SetValue(ProfileKey, "MissedCall4", Convert.ToInt32(chkMissedCall4.Checked));
            Registry.SetValue(ProfileKey, "VoiceMail1", Convert.ToInt32(chkVoiceMail1.Checked));
            Registry.SetValue(ProfileKey, "VoiceMail2", Convert.ToInt32(chkVoiceMail2.Checked));
            Registry.SetValue(ProfileKey, "VoiceMail3", Convert.ToInt32(chkVoiceMail3.Checked));
            Registry.SetValue(ProfileKey, "VoiceMail4", Convert.ToInt32(chkVoiceMail4.Checked));
            Registry.SetValue(ProfileKey, "DeviceVol", Convert.ToInt32(nudDeviceVol.Value));
            Registry.SetValue(ProfileKey, "PhoneVol", Convert.ToInt32(nudPhoneVol.Value));
            Registry.SetValue(ProfileKey, "Brightness", Convert.ToInt32(nudBrightness.Value));

        }

        /// <summary>
        /// Load the settings for the currently selected profile.
        /// </summary>
        private void LoadProfile()
        {
            string ProfileKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVDEVANDeviceProfiles\\Profile" + cboProfile.SelectedIndex.ToString();

            // Registry.GetValue returns null only when the key itself is missing; a missing value
            // inside an existing key gives the supplied default instead. Writing RingType 0
            // creates the key, so a new profile starts at "Ring".
            if (Registry.GetValue(ProfileKey, "", 0) == null)
            {
                Registry.SetValue(ProfileKey, "RingType", 0);
            } 

            // The (int) cast needs a DWORD value. The stored index must also fall within the seven
            // ring type items (0 to 6), or the assignment throws.
            cboIncomingRingType.SelectedIndex = (int)Registry.GetValue(ProfileKey, "RingType", 0);

            // Convert.ToBoolean maps any nonzero int to true. A value that has never been saved
            // falls back to the default 0, which leaves the box unchecked.
            chkReminders1.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "Reminders1", 0));
            chkReminders2.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "Reminders2", 0));
            chkReminders3.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "Reminders3", 0));
            chkReminders4.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "Reminders4", 0));
            chkNewEmail1.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewEMail1", 0));
            chkNewEmail2.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewEMail2", 0));
            chkNewEmail3.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewEMail3", 0));
            chkNewEmail4.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewEMail4", 0));
            chkNewTextMessage1.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewTxtMsg1", 0));
            chkNewTextMessage2.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewTxtMsg2", 0));
            chkNewTextMessage3.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewTxtMsg3", 0));
            chkNewTextMessage4.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "NewTxtMsg4", 0));
            chkMissedCall1.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "MissedCall1", 0));
            chkMissedCall2.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "MissedCall2", 0));
            chkMissedCall3.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "MissedCall3", 0));
            chkMissedCall4.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "MissedCall4", 0));
            chkVoiceMail1.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "VoiceMail1", 0));
            chkVoiceMail2.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "VoiceMail2", 0));
            chkVoiceMail3.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "VoiceMail3", 0));
            chkVoiceMail4.Checked = Convert.ToBoolean(Registry.GetValue(ProfileKey, "VoiceMail4", 0));
            // A profile that has never been saved gets device volume 3, phone volume 3 and
            // brightness 4. An assigned value outside the spinner's 0 to 5 (or 0 to 10) range
            // throws ArgumentOutOfRangeException.
            nudDeviceVol.Value = (int)Registry.GetValue(ProfileKey, "DeviceVol", 3);
            nudPhoneVol.Value = (int)Registry.GetValue(ProfileKey, "PhoneVol", 3);
            nudBrightness.Value = (int)Registry.GetValue(ProfileKey, "Brightness", 4);
        
        }

        private void ApplyProfile()
        {
            // Ring stuff

            string sRingType;

            // Matching is on the displayed item text, not the index. Renamed items and an empty
            // selection both fall through to the default, which is RING.
            switch (cboIncomingRingType.Text)
            {
                case "Ring":
                    sRingType = RING;
                    break;

                case "Increasing ring":
                    sRingType = INCREASINGRING;
                    break;

                case "Ring once":
                    sRingType = RINGONCE;
                    break;

                case "Vibrate":
                    sRingType = VIBRATE;
                    break;

                case "Vibrate and ring":
                    sRingType = VIBRATEANDRING;
                    break;

                case "Vibrate then ring":
                    sRingType = VIBRATETHENRING;
                    break;

                case "None":
                    sRingType = NONE;
                    break;

                default:
                    sRingType = RING;
                    break;
            }

            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Sounds\\RingTone0", "Script", sRingType);

            // Reminders stuff
            int iReminders = REMINDERSBASEVALUE;

            // Example: with Sound and Screen checked, the value is 1073741824 + 1 + 8 =
            // 1073741833.
            if (chkReminders1.Checked)
            {
                iReminders = iReminders + (int)NotificationType.SOUND;
            }
            if (chkReminders2.Checked)
            {
                iReminders = iReminders + (int)NotificationType.SCREEN;
            }
            if (chkReminders3.Checked)
            {
                iReminders = iReminders + (int)NotificationType.LIGHT;
            }
            if (chkReminders4.Checked)
            {
                iReminders = iReminders + (int)NotificationType.VIBRATE;
            }
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{15F11F90-8A5F-454c-89FC-BA9B7AAB0CAD}", "Options", iReminders);

            // New email stuff
            int iNewEmail = 0;
            if (chkNewEmail1.Checked)
            {
                iNewEmail = iNewEmail + (int)NotificationType.SOUND;
            }
            if (chkNewEmail2.Checked)
            {
                iNewEmail = iNewEmail + (int)NotificationType.SCREEN;
            }
            if (chkNewEmail3.Checked)
            {
                iNewEmail = iNewEmail + (int)NotificationType.LIGHT;
            }
            if (chkNewEmail4.Checked)
            {
                iNewEmail = iNewEmail + (int)NotificationType.VIBRATE;
            }
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{A877D65A-239C-47a7-9304-0D347F580408}", "Options", iNewEmail);
            
            // New text message stuff
            int iNewTextMessage = 0;
            if (chkNewTextMessage1.Checked)
            {
                iNewTextMessage = iNewTextMessage + (int)NotificationType.SOUND;
            }
            if (chkNewTextMessage2.Checked)
            {
                iNewTextMessage = iNewTextMessage + (int)NotificationType.SCREEN;
            }
            if (chkNewTextMessage3.Checked)
            {
                iNewTextMessage = iNewTextMessage + (int)NotificationType.LIGHT;
            }
            if (chkNewTextMessage4.Checked)
            {
                iNewTextMessage = iNewTextMessage + (int)NotificationType.VIBRATE;
            }
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{A877D65B-239C-47a7-9304-0D347F580408}", "Options", iNewTextMessage);
            
            // Missed call stuff
            int iMissedCall = 0;
            if (chkMissedCall1.Checked)
            {
                iMissedCall = iMissedCall + (int)NotificationType.SOUND;
            }
            if (chkMissedCall2.Checked)
            {
                iMissedCall = iMissedCall + (int)NotificationType.SCREEN;
            }
            if (chkMissedCall3.Checked)
            {
                iMissedCall = iMissedCall + (int)NotificationType.LIGHT;
            }
            if (chkMissedCall4.Checked)
            {
                iMissedCall = iMissedCall + (int)NotificationType.VIBRATE;
            }
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{A877D660-239C-47a7-9304-0D347F580408}", "Options", iMissedCall);
            
            // New voice mail stuff
            int iVoiceMail = 0;
            if (chkVoiceMail1.Checked)
            {
                iVoiceMail = iVoiceMail + (int)NotificationType.SOUND;
            }
            if (chkVoiceMail2.Checked)
            {
                iVoiceMail = iVoiceMail + (int)NotificationType.SCREEN;
            }
            if (chkVoiceMail3.Checked)
            {
                iVoiceMail = iVoiceMail + (int)NotificationType.LIGHT;
            }
            if (chkVoiceMail4.Checked)
            {
                iVoiceMail = iVoiceMail + (int)NotificationType.VIBRATE;
            }
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\Notifications\\{A877D661-239C-47a7-9304-0D347F580408}", "Options", iVoiceMail);

            // Devce Volume stuff
            int iDeviceVol;
            // Convert.ToInt32 rounds the decimal spinner value. The default branch maps anything
            // outside 0 to 5 to V0, the quietest level.
            switch (Convert.ToInt32(nudDeviceVol.Value))
            {
                case 0:
                    iDeviceVol = (int)DeviceVolume.V0;
                    break;

                case 1:
                    iDeviceVol = (int)DeviceVolume.V1;
                    break;

                case 2:
                    iDeviceVol = (int)DeviceVolume.V2;
                    break;

                case 3:
                    iDeviceVol = (int)DeviceVolume.V3;
                    break;

                case 4:
                    iDeviceVol = (int)DeviceVolume.V4;
                    break;

                case 5:
                    iDeviceVol = (int)DeviceVolume.V5;
                    break;

                default:
                    iDeviceVol = (int)DeviceVolume.V0;
                    break;
            }

            // Two calls go out in this order: first the fixed V1 level, then the level chosen from
            // the spinner.
            GetSetVol gsv = new GetSetVol();
            gsv.SetDeviceVolume((int)DeviceVolume.V1);
            gsv.SetDeviceVolume(iDeviceVol);
            gsv = null;

            // Phone Volume stuff
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\SoundCategories\\Ring", "Initvol", 1);
            // The ring "Initvol" is written twice, first as 1 and then as the raw spinner value (0
            // to 5). The DeviceVolume mapping is not used here.
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\SoundCategories\\Ring", "Initvol", Convert.ToInt32(nudPhoneVol.Value));

            // Brightness stuff
            Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\BackLight", "BrightNess", Convert.ToInt32(nudBrightness.Value));
        }

        /// <summary>
        /// Saving first keeps the stored profile the same as what ApplyProfile is about to push.
        /// Both methods read the same controls, and neither reads the other's output.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            SaveProfile();
            ApplyProfile();
        }

        /// <summary>
        /// Runs whenever the selection changes. Any edits made in the controls since the last Apply
        /// are replaced by the stored values and are lost.
        /// </summary>
        private void cboProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadProfile();
        }

        /// <summary>
        /// No profile is selected at startup, so LoadProfile does not run and the controls keep
        /// their designer defaults until the user picks a profile.
        /// </summary>
        private void DeviceProfiles_Load(object sender, System.EventArgs e)
        {
            cboProfile.Focus();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("trial");
        }

    }
}
