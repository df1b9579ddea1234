/*
 * Sets up a read-only, full-row-select grid with fixed row and header heights, Branding header
 * colours and an 11-pixel Arial font. It then inserts an image column named
 * Infection.ColumnNames.Type at index 0. Cell borders are switched off. In their place, a Paint
 * handler draws a vertical line in the header colour at each column's left edge, from below the
 * header to the bottom of the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace antivirus
{
    public class QuarantineDataGridView : DataGridView
    {
        /// <summary>
        /// Static, so every grid instance shares one Font object for cell text.
        /// </summary>
        private static System.Drawing.Font dgvFont = new Font("Arial", 11, GraphicsUnit.Pixel);
        private DataGridViewImageColumn colInfectionType;
        private System.ComponentModel.IContainer components;

        public QuarantineDataGridView() : base()
        {
            InitializeComponent();
            // Double buffering reduces flicker while the grid and the extra lines in the Paint
            // handler are redrawn.
            this.DoubleBuffered = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ReadOnly = true;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DefaultCellStyle.SelectionBackColor = Color.LightGray;
            DefaultCellStyle.SelectionForeColor = Color.Black;
            BorderStyle = BorderStyle.FixedSingle;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            GridColor = Color.LightGray;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            RowTemplate.Height = 20;
            ColumnHeadersHeight = 25;
            DefaultCellStyle.Font = dgvFont;
            DefaultCellStyle.ForeColor = Color.Black;
            DefaultCellStyle.BackColor = Color.White;
            BackgroundColor = Color.White;
            ScrollBars = ScrollBars.Vertical;
            // Without this, the visual-style theme draws the headers and ignores the header back
            // colour set below.
            EnableHeadersVisualStyles = false;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            ColumnHeadersDefaultCellStyle.BackColor = Branding.ListHeaderBackground;
            ColumnHeadersDefaultCellStyle.SelectionBackColor = Branding.ListHeaderBackground;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowHeadersVisible = false;
            // The header gets its own Font instance, separate from the shared dgvFont.
            ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 11, GraphicsUnit.Pixel);
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // create separate column definition for infection type
            colInfectionType = new DataGridViewImageColumn();
            colInfectionType.Name = Infection.ColumnNames.Type;
            colInfectionType.HeaderText = " ";
            colInfectionType.ImageLayout = DataGridViewImageCellLayout.Normal;
            colInfectionType.Width = 25;
            // Inserting at index 0 keeps the type icon leftmost, ahead of columns added later by
            // code or binding.
            Columns.Insert(0, colInfectionType);

            this.Paint += QuarantineDataGridView_Paint;

        }

        private void QuarantineDataGridView_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Branding.ListHeaderBackground, 1))
            {
                foreach (DataGridViewColumn column in this.Columns)
                {
                    // Row index -1 gives the column's header cell, and cutOverflow true clips it
                    // to the visible area; a column that is not displayed yields an empty
                    // rectangle, so its line is drawn at x 0.
                    Rectangle cellRectangle = this.GetCellDisplayRectangle(column.Index, -1, true);
                    e.Graphics.DrawLine(pen, new Point(cellRectangle.Left, this.ColumnHeadersHeight),
                                            new Point(cellRectangle.Left, this.Height));
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the components container created in InitializeComponent before the base grid is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
