/*
 * Shows the quarantine list of infections the service reports and carries out actions on the
 * entries chosen in the grid. LoadViruslist asks ViruslistHelper for the protobuf list, keeps it
 * in protoInfections, and maps each item to a flat Infection that the grid binds. Every action,
 * whether started from a button or from its twin item in the main window's Edit menu, works on the
 * IDs of the selected rows and reloads the list afterwards. ShowDetails rebuilds the current entry
 * with its origin class, using the kept protobuf item, before it opens the details dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using action;
using RenmeVia;
using RenmeVia.Viruslist;

namespace antivirus
{
    /// <summary>
    /// The Quarantine page: the service's infection list (InfectionAction Read) in a
    /// QuarantineDataGridView, and the actions on the chosen entries (buttons and the main
    /// window's Edit menu): delete, backup and delete, restore, ignore, send to the lab, details.
    /// </summary>
    public class MainViruslist : UserControl
    {
        /// <summary>
        /// Built in the field initializer, so Program.protoHelper is read when the page is created.
        /// </summary>
        private readonly ViruslistHelper viruslistHelper = new ViruslistHelper(Program.protoHelper);

        private QuarantineDataGridView dgvViruslist;
        private Label lHeading;

        /// <summary>
        /// Bound to the grid as its DataSource; each load replaces the list rather than changing
        /// it.
        /// </summary>
        private List<Infection> infections = new List<Infection>();

        /// <summary>
        /// The raw list from the last load, kept next to infections so that ShowDetails can find an
        /// entry's origin details by its ID.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<core.Infection> protoInfections;

        /// <summary>
        /// Null until the first LoadViruslist. The value is the count the service returns, not the
        /// length of the list.
        /// </summary>
        private uint? infectionCount;

        /// <summary>
        /// Language keys of the six actions, in the same order as names and actions in the
        /// constructor. SetText pairs them with buttons and menu items by index, so the three
        /// arrays must stay aligned.
        /// </summary>
        private static readonly string[] actionTexts = { "MainViruslistLoeschen", "MainViruslistSichernLoeschen", "MainViruslistZurueckVerschieben", "MainViruslistTmpFreigeben", "MainViruslistAnRaltanoSenden", "MainViruslistDetails" };

        private readonly MyModernButton[] actionButtons;

        /// <summary>
        /// The same actions for the Edit menu of the main window.
        /// </summary>
        public readonly ToolStripMenuItem[] EditMenuItems;

        /// <summary>
        /// The address the sender of a lab report gave (SendRaltano).
        /// </summary>
        public string EmailAddress { get; set; }

        public MainViruslist()
        {
            lHeading = new Label { Location = new Point(20, 10), Size = new Size(670, 20), Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel), Name = "lHeading" };
            dgvViruslist = new QuarantineDataGridView { Location = new Point(20, 40), Size = new Size(671, 255), Name = "dgvViruslist" };
            dgvViruslist.CellFormatting += dgvViruslist_CellFormatting;
            // A header cell has row index -1 and does not open the details.
            dgvViruslist.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) ShowDetails(); };
            string[] names = { "bDelete", "bBackupAndDelete", "bRestore", "bIgnore", "bSendToLab", "bDetails" };
            EventHandler[] actions =
            {
                (sender, e) => PerformAction(QuarantineAction.Types.Action.Delete),
                (sender, e) => PerformAction(QuarantineAction.Types.Action.BackupAndDelete),
                (sender, e) => PerformAction(QuarantineAction.Types.Action.Restore),
                (sender, e) => PerformAction(QuarantineAction.Types.Action.Ignore),
                (sender, e) => SendToLab(),
                (sender, e) => ShowDetails()
            };
            // The button and the menu item for action i share one handler, so both always do the
            // same thing.
            actionButtons = new MyModernButton[actions.Length];
            EditMenuItems = new ToolStripMenuItem[actions.Length];
            for (int i = 0; i < actions.Length; i++)
            {
                // Buttons are 105 pixels wide and placed every 113 pixels from x 20. The sixth
                // button, at i 5, starts at 585 and ends at 690.
                actionButtons[i] = new MyModernButton { Location = new Point(20 + i * 113, 308), Size = new Size(105, 27), Name = names[i] };
                actionButtons[i].Click += actions[i];
                EditMenuItems[i] = new ToolStripMenuItem { Name = names[i] + "ToolStripMenuItem" };
                EditMenuItems[i].Click += actions[i];
            }
            SuspendLayout();
            Controls.AddRange(new Control[] { lHeading, dgvViruslist });
            Controls.AddRange(actionButtons);
            BackColor = Branding.WindowBackgroundColorImage;
            Location = new Point(9, 113);
            Name = "MainViruslist";
            Size = new Size(711, 350);
            ResumeLayout(false);
            // SetText runs again at the end of LoadViruslist, after the data is bound, so the
            // headers of the bound columns get their texts too.
            SetText();
        }

        /// <summary>
        /// Each column header is looked up as MainViruslist plus the column name; the Type column,
        /// which holds icons, is skipped. In the action texts, %al is replaced by the analysis
        /// lab's name, and the same string goes to the menu item, MyText and Text.
        /// </summary>
        public void SetText()
        {
            lHeading.Text = Lang.Get("MainViruslistUeberschrift");
            foreach (DataGridViewColumn column in dgvViruslist.Columns)
            {
                if (column.Name != Infection.ColumnNames.Type)
                {
                    column.HeaderText = Lang.Get("MainViruslist" + column.Name);
                }
            }
            for (int i = 0; i < actionTexts.Length; i++)
            {
                EditMenuItems[i].Text = actionButtons[i].MyText = actionButtons[i].Text = Lang.Get(actionTexts[i]).Replace("%al", Program.AnalyselabCompanyName);
            }
        }

        private List<uint> SelectedIds()
        {
            // The IDs come from the Infection bound to each selected row; the list is empty when
            // nothing is selected.
            return dgvViruslist.SelectedRows.Cast<DataGridViewRow>().Select(row => ((Infection)row.DataBoundItem).ID).ToList();
        }

        /// <summary>
        /// Delete, backup and delete, restore or ignore on the chosen entries, then the list again.
        /// </summary>
        public void PerformAction(QuarantineAction.Types.Action action)
        {
            // A failure shows the pipe error, but the list is reloaded in either case, so the grid
            // shows what the service now holds.
            if (!viruslistHelper.performQuarantineAction(action, SelectedIds()))
            {
                MessageBox.Show(Lang.Get("PipeMethodsError"), Program.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            LoadViruslist();
        }

        /// <summary>
        /// Asks how to send (SendRaltano: anonymously or with the sender's address), then has the
        /// service send the chosen entries to the analysis lab.
        /// </summary>
        public void SendToLab()
        {
            // Cleared first so an address from an earlier send is not reused; it is left to
            // SendRaltano to fill. Any answer other than Yes cancels the send.
            EmailAddress = null;
            using (SendRaltano sendRaltano = new SendRaltano())
            {
                if (sendRaltano.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            string caption = Lang.Get("MainViruslistRaltanoSenden").Replace("%al", Program.AnalyselabCompanyName);
            try
            {
                // The result picks the sent or not-sent message. AllItemsSentException gets only
                // an information message, and the list is reloaded after both.
                bool sent = viruslistHelper.uploadVirus(SelectedIds(), EmailAddress);
                MessageBox.Show(Lang.Get(sent ? "MainViruslistNachrichtGesendet" : "MainViruslistNachrichtNichtGesendet"), caption, MessageBoxButtons.OK, sent ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            catch (AllItemsSentException)
            {
                MessageBox.Show(Lang.Get("MainViruslistAlreadySent"), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadViruslist();
        }

        /// <summary>
        /// The current entry's details (VirusInfo: copy to the clipboard, save its file as a zip).
        /// </summary>
        public void ShowDetails()
        {
            // Works on the current row, not the whole selection; a row with no Infection bound to
            // it does nothing.
            if (dgvViruslist.CurrentRow?.DataBoundItem is Infection found)
            {
                Infection infection = WithOrigin(found, protoInfections.First(proto => proto.Id == found.ID));
                // The third argument is true only for entries in state Exists or BackedUp.
                using (VirusInfo virusInfo = new VirusInfo(infection.GetDetailText(), infection.ID, infection.EntryState == State.Exists || infection.EntryState == State.BackedUp))
                {
                    virusInfo.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The number of infections the service counts, null until the list was read.
        /// </summary>
        public uint? GetInfectionCount()
        {
            return infectionCount;
        }

        /// <summary>
        /// An infected file is still where it was found.
        /// </summary>
        public bool IsInfected()
        {
            // False for an empty list; entries in any state other than Exists do not count.
            return infections.Any(infection => infection.EntryState == State.Exists);
        }

        /// <summary>
        /// Reads the infection list from the service and shows it.
        /// </summary>
        public void LoadViruslist()
        {
            // The count is taken as the service reports it through the out parameter, apart from
            // the list itself.
            protoInfections = viruslistHelper.GetViruslist(out uint count);
            infections = protoInfections.Select(ToInfection).ToList();
            infectionCount = count;
            // Binding the new list builds the rows; each row's Type cell is then filled by hand,
            // because that column is not taken from a property.
            dgvViruslist.DataSource = infections;
            foreach (DataGridViewRow row in dgvViruslist.Rows)
            {
                Infection infection = (Infection)row.DataBoundItem;
                // Virus entries get the red alert image; every other found type gets the yellow
                // one.
                row.Cells[Infection.ColumnNames.Type].Value = Branding.Images[infection.FoundType == InfectionType.Virus ? "alert_red" : "alert_yellow"];
            }
            SetText();
        }

        /// <summary>
        /// The suggestion column shows the entry's state or suggestion as text.
        /// </summary>
        private void dgvViruslist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only data rows of the Suggestion column are changed. The text comes from
            // GetStatusText of the bound entry, and FormattingApplied keeps the grid from
            // formatting the value itself.
            if (e.RowIndex >= 0 && dgvViruslist.Columns[e.ColumnIndex].Name == Infection.ColumnNames.Suggestion)
            {
                e.Value = ((Infection)dgvViruslist.Rows[e.RowIndex].DataBoundItem).GetStatusText();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// The entry as its origin's class, which adds that origin's details; the constructors
        /// copy the common fields only. The list shows the entries as Infection: the grid binds
        /// the properties of one class.
        /// </summary>
        private Infection WithOrigin(Infection found, core.Infection proto)
        {
            // Starts from the flat entry. For an origin not listed below it stays the same object,
            // so the copies that follow write its fields onto itself.
            Infection infection = found;
            if (proto.OriginCase == core.Infection.OriginOneofCase.File)
            {
                infection = new FileInfection(found) { FileName = proto.File.FileName, FilePath = Infection.UpperPath(proto.File.FilePath) };
            }
            else if (proto.OriginCase == core.Infection.OriginOneofCase.Email)
            {
                infection = new EmailInfection(found) { Subject = proto.Email.Subject, To = proto.Email.To, From = proto.Email.From, CC = proto.Email.Cc, Store = proto.Email.Store, Date = proto.Email.Date.ToDateTime() };
            }
            else if (proto.OriginCase == core.Infection.OriginOneofCase.Sharepoint)
            {
                infection = new SharepointInfection(found) { Item = proto.Sharepoint.Item };
            }
            // These fields are copied after the origin fields, so FilePath and FileName end up as
            // in the flat entry. For an email entry, that means the subject and the store that
            // ToInfection set.
            infection.FilePath = found.FilePath;
            infection.FileName = found.FileName;
            infection.VolumeGuid = found.VolumeGuid;
            infection.FileId = found.FileId;
            infection.VolumeSerial = found.VolumeSerial;
            infection.RelativePath = found.RelativePath;
            infection.MountPaths = found.MountPaths;
            infection.FalsePositive = found.FalsePositive;
            infection.VdbVersion = found.VdbVersion;
            infection.T3Version = found.T3Version;
            infection.UploadFailed = found.UploadFailed;
            return infection;
        }

        /// <summary>
        /// Fills the common fields, with the found date turned to local time, and by origin the
        /// name and path shown in the grid. A file gives its name and its path through UpperPath,
        /// an email gives its subject and store, and a SharePoint entry gives only its item as
        /// FileName. Origin is cast straight from the protobuf oneof case, so the two enums must
        /// keep the same numbers.
        /// </summary>
        private Infection ToInfection(core.Infection proto)
        {
            Infection infection = new Infection
            {
                ID = proto.Id,
                FoundDate = proto.FoundDate.ToDateTime().ToLocalTime(),
                SigName = proto.SigName,
                SigID = proto.SigId,
                FileSize = proto.FileSize,
                FoundType = viruslistHelper.GetFoundType(proto.FoundType),
                Suggestion = viruslistHelper.GetSuggestion(proto.Suggestion),
                EntryState = viruslistHelper.GetState(proto.State),
                FalsePositive = proto.FalsePositive,
                VdbVersion = proto.VdbVersion,
                T3Version = proto.T3Version,
                UploadFailed = proto.UploadFailed,
                Origin = (InfectionOrigin)proto.OriginCase
            };
            if (proto.OriginCase == core.Infection.OriginOneofCase.File)
            {
                infection.FileName = proto.File.FileName;
                infection.FilePath = Infection.UpperPath(proto.File.FilePath);
                infection.VolumeGuid = proto.File.VolumeGuid;
                infection.FileId = proto.File.FileId;
                infection.VolumeSerial = proto.File.VolumeSerial;
                infection.RelativePath = proto.File.RelativePath;
                // AddRange appends to MountPaths, so it relies on a new Infection already holding
                // that list.
                infection.MountPaths.AddRange(proto.File.MountPaths);
            }
            else if (proto.OriginCase == core.Infection.OriginOneofCase.Email)
            {
                infection.FileName = proto.Email.Subject;
                infection.FilePath = proto.Email.Store;
            }
            else if (proto.OriginCase == core.Infection.OriginOneofCase.Sharepoint)
            {
                infection.FileName = proto.Sharepoint.Item;
            }
            return infection;
        }
    }
}
