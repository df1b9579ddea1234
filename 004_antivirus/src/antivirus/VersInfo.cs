/*
 * Shows a fixed-size dialog with the product, scan engine, virus database and updater versions
 * from Program.versions, each beside a localized caption. The constructor must call
 * InitializeComponent first, because every later step writes to controls it creates. For cloud
 * products a fifth row holding the device ID is added. The table and window heights are then
 * recomputed from the row count. The OK button and the Escape key both close the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using RenmeVia;

namespace antivirus
{
    public partial class VersInfo : Form
    {
        public VersInfo()
        {
            InitializeComponent();
                        
			Icon = Branding.MainIcon;
			Text = Lang.Get("WindowVersion");
			bOk.Text = Lang.Get("OK");

            setBackgroundColorAndImages();

            // Lets the form see Escape before the focused control does, so VersInfo_KeyDown_P can
            // close the dialog whichever control has focus.
            KeyPreview = true;
            KeyDown += new KeyEventHandler(VersInfo_KeyDown_P);

            labelProduct.Text = Lang.Get("VersInfoProduktversion");
            labelScanEngine.Text = Lang.Get("VersInfoScanengineversion");
            labelVdb.Text = Lang.Get("VersInfoVirendatenbank");
            labelUpdate.Text = Lang.Get("VersInfoUpdateVersion");
            labelDeviceId.Text = "Computer ID";

            labelProductA.Text = StringHelper.ToVersionString(Program.versions.Product);
            labelScanEngineA.Text = StringHelper.ToVersionString(Program.versions.Scanner);

            // The database entry takes two lines: the version number, then its formatted date
            // below it.
            labelVdbA.Text = String.Format("{0}\n{1}", Program.versions.Vdb, StringHelper.ToVdbDate(Program.versions.VdbDate));

            labelUpdateA.Text = StringHelper.ToVersionString(Program.versions.Updater);                        

            string deviceId;
            string tid;
            // Only the device ID is used; tid is ignored.
            Program.protoHelper.GetCloudDeviceInfo(out tid, out deviceId);
            deviceId = deviceId.ToUpper();
            // Upper-cases the ID and puts each hyphen-separated group on its own line in the
            // narrow value column, e.g. "ab-cd" becomes "AB" over "CD".
            deviceId = deviceId.Replace('-', '\n');
            labelDeviceIdA.Text = deviceId;

            // Replaces the designer's four 25% rows so the weights can depend on whether the
            // device ID row exists.
            tableLayoutPanel1.RowStyles.Clear();
            if (!Program.IsCloudProduct)
            {
                tableLayoutPanel1.RowCount = 4;
                for (int i = 0; i < tableLayoutPanel1.RowCount; ++i)
                {
                    // Each of the four rows gets 100/6, about 16.7%.
                    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f / 6));
                }
            }
            else
            {
                tableLayoutPanel1.RowCount = 5;
                for (int i = 0; i < tableLayoutPanel1.RowCount; ++i)
                {
                    if (i < tableLayoutPanel1.RowCount - 1)
                    {
                        // Rows 0 to 3 get 100/6, about 16.7% each, and the last row gets 200/6,
                        // about 33.3%, so together they total 100%.
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f / (tableLayoutPanel1.RowCount + 1)));
                    }
                    else
                    {
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 2* 100.0f / (tableLayoutPanel1.RowCount + 1)));
                    }
                }
            }

            if (Program.IsCloudProduct)
            {
                // Adding the labels here moves them into the visible table. labelDeviceId starts
                // in tableLayoutPanel2, which is never added to the form.
                tableLayoutPanel1.Controls.Add(labelDeviceId, 0, 4);
                tableLayoutPanel1.Controls.Add(labelDeviceIdA, 1, 4);
                labelDeviceId.Visible = labelDeviceIdA.Visible = true;
            }

            //Compute sizes: 5 rows needed (if cloud production); each row is 46 high
            int rowHeight = 46;
            // At 46 pixels per row, four rows give 184 and five give 230. The extra 50 in the
            // client height leaves room for the OK button, which is anchored bottom-right, so a
            // cloud product gets a 280-pixel-high client area.
            int panelHeight = rowHeight * tableLayoutPanel1.RowCount;
            tableLayoutPanel1.Size = new Size(286, panelHeight);
            ClientSize = new Size(ClientSize.Width, panelHeight + 50);
        }

        private void setBackgroundColorAndImages()
        {
			BackgroundImage = (Image)Branding.Images["background_window"];

			// With no "background_window" image in Branding.Images, the plain window color is
			// used; otherwise the color meant to sit behind the image is used.
			if (BackgroundImage == null)
            {
				BackColor = Branding.WindowBackgroundColor;
            }
            else
            {
				BackColor = Branding.WindowBackgroundColorImage;
            }
		}

		// OK button
		private void bOk_Click(object sender, EventArgs e)
        {
			Close();
        }

        // Key down was done
        void VersInfo_KeyDown_P(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

    }
}
