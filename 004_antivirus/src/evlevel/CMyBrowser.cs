/*
 * A fixed-size dialog around a checkable drive and folder tree. When Add is pressed it collects
 * the checked paths and the tree's attribute list into the PathList and AttributeList arrays and
 * closes. Because bAdd carries DialogResult.OK, ShowDialog returns OK on that path. Closing the
 * window any other way leaves both arrays null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renmevia;
using System.ComponentModel;
using System.Drawing;

namespace evlevel
{
    public class CMyBrowser : Form
    {
        private IContainer components;
        public string[] pathlist;
        public string[] attributelist;
        private CMyBrowserTreeView cMyBrowserTreeView;
        private CMyTextButton bAdd;







        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CMyBrowser));
            bAdd = new CMyTextButton(components);
            cMyBrowserTreeView = new CMyBrowserTreeView(components,localHost,CProgram.pipeClient);
            SuspendLayout();
            // 
            // bAdd
            // 
            bAdd.BackColor = Color.FromArgb(240, 240, 240);
            bAdd.Cursor = Cursors.Hand;
            bAdd.DialogResult = DialogResult.OK;
            bAdd.Location = new Point(135, 450);
            bAdd.Margin = new Padding(4, 3, 4, 3);
            bAdd.MyText = "bAdd";
            bAdd.Name = "bAdd";
            bAdd.Size = new Size(115, 30);
            bAdd.TabIndex = 1;
            bAdd.UseVisualStyleBackColor = false;
            bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // cMyBrowserTreeView
            // 
            cMyBrowserTreeView.ForeColor = Color.FromArgb(20,20,20);
            cMyBrowserTreeView.BackColor = Color.White;
            cMyBrowserTreeView.ImageCdRom = ((Image)(CProgram.VUImages["tree_cddrive"]));
            cMyBrowserTreeView.ImageChecked = ((Image)(CProgram.VUImages["tree_selected"]));
            cMyBrowserTreeView.ImageFile = ((Image)(CProgram.VUImages["tree_file"]));
            cMyBrowserTreeView.ImageFloppyDisk = ((Image)(CProgram.VUImages["tree_floppy"]));
            cMyBrowserTreeView.ImageFolder = ((Image)(CProgram.VUImages["tree_folder"]));
            cMyBrowserTreeView.ImageHalfchecked = ((Image)(CProgram.VUImages["tree_selected_grey"]));
            cMyBrowserTreeView.ImageHardDisk = ((Image)(CProgram.VUImages["tree_harddisk"]));
            cMyBrowserTreeView.ImageIndex = 0;
            cMyBrowserTreeView.ImageMyComputer = ((Image)(CProgram.VUImages["tree_computer"]));
            cMyBrowserTreeView.ImageNetDrive = ((Image)(CProgram.VUImages["tree_netdrive"]));
            cMyBrowserTreeView.ImageRemovable = ((Image)(CProgram.VUImages["tree_removeable"]));
            cMyBrowserTreeView.ImageUnchecked = ((Image)(CProgram.VUImages["tree_unselected"]));
            cMyBrowserTreeView.Location = new Point(23, 28);
            cMyBrowserTreeView.Margin = new Padding(4, 3, 4, 3);
            cMyBrowserTreeView.Name = "cMyBrowserTreeView";
            cMyBrowserTreeView.SelectedImageIndex = 0;
            cMyBrowserTreeView.Size = new Size(360, 413);
            cMyBrowserTreeView.TabIndex = 0;
            // 
            // CMyBrowser
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(406, 499);
            Controls.Add(bAdd);
            Controls.Add(cMyBrowserTreeView);
            DoubleBuffered = true;
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ForeColor = Color.FromArgb(20, 20, 20);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            Name = "CMyBrowser";            
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);

        }

        /// <summary>
        /// Holds null until Add is clicked, so callers should check the dialog result before
        /// reading it.
        /// </summary>
        [Category("PathList")]
        [Description("Liste der Ausgewählten Pfade")]
        public string[] PathList
        {
            get
            {
                return pathlist;
            }
            set
            {
                pathlist = value;
                Invalidate();              
            }
        }

        [Description("Liste der Attribute der Pathlist")]
        [Category("AttributeList")]
        public  string[] AttributeList
        {
            get
            {               
                return attributelist;
            }
            set
            {
                attributelist = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Defaults to true but is always overwritten by the constructor before the tree view is
        /// created.
        /// </summary>
        private bool localHost = true;

        public CMyBrowser(bool localHost)
        {
            Icon = CProgram.MainIcon;
            Text = CLanguage.Get(vuText.WindowBrowser).Replace("%pn", CProgram.productName);
            this.localHost = localHost;
            InitializeComponent();
            setBackgroundColorAndImages();
            bAdd.MyText = CLanguage.Get(vuText.Hinzufügen);
        }

      

        private void setBackgroundColorAndImages()
        {
            BackgroundImage = (Image)CProgram.VUImages["background_window"];
            // A missing background image falls back to the plain window colour; otherwise the
            // colour meant for use with the image is used.
            if (BackgroundImage == null) BackColor = CProgram.windowBackgroundColor;
            else
                BackColor = CProgram.windowBackgroundColorImage;
        }
    
        private void bAdd_Click(object sender, EventArgs e)
        {

            List<string> result = new List<string>();
            List<string> attrlist = new List<string>();
            // getCheckedPathList starts from the root Nodes collection, so the walk covers the
            // whole tree.
            result = cMyBrowserTreeView.getCheckedPathList(cMyBrowserTreeView.Nodes);
            attrlist = cMyBrowserTreeView.AttributeList;
            // Assigning through the properties, not the fields, also triggers their Invalidate
            // calls.
            AttributeList = attrlist.ToArray();
            PathList = result.ToArray();

            Close();

        }





    }
}
