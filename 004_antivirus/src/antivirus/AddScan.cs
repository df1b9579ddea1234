/*
 * Dialog that builds a scan profile from its controls. The constructor copies an existing profile
 * into them, and SetScheduleControls shows only the schedule inputs the chosen occurrence uses.
 * GetProtoScanProfile turns the controls into a core.ScanProfile message, which the OK click sends
 * through ProtoScanProfiles as an add or an update. The folder tree lists this machine's drives
 * through DirectoryContentRetrieverLocal.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenmeVia;
using RenmeVia.scans.scanprofile;

namespace antivirus
{
    /// <summary>
    /// Adds a scan profile (profile null) or edits one: its name, the folders and files it scans
    /// (chosen in a tree of this machine's drives) and its schedule; OK sends ScanProfileAction
    /// Create or Update.
    /// </summary>
    public class AddScan : Form
    {
        private readonly RenmeVia.scans.ProtoScanProfiles protoScanProfiles;
        private readonly ScanProfile profile;

        private TextBox tbName;
        private CheckedFileTreeView tvPaths;
        private ComboBox cbOccurrence;
        private ComboBox cbDayOfWeek;
        private NumericUpDown nudDayOfMonth;
        private DateTimePicker dtpTime;
        private CheckBox cbShutdown;
        private CheckBox cbScanIfMissed;
        private MyModernButton bOk;
        private MyModernButton bCancel;

        public AddScan(ProtoHelper protoHelper, ScanProfile profile)
        {
            protoScanProfiles = new RenmeVia.scans.ProtoScanProfiles(protoHelper);
            this.profile = profile;
            InitializeComponent();
            Icon = Branding.MainIcon;
            Text = Lang.Get(profile == null ? "AddScanNeu" : "AddScanBearbeiten");
            // The retriever must be set before SetCheckedPaths, which opens folders through it.
            tvPaths.SetRetriever(new DirectoryContentRetrieverLocal());
            if (profile != null)
            {
                tbName.Text = profile.Title;
                tvPaths.SetCheckedPaths(profile.Paths);
                Schedule schedule = profile.ScheduleData;
                // Setting the index raises SelectedIndexChanged, which runs SetScheduleControls
                // for the loaded occurrence.
                cbOccurrence.SelectedIndex = (int)schedule.ScheduleOccurrence;
                // The combo lists Monday first, so the value is shifted: 0 becomes index 6
                // (Sunday) and 1 becomes index 0 (Monday).
                cbDayOfWeek.SelectedIndex = ((int)schedule.DayOfWeek + 6) % 7;
                // Clamped to 1–31 because NumericUpDown throws ArgumentOutOfRangeException outside
                // its range; 0 shows as 1 and 40 as 31.
                nudDayOfMonth.Value = Math.Max(1, Math.Min(31, schedule.DayOfMonth));
                // Only the time of day is kept, placed on today's date.
                dtpTime.Value = DateTime.Today.Add(schedule.Time.TimeOfDay);
                cbShutdown.Checked = schedule.ShutdownAfterScan;
                cbScanIfMissed.Checked = schedule.ScanIfMissed;
            }
        }

        /// <summary>
        /// Lays out the controls by hand. The four occurrence entries must stay in the order of
        /// Schedule.Occurrence's values, because SetScheduleControls and GetProtoScanProfile cast
        /// the selected index to it. The day-of-week combo and the day-of-month box share one spot,
        /// with only one shown at a time. bCancel closes the dialog through its DialogResult, while
        /// bOk closes it only from bOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Label Caption(string textId, int x, int y) => new Label { Text = Lang.Get(textId), Location = new Point(x, y + 3), AutoSize = true };
            tbName = new TextBox { Location = new Point(150, 15), Size = new Size(330, 21), Name = "tbName" };
            tvPaths = new CheckedFileTreeView { Location = new Point(15, 50), Size = new Size(465, 230), Name = "tvPaths" };
            cbOccurrence = new ComboBox { Location = new Point(150, 295), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbOccurrence" };
            cbOccurrence.Items.AddRange(new object[] { Lang.Get("AddScanNie"), Lang.Get("AddScanTaeglich"), Lang.Get("AddScanWoechentlich"), Lang.Get("AddScanMonatlich") });
            cbOccurrence.SelectedIndex = 0;
            cbOccurrence.SelectedIndexChanged += (sender, e) => SetScheduleControls();
            cbDayOfWeek = new ComboBox { Location = new Point(310, 295), Size = new Size(170, 21), DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbDayOfWeek" };
            foreach (DayOfWeek day in new[] { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday })
            {
                cbDayOfWeek.Items.Add(ScanprofileHelper.GetWeekdaysName(day));
            }
            cbDayOfWeek.SelectedIndex = 0;
            nudDayOfMonth = new NumericUpDown { Location = new Point(310, 295), Size = new Size(60, 21), Minimum = 1, Maximum = 31, Name = "nudDayOfMonth" };
            dtpTime = new DateTimePicker { Location = new Point(150, 325), Size = new Size(90, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Name = "dtpTime" };
            cbShutdown = new CheckBox { Location = new Point(150, 355), Size = new Size(330, 20), Text = Lang.Get("AddScanHerunterfahren"), Name = "cbShutdown" };
            cbScanIfMissed = new CheckBox { Location = new Point(150, 380), Size = new Size(330, 20), Text = Lang.Get("AddScanNachholen"), Name = "cbScanIfMissed" };
            bOk = new MyModernButton { Location = new Point(270, 415), Size = new Size(100, 26), MyText = Lang.Get("OK"), Text = Lang.Get("OK"), Name = "bOk" };
            bOk.Click += bOk_Click;
            bCancel = new MyModernButton { Location = new Point(380, 415), Size = new Size(100, 26), MyText = Lang.Get("Cancel"), Text = Lang.Get("Cancel"), Name = "bCancel", DialogResult = DialogResult.Cancel };
            SuspendLayout();
            Controls.AddRange(new Control[] { Caption("AddScanName", 15, 15), tbName, tvPaths, Caption("AddScanAutomatisch", 15, 295), cbOccurrence, cbDayOfWeek, nudDayOfMonth, Caption("AddScanUhrzeit", 15, 325), dtpTime, cbShutdown, cbScanIfMissed, bOk, bCancel });
            AcceptButton = bOk;
            CancelButton = bCancel;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Branding.WindowBackgroundColorImage;
            ClientSize = new Size(495, 455);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddScan";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            SetScheduleControls();
        }

        private void SetScheduleControls()
        {
            Schedule.Occurrence occurrence = (Schedule.Occurrence)cbOccurrence.SelectedIndex;
            cbDayOfWeek.Visible = occurrence == Schedule.Occurrence.Weekly;
            nudDayOfMonth.Visible = occurrence == Schedule.Occurrence.Monthly;
            // With no schedule the time, shutdown and catch-up options are disabled but keep their
            // values; GetProtoScanProfile ignores them then.
            dtpTime.Enabled = cbShutdown.Enabled = cbScanIfMissed.Enabled = occurrence != Schedule.Occurrence.None;
        }

        /// <summary>
        /// The profile as the dialog shows it.
        /// </summary>
        internal core.ScanProfile GetProtoScanProfile()
        {
            // A new profile gets an empty Id and the UserDefined type; an edited one keeps its ID
            // and its type.
            core.ScanProfile proto = new core.ScanProfile
            {
                Id = profile?.ID ?? "",
                ProfileName = tbName.Text,
                Detail = new core.ScanProfile.Types.Detail { Type = profile == null ? core.ScanProfile.Types.Detail.Types.Type.UserDefined : ScanprofileHelper.TypeToProtoType(profile.Type) }
            };
            proto.Paths.AddRange(tvPaths.GetCheckedPaths());
            Schedule.Occurrence occurrence = (Schedule.Occurrence)cbOccurrence.SelectedIndex;
            // None sends OptFalse and no Schedule message at all.
            proto.ScheduledScan = occurrence == Schedule.Occurrence.None ? common.OptionalBool.OptFalse : common.OptionalBool.OptTrue;
            if (occurrence != Schedule.Occurrence.None)
            {
                core.ScanProfile.Types.Schedule schedule = new core.ScanProfile.Types.Schedule
                {
                    TimeOfDay = new core.ScanProfile.Types.Schedule.Types.DayTime { Hours = (uint)dtpTime.Value.Hour, Minutes = (uint)dtpTime.Value.Minute },
                    ShutdownOnComplete = cbShutdown.Checked,
                    ScanIfMissed = cbScanIfMissed.Checked
                };
                if (occurrence == Schedule.Occurrence.Daily)
                {
                    schedule.Daily = true;
                }
                else if (occurrence == Schedule.Occurrence.Weekly)
                {
                    // Index plus one: Monday (index 0) is sent as 1 and Sunday (6) as 7.
                    schedule.DayOfWeek = (core.ScanProfile.Types.Schedule.Types.DayOfWeek)(cbDayOfWeek.SelectedIndex + 1);
                }
                else
                {
                    schedule.DayOfMonth = (int)nudDayOfMonth.Value;
                }
                proto.Schedule = schedule;
            }
            return proto;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            core.ScanProfile proto = GetProtoScanProfile();
            // Adds a new profile or updates an edited one; both report success as a bool.
            bool saved = profile == null ? protoScanProfiles.AddScanProfile(proto) : protoScanProfiles.UpdateScanProfile(proto);
            if (!saved)
            {
                // On failure the dialog stays open with its entries, so the user can retry or
                // cancel.
                MessageBox.Show(Lang.Get("AddScanNichtGespeichert"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
