using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenmeVia;
using RenmeVia.Viruslist;

namespace antivirus
{
    /// <summary>
    /// The Quarantine page: the service's infection list (InfectionAction Read) in a
    /// QuarantineDataGridView.
    /// </summary>
    public class MainViruslist : UserControl
    {
        private readonly ViruslistHelper viruslistHelper = new ViruslistHelper(Program.protoHelper);

        private QuarantineDataGridView dgvViruslist;
        private Label lHeading;

        private List<Infection> infections = new List<Infection>();

        private uint? infectionCount;

        /// <summary>
        /// The address the sender of a lab report gave (SendRaltano).
        /// </summary>
        public string EmailAddress { get; set; }

        public MainViruslist()
        {
            lHeading = new Label { Location = new Point(20, 10), Size = new Size(670, 20), Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel), Name = "lHeading" };
            dgvViruslist = new QuarantineDataGridView { Location = new Point(20, 40), Size = new Size(671, 290), Name = "dgvViruslist" };
            dgvViruslist.CellFormatting += dgvViruslist_CellFormatting;
            SuspendLayout();
            Controls.AddRange(new Control[] { lHeading, dgvViruslist });
            BackColor = Branding.WindowBackgroundColorImage;
            Location = new Point(9, 113);
            Name = "MainViruslist";
            Size = new Size(711, 350);
            ResumeLayout(false);
            SetText();
        }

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
            return infections.Any(infection => infection.EntryState == State.Exists);
        }

        /// <summary>
        /// Reads the infection list from the service and shows it.
        /// </summary>
        public void LoadViruslist()
        {
            infections = viruslistHelper.GetViruslist(out uint count).Select(ToInfection).ToList();
            infectionCount = count;
            dgvViruslist.DataSource = infections;
            foreach (DataGridViewRow row in dgvViruslist.Rows)
            {
                Infection infection = (Infection)row.DataBoundItem;
                row.Cells[Infection.ColumnNames.Type].Value = Branding.Images[infection.FoundType == InfectionType.Virus ? "alert_red" : "alert_yellow"];
            }
            SetText();
        }

        /// <summary>
        /// The suggestion column shows the entry's state or suggestion as text.
        /// </summary>
        private void dgvViruslist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvViruslist.Columns[e.ColumnIndex].Name == Infection.ColumnNames.Suggestion)
            {
                e.Value = ((Infection)dgvViruslist.Rows[e.RowIndex].DataBoundItem).GetStatusText();
                e.FormattingApplied = true;
            }
        }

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
