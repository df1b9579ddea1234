/*
 * Shows a dialog for editing anti-spam mail rules, each pairing a mail area, a content string and
 * a resulting mail type, stored as numbered sections in Program.Config. On Load, LoadAS reads
 * every rule section and builds one list row per rule, with editable controls embedded in five
 * sub-items, and AddRuleNew builds each row. Edits, deletes and priority moves change only the
 * list and enable the save button, which serves as the unsaved-changes flag. PerformSave rewrites
 * the sections in list order and reloads the list. The OK and save paths close the dialog only
 * after an authorized save succeeds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GlacialComponents.Controls;
using renmevia;

namespace antivirus
{
	internal class AdvancedAS : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Labels and inputs of the entry row above the list; btn_AddRule_Click turns their current
		/// values into a new list row and then resets them.
		/// </summary>
		private System.Windows.Forms.Label lbl_MailArea;
		private System.Windows.Forms.Label lbl_MailContent;
		private System.Windows.Forms.Label lbl_MailType;
		private System.Windows.Forms.ComboBox cb_MailArea;
		private System.Windows.Forms.ComboBox cb_MailType;
		private System.Windows.Forms.TextBox txt_MailContent;

		/// <summary>
		/// bSubmitSave.Enabled doubles as the "unsaved changes" flag: handlers set it on any edit,
		/// PerformSave clears it, and OnSave and btn_ASOk_Click read it.
		/// </summary>
		private MyModernButton bAddRule;
		private MyModernButton bSubmitSave;
		private MyModernButton bSubmitCancel;
		private MyModernButton bSubmitOK;


		
		/// <summary>
		/// Rule list: sub-item 0 holds the area combo, 1 the content text box, 2 the type combo, 3
		/// the delete button, and 4 the priority buttons that SetPriorButtons casts.
		/// </summary>
		private GlacialList ListViewRulesNew;
			
		/// <summary>
		/// AREA, TYPE and BODY also prefix the names of the per-row controls, for example "area3",
		/// joined with itemvalue.
		/// </summary>
		private const string AREA = "area";
		private const string TYPE = "type";
		private const string BODY = "body";
		private const string CONTENT = "content";

		private const string REGULAR_MAIL = "REGULAR MAIL";
		private const string POSSIBLE_SPAM = "POSSIBLE SPAM";
		private const string SPAM = "SPAM";
		
		/// <summary>
		/// Each rule's keys are this prefix plus the row index plus a key name, for example
		/// "mapisettings/antispam/rule_0/content"; the wildcard below is used only for counting
		/// sections.
		/// </summary>
		private const string AS_RULE = "mapisettings/antispam/rule_";
		private const string AS_RULE_ALL = "mapisettings/antispam/rule*";

		/// <summary>
		/// Shared limit for rule content: it sets the MaxLength of the entry text box and is the
		/// length LimitStringLength truncates to on load and save.
		/// </summary>
		private const int iMaxStringLength=2048;
		
		/// <summary>
		/// Counter that grows by one per row built and is never reset, so control names stay
		/// distinct even after LoadAS clears and rebuilds the list.
		/// </summary>
		private int itemvalue = 0;
		
		//parent reference - needed to determine authorization
		private AntiSpamSettingsPage parentAntiSpam;
			
		public AdvancedAS()
		{

		}

		/// <summary>
		/// Builds the dialog for a parent settings page, which CheckAuthorization consults; rules
		/// are not read here but in the Load handler.
		/// </summary>
		public AdvancedAS(AntiSpamSettingsPage AS)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			SuspendLayout();
			//parent ref
			parentAntiSpam = AS;

			//
			// For ESC
			//
			this.Icon = Branding.MainIcon;
			// KeyPreview lets the form see Escape before the focused child control does, so Escape
			// closes the dialog from any field.
			this.KeyPreview = true;
			this.KeyDown += new KeyEventHandler(AdvancedAS_KeyDown_P);
			
			this.Text = CLanguage.Get(vuText.WindowAdvancedSpamprotection);
			
			ColumnHeader buffer = new ColumnHeader();
			// Five columns, one per sub-item that AddRuleNew fills; the untitled 30-pixel column
			// holds the delete button.
			ListViewRulesNew.Columns.Add(CLanguage.Get(vuText.ASMailArea), 120, HorizontalAlignment.Left);
			ListViewRulesNew.Columns.Add(CLanguage.Get(vuText.ASMailContent), 305, HorizontalAlignment.Left);
            ListViewRulesNew.Columns.Add(CLanguage.Get(vuText.ASMailType), 140, HorizontalAlignment.Left);
            ListViewRulesNew.Columns.Add(string.Empty, 30, HorizontalAlignment.Left);
            ListViewRulesNew.Columns.Add(CLanguage.Get(vuText.ASPriority), 100, HorizontalAlignment.Left);
			ListViewRulesNew.Columns[0].Width = 120;
			ListViewRulesNew.Columns[2].Width = 140;
			ListViewRulesNew.Columns[3].Width = 30;
			ListViewRulesNew.Columns[3].TextAlignment = ContentAlignment.MiddleCenter;
			ListViewRulesNew.Columns[4].Width = 100;
			ListViewRulesNew.ClearAllItems();
			
			
			
			setText();
			
			setBackgroundColorAndImages();

			ResumeLayout(false);
			PerformLayout();
		}		
		
		/// <summary>
		/// Closes the dialog on Escape with no save and no prompt; pending edits are discarded.
		/// </summary>
		private void AdvancedAS_KeyDown_P(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		
		
		/// <summary>
		/// set priority-buttons accordingly
		/// (bActivateButtons) ? EnableAll : DisableAll
		/// </summary>
		private void SetPriorButtons(bool bActivateButtons)
		{
			// Callers use it in pairs: true before the row order changes re-enables the edge
			// buttons of the current first and last rows, and false afterwards disables "up" on
			// the new first row and "down" on the new last row. With one row, all four of that
			// row's buttons are switched together.
			if (ListViewRulesNew.Items.Count>0)
			{
				if (ListViewRulesNew.Items.Count==1)
				{
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).allup.Enabled	= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).up.Enabled		= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).down.Enabled		= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).alldown.Enabled	= bActivateButtons;
				}
				else
				{
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).allup.Enabled	= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[0].SubItems[4].Control).up.Enabled		= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[ListViewRulesNew.Items.Count-1].SubItems[4].Control).alldown.Enabled	= bActivateButtons;
					((AdvancedAntiSpamPriorityButtonControl)ListViewRulesNew.Items[ListViewRulesNew.Items.Count-1].SubItems[4].Control).down.Enabled	= bActivateButtons;				
				}
			}
		}
		
		
		
		private void setText()
		{
			
			// All visible strings come from CLanguage; the type combo entries are fixed English
			// constants whose indices must match GetIndexOfName and PerformSave.
			lbl_MailArea.Text			= CLanguage.Get(vuText.ASMailArea);
			lbl_MailContent.Text	= CLanguage.Get(vuText.ASMailContent);
			lbl_MailType.Text		= CLanguage.Get(vuText.ASMailType);
			
			bAddRule.MyText			= CLanguage.Get(vuText.AddTo);
			
			
			
			cb_MailArea.Items.Add(CLanguage.Get(vuText.ASSender));
			cb_MailArea.Items.Add(CLanguage.Get(vuText.ASRecepient));
			cb_MailArea.Items.Add(CLanguage.Get(vuText.ASSubject));
			cb_MailArea.Items.Add(CLanguage.Get(vuText.ASContent));
			cb_MailArea.SelectedIndex	= 0;
			
			cb_MailType.Items.Add(REGULAR_MAIL);
			cb_MailType.Items.Add(POSSIBLE_SPAM);
			cb_MailType.Items.Add(SPAM);
			cb_MailType.SelectedIndex	= 0;
						
			// AutoSize is turned on briefly with real text so each button's Size matches its
			// caption, and the sizes are used for right-aligned placement; AutoSize is turned off
			// and Text cleared again at the end.
			bAddRule.AutoSize		=  bSubmitCancel.AutoSize	=  bSubmitOK.AutoSize =  bSubmitSave.AutoSize=	true;
			bAddRule.Text			= CLanguage.Get(vuText.AddTo);
			bSubmitCancel.Text		= CLanguage.Get(vuText.Cancel);
			bSubmitOK.Text			= CLanguage.Get(vuText.OK);
			bSubmitSave.Text			= CLanguage.Get(vuText.Submit);
			
			int x = 5;
			int y = 58;
			
			//bAddRule
			x = 761;
			// Right edge at x=761. With 100-pixel buttons, bAddRule lands at (661,58) and, since x
			// stays 761, the save button also lands at 661 on row y=383.
			bAddRule.Location = new System.Drawing.Point(x-bAddRule.Size.Width, y);
			
			
			
			//bSubmitSave
			y = 383;
			x = x-bSubmitSave.Size.Width;
			bSubmitSave.Location = new System.Drawing.Point(x,y);
			//
			//bSubmitCancel
			x = x-bSubmitCancel.Size.Width-5;
			bSubmitCancel.Location = new System.Drawing.Point(x, y);
			
			//bSubmitOK
			x = x-bSubmitOK.Size.Width-5;
			bSubmitOK.Location = new System.Drawing.Point(x, y);
						
			bAddRule.AutoSize		= bSubmitCancel.AutoSize	=  bSubmitOK.AutoSize =  bSubmitSave.AutoSize=false;
			bAddRule.Text			= "";
			bSubmitCancel.Text		= "";
			bSubmitOK.Text			= "";
			bSubmitSave.Text			= "";
		}

		private void setBackgroundColorAndImages()
		{
			// Branding decides the colour: one back colour when no background image is supplied,
			// another when the image is drawn.
			this.BackgroundImage = (Image)Branding.Images["background_window"];
			if( this.BackgroundImage == null )
				this.BackColor = Branding.WindowBackgroundColor;
			else
				this.BackColor = Branding.WindowBackgroundColorImage;
		}
		
		
		/// <summary>
		/// Object=(area, type); get index of given name
		/// </summary>
		/// <param name="strValue"></param>
		/// <param name="ob"></param>
		/// <returns></returns>
		private int GetIndexOfName(string strValue, string ob)
		{
			// Maps stored strings back to combo indices, ignoring case: area "sender",
			// "recipient", "subject" or "content" gives 0 to 3, type "regular", "possible" or
			// "spam" gives 0 to 2. Any other value, or an unknown ob, gives -1.
			string strCheckName = string.Empty;
			
			if ( ob == AREA)
			{
				strCheckName = strValue.ToLower();		
				if (strCheckName=="sender")		{ return 0;} else
				if (strCheckName=="recipient")	{ return 1;} else
				if (strCheckName=="subject")		{ return 2;} else
				if (strCheckName==CONTENT)		{ return 3;} 
			}
			else
			if ( ob==TYPE)
			{
				strCheckName = strValue.ToLower();		
				
				if (strCheckName=="regular")	{ return 0;} else
				if (strCheckName=="possible")	{ return 1;} else
				if (strCheckName=="spam")		{ return 2;} 
			}
			return -1;
		}
		
		/// <summary>
		/// 
		/// </summary>
		private void LoadAS()
		{
			// Rebuilds the list from configuration. An exception ends the loop silently, leaving
			// the rows read so far, and layout is still resumed afterwards.
			ListViewRulesNew.SuspendLayout();
			ListViewRulesNew.ClearAllItems();
			try
			{
				
				int iCfgRules;
			
				iCfgRules = Program.Config.CfgCountSections(AS_RULE_ALL);
				
				// add in reverse order
				for (int i = (iCfgRules-1); i >= 0; i--)
				{
					string str_RuleRead		= string.Empty;
					string str_ContentRead	= string.Empty;
					string str_TypeRead		= string.Empty;

					int iSelArea			= 0;
					int iSelType			= 0;
					
					Program.Config.CfgReadParam(ref str_RuleRead, AS_RULE+i+"/area");
					Program.Config.CfgReadParam(ref str_ContentRead, AS_RULE+i+"/content");
					Program.Config.CfgReadParam(ref str_TypeRead, AS_RULE+i+"/type");

					//reading arealist
					iSelArea	= GetIndexOfName(str_RuleRead, AREA);
					iSelType	= GetIndexOfName(str_TypeRead, TYPE);
					
					//Undefined
					if (iSelArea==-1) { iSelArea=0;}
					// An unreadable or empty area or type falls back to index 0, which is "sender"
					// and regular mail; PerformSave writes an empty area for an unknown selection,
					// so that case also reloads as sender.
					if (iSelType==-1) { iSelType=0;}
					
					AddRuleNew(iSelArea, str_ContentRead, iSelType);
				}
				// After a rebuild only the edge buttons need disabling, so there is no true call
				// before it.
				SetPriorButtons(false);
			}
			catch
			{
			}
			ListViewRulesNew.ResumeLayout(false);
			ListViewRulesNew.Invalidate(true);
		}
		
		

		private void AdvancedAS_LoadNew(object sender, System.EventArgs e)
		{
			LoadAS();
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="iMailArea"></param>
		/// <param name="MailContent"></param>
		/// <param name="iMailType"></param>
		private void AddRuleNew(int iMailArea, string MailContent, int iMailType)
		{
			//Check
			LimitStringLength(ref MailContent, iMaxStringLength);

			//fill in
			GLItem itemNew	= new GLItem();

			// itemvalue makes the item text and every control name unique per row, for example
			// "area5", "body5", "type5" and "bDelete5".
			itemNew.Text = itemvalue.ToString();

			
			ComboBox cbMailArea = new ComboBox();
			cbMailArea.Items.Add(CLanguage.Get(vuText.ASSender));
			cbMailArea.Items.Add(CLanguage.Get(vuText.ASRecepient));
			cbMailArea.Items.Add(CLanguage.Get(vuText.ASSubject));
			cbMailArea.Items.Add(CLanguage.Get(vuText.ASContent));
			cbMailArea.FlatStyle		= FlatStyle.System;
			cbMailArea.SelectedIndex	= iMailArea;
			cbMailArea.Name				= AREA+itemvalue;
			cbMailArea.BackColor		= Color.White;
			cbMailArea.DropDownStyle	= ComboBoxStyle.DropDownList;
			// Handlers on the embedded controls only mark the rules as changed or redirect focus;
			// the row they belong to is found later from the cursor position, not from the sender.
			cbMailArea.MouseDown		+= new MouseEventHandler(MailArea_MouseDown);
			itemNew.SubItems[0].Text			= AREA+itemvalue;
			itemNew.SubItems[0].Control			= cbMailArea;
			itemNew.SubItems[0].UseItemBackColorForControl = false;

			TextBox txtBoxMailContent = new TextBox();
			txtBoxMailContent.KeyDown	+= new KeyEventHandler(this.EnableSave_Key);
			txtBoxMailContent.MouseDown	+= new MouseEventHandler(this.Input_MouseDown);
			txtBoxMailContent.Text		= MailContent;
			txtBoxMailContent.Enabled	= true;
			txtBoxMailContent.ReadOnly	= false;
			txtBoxMailContent.Name		= BODY+itemvalue;
			itemNew.SubItems[1].Text			= MailContent;
			itemNew.SubItems[1].Control			= txtBoxMailContent;
			itemNew.SubItems[1].UseItemBackColorForControl = false;

			ComboBox cbMailType = new ComboBox();
			cbMailType.Items.Add(REGULAR_MAIL);
			cbMailType.Items.Add(POSSIBLE_SPAM);
			cbMailType.Items.Add(SPAM);
			cbMailType.SelectedIndex = iMailType;
			cbMailType.Text				= iMailType.ToString();
			cbMailType.MouseDown		+= new MouseEventHandler(this.EnableSave_Mouse);
			cbMailType.Name				= TYPE+itemvalue;
			cbMailType.DropDownStyle	= ComboBoxStyle.DropDownList;
			itemNew.SubItems[2].Text			= TYPE;
			itemNew.SubItems[2].Control			= cbMailType;
			itemNew.SubItems[2].UseItemBackColorForControl = false;

			CAdvancedAntiSpamDeleteButtonControl buttonControlDelete = new CAdvancedAntiSpamDeleteButtonControl();
			buttonControlDelete.ButtonDelete.BackgroundImageLayout = ImageLayout.Center;
			buttonControlDelete.ButtonDelete.BackgroundImage = (Image)Branding.Images["delete"];
			buttonControlDelete.ButtonDelete.BackColor = Color.White;
			buttonControlDelete.ButtonDelete.MouseDown += new MouseEventHandler(this.ListViewRules_ButtonDelete_MouseDown);
			itemNew.SubItems[3].Text			= "bDelete"+itemvalue;
			itemNew.SubItems[3].Control			= buttonControlDelete;
			itemNew.SubItems[3].UseItemBackColorForControl = true;

			AdvancedAntiSpamPriorityButtonControl buttonControlPriority = new AdvancedAntiSpamPriorityButtonControl();
			buttonControlPriority.Name					= string.Empty+itemvalue;
			buttonControlPriority.allup.MouseDown		+= new MouseEventHandler(this.PrioAllUp_MouseDown);
			buttonControlPriority.up.MouseDown			+= new MouseEventHandler(this.PrioUp_MouseDown);
			buttonControlPriority.down.MouseDown		+= new MouseEventHandler(this.PrioDown_MouseDown);
			buttonControlPriority.alldown.MouseDown		+= new MouseEventHandler(this.PrioAllDown_MouseDown);
			itemNew.SubItems[4].Text					= string.Empty+itemvalue;
			itemNew.SubItems[4].Control					= buttonControlPriority;
			itemNew.SubItems[4].UseItemBackColorForControl = true;
			
			// New rows always go to position 0, so a rule added through the entry row gets top
			// priority until it is moved.
			ListViewRulesNew.Items.Insert(0, itemNew);
			itemvalue++;
		}
		
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="theString"></param>
		/// <param name="iMaxLength"></param>
		/// <returns></returns>
		private static string LimitStringLength(ref string theString, int iMaxLength)
		{
			// Truncates in place through ref and also returns the result; strings at or under the
			// limit are left unchanged.
			if(theString.Length > iMaxLength)
					theString = theString.Remove(AdvancedAS.iMaxStringLength);
			return(theString);
		}

		private void EnableSave_Key(object sender, KeyEventArgs e)
		{
			bSubmitSave.Enabled = true;
		}

		private void EnableSave_Mouse(object sender, MouseEventArgs e)
		{
			bSubmitSave.Enabled = true;
		}

		private void btn_AddRule_Click(object sender, System.EventArgs e)
		{
			// Re-enables the current edge rows' buttons before the new row becomes the top row,
			// then disables the edges again for the new order.
			SetPriorButtons(true);
			AddRuleNew(cb_MailArea.SelectedIndex, txt_MailContent.Text, cb_MailType.SelectedIndex);
			txt_MailContent.Text	= string.Empty;
			cb_MailArea.SelectedIndex	= 0;
			cb_MailType.SelectedIndex	= 0;
			bSubmitSave.Enabled			= true;
			SetPriorButtons(false);
			ListViewRulesNew.Invalidate(true);
		}



		private void btn_AScancel_Click(System.Object sender, System.EventArgs e)
		{
		     Close();
		}

		private bool CheckAuthorization()
		{
			// Both the parent page and the program-wide check must allow changes; the parent is
			// asked first.
			return parentAntiSpam.AllowModifications() && Program.CheckAuthorization();
		}

		//
		private bool OnSave(object sender, System.EventArgs e)
		{
			if (!CheckAuthorization()) 
				return false;
	
			// PerformSave clears bSubmitSave.Enabled only when the whole loop finishes without an
			// exception, so this returns true only for an authorized, complete save.
			PerformSave(sender, e);
			return !bSubmitSave.Enabled;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ASOk_Click(object sender, System.EventArgs e)
		{
			// Do not check authorization for OK, if OK means CLOSE only
			if (bSubmitSave.Enabled) 
			{
				// When nothing is pending, OK just closes without any authorization check;
				// otherwise it closes only if OnSave succeeds.
				if (OnSave(sender, e))
					btn_AScancel_Click(sender, e);
			}
			else
			{
				btn_AScancel_Click(sender, e);
			}
		}

		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ASsave_Click(object sender, System.EventArgs e)
		{
			if (OnSave(sender, e)) btn_AScancel_Click(sender, e);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PerformSave(System.Object sender, System.EventArgs e)
		{
			// Existing rules are wiped and the file written before rewriting, so on-disk order
			// always matches the list order: rule_0 is the top row. If an exception occurs midway,
			// the catch reports it and the configuration keeps only the rules written so far;
			// LoadAS then shows exactly that.
			try
			{
				//Workaround to keep order of MailRules
				bool cfgResult;
				
				// Delete old Rule
				cfgResult = Program.Config.CfgDeleteSectionWildcard("mapisettings/antispam/rule_*");
				// Writing the file right after the wildcard delete persists the removal before any
				// new section is created.
				Program.Config.writeConfigFile();
				
				for (int i = 0; i < ListViewRulesNew.Items.Count; i++)
				{
					GLItem item = ListViewRulesNew.Items[i];

					// Reads each row back through its embedded controls, so the saved values are
					// whatever the user last left in the combo boxes and text box, not the item
					// text set at creation.
					int selArea	 = (((ComboBox)item.SubItems[0].Control).SelectedIndex);
					string strArea;
					switch (selArea)
					{
						case 0: strArea = "sender"; break;
						case 1: strArea = "recipient"; break;
						case 2: strArea = "subject"; break;
						case 3: strArea = CONTENT; break;
						default: strArea = string.Empty; break;
					}
					string strContent	= ((TextBox)item.SubItems[1].Control).Text;
					int selType = (((ComboBox)item.SubItems[2].Control).SelectedIndex);

					string strType;
					switch (selType)
					{
						case 0: strType = "regular"; break;
						case 1: strType = "possible"; break;
						case 2: strType = "spam"; break;
						default: strType = "regular"; break;
					}
					LimitStringLength(ref strContent, iMaxStringLength);
					
					// Index i is the row's current position, so priority moves made in the list
					// become the section numbers; a rule is written only if its section could be
					// created, and the file is written after every rule.
					cfgResult = Program.Config.Cfg_CreateSection(AS_RULE+i);
					if(cfgResult)
					{
						Program.Config.CfgWriteParam(strArea, AS_RULE+i+"/area");
						Program.Config.CfgWriteParam(strContent, AS_RULE+i+"/content");
						Program.Config.CfgWriteParam(strType, AS_RULE+i+"/type");
						
						Program.Config.writeConfigFile();
					}
				}
				bSubmitSave.Enabled = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs on success and on failure, so the list always ends up showing what the
			// configuration now holds and control names continue from the current itemvalue.
			LoadAS();
		}

		private void txt_MailContent_TextChanged(object sender, System.EventArgs e)
		{
			// The Add button is usable only while the entry text box holds text.
			if (txt_MailContent.Text != string.Empty) bAddRule.Enabled = true; else bAddRule.Enabled = false; 
		}

		private enum SetRulePriority { TOP, UP, DOWM, BOTTOM };
		
		
		private void ListViewRules_ButtonDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Removes the row under the cursor, not the row stored with the clicked button, then
			// refreshes the edge buttons for the shorter list.
			int iClickedItem = (SelectItemViaCoords());
			bSubmitSave.Enabled = true;
			ListViewRulesNew.Items.Remove(iClickedItem);
			SetPriorButtons(false);
			ListViewRulesNew.Invalidate(true);
			base.OnMouseDown (e); 
		}
		
		private void Input_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Clicking a content box selects its row through SelectItemViaCoords and then
				// gives that row's text box focus; any exception only skips the focus step.
				int iClickedItem = (SelectItemViaCoords());
				((TextBox)ListViewRulesNew.Items[iClickedItem].SubItems[1].Control).Focus();
				base.OnMouseDown (e); 
			}
			catch
			{
				base.OnMouseDown (e);
			}
		}

		private void MailArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{ bSubmitSave.Enabled = true; }

		
		private bool SetRule_ChangePrio(int iClickedItem, SetRulePriority iNewPrior)
		{
			// Takes the row out before inserting it again, so target indices are relative to the
			// shortened list. For rows A,B,C: UP on C (index 2) inserts at 1, giving A,C,B; DOWM
			// on A (index 0) inserts at 1, giving B,A,C. The result is always true and callers
			// ignore it.
			GLItem itemSelected = ListViewRulesNew.Items[iClickedItem];
			
			//set button accordingly (enabled/disable buttons)
			SetPriorButtons(true);

			//delete here
			ListViewRulesNew.Items.Remove(iClickedItem);

			if (iNewPrior == SetRulePriority.TOP)
			{//0
				ListViewRulesNew.Items.Insert(0, itemSelected);
			}
			else 
			if (iNewPrior == SetRulePriority.UP)
			{//upper
				ListViewRulesNew.Items.Insert(iClickedItem-1, itemSelected);
			}
			else 
			if (iNewPrior == SetRulePriority.DOWM)
			{//lower
				ListViewRulesNew.Items.Insert(iClickedItem+1, itemSelected);
			}
			else 
			if (iNewPrior == SetRulePriority.BOTTOM)
			{//last
				ListViewRulesNew.Items.Add(itemSelected);
			}
			
			//set buttons accordingly (disable/enable)
			SetPriorButtons(false);
			ListViewRulesNew.Invalidate(true);
			return true;
		}
		
		private void PrioAllUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Each priority handler acts on the row under the cursor and then marks the rules as
			// changed, even if the order ends up the same.
			int iClickedItem = (SelectItemViaCoords());	
			SetRule_ChangePrio(iClickedItem, SetRulePriority.TOP);
			bSubmitSave.Enabled = true;
		}

		private void PrioUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int iClickedItem = (SelectItemViaCoords());
			SetRule_ChangePrio(iClickedItem, SetRulePriority.UP);
			bSubmitSave.Enabled = true;
		}
		
		private void PrioDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int iClickedItem = (SelectItemViaCoords());
			SetRule_ChangePrio(iClickedItem, SetRulePriority.DOWM);
			bSubmitSave.Enabled = true;
		}
		
		private void PrioAllDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int iClickedItem = (SelectItemViaCoords());
			SetRule_ChangePrio(iClickedItem, SetRulePriority.BOTTOM);
			bSubmitSave.Enabled = true;
		}

		/// <summary>
		/// Finds the list row under the current mouse position by converting Cursor.Position into
		/// list client coordinates and asking the list for a hit test. As a side effect, that row
		/// becomes the only selected and focused item. It returns -1 when the list is empty or the
		/// lookup throws.
		/// </summary>
		private int SelectItemViaCoords()
		{
			int iRetItem = -1;
			ListViewRulesNew.Focus();
			try
			{
				int itemIndex			= 0;
				int subItemIndex		= 0;
				int itemX				= 0;
				int itemY				= 0;
				GlacialComponents.Controls.ListStates state = GlacialComponents.Controls.ListStates.stateNone;
				GlacialComponents.Controls.GLListRegion region = GlacialComponents.Controls.GLListRegion.header;
				
				
				
				// If the cursor is not defined, that means we are in the desinger,
				// so we need to manufacture coordinates
				Point		ptCursorPoint;
				if (this.Cursor != null)
				{
					ptCursorPoint = ListViewRulesNew.PointToClient( Cursor.Position );
				}
				else
				{
					ptCursorPoint = new Point( 9999, 9999 );
				}
				
				// InterpretCoords fills itemIndex with the row under the point; only that index is
				// used, and region, column and state are ignored.
				ListViewRulesNew.InterpretCoords( ptCursorPoint.X, ptCursorPoint.Y, out region, out itemX, out itemY, out itemIndex, out subItemIndex, out state );
				
				if(ListViewRulesNew.Items.Count>0)
				{
					ListViewRulesNew.Items.ClearSelection( ListViewRulesNew.Items[itemIndex] );
					
					// Also select the element even if it doesn't show any sign of doing so
					// so we have a visual feedback to what were selecting
					if( ListViewRulesNew.Items[itemIndex].Selected == false )
					{
						ListViewRulesNew.Items[itemIndex].Selected = true;
					}
					
					ListViewRulesNew.FocusedItem = ListViewRulesNew.Items[itemIndex];
					
					ListViewRulesNew.Invalidate( );
					
					//Item ok, than return
					iRetItem = itemIndex;
				}
				
				return (iRetItem);
			}
			catch
			{
				return (-1);
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			
			// Disposing this dialog only drops its reference to the parent page passed to the constructor.
			if (disposing)
			{
				// components is the container passed to the four MyModernButton constructors in
				// InitializeComponent, and it is disposed along with the form.
				this.parentAntiSpam = null;
			}
			if( disposing )
			{
				
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			
		}
		



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lbl_MailArea = new System.Windows.Forms.Label();
			this.lbl_MailContent = new System.Windows.Forms.Label();
			this.lbl_MailType = new System.Windows.Forms.Label();
			this.cb_MailArea = new System.Windows.Forms.ComboBox();
			this.cb_MailType = new System.Windows.Forms.ComboBox();
			this.txt_MailContent = new System.Windows.Forms.TextBox();
			this.ListViewRulesNew = new GlacialComponents.Controls.GlacialList();
			this.bSubmitCancel = new MyModernButton(this.components);
			this.bSubmitSave = new MyModernButton(this.components);
			this.bAddRule = new MyModernButton(this.components);
			this.bSubmitOK = new MyModernButton(this.components);
			this.SuspendLayout();
			// 
			// lbl_MailArea
			// 
			this.lbl_MailArea.AutoSize = true;
			this.lbl_MailArea.Location = new System.Drawing.Point(37, 42);
			this.lbl_MailArea.Name = "lbl_MailArea";
			this.lbl_MailArea.Size = new System.Drawing.Size(41, 15);
			this.lbl_MailArea.TabIndex = 0;
			this.lbl_MailArea.Text = "label1";
			// 
			// lbl_MailContent
			// 
			this.lbl_MailContent.AutoSize = true;
			this.lbl_MailContent.Location = new System.Drawing.Point(163, 42);
			this.lbl_MailContent.Name = "lbl_MailContent";
			this.lbl_MailContent.Size = new System.Drawing.Size(41, 15);
			this.lbl_MailContent.TabIndex = 1;
			this.lbl_MailContent.Text = "label2";
			// 
			// lbl_MailType
			// 
			this.lbl_MailType.AutoSize = true;
			this.lbl_MailType.Location = new System.Drawing.Point(474, 42);
			this.lbl_MailType.Name = "lbl_MailType";
			this.lbl_MailType.Size = new System.Drawing.Size(41, 15);
			this.lbl_MailType.TabIndex = 2;
			this.lbl_MailType.Text = "label3";
			// 
			// cb_MailArea
			// 
			this.cb_MailArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_MailArea.FormattingEnabled = true;
			this.cb_MailArea.Location = new System.Drawing.Point(40, 60);
			this.cb_MailArea.Name = "cb_MailArea";
			this.cb_MailArea.Size = new System.Drawing.Size(120, 23);
			this.cb_MailArea.TabIndex = 0;
			// 
			// cb_MailType
			// 
			this.cb_MailType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_MailType.FormattingEnabled = true;
			this.cb_MailType.Location = new System.Drawing.Point(466, 60);
			this.cb_MailType.Name = "cb_MailType";
			this.cb_MailType.Size = new System.Drawing.Size(140, 23);
			this.cb_MailType.TabIndex = 2;
			// 
			// txt_MailContent
			// 
			this.txt_MailContent.Location = new System.Drawing.Point(166, 60);
			this.txt_MailContent.MaxLength = AdvancedAS.iMaxStringLength;
			this.txt_MailContent.Name = "txt_MailContent";
			this.txt_MailContent.Size = new System.Drawing.Size(294, 21);
			this.txt_MailContent.TabIndex = 1;
			this.txt_MailContent.TextChanged += new System.EventHandler(this.txt_MailContent_TextChanged);
			// 
			// ListViewRulesNew
			// 
			this.ListViewRulesNew.AllowColumnResize = true;
			this.ListViewRulesNew.AllowMultiselect = false;
			this.ListViewRulesNew.AlternateBackground = Color.LightGray;
			this.ListViewRulesNew.AlternatingColors = true;
			this.ListViewRulesNew.AutoHeight = true;
			this.ListViewRulesNew.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.ListViewRulesNew.BackgroundStretchToFit = false;
			this.ListViewRulesNew.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
			this.ListViewRulesNew.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ListViewRulesNew.FullRowSelect = true;
			this.ListViewRulesNew.GridColor = System.Drawing.Color.DarkGray;
			this.ListViewRulesNew.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
			this.ListViewRulesNew.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
			this.ListViewRulesNew.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
			this.ListViewRulesNew.HeaderHeight = 22;
			this.ListViewRulesNew.HeaderVisible = true;
			this.ListViewRulesNew.HeaderWordWrap = false;
			this.ListViewRulesNew.HotColumnTracking = false;
			this.ListViewRulesNew.HotItemTracking = false;
			this.ListViewRulesNew.HotTrackingColor = Color.LightGray;
			this.ListViewRulesNew.HoverEvents = false;
			this.ListViewRulesNew.HoverTime = 1;
			this.ListViewRulesNew.ImageList = null;
			this.ListViewRulesNew.ItemHeight = 25;
			this.ListViewRulesNew.ItemWordWrap = false;
			this.ListViewRulesNew.Location = new System.Drawing.Point(40, 117);
			this.ListViewRulesNew.Name = "ListViewRulesNew";
			this.ListViewRulesNew.Selectable = true;
			this.ListViewRulesNew.SelectedTextColor = Color.White;
			this.ListViewRulesNew.SelectionColor = Color.CornflowerBlue;
			this.ListViewRulesNew.ShowBorder = true;
			this.ListViewRulesNew.ShowFocusRect = false;
			this.ListViewRulesNew.ShowScrollBarH = true;
			this.ListViewRulesNew.ShowScrollBarV = true;
			this.ListViewRulesNew.Size = new System.Drawing.Size(720, 260);
			this.ListViewRulesNew.SortType = GlacialComponents.Controls.SortTypes.InsertionSort;
			this.ListViewRulesNew.SuperFlatHeaderColor = Color.White;
			this.ListViewRulesNew.TabIndex = 7;
			// 
			// bSubmitCancel
			// 
			this.bSubmitCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bSubmitCancel.BackColor = Color.FromArgb(240, 240, 240);
			this.bSubmitCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bSubmitCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.bSubmitCancel.Location = new System.Drawing.Point(663, 383);
			this.bSubmitCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.bSubmitCancel.Name = "bCancel";
			this.bSubmitCancel.MyText = CLanguage.Get(renmevia.vuText.Cancel);
			this.bSubmitCancel.MyVisible = true;
			this.bSubmitCancel.Size = new System.Drawing.Size(100, 26);
			this.bSubmitCancel.TabIndex = 6;
			this.bSubmitCancel.UseVisualStyleBackColor = false;
			this.bSubmitCancel.Click += new System.EventHandler(this.btn_AScancel_Click);
			// 
			// bSubmitSave
			// 
			this.bSubmitSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bSubmitSave.BackColor = Color.FromArgb(240, 240, 240);
			this.bSubmitSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bSubmitSave.Enabled = false;
			this.bSubmitSave.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.bSubmitSave.Location = new System.Drawing.Point(455, 383);
			this.bSubmitSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.bSubmitSave.Name = "bSave";
			this.bSubmitSave.MyText = CLanguage.Get(renmevia.vuText.Speichern);
			this.bSubmitSave.MyVisible = true;
			this.bSubmitSave.Size = new System.Drawing.Size(100, 26);
			this.bSubmitSave.TabIndex = 5;
			this.bSubmitSave.UseVisualStyleBackColor = false;
			this.bSubmitSave.Click += new System.EventHandler(this.btn_ASsave_Click);
			// 
			// bAddRule
			// 
			this.bAddRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bAddRule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bAddRule.BackColor = Color.FromArgb(240, 240, 240);
			this.bAddRule.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bAddRule.Enabled = false;
			this.bAddRule.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.bAddRule.Location = new System.Drawing.Point(612, 59);
			this.bAddRule.MyText = "bAddRule";
			this.bAddRule.MyVisible = true;
			this.bAddRule.Name = "bAddRule";
			this.bAddRule.Size = new System.Drawing.Size(100, 26);
			this.bAddRule.TabIndex = 3;
			this.bAddRule.UseVisualStyleBackColor = false;
			this.bAddRule.Click += new System.EventHandler(this.btn_AddRule_Click);
			// 
			// bSubmitOK
			// 
			this.bSubmitOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bSubmitOK.BackColor = Color.FromArgb(240, 240, 240);
			this.bSubmitOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bSubmitOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.bSubmitOK.Location = new System.Drawing.Point(559, 383);
			this.bSubmitOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.bSubmitOK.Name = "bOk";
			this.bSubmitOK.MyText = CLanguage.Get(renmevia.vuText.OK);
			this.bSubmitOK.MyVisible = true;
			this.bSubmitOK.Size = new System.Drawing.Size(100, 26);
			this.bSubmitOK.TabIndex = 6;
			this.bSubmitOK.UseVisualStyleBackColor = false;
			this.bSubmitOK.Click += new System.EventHandler(this.btn_ASOk_Click);
			// 
			// AdvancedAS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(802, 437);
			this.Controls.Add(this.ListViewRulesNew);
			this.Controls.Add(this.bSubmitOK);
			this.Controls.Add(this.bSubmitCancel);
			this.Controls.Add(this.bSubmitSave);
			this.Controls.Add(this.bAddRule);
			this.Controls.Add(this.txt_MailContent);
			this.Controls.Add(this.cb_MailType);
			this.Controls.Add(this.cb_MailArea);
			this.Controls.Add(this.lbl_MailType);
			this.Controls.Add(this.lbl_MailContent);
			this.Controls.Add(this.lbl_MailArea);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CAdvancedAS";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.AdvancedAS_LoadNew);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
