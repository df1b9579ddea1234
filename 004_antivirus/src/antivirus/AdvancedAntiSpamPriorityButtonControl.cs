/*
 * Shows four 16x16 image buttons in a row (top, up, down, bottom) in a 90x20 control and passes
 * their Enabled state through the Enable properties. Each button's Click handler feeds a made-up
 * left-button MouseEventArgs into the overridden OnMouseClick. That method raises the control's
 * own Click event, so a parent listens for Click on this control.
 */
using System;
using System.Windows.Forms;

namespace antivirus
{
    public class AdvancedAntiSpamPriorityButtonControl : UserControl
    {
        public AdvancedAntiSpamPriorityButtonControl()
            : base()
        {
            InitializeComponent();
        }

        private void down_Click(object sender, EventArgs e)
        {
            // The position and wheel delta are zero, so these args are the same for all four
            // buttons and do not tell them apart.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private void up_Click(object sender, EventArgs e)
        {
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private void alldown_Click(object sender, EventArgs e)
        {
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private void allup_Click(object sender, EventArgs e)
        {
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public bool EnableUp 
        {
            set { up.Enabled = value; }
            get { return up.Enabled; }
        }

        public bool EnableDown
        {
            set { down.Enabled = value; }
            get { return down.Enabled; }
        }

        public bool EnableAllUp
        {
            set { allup.Enabled = value; }
            get { return allup.Enabled; }
        }

        public bool EnableAllDown
        {
            set { alldown.Enabled = value; }
            get { return alldown.Enabled; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // This calls OnClick, not OnMouseClick, so Click is the only event subscribers
            // receive.
            base.OnClick(e);
        }

        private void InitializeComponent()
        {
            this.allup.Click += new System.EventHandler(this.allup_Click);
            this.allup.Image = Branding.Images["spam_priority_top"];
            this.allup.Size = new System.Drawing.Size(16, 16);
            this.allup.Location = new System.Drawing.Point(4, 2);
            this.allup.BackColor = System.Drawing.Color.White;

            this.up.Click += new System.EventHandler(this.up_Click);
            this.up.Image = Branding.Images["spam_priority_up"];
            this.up.Size = new System.Drawing.Size(16, 16);
            this.up.Location = new System.Drawing.Point(24, 2);
            this.up.BackColor = System.Drawing.Color.White;

            this.down.Click += new System.EventHandler(this.down_Click);
            this.down.Image = Branding.Images["spam_priority_down"];
            this.down.Size = new System.Drawing.Size(16, 16);
            this.down.Location = new System.Drawing.Point(44, 2);
            this.down.BackColor = System.Drawing.Color.White;

            this.alldown.Click += new System.EventHandler(this.alldown_Click);
            this.alldown.Image = Branding.Images["spam_priority_bottom"];
            this.alldown.Size = new System.Drawing.Size(16, 16);
            this.alldown.Location = new System.Drawing.Point(64, 2);
            this.alldown.BackColor = System.Drawing.Color.White;

            // CAdvancedAntiSpamPriorityButtonControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.allup);
            this.Controls.Add(this.up);
            this.Controls.Add(this.down);
            this.Controls.Add(this.alldown);
            this.Name = "CAdvancedAntiSpamPriorityButtonControl";
            this.Size = new System.Drawing.Size(90, 20);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The buttons are created here at declaration, so they exist before the constructor calls
        /// InitializeComponent to set them up.
        /// </summary>
        public System.Windows.Forms.Button allup = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button up = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button down = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button alldown = new System.Windows.Forms.Button();
    }
}
