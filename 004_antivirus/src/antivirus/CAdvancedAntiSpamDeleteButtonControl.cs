/*
 * Wraps one 16x16 delete button in a 20x20 control. The button's MouseDown is forwarded to this
 * control's MouseClick event, so subscribers are told when the button is pressed, not when it is
 * released. The coordinates they get are relative to the button.
 */
using System.Windows.Forms;

namespace antivirus
{
    public class CAdvancedAntiSpamDeleteButtonControl : UserControl
    {
        public CAdvancedAntiSpamDeleteButtonControl()
            : base()
        {
            InitializeComponent();
        }

        public Button ButtonDelete
        {
            get { return this.bDelete; }
            set { bDelete = value; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void button_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);  //генеpиpуем событие родителю
        }

        private void InitializeComponent()
        {
            this.bDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bDelete.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.bDelete.Location = new System.Drawing.Point(4, 2);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(16, 16);
            this.bDelete.TabIndex = 1;
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDelete.MouseDown += button_MouseClick;

            //
            // CAdvancedAntiSpamDeleteButtonControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bDelete);
            this.Name = "CAdvancedAntiSpamDeleteButtonControl";
            this.Size = new System.Drawing.Size(20, 20);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button bDelete;
    }
}
