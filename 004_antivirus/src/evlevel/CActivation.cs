/*
 * Shows a fixed-size form that collects an activation code and the user's contact and address
 * data, sends them to a registration web service, and installs the license text the service
 * returns. The constructor builds the controls, fills the country list and preselects the system
 * region, then applies the background and the localized labels. On submit, bSubmit_Click calls the
 * service. A known error reply shows a message and keeps the form open. Any other reply is split
 * into lines and handed either to the open pipe client or to addLicenseByService, which runs a
 * helper executable on a temporary file. The status code that comes back picks one of three
 * messages, and the form then closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using renmevia;
using RenmeVia;

using System.Runtime.InteropServices;


#region	using -- .NET
using System.Collections;          // For Queue class.
using System.ComponentModel;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Web.Services;
using System.Text.RegularExpressions;//for Regex

using Microsoft.Win32;             // For accessing Registry.
#endregion
namespace evlevel
{
	/// <summary>
	/// Everything the user does here goes through the single submit handler; the rest of the class
	/// only prepares controls and text.
	/// </summary>
	public class CActivation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that owns bSubmit, which is created with it in InitializeComponent; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the activation code, passed as the first argument of the registration call.
		/// </summary>
		private System.Windows.Forms.TextBox tbCode;

		private System.Windows.Forms.Label lCode;
		private System.Windows.Forms.Label lTitle;

		private System.Windows.Forms.Label lLastName;
		private System.Windows.Forms.TextBox tbLastName;
		private System.Windows.Forms.Label lFirstName;
		private System.Windows.Forms.TextBox tbFirstName;
		private System.Windows.Forms.Label lCompany;
		private System.Windows.Forms.TextBox tbCompany;
		private System.Windows.Forms.Label lStreet;
		private System.Windows.Forms.TextBox tbStreet;
		private System.Windows.Forms.Label lNumber;
		private System.Windows.Forms.TextBox tbNumber;
		private System.Windows.Forms.Label lZipCode;
		private System.Windows.Forms.TextBox tbZipCode;
		private System.Windows.Forms.Label lCity;
		private System.Windows.Forms.TextBox tbCity;
		private System.Windows.Forms.Label lMail;
		private System.Windows.Forms.TextBox tbMail;
		private System.Windows.Forms.Label lPhone;
		private System.Windows.Forms.TextBox tbPhone;
		/// <summary>
		/// Designer sets this button checked, so the title sent is "M" unless the user picks the
		/// other button.
		/// </summary>
		private System.Windows.Forms.RadioButton rbTitleMale;
		private System.Windows.Forms.RadioButton rbTitleFemale;
		/// <summary>
		/// Custom button whose caption is set through MyText rather than Text; its Click is wired
		/// to bSubmit_Click in InitializeComponent.
		/// </summary>
		private CMyTextButton bSubmit;
		private System.Windows.Forms.Label lInfoText;
		private System.Windows.Forms.Label lActivateU;
		private System.Windows.Forms.Label lActivateInfo;

		/// <summary>
		/// Shown only when CProgram.MY_APPTYPE equals 4104; setText hides it otherwise.
		/// </summary>
		private Label lInfoMaxsecure;
		/// <summary>
		/// Every item is a MyComboBoxItem whose Key is the two-letter code sent to the service;
		/// DropDownList style keeps the selection inside this list.
		/// </summary>
		private ComboBox cbCountry;
		private Label lCountry;


		/// <summary>
		/// Native entry point taking no arguments; its int result is sent in decimal as the last
		/// registration argument.
		/// </summary>
		[DllImport("guardxgui.dll", EntryPoint = "MyGetCrc32FromCSID")]
		static extern int MyGetCrc32FromCSID();


		/// <summary>
		/// Call order matters: InitializeComponent must run first because every later step writes
		/// to controls it creates.
		/// </summary>
		public CActivation()
		{
			InitializeComponent();

			Icon = CProgram.MainIcon;

			// The localized window title has its %pn placeholder replaced by the product name.
			Text = CLanguage.Get(vuText.WindowAktivierung).Replace("%pn", CProgram.productName);
			
			generateISOCountryCombobox();

			// Done before setText so labels, which have transparent backgrounds, are laid over the
			// final background.
			setBackgroundColorAndImages();

			setText();
		}


		/// <summary>
		/// Picks the back colour to match whether a background image exists, so labels read
		/// correctly either way.
		/// </summary>
		private void setBackgroundColorAndImages()
		{
			// When the image lookup yields null, the plain window colour is used instead of the
			// colour meant to sit under an image.
			BackgroundImage = (Image)CProgram.VUImages["background_window"];

			if (BackgroundImage == null)
				BackColor = CProgram.windowBackgroundColor;
			else
				BackColor = CProgram.windowBackgroundColorImage;
		}


		/// <summary>
		/// Fills the country list with display names and two-letter keys, then preselects the entry
		/// matching the current Windows region and hooks a dropdown-width adjuster.
		/// </summary>
		private void generateISOCountryCombobox()
		{
			// Items are added in this fixed alphabetical order; the selection search and the index
			// fallback below depend on this order.
			cbCountry.Items.Add(new MyComboBoxItem("Afghanistan", "AF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Åland Islands", "AX" ));
			cbCountry.Items.Add(new MyComboBoxItem("Albania", "AL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Algeria", "DZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("American Samoa", "AS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Andorra", "AD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Angola", "AO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Anguilla", "AI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Antarctica", "AQ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Antigua And Barbuda", "AG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Argentina", "AR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Armenia", "AM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Aruba", "AW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Australia", "AU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Austria", "AT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Azerbaijan", "AZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bahamas", "BS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bahrain", "BH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bangladesh", "BD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Barbados", "BB" ));
			cbCountry.Items.Add(new MyComboBoxItem("Belarus", "BY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Belgium", "BE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Belize", "BZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Benin", "BJ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bermuda", "BM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bhutan", "BT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bolivia, Plurinational State Of", "BO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bosnia And Herzegovina", "BA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Botswana", "BW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bouvet Island", "BV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Brazil", "BR" ));
			cbCountry.Items.Add(new MyComboBoxItem("British Indian Ocean Territory", "IO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Brunei Darussalam", "BN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Bulgaria", "BG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Burkina Faso", "BF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Burundi", "BI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cambodia", "KH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cameroon", "CM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Canada", "CA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cape Verde", "CV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cayman Islands", "KY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Central African Republic", "CF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Chad", "TD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Chile", "CL" ));
			cbCountry.Items.Add(new MyComboBoxItem("China", "CN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Christmas Island", "CX" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cocos (Keeling) Islands", "CC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Colombia", "CO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Comoros", "KM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Congo", "CG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Congo, The Democratic Republic Of The", "CD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cook Islands", "CK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Costa Rica", "CR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Côte D'ivoire", "CI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Croatia", "HR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cuba", "CU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Cyprus", "CY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Czech Republic", "CZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Denmark", "DK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Djibouti", "DJ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Dominica", "DM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Dominican Republic", "DO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Ecuador", "EC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Egypt", "EG" ));
			cbCountry.Items.Add(new MyComboBoxItem("El Salvador", "SV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Equatorial Guinea", "GQ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Eritrea", "ER" ));
			cbCountry.Items.Add(new MyComboBoxItem("Estonia", "EE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Ethiopia", "ET" ));
			cbCountry.Items.Add(new MyComboBoxItem("Falkland Islands (Malvinas)", "FK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Faroe Islands", "FO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Fiji", "FJ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Finland", "FI" ));
			cbCountry.Items.Add(new MyComboBoxItem("France", "FR" ));
			cbCountry.Items.Add(new MyComboBoxItem("French Guiana", "GF" ));
			cbCountry.Items.Add(new MyComboBoxItem("French Polynesia", "PF" ));
			cbCountry.Items.Add(new MyComboBoxItem("French Southern Territories", "TF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Gabon", "GA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Gambia", "GM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Georgia", "GE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Germany", "DE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Ghana", "GH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Gibraltar", "GI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Greece", "GR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Greenland", "GL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Grenada", "GD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guadeloupe", "GP" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guam", "GU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guatemala", "GT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guernsey", "GG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guinea", "GN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guinea-Bissau", "GW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Guyana", "GY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Haiti", "HT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Heard Island And Mcdonald Islands", "HM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Holy See (Vatican City State)", "VA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Honduras", "HN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Hong Kong", "HK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Hungary", "HU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Iceland", "IS" ));
			cbCountry.Items.Add(new MyComboBoxItem("India", "IN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Indonesia", "ID" ));
			cbCountry.Items.Add(new MyComboBoxItem("Iran, Islamic Republic Of", "IR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Iraq", "IQ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Ireland", "IE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Isle Of Man", "IM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Israel", "IL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Italy", "IT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Jamaica", "JM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Japan", "JP" ));
			cbCountry.Items.Add(new MyComboBoxItem("Jersey", "JE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Jordan", "JO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Kazakhstan", "KZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Kenya", "KE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Kiribati", "KI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Korea, Democratic People's Republic Of", "KP" ));
			cbCountry.Items.Add(new MyComboBoxItem("Korea, Republic Of", "KR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Kuwait", "KW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Kyrgyzstan", "KG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Lao People's Democratic Republic", "LA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Latvia", "LV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Lebanon", "LB" ));
			cbCountry.Items.Add(new MyComboBoxItem("Lesotho", "LS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Liberia", "LR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Libyan Arab Jamahiriya", "LY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Liechtenstein", "LI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Lithuania", "LT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Luxembourg", "LU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Macao", "MO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Macedonia, The Former Yugoslav Republic Of", "MK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Madagascar", "MG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Malawi", "MW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Malaysia", "MY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Maldives", "MV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mali", "ML" ));
			cbCountry.Items.Add(new MyComboBoxItem("Malta", "MT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Marshall Islands", "MH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Martinique", "MQ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mauritania", "MR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mauritius", "MU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mayotte", "YT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mexico", "MX" ));
			cbCountry.Items.Add(new MyComboBoxItem("Micronesia, Federated States Of", "FM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Moldova, Republic Of", "MD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Monaco", "MC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mongolia", "MN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Montenegro", "ME" ));
			cbCountry.Items.Add(new MyComboBoxItem("Montserrat", "MS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Morocco", "MA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Mozambique", "MZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Myanmar", "MM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Namibia", "NA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Nauru", "NR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Nepal", "NP" ));
			cbCountry.Items.Add(new MyComboBoxItem("Netherlands", "NL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Netherlands Antilles", "AN" ));
			cbCountry.Items.Add(new MyComboBoxItem("New Caledonia", "NC" ));
			cbCountry.Items.Add(new MyComboBoxItem("New Zealand", "NZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Nicaragua", "NI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Niger", "NE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Nigeria", "NG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Niue", "NU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Norfolk Island", "NF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Northern Mariana Islands", "MP" ));
			cbCountry.Items.Add(new MyComboBoxItem("Norway", "NO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Oman", "OM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Pakistan", "PK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Palau", "PW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Palestinian Territory, Occupied", "PS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Panama", "PA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Papua New Guinea", "PG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Paraguay", "PY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Peru", "PE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Philippines", "PH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Pitcairn", "PN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Poland", "PL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Portugal", "PT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Puerto Rico", "PR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Qatar", "QA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Réunion", "RE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Romania", "RO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Russian Federation", "RU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Rwanda", "RW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Barthélemy", "BL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Helena, Ascension And Tristan Da Cunha", "SH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Kitts And Nevis", "KN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Lucia", "LC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Martin", "MF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Pierre And Miquelon", "PM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saint Vincent And The Grenadines", "VC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Samoa", "WS" ));
			cbCountry.Items.Add(new MyComboBoxItem("San Marino", "SM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Sao Tome And Principe", "ST" ));
			cbCountry.Items.Add(new MyComboBoxItem("Saudi Arabia", "SA" ));
			cbCountry.Items.Add(new MyComboBoxItem("Senegal", "SN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Serbia", "RS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Seychelles", "SC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Sierra Leone", "SL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Singapore", "SG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Slovakia", "SK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Slovenia", "SI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Solomon Islands", "SB" ));
			cbCountry.Items.Add(new MyComboBoxItem("Somalia", "SO" ));
			cbCountry.Items.Add(new MyComboBoxItem("South Africa", "ZA" ));
			cbCountry.Items.Add(new MyComboBoxItem("South Georgia And The South Sandwich Islands", "GS" ));
			cbCountry.Items.Add(new MyComboBoxItem("Spain", "ES" ));
			cbCountry.Items.Add(new MyComboBoxItem("Sri Lanka", "LK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Sudan", "SD" ));
			cbCountry.Items.Add(new MyComboBoxItem("Suriname", "SR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Svalbard And Jan Mayen", "SJ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Swaziland", "SZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Sweden", "SE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Switzerland", "CH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Syrian Arab Republic", "SY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Taiwan, Province Of China", "TW" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tajikistan", "TJ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tanzania, United Republic Of", "TZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Thailand", "TH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Timor-Leste", "TL" ));
			cbCountry.Items.Add(new MyComboBoxItem("Togo", "TG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tokelau", "TK" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tonga", "TO" ));
			cbCountry.Items.Add(new MyComboBoxItem("Trinidad And Tobago", "TT" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tunisia", "TN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Turkey", "TR" ));
			cbCountry.Items.Add(new MyComboBoxItem("Turkmenistan", "TM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Turks And Caicos Islands", "TC" ));
			cbCountry.Items.Add(new MyComboBoxItem("Tuvalu", "TV" ));
			cbCountry.Items.Add(new MyComboBoxItem("Uganda", "UG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Ukraine", "UA" ));
			cbCountry.Items.Add(new MyComboBoxItem("United Arab Emirates", "AE" ));
			cbCountry.Items.Add(new MyComboBoxItem("United Kingdom", "GB" ));
			cbCountry.Items.Add(new MyComboBoxItem("United States", "US" ));
			cbCountry.Items.Add(new MyComboBoxItem("United States Minor Outlying Islands", "UM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Uruguay", "UY" ));
			cbCountry.Items.Add(new MyComboBoxItem("Uzbekistan", "UZ" ));
			cbCountry.Items.Add(new MyComboBoxItem("Vanuatu", "VU" ));
			cbCountry.Items.Add(new MyComboBoxItem("Venezuela, Bolivarian Republic Of", "VE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Viet Nam", "VN" ));
			cbCountry.Items.Add(new MyComboBoxItem("Virgin Islands, British", "VG" ));
			cbCountry.Items.Add(new MyComboBoxItem("Virgin Islands, U.S.", "VI" ));
			cbCountry.Items.Add(new MyComboBoxItem("Wallis And Futuna", "WF" ));
			cbCountry.Items.Add(new MyComboBoxItem("Western Sahara", "EH" ));
			cbCountry.Items.Add(new MyComboBoxItem("Yemen", "YE" ));
			cbCountry.Items.Add(new MyComboBoxItem("Zambia", "ZM" ));
			cbCountry.Items.Add(new MyComboBoxItem("Zimbabwe", "ZW" ));
			
			// Fallback selection, so SelectedItem is never null in bSubmit_Click even if the
			// region is not in the list.
			cbCountry.SelectedIndex = 0;

			// Upper-cased to match the keys above; for example a region code "de" becomes "DE".
			String systemCountry = System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName.ToUpper();

			// Scans every item without stopping early; with "DE" the loop stops on the Germany
			// entry and selects its index. A region absent from the list leaves index 0 selected.
			for(int i = 0; i < cbCountry.Items.Count; i++)
			{
				if(((MyComboBoxItem)cbCountry.Items[i]).Key == systemCountry)
				{
					cbCountry.SelectedIndex = i;
				}
			}

			// Shared handler from CStaticFunctions runs each time the list opens; long names such
			// as the Saint Helena entry need it.
			cbCountry.DropDown += new EventHandler(CStaticFunctions.AdjustWidthComboBox_DropDown);
		}


		/// <summary>
		/// Fills every label from CLanguage, so changing a vuText key changes what the user sees
		/// here.
		/// </summary>
		private void setText()
		{
			lActivateU.Text = CLanguage.Get(vuText.ActivateInfoText1);
			lActivateInfo.Text = CLanguage.Get(vuText.ActivateInfoText2);
			// Labels ending in ":*" mark fields shown as required; company and phone get a plain
			// ":" suffix.
			lCode.Text = CLanguage.Get(vuText.ActivateAktivierungsCode) + ":*";
			lTitle.Text = CLanguage.Get(vuText.ActivateAnrede) + ":*";
			rbTitleMale.Text = CLanguage.Get(vuText.ActivateHerr);
			rbTitleFemale.Text = CLanguage.Get(vuText.ActivateFrau);
			lLastName.Text = CLanguage.Get(vuText.ActivateFamilienname) + ":*";
			lFirstName.Text = CLanguage.Get(vuText.ActivateVorname) + ":*";
			lCompany.Text = CLanguage.Get(vuText.ActivateFirma) + ":";
			lStreet.Text = CLanguage.Get(vuText.ActivateStrasse) + ":*";
			lNumber.Text = CLanguage.Get(vuText.ActivateHausnummer) + ":*";
			lZipCode.Text = CLanguage.Get(vuText.ActivatePostleitzahl) + ":*";
			lCity.Text = CLanguage.Get(vuText.ActivateOrt) + ":*";
			lCountry.Text = CLanguage.Get(vuText.ActivateLand) + ":*";
			lMail.Text = CLanguage.Get(vuText.ActivateEMail) + ":*";
			lPhone.Text = CLanguage.Get(vuText.ActivateTelefon) + ":";
			// bSubmit uses MyText for its caption, not Text.
			bSubmit.MyText = CLanguage.Get(vuText.ActivateDatenSenden);
			lInfoText.Text = CLanguage.Get(vuText.ActivateInfoText3);
			// The extra info label appears only for this application type value.
			if(CProgram.MY_APPTYPE == 4104)
				lInfoMaxsecure.Text = CLanguage.Get(vuText.ActivationMaxsecureAbgeschlossenNachEmail);
			else
				lInfoMaxsecure.Visible = false;
		}
	


		/// <summary>
		/// Sends the form data to the registration service and acts on the reply string. Error
		/// replies show a message and return with the form open. Any other reply is treated as
		/// license lines, installed, reported with one of three messages, and the form is closed.
		/// </summary>
		private void bSubmit_Click(object sender, System.EventArgs e)
		{
			// A new service proxy is created on each click; nothing is kept between submissions.
			ActivationHandlerService activation = new ActivationHandlerService();
			String personTitle;

			// Only the female button maps to "F"; any other state, including neither checked, maps
			// to "M".
			if(rbTitleFemale.Checked)
				personTitle = "F";
			else
				personTitle = "M";

			String data = "";
			try
			{
				// Argument order is fixed by the service: code, title, first name, last name,
				// company, street, number, zip, city, phone, mail, country key, the literal "yes",
				// then the native value. Note that phone comes before mail here, unlike the layout
				// on screen.
				data = activation.registrierung(
					tbCode.Text,
					personTitle,
					tbFirstName.Text,
					tbLastName.Text,
					tbCompany.Text,
					tbStreet.Text,
					tbNumber.Text,
					tbZipCode.Text,
					tbCity.Text,
					tbPhone.Text,
					this.tbMail.Text,
					((MyComboBoxItem)cbCountry.SelectedItem).Key,
					"yes",
					MyGetCrc32FromCSID().ToString()
					);
			}
			catch
			{
				// Any exception, such as a network failure, is folded into the same "error" reply,
				// so it gets the general message below.
				data = "error";
			}


			// General errors show one shared text, with the raw reply appended to the caption as
			// the error code.
			if(data == "error" || data == "error_s_country_code" || data == "error_db" || data == "error_sex")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateErrorAllgemein), CLanguage.Get(vuText.ActivateAktivierung) + " - Errorcode:" + data, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_fon_seq")
			{
				// Field errors all follow one pattern: ERROR1, the field's own label in quotes,
				// then ERROR2. For "error_fon_seq" the quoted label is the phone label.
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateTelefon) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_e_mail")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateEMail) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_zip_code")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivatePostleitzahl) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_no")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateHausnummer) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_city")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateOrt) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_street")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateStrasse) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
 			else if(data == "error_firstname")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateVorname) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
 			else if(data == "error_company_name")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateFirma) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_lastname")
			{
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateFamilienname) +  @""" " + CLanguage.Get(vuText.ActivateERROR2), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			else if(data == "error_code")
			{
				// An invalid code uses its own suffix text, ActivateErrorAktivierungsCode, instead
				// of ERROR2.
				MessageBox.Show(CLanguage.Get(vuText.ActivateERROR1) + @" """ + CLanguage.Get(vuText.ActivateAktivierungsCode) +  @""" " + CLanguage.Get(vuText.ActivateErrorAktivierungsCode), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

            // Any reply not matched above is taken as license file content. Each "\n" starts a new
            // line, so a three-line reply gives a three-element array.
            string[] license = Regex.Split(data, "\n");
			int added;

			// Installing through the pipe client is preferred while it is open. Otherwise the
			// license goes through addLicenseByService, whose return value is the helper process
			// exit code.
			if(CProgram.pipeClient.IsOpen)
			{
				added = CProgram.pipeClient.addLicense(license);
			}
			else
			{
				added = addLicenseByService(license);
			}

			// Both paths report status as an int. 0 or 100 shows the licensed message, -9 or 105
			// shows the already-exists message, and any other value shows the not-licensed
			// message.
			if (added == 0 ||
                added == 100)
				MessageBox.Show(CLanguage.Get(vuText.ActivateProduktLizensiert), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (added == -9 ||
                     added == 105)
				MessageBox.Show(CLanguage.Get(vuText.ActivateLizenzExistiert), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			else
				MessageBox.Show(CLanguage.Get(vuText.ActivateProduktNichtLizensiert), CLanguage.Get(vuText.ActivateAktivierung), MessageBoxButtons.OK, MessageBoxIcon.Stop);

			// Reached only after an install attempt, whatever its result; error replies returned
			// earlier and left the form open.
			Close();
		}


		/// <summary>
		/// Installiert die Lizenz in der Lizenzdatei.
		/// </summary>
		/// <param name="license">Array von enthaltenen Zeilen der Lizenzdatei.</param>
		private int addLicenseByService(String[] license)
		{
			// Command-line switch that makes the helper executable import the file named after it.
			const String EXITE_PARAMETER = "-importlicense";

			// Fixed temporary path under the main path; File.CreateText below overwrites any file
			// already there.
			String licenseFile = Path.Combine(CProgram.MainPath, "tmp\\license.txt");
			String exePath = Path.Combine(CProgram.MainPath, "bin\\guardxservice.exe");

			// Writes each array element as its own line, so the file holds one license line per
			// element.
			StreamWriter objWriter;
			objWriter = File.CreateText(licenseFile);
			foreach (String entry in license)
			{
				objWriter.WriteLine(entry);
			}
			objWriter.Close();

			// The file path is quoted so a main path containing spaces still arrives as one
			// argument.
			ProcessStartInfo importLicense = new ProcessStartInfo(exePath, EXITE_PARAMETER + " \"" + licenseFile + "\"");
			importLicense.WindowStyle = ProcessWindowStyle.Hidden;

			// Blocks the UI thread until the helper exits; the file must not be deleted before
			// that, because the helper reads it.
			Process p = Process.Start(importLicense);
			p.WaitForExit();
			File.Delete(licenseFile);

			// The exit code is the status that bSubmit_Click maps to a message.
			return p.ExitCode;
		}


	
		/// <summary>
		/// Releases the component container, and with it bSubmit, only on explicit disposal, then
		/// lets the base form dispose the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}


		
		#region Windows Form Designer generated code
		/// <summary>
		/// Creates and places all controls. Tab order runs from the code field (0) through the
		/// title buttons, names, address, country, mail and phone to submit (13); labels come
		/// after. Scaling is off and the border is fixed, so the pixel positions set here are the
		/// final layout.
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
            this.lInfoMaxsecure = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lCountry = new System.Windows.Forms.Label();
            this.bSubmit = new CMyTextButton(this.components);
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
            // lInfoMaxsecure
            // 
            this.lInfoMaxsecure.AutoSize = true;
            this.lInfoMaxsecure.BackColor = System.Drawing.Color.Transparent;
            this.lInfoMaxsecure.Location = new System.Drawing.Point(25, 366);
            this.lInfoMaxsecure.Name = "lInfoMaxsecure";
            this.lInfoMaxsecure.Size = new System.Drawing.Size(89, 15);
            this.lInfoMaxsecure.TabIndex = 28;
            this.lInfoMaxsecure.Text = "lInfoMaxsecure";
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
            this.Controls.Add(this.lCountry);
            this.Controls.Add(this.cbCountry);
            this.Controls.Add(this.lInfoMaxsecure);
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
