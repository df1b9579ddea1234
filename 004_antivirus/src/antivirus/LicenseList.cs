/*
 * Shows the single best license the program reports as a one-row list and lets the user add a
 * license file, enter an activation key, delete the license or close the window. Every change goes
 * through Program.protoHelper and is followed by GetLicense, which rebuilds the row, resets the
 * buttons and messages the main form. GetLicense also runs whenever the shared "HasLicense"
 * property changes. SetText lays out the bottom buttons from their localized captions, with one
 * layout for cloud products and another for the rest. The list can be sorted by clicking a column
 * header, which toggles the direction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


using RenmeVia;
using prineren;

namespace antivirus
{
    public partial class LicenseList : RaltanoForm
    {
        /// <summary>
        /// Created in the constructor and disposed in Dispose, which also sets it back to null.
        /// </summary>
        private PipeCommands pipeClient;
        private int iSortedCol = -1; // >= 0 ascending, < 0 descending

        // constructor
        public LicenseList()
        {
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            // Only works because KeyPreview is set above, so the form sees the key before the
            // focused control does.
            KeyDown += License_KeyDown_P; //if ESC-Key pressed...
            Icon = Branding.MainIcon;

            pipeClient = new PipeCommands(16385);
            // Subscribed before the window exists and removed again in Dispose, so an open window
            // reloads itself when the license state changes elsewhere.
            Program.StaticPropertyChanged += Program_StaticPropertyChanged;

            InitializeComponent();

            // The columns are added after InitializeComponent because lvLicenses is created there.
            // They must exist before SetText runs, since SetText renames Columns[0] to Columns[4].
            lvLicenses.Columns.Add(Lang.Get("LicenseBeschreibung"), 180, HorizontalAlignment.Left);
            lvLicenses.Columns.Add(Lang.Get("LicenseBesitzer"), 120, HorizontalAlignment.Left);
            lvLicenses.Columns.Add(Lang.Get("LicenseAblaufdatum"), 80, HorizontalAlignment.Left);
            lvLicenses.Columns.Add(Lang.Get("LicenseSeriennummer"), 100, HorizontalAlignment.Left);
            lvLicenses.Columns.Add(Lang.Get("LicenseGueltigkeit"), 100, HorizontalAlignment.Left);
            SetBackgroundColorAndImages();
            SetText();
            GetLicense();
        }

        private void Program_StaticPropertyChanged(object sender, antivirus.Program.PropertyChangedEventArgs e)
        {
            // Changes to any other shared property are ignored.
            if (e.PropertyName.Equals("HasLicense"))
            {
                GetLicense();
            }
        }

        private void License_KeyDown_P(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void SetBackgroundColorAndImages()
        {
            // Falls back to a plain window color when Branding has no "background_window" image.
            // When the image exists, a separate color is used so the controls suit the image.
            BackgroundImage = (Image)Branding.Images["background_window"];
            bAddActivationKey.MyVisible = true;
            if (BackgroundImage == null)
            {
                BackColor = Branding.WindowBackgroundColor;
            }
            else
            {
                BackColor = Branding.WindowBackgroundColorImage;
            }
        }

        public override void LanguageChanged()
        {
            SetText();
        }

        /// <summary>
        /// Called from the constructor and again on every language change, so the layout is
        /// recomputed from the current captions each time.
        /// </summary>
        public override void SetText()
        {
            Text = Lang.Get("WindowLizenzen");
            int border = 5;
            // This is the room left for the left-hand buttons beside bOk. At bOk's designer width
            // of 115 it comes to 469.
            int space = 584 - bOk.Width;
            int x = 25;
            int y = 201;

            if (!Program.IsCloudProduct)
            {
                bOk.MyText = Lang.Get("OK");
                bAdd.MyText = Lang.Get("LicenseLizenzHinzufuegen");
                bAddActivationKey.MyText = Lang.Get("LicenseHinzufuegenActivationKey");
                bDelete.MyText = Lang.Get("LicenseLizenzLoeschen");

                // The refresh button is only used for cloud products.
                bRefresh.Visible = false;

                // Text is filled only long enough for AutoSize to size each button to its
                // localized caption. Afterwards AutoSize is turned off and Text is cleared, which
                // keeps the measured widths.
                bAdd.AutoSize = bAddActivationKey.AutoSize = bDelete.AutoSize = true;
                bAdd.Text = Lang.Get("LicenseLizenzHinzufuegen");
                bAddActivationKey.Text = Lang.Get("LicenseHinzufuegenActivationKey");
                bDelete.Text = Lang.Get("LicenseLizenzLoeschen");

                // A translation of "_NO_BUTTON_" hides the activation-key button. Its zero width
                // then adds nothing to the width sum or to bDelete's position.
                if (bAddActivationKey.MyText == "_NO_BUTTON_")
                {
                    bAddActivationKey.Text = bAddActivationKey.MyText = string.Empty;
                    bAddActivationKey.Visible = false;
                    bAddActivationKey.Width = 0;
                    bAddActivationKey.AutoSize = false;
                }
                // Natural widths are kept if they fit in space minus 30, which is 439 at the
                // default bOk width. In that case x moves right by each visible button's width
                // plus 5. For example, bAdd at 25 with width 40 puts the key button at 70, and a
                // key width of 48 puts bDelete at 123.
                if (bAdd.Size.Width + bAddActivationKey.Size.Width + bDelete.Size.Width <= space - (border * 6))
                {
                    if (bAdd.MyVisible)
                    {
                        bAdd.Location = new Point(x, y);
                    }
                    if (bAddActivationKey.MyVisible && !bAdd.MyVisible)
                    {
                        bAddActivationKey.Location = new Point(x, y);
                    }
                    else if (bAddActivationKey.MyVisible)
                    {
                        bAddActivationKey.Location = new Point(x = (x + bAdd.Size.Width + border), y);
                    }
                    bDelete.Location = new Point(x = (x + bAddActivationKey.Size.Width + border), y);
                    bOk.Size = new Size(bOk.Width, 30);
                    if (bAdd.MyVisible)
                    {
                        bAdd.Size = new Size(bAdd.Width, 30);
                    }
                    if (bAddActivationKey.MyVisible)
                    {
                        bAddActivationKey.Size = new Size(bAddActivationKey.Width, 30);
                    }
                    bDelete.Size = new Size(bDelete.Width, 30);
                }
                else
                {
                    // When the buttons do not fit, all three are given the same width, a third of
                    // space minus 15. With space at 469 that is (469 - 15) / 3 = 151.
                    int smallerWidth = ((space - (border * 3)) / 3);
                    if (bAdd.MyVisible)
                    {
                        bAdd.Location = new Point(x, y);
                    }
                    if (bAddActivationKey.MyVisible && !bAdd.MyVisible)
                    {
                        bAddActivationKey.Location = new Point(x, y);
                    }
                    else if (bAddActivationKey.MyVisible)
                    {
                        // The hidden-bAdd case never reaches this branch, so the key button takes
                        // bAdd's slot at x. In that case x is not advanced before bDelete is
                        // placed.
                        bAddActivationKey.Location = new Point(x = (x + smallerWidth + border), y);
                    }
                    bDelete.Location = new Point(x = (x + smallerWidth + border), y);
                    bOk.Size = new Size(bOk.Width, 35);
                    if (bAdd.MyVisible)
                    {
                        bAdd.Size = new Size(smallerWidth, 35);
                    }
                    if (bAddActivationKey.MyVisible)
                    {
                        bAddActivationKey.Size = new Size(smallerWidth, 35);
                    }
                    bDelete.Size = new Size(smallerWidth, 35);
                }
                bAdd.AutoSize = bAddActivationKey.AutoSize = bDelete.AutoSize = false;
                bAdd.Text = bAddActivationKey.Text = bDelete.Text = "";
            }
            else
            {
                // Cloud products get only refresh, delete and OK, with refresh taking the leftmost
                // slot.
                bAdd.Visible = false;
                bAddActivationKey.Visible = false;
                bOk.MyText = Lang.Get("OK");
                bDelete.MyText = Lang.Get("LicenseLizenzLoeschen");
                bRefresh.MyText = "Refresh";

                bRefresh.Text = "Refresh";
                bDelete.Text  = Lang.Get("LicenseLizenzLoeschen");

                bDelete.AutoSize = bRefresh.AutoSize = true;
                bRefresh.Location = new Point(x, y);
                bRefresh.Size = new Size(bRefresh.Width, 35);
                // bDelete sits right after refresh's auto-sized width plus the 5-pixel border.
                bDelete.Location = new Point(x = (x + bRefresh.Size.Width) + border, y);
                bDelete.Size = new Size(bDelete.Width, 35);
                bOk.Size = new Size(bOk.Width, 35);

                bDelete.AutoSize = bRefresh.AutoSize = false;
                bRefresh.Text = bDelete.Text = "";
            }
            lvLicenses.Columns[0].Text = Lang.Get("LicenseBeschreibung");
            lvLicenses.Columns[1].Text = Lang.Get("LicenseBesitzer");
            lvLicenses.Columns[2].Text = Lang.Get("LicenseAblaufdatum");
            lvLicenses.Columns[3].Text = Lang.Get("LicenseSeriennummer");
            lvLicenses.Columns[4].Text = Lang.Get("LicenseGueltigkeit");
        }

        /// <summary>
        /// Always clears the list first. A row is added only when a license is returned and it has
        /// a non-empty serial number, so the list holds zero or one item.
        /// </summary>
        private void GetLicense()
        {
            lvLicenses.Items.Clear();
            command.BestLicense license_l = Program.protoHelper.GetLicense();
            if (license_l != null && !string.IsNullOrEmpty(license_l.License.SerialNumber))
            {
                command.License license = license_l.License;
                ListViewItem item = new ListViewItem(license.Description);
                item.SubItems.Add(license.Owner);
                item.SubItems.Add(StringHelper.ToLicenseDateDate(license.EndDate.ToDateTime()));
                item.SubItems.Add(license.SerialNumber);
                // The validity column combines the expired text with a reason for a bad signature
                // or a bad date. Any state not matched below falls back to the expired text alone.
                if (license.State == command.License.Types.State.Revoked)
                {
                    item.SubItems.Add(Lang.Get("LicenseRevoked"));
                }
                else if (license.State == command.License.Types.State.Valid)
                {
                    item.SubItems.Add(Lang.Get("LicenseLizenzGueltig"));
                }
                else if (license.State == command.License.Types.State.SignatureInvalid)
                {
                    item.SubItems.Add(Lang.Get("LicenseLizenzAbgelaufen") + " " + Lang.Get("LicenseSignaturUngueltig"));
                }
                else if (license.State == command.License.Types.State.Expired)
                {
                    item.SubItems.Add(Lang.Get("LicenseLizenzAbgelaufen") + " " + Lang.Get("LicenseDatumUngueltig"));
                }
                else
                {
                    item.SubItems.Add(Lang.Get("LicenseLizenzAbgelaufen"));
                }

                item.UseItemStyleForSubItems = true;
                lvLicenses.Items.Add(item);
            }
            // Both branches leave delete disabled. It becomes enabled only when a row is selected,
            // in lvLicenses_SelectedIndexChanged.
            if (lvLicenses.Items.Count == 0)
            {
                bDelete.Enabled = false;
                bAdd.Enabled = true;
            }
            else
            {
                bDelete.Enabled = false;
                bAdd.Enabled = true;
            }

            // Message 1281 is sent to the main form's window after every reload.
            WindowFinder.SendMessage(MainForm.mainform.Handle, 1281);
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            openLicenseFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The file is processed in openLicenseFile_FileOk, which runs when the user confirms a
            // file. A cancelled dialog does nothing.
            openLicenseFile.ShowDialog();
        }

        private void openLicenseFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string license;
            // The whole file is read as UTF-8 text and passed to AddLicense unchanged.
            using (StreamReader sr = new StreamReader(openLicenseFile.FileName, Encoding.UTF8))
            {
                license = sr.ReadToEnd();
            }

            Globals.AddLicenseResult res = Program.protoHelper.AddLicense(license);

            // Only a successful add reloads the list. A duplicate license and any other failure
            // each show their own error box.
            if (res == Globals.AddLicenseResult.OK)
            {
                GetLicense();
            }
            else if (res == Globals.AddLicenseResult.LICENSE_EXISTS)
            {
                MessageBox.Show(Lang.Get("LicenseLizenzBereitsVorhanden"), Lang.Get("LicenseLizenz"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Lang.Get("LicenseNichtHinzugefuegt"), Lang.Get("LicenseLizenz"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> Klasse un interne Verwendung für ListView-Spaltensortierung </summary>
        private class ListViewItemComparer : IComparer
        {
            private int col;
            private int iSortOrder;

            public ListViewItemComparer()
            {
                col = 0;
            }
            public ListViewItemComparer(int column, int iSortOrder)
            {
                col = column;
                this.iSortOrder = iSortOrder;
            }
            public int Compare(object x,object y)
            {
                // Uses String.Compare on the clicked column's text. Multiplying by -1 reverses the
                // order, so dates and numbers are compared as text.
                return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text) * iSortOrder;
            }
        }

        private void lvLicenses_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A first click on a column sorts it ascending and remembers it. A second click on the
            // same column sorts descending and resets iSortedCol to -1, so a third click sorts
            // ascending again.
            if (iSortedCol != e.Column)
            {
                // sort ascending
                lvLicenses.ListViewItemSorter = new ListViewItemComparer(e.Column, 1);
                iSortedCol = e.Column;
            }
            else
            {
                // sort descending
                lvLicenses.ListViewItemSorter = new ListViewItemComparer(e.Column, -1);
                iSortedCol = -1;
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            // The list is reloaded even after a failed delete, so it shows whatever license
            // remains.
            if (!Program.protoHelper.DeleteLicense())
            {
                MessageBox.Show(Lang.Get("LicenseNichtGeloescht"), Lang.Get("LicenseLizenz"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            GetLicense();
        }

        private void lvLicenses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvLicenses.SelectedIndices.Count > 0)
            {
                bDelete.Enabled = true;
                bAdd.Enabled = true;
            }
            else
            {
                bDelete.Enabled = false;
                bAdd.Enabled = true;
            }
        }

        private void bAddActivationKey_Click(object sender, EventArgs e)
        {
            // GetLicense runs after the modal activation dialog closes, whether or not a key was
            // entered.
            using (ActivationForm activationForm = new ActivationForm())
            {
                activationForm.ShowDialog();
                GetLicense();
            }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void License_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                // Centers the window over its owner. For example, an owner at X 100 with width 800
                // and a form width of 640 gives 100 + 400 - 320 = 180.
                Location = new Point(Owner.Location.X + Owner.Width / 2 - Width / 2,
                                           Owner.Location.Y + Owner.Height / 2 - Height / 2);
            }
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult.OK only when the program reports a license. Otherwise the
            // click does nothing.
            if(Program.HasLicense)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

    }
}
