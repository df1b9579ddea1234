/*
 * Collects a product activation code plus the customer's name, address and contact details, sends
 * them to a registration web service, and installs the license string it returns. The constructor
 * builds the controls, fills a country list from the platform's culture data, and loads the
 * translated texts and branding. The submit handler then validates the code locally, checks the
 * required fields, calls the service, and maps each error string it returns to a message naming
 * the field concerned. Any other answer goes to ActivationHelper.AddLicense, whose outcome decides
 * whether the form closes. Window messages arriving from outside can close the form together with
 * MainForm or bring it to the front.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using prineren;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using guardxservice;
using RenmeVia;
using common;

namespace antivirus
{
    /// <summary>
    /// Dialog whose controls all come from InitializeComponent; the handlers below read those
    /// controls directly, so the form holds no copy of the entered data.
    /// </summary>
    public class ActivationForm : Form
    {
        /// <summary>
        /// Wraps the two-letter-code to display-name dictionary built in generateISOCountryCombobox
        /// and feeds cbCountry; keys become SelectedValue and values the shown text.
        /// </summary>
        private BindingSource countrySource;


        public ActivationForm()
        {
            // InitializeComponent has to run first because every later step writes to controls it
            // creates.
            InitializeComponent();
            Icon = Branding.MainIcon;
            this.Text = Lang.Get("WindowAktivierung");
            // KeyPreview lets the form see key presses before the focused text box does, so Escape
            // closes the dialog from any field.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.KeyDown += new KeyEventHandler(Activation_KeyDown_P);

            generateISOCountryCombobox();

            setBackgroundColorAndImages();
            setText();
        }

        /// <summary>
        /// For message 0x11 the form replies 1, and for 0x16 it replies 0. In both cases it sets
        /// Program.CloseWithoutAsking before closing MainForm.mainform and then itself, and only
        /// the 0x11 path sets DialogResult to Abort. Program.WM_SHOWME is checked separately, and
        /// base.WndProc still runs for every message, including the ones handled here.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0x11:
                    m.Result = new IntPtr(1);
                    Program.CloseWithoutAsking = true;
                    this.DialogResult = DialogResult.Abort;
                    Hide();
                    MainForm.mainform.Close();
                    Close();
                    break;
                case 0x16:
                    m.Result = new IntPtr(0);
                    Program.CloseWithoutAsking = true;
                    Hide();
                    MainForm.mainform.Close();
                    Close();
                    break;
                default:
                    break;
            }

            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Restores a minimized window, then switches TopMost on and straight back to its old
        /// value, which pulls the form in front of other windows without leaving it on top.
        /// </summary>
        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            bool top = TopMost;
            TopMost = true;
            TopMost = top;
        }

        private void Activation_KeyDown_P(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }


        /// <summary>
        /// Looks up the "background_window" image from Branding; when none is found the plain
        /// window color is used, otherwise a separate color meant to sit behind the image.
        /// </summary>
        private void setBackgroundColorAndImages()
        {
            BackgroundImage = (Image)Branding.Images["background_window"];

            if (BackgroundImage == null)
            {
                BackColor = Branding.WindowBackgroundColor;
            }
            else
            {
                BackColor = Branding.WindowBackgroundColorImage;
            }
        }


        /// <summary>
        /// Returns true only when some specific culture, neither invariant nor neutral, has a name
        /// equal to regionName, compared case-sensitively; so a neutral name such as "en" is
        /// rejected while "en-US" passes.
        /// </summary>
        private bool IsValidRegion(string regionName)
        {
            return CultureInfo.GetCultures(CultureTypes.AllCultures)
                .Where(x => !x.Equals(CultureInfo.InvariantCulture))
                .Where(x => !x.IsNeutralCulture)
                // The culture's own name is compared: .NET's RegionInfo made from a culture name
                // gives that name back as its Name, Mono's gives the two-letter code.
                .Where(x => new RegionInfo(x.Name) != null)
                .Any(x => x.Name.Equals(regionName, StringComparison.InvariantCulture));
        }

        /// <summary>
        /// Builds one entry per two-letter region code from every culture that passes
        /// IsValidRegion. Several cultures can share a region, for example en-US and es-US both
        /// give US; only the first one enumerated is added, so its DisplayName is the one shown.
        /// </summary>
        private void generateISOCountryCombobox()
        {
            Dictionary<String, String> source = new Dictionary<String, String>();
            foreach (CultureInfo cultureInfo in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (IsValidRegion(cultureInfo.Name))
                {
                    RegionInfo regionInfo = new RegionInfo(cultureInfo.Name);
                    if (!source.ContainsKey(regionInfo.TwoLetterISORegionName))
                    {
                        source.Add(regionInfo.TwoLetterISORegionName, regionInfo.DisplayName);
                    }
                }
            }

            cbCountry.Sorted = true;
            countrySource = new BindingSource(source, null);
            cbCountry.DataSource = countrySource;
            // DisplayMember "Value" shows the region's display name, while ValueMember "Key" makes
            // SelectedValue the two-letter code that bSubmit_Click sends as the country.
            cbCountry.DisplayMember = "Value";
            cbCountry.ValueMember = "Key";

            // find selected country and show
            string iso2 = RegionInfo.CurrentRegion.TwoLetterISORegionName.ToUpper();
            // Items are the dictionary's KeyValuePair entries, matched by key against the current
            // region's upper-cased code; if nothing matches, the selection the data binding made
            // is left in place.
            foreach (var item in cbCountry.Items)
            {
                if (((KeyValuePair<string, string>)item).Key == iso2)
                {
                    cbCountry.SelectedItem = item;
                    break;
                }
            }
            // Each time the list opens, the handler widens the drop-down to fit long country
            // names.
            cbCountry.DropDown += new System.EventHandler(AdjustWidthComboBox_DropDown);
        } // private void generateISOCountryCombobox()


        /// <summary>
        /// Fills every caption from Lang; labels of fields the user must fill get ":*", while the
        /// optional company, zip code and phone labels get only ":".
        /// </summary>
        private void setText()
        {
            lActivateU.Text = Lang.Get("ActivateInfoText1");
            lActivateInfo.Text = Lang.Get("ActivateInfoText2");
            lCode.Text = Lang.Get("ActivateAktivierungsCode") + ":*";
            lTitle.Text = Lang.Get("ActivateAnrede") + ":*";
            rbTitleMale.Text = Lang.Get("ActivateHerr");
            rbTitleFemale.Text = Lang.Get("ActivateFrau");
            lLastName.Text = Lang.Get("ActivateFamilienname") + ":*";
            lFirstName.Text = Lang.Get("ActivateVorname") + ":*";
            lCompany.Text = Lang.Get("ActivateFirma") + ":";
            lStreet.Text = Lang.Get("ActivateStrasse") + ":*";
            lNumber.Text = Lang.Get("ActivateHausnummer") + ":*";
            lZipCode.Text = Lang.Get("ActivatePostleitzahl") + ":";
            lCity.Text = Lang.Get("ActivateOrt") + ":*";
            lCountry.Text = Lang.Get("ActivateLand") + ":*";
            lMail.Text = Lang.Get("ActivateEMail") + ":*";
            lPhone.Text = Lang.Get("ActivateTelefon") + ":";
            bSubmit.MyText = Lang.Get("ActivateDatenSenden");
            lInfoText.Text = Lang.Get("ActivateInfoText3");
            bCancel.MyText = Lang.Get("Cancel");
        }


        /// <summary>
        /// Validates in three stages, each ending the method with an error box on failure: the code
        /// must parse as an ActivationCode, the required text fields must be non-blank, and the
        /// service answer must not be one of the known error strings. Only then is the answer
        /// handed to ActivationHelper.AddLicense.
        /// </summary>
        private void bSubmit_Click(object sender, EventArgs e)
        {
            ActivationCode ac;
            try
            {
                ac = new ActivationCode(tbCode.Text);
                // This runs only after the constructor accepted the text; the box is then
                // rewritten to its trimmed, upper-cased form, so " ab12 " becomes "AB12".
                tbCode.Text = tbCode.Text.Trim().ToUpper();
            }
            catch (InvalidActivationCodeException)
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateAktivierungsCode") + "\" " + Lang.Get("ActivateErrorAktivierungsCode"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Company, zip code and phone are optional and may be sent empty; whitespace-only
            // input in a required box counts as empty.
            if ((tbCode.Text.Trim() == "") || (tbStreet.Text.Trim() == "") || (tbMail.Text.Trim() == "") || (tbLastName.Text.Trim() == "") || (tbFirstName.Text.Trim() == "") || (tbNumber.Text.Trim() == "") || (tbCity.Text.Trim() == ""))
            {
                MessageBox.Show(Lang.Get("ActivateErrorAllesAusfuellen"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // rbTitleMale starts checked, so "M" is sent unless the female option is chosen.
            String sTitel = rbTitleFemale.Checked ? "F" : "M";
            String res = "";


            // Any exception in this block is logged at Alert level and turned into the generic
            // "error" answer. This includes a null SelectedValue when no country is selected, a
            // failure creating the service proxy, and a failure of the call itself.
            try
            {
                String sCountry = cbCountry.SelectedValue.ToString();
                ActivationHandlerService webService = new ActivationHandlerService();

                // The code goes out in the ActivationCode's own string form, while the other
                // fields are sent as typed, without trimming.
                res = webService.registrierung(ac.ToString(), sTitel, tbFirstName.Text, tbLastName.Text, tbCompany.Text, tbStreet.Text, tbNumber.Text, tbZipCode.Text, tbCity.Text, tbPhone.Text, tbMail.Text, sCountry, "yes", Convert.ToString(CMFunctions.MyGetCrc32FromCSID()), 1);
            }
            catch (Exception ee)
            {
                Program.protoHelper.WriteToServiceLog(common.LogLevel.Alert, "Exception activating product: " + ee.ToString());
                res = "error";
            }

            // These answers get a generic message with the raw code in the caption; the branches
            // after it map each field-specific answer to the translated label of that field.
            if ((res == "error") || (res == "error_s_country_code") || (res == "error_db") || (res == "error_sex"))
            {
                MessageBox.Show(Lang.Get("ActivateErrorAllgemein"), Lang.Get("ActivateAktivierung") + " - Errorcode:" + res, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (res == "error_fon_seq")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateTelefon") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (res == "error_e_mail")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateEMail") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_zip_code")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivatePostleitzahl") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_no")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateHausnummer") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_city")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateOrt") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_street")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateStrasse") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_firstname")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateVorname") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_company_name")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateFirma") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res == "error_lastname")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateFamilienname") + "\" " + Lang.Get("ActivateERROR2"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A server-side rejection of the code shows the same text as a local parse failure in
            // the first try block.
            if (res == "error_code")
            {
                MessageBox.Show(Lang.Get("ActivateERROR1") + " \"" + Lang.Get("ActivateAktivierungsCode") + "\" " + Lang.Get("ActivateErrorAktivierungsCode"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Any answer not matched above is taken as license data.
            Globals.AddLicenseResult addLicenseRes = ActivationHelper.AddLicense(res);

            // SUCCESS and LICENSE_EXISTS both close the form; any other result keeps it open with
            // its inputs so the user can try again.
            switch (addLicenseRes)
            {
                case Globals.AddLicenseResult.SUCCESS:
                    MessageBox.Show(Lang.Get("ActivateProduktLizensiert"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    break;
                case Globals.AddLicenseResult.LICENSE_EXISTS:
                    MessageBox.Show(Lang.Get("ActivateLizenzExistiert"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    break;
                default:
                    MessageBox.Show(Lang.Get("ActivateProduktNichtLizensiert"), Lang.Get("ActivateAktivierung"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Grows the list's DropDownWidth to the widest measured item, adding the vertical scroll
        /// bar width when there are more items than MaxDropDownItems. Example: starting at 180 px,
        /// with 200 items, a widest text of 230 px and a 17 px scroll bar, the width becomes 247.
        /// The width never shrinks, because the loop starts from the current value.
        /// </summary>
        private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;


            // Measures item.ToString(); for the bound KeyValuePair items that is the bracketed
            // key-and-value text, such as "[US, United States]", not just the displayed name.
            var itemsList = senderComboBox.Items.Cast<object>().Select(item => item.ToString());

            foreach (string s in itemsList)
            {
                int newWidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so this detaches the handler the constructor attached.
                this.KeyDown -= new KeyEventHandler(Activation_KeyDown_P);
            }

            // components holds the two MyModernButton instances created with it in
            // InitializeComponent, so disposing it disposes them.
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
            this.components = new System.ComponentModel.Container();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lCode = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.lLastName = new System.Windows.Forms.Label();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.lFirstName = new System.Windows.Forms.Label();
            this.tbFirstName = new System.Windows.Forms.TextBox();
            this.lCompany = new System.Windows.Forms.Label();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.lStreet = new System.Windows.Forms.Label();
            this.tbStreet = new System.Windows.Forms.TextBox();
            this.lNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lZipCode = new System.Windows.Forms.Label();
            this.tbZipCode = new System.Windows.Forms.TextBox();
            this.lCity = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lMail = new System.Windows.Forms.Label();
            this.tbMail = new System.Windows.Forms.TextBox();
            this.lPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.rbTitleMale = new System.Windows.Forms.RadioButton();
            this.rbTitleFemale = new System.Windows.Forms.RadioButton();
            this.lInfoText = new System.Windows.Forms.Label();
            this.lActivateU = new System.Windows.Forms.Label();
            this.lActivateInfo = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lCountry = new System.Windows.Forms.Label();
            this.bCancel = new MyModernButton(components);
            this.bSubmit = new MyModernButton(components);
            this.SuspendLayout();
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(180, 99);
            this.tbCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(180, 21);
            this.tbCode.TabIndex = 0;
            // 
            // lCode
            // 
            this.lCode.AutoSize = true;
            this.lCode.BackColor = System.Drawing.Color.Transparent;
            this.lCode.Location = new System.Drawing.Point(25, 102);
            this.lCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCode.Name = "lCode";
            this.lCode.Size = new System.Drawing.Size(40, 15);
            this.lCode.TabIndex = 16;
            this.lCode.Text = "lCode";
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Location = new System.Drawing.Point(25, 141);
            this.lTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(33, 15);
            this.lTitle.TabIndex = 17;
            this.lTitle.Text = "lTitle";
            // 
            // lLastName
            // 
            this.lLastName.AutoSize = true;
            this.lLastName.BackColor = System.Drawing.Color.Transparent;
            this.lLastName.Location = new System.Drawing.Point(418, 128);
            this.lLastName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lLastName.Name = "lLastName";
            this.lLastName.Size = new System.Drawing.Size(68, 15);
            this.lLastName.TabIndex = 18;
            this.lLastName.Text = "lLastName";
            // 
            // tbLastName
            // 
            this.tbLastName.Location = new System.Drawing.Point(573, 125);
            this.tbLastName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(180, 21);
            this.tbLastName.TabIndex = 3;
            // 
            // lFirstName
            // 
            this.lFirstName.AutoSize = true;
            this.lFirstName.BackColor = System.Drawing.Color.Transparent;
            this.lFirstName.Location = new System.Drawing.Point(418, 155);
            this.lFirstName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFirstName.Name = "lFirstName";
            this.lFirstName.Size = new System.Drawing.Size(68, 15);
            this.lFirstName.TabIndex = 19;
            this.lFirstName.Text = "lFirstName";
            // 
            // tbFirstName
            // 
            this.tbFirstName.Location = new System.Drawing.Point(573, 152);
            this.tbFirstName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(180, 21);
            this.tbFirstName.TabIndex = 4;
            // 
            // lCompany
            // 
            this.lCompany.AutoSize = true;
            this.lCompany.BackColor = System.Drawing.Color.Transparent;
            this.lCompany.Location = new System.Drawing.Point(25, 179);
            this.lCompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCompany.Name = "lCompany";
            this.lCompany.Size = new System.Drawing.Size(63, 15);
            this.lCompany.TabIndex = 20;
            this.lCompany.Text = "lCompany";
            // 
            // tbCompany
            // 
            this.tbCompany.Location = new System.Drawing.Point(180, 176);
            this.tbCompany.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(180, 21);
            this.tbCompany.TabIndex = 5;
            // 
            // lStreet
            // 
            this.lStreet.AutoSize = true;
            this.lStreet.BackColor = System.Drawing.Color.Transparent;
            this.lStreet.Location = new System.Drawing.Point(25, 206);
            this.lStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lStreet.Name = "lStreet";
            this.lStreet.Size = new System.Drawing.Size(42, 15);
            this.lStreet.TabIndex = 21;
            this.lStreet.Text = "lStreet";
            // 
            // tbStreet
            // 
            this.tbStreet.Location = new System.Drawing.Point(180, 203);
            this.tbStreet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(180, 21);
            this.tbStreet.TabIndex = 6;
            // 
            // lNumber
            // 
            this.lNumber.AutoSize = true;
            this.lNumber.BackColor = System.Drawing.Color.Transparent;
            this.lNumber.Location = new System.Drawing.Point(418, 206);
            this.lNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lNumber.Name = "lNumber";
            this.lNumber.Size = new System.Drawing.Size(55, 15);
            this.lNumber.TabIndex = 22;
            this.lNumber.Text = "lNumber";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(573, 203);
            this.tbNumber.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(180, 21);
            this.tbNumber.TabIndex = 7;
            // 
            // lZipCode
            // 
            this.lZipCode.AutoSize = true;
            this.lZipCode.BackColor = System.Drawing.Color.Transparent;
            this.lZipCode.Location = new System.Drawing.Point(25, 233);
            this.lZipCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lZipCode.Name = "lZipCode";
            this.lZipCode.Size = new System.Drawing.Size(57, 15);
            this.lZipCode.TabIndex = 23;
            this.lZipCode.Text = "lZipCode";
            // 
            // tbZipCode
            // 
            this.tbZipCode.Location = new System.Drawing.Point(180, 230);
            this.tbZipCode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.Size = new System.Drawing.Size(180, 21);
            this.tbZipCode.TabIndex = 8;
            // 
            // lCity
            // 
            this.lCity.AutoSize = true;
            this.lCity.BackColor = System.Drawing.Color.Transparent;
            this.lCity.Location = new System.Drawing.Point(418, 233);
            this.lCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCity.Name = "lCity";
            this.lCity.Size = new System.Drawing.Size(30, 15);
            this.lCity.TabIndex = 24;
            this.lCity.Text = "lCity";
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(573, 230);
            this.tbCity.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(180, 21);
            this.tbCity.TabIndex = 9;
            // 
            // lMail
            // 
            this.lMail.AutoSize = true;
            this.lMail.BackColor = System.Drawing.Color.Transparent;
            this.lMail.Location = new System.Drawing.Point(25, 289);
            this.lMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lMail.Name = "lMail";
            this.lMail.Size = new System.Drawing.Size(32, 15);
            this.lMail.TabIndex = 26;
            this.lMail.Text = "lMail";
            // 
            // tbMail
            // 
            this.tbMail.Location = new System.Drawing.Point(180, 286);
            this.tbMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbMail.Name = "tbMail";
            this.tbMail.Size = new System.Drawing.Size(180, 21);
            this.tbMail.TabIndex = 11;
            // 
            // lPhone
            // 
            this.lPhone.AutoSize = true;
            this.lPhone.BackColor = System.Drawing.Color.Transparent;
            this.lPhone.Location = new System.Drawing.Point(418, 289);
            this.lPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lPhone.Name = "lPhone";
            this.lPhone.Size = new System.Drawing.Size(46, 15);
            this.lPhone.TabIndex = 27;
            this.lPhone.Text = "lPhone";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(573, 286);
            this.tbPhone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(180, 21);
            this.tbPhone.TabIndex = 12;
            // 
            // rbTitleMale
            // 
            this.rbTitleMale.AutoSize = true;
            this.rbTitleMale.BackColor = System.Drawing.Color.Transparent;
            this.rbTitleMale.Checked = true;
            this.rbTitleMale.Location = new System.Drawing.Point(180, 126);
            this.rbTitleMale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbTitleMale.Name = "rbTitleMale";
            this.rbTitleMale.Size = new System.Drawing.Size(85, 19);
            this.rbTitleMale.TabIndex = 1;
            this.rbTitleMale.TabStop = true;
            this.rbTitleMale.Text = "rbTitleMale";
            this.rbTitleMale.UseVisualStyleBackColor = false;
            // 
            // rbTitleFemale
            // 
            this.rbTitleFemale.AutoSize = true;
            this.rbTitleFemale.BackColor = System.Drawing.Color.Transparent;
            this.rbTitleFemale.Location = new System.Drawing.Point(180, 151);
            this.rbTitleFemale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbTitleFemale.Name = "rbTitleFemale";
            this.rbTitleFemale.Size = new System.Drawing.Size(101, 19);
            this.rbTitleFemale.TabIndex = 2;
            this.rbTitleFemale.TabStop = true;
            this.rbTitleFemale.Text = "rbTitleFemale";
            this.rbTitleFemale.UseVisualStyleBackColor = false;
            // 
            // lInfoText
            // 
            this.lInfoText.AutoSize = true;
            this.lInfoText.BackColor = System.Drawing.Color.Transparent;
            this.lInfoText.Location = new System.Drawing.Point(25, 393);
            this.lInfoText.Name = "lInfoText";
            this.lInfoText.Size = new System.Drawing.Size(52, 15);
            this.lInfoText.TabIndex = 29;
            this.lInfoText.Text = "lInfoText";
            // 
            // lActivateU
            // 
            this.lActivateU.AutoEllipsis = true;
            this.lActivateU.AutoSize = true;
            this.lActivateU.BackColor = System.Drawing.Color.Transparent;
            this.lActivateU.Location = new System.Drawing.Point(25, 30);
            this.lActivateU.Name = "lActivateU";
            this.lActivateU.Size = new System.Drawing.Size(60, 15);
            this.lActivateU.TabIndex = 14;
            this.lActivateU.Text = "lActivateU";
            // 
            // lActivateInfo
            // 
            this.lActivateInfo.AutoEllipsis = true;
            this.lActivateInfo.AutoSize = true;
            this.lActivateInfo.BackColor = System.Drawing.Color.Transparent;
            this.lActivateInfo.Location = new System.Drawing.Point(25, 50);
            this.lActivateInfo.Name = "lActivateInfo";
            this.lActivateInfo.Size = new System.Drawing.Size(71, 15);
            this.lActivateInfo.TabIndex = 15;
            this.lActivateInfo.Text = "lActivateInfo";
            // 
            // cbCountry
            // 
            this.cbCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCountry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.cbCountry.Location = new System.Drawing.Point(180, 257);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(180, 23);
            this.cbCountry.TabIndex = 10;
            // 
            // lCountry
            // 
            this.lCountry.AutoSize = true;
            this.lCountry.BackColor = System.Drawing.Color.Transparent;
            this.lCountry.Location = new System.Drawing.Point(25, 260);
            this.lCountry.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCountry.Name = "lCountry";
            this.lCountry.Size = new System.Drawing.Size(52, 15);
            this.lCountry.TabIndex = 25;
            this.lCountry.Text = "lCountry";
            // 
            // bCancel
            // 
            this.bCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bCancel.Location = new System.Drawing.Point(497, 333);
            this.bCancel.MyText = "bCancel";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(125, 30);
            this.bCancel.TabIndex = 30;
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bSubmit
            // 
            this.bSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSubmit.Location = new System.Drawing.Point(628, 333);
            this.bSubmit.MyText = "bSubmit";
            this.bSubmit.MyVisible = true;
            this.bSubmit.Name = "bSubmit";
            this.bSubmit.Size = new System.Drawing.Size(125, 30);
            this.bSubmit.TabIndex = 13;
            this.bSubmit.UseVisualStyleBackColor = true;
            this.bSubmit.Click += new System.EventHandler(this.bSubmit_Click);
            // 
            // CActivation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(791, 424);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.lCountry);
            this.Controls.Add(this.cbCountry);
            this.Controls.Add(this.lActivateInfo);
            this.Controls.Add(this.lActivateU);
            this.Controls.Add(this.lInfoText);
            this.Controls.Add(this.bSubmit);
            this.Controls.Add(this.rbTitleFemale);
            this.Controls.Add(this.rbTitleMale);
            this.Controls.Add(this.lPhone);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.lMail);
            this.Controls.Add(this.tbMail);
            this.Controls.Add(this.lCity);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.lZipCode);
            this.Controls.Add(this.tbZipCode);
            this.Controls.Add(this.lNumber);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.lStreet);
            this.Controls.Add(this.tbStreet);
            this.Controls.Add(this.lCompany);
            this.Controls.Add(this.tbCompany);
            this.Controls.Add(this.lFirstName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.lLastName);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lCode);
            this.Controls.Add(this.tbCode);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "CActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Container passed to the MyModernButton constructors in InitializeComponent; it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lCode;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Label lLastName;
        private System.Windows.Forms.Label lFirstName;
        private System.Windows.Forms.Label lCompany;
        private System.Windows.Forms.Label lStreet;
        private System.Windows.Forms.Label lNumber;
        private System.Windows.Forms.Label lZipCode;
        private System.Windows.Forms.Label lCity;
        private System.Windows.Forms.Label lMail;
        private System.Windows.Forms.Label lPhone;
        private System.Windows.Forms.Label lInfoText;
        private System.Windows.Forms.Label lActivateU;
        private System.Windows.Forms.Label lActivateInfo;
        private System.Windows.Forms.Label lCountry;

        /// <summary>
        /// Text boxes read directly by bSubmit_Click; tbCode is also rewritten there after a
        /// successful parse.
        /// </summary>
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.TextBox tbFirstName;
        private System.Windows.Forms.TextBox tbCompany;
        private System.Windows.Forms.TextBox tbStreet;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.TextBox tbZipCode;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.TextBox tbMail;
        private System.Windows.Forms.TextBox tbPhone;

        private System.Windows.Forms.RadioButton rbTitleMale;
        private System.Windows.Forms.RadioButton rbTitleFemale;

        private MyModernButton bSubmit;
        private MyModernButton bCancel;

        /// <summary>
        /// Drop-down-list combo box bound to countrySource; its SelectedValue is the two-letter
        /// region code sent to the service.
        /// </summary>
        private System.Windows.Forms.ComboBox cbCountry;
    }
}
