/*
 * Shows scan profiles in a read-only, full-row-select grid with Delete and Edit image columns on
 * the left and a custom two-line Title cell. The constructor sets the styling and columns, then
 * hooks _cellPainting. That handler draws the bound ScanProfile's title in bold above its
 * last-scan text and lets other cells paint their own content. Dispose releases the designer
 * container built by InitializeComponent.
 */
namespace antivirus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Profile data grid view
    /// * customized with image buttons and double line display
    /// </summary>
    public class ScanProfileDataGridView : DataGridView
    {        
        private DataGridViewImageColumn colEdit;
        private DataGridViewImageColumn colDelete;

        /// <summary>
        /// Both fonts are 12-pixel Arial. The bold one is used only for the title line, and the
        /// regular one for the notes line, ordinary cells and headers.
        /// </summary>
        private Font fontItemBold;
        private Font fontItem;

        #region Instatiation

        /// <summary>
        /// Create a new profile data grid view
        /// </summary>
        public ScanProfileDataGridView()
        {
            InitializeComponent();

            // Create font
            fontItem = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            fontItemBold = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            // Basic setup
            SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            ReadOnly = true;

            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            DefaultCellStyle.SelectionForeColor = Color.Black;           

            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            GridColor = Color.LightGray;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            // 35-pixel rows leave room for the two stacked text lines drawn in the Title column.
            RowTemplate.Height = 35;

            DefaultCellStyle.Font = fontItem;
            DefaultCellStyle.ForeColor = Color.Black;

            RowsDefaultCellStyle.BackColor = Color.White;
            AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;

            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;

            BackgroundColor = Color.White;

            ColumnHeadersHeight = 25;
            // Header visual styles are turned off so the branded header background colour takes
            // effect.
            EnableHeadersVisualStyles = false;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            ColumnHeadersDefaultCellStyle.BackColor = Branding.ListHeaderBackground;
            ColumnHeadersDefaultCellStyle.SelectionBackColor = Branding.ListHeaderBackground;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowHeadersVisible = false;
            ColumnHeadersDefaultCellStyle.Font = fontItem;

            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Setup custom columns, Edit button
            colEdit = new DataGridViewImageColumn();
            colEdit.Name = "Edit";
            colEdit.HeaderText = " ";
            colEdit.ImageLayout = DataGridViewImageCellLayout.Normal;
            colEdit.Width = 32;
            // A null NullValue keeps the cell from showing the default missing-image icon when it
            // has no value.
            colEdit.DefaultCellStyle.NullValue = null;
            colEdit.Image = (Image)Branding.Images["edit"];
            Columns.Insert(0, colEdit);

            // Setup custom columns, Delete button
            colDelete = new DataGridViewImageColumn();
            colDelete.Name = "Delete";
            colDelete.HeaderText = " ";
            colDelete.ImageLayout = DataGridViewImageCellLayout.Normal;
            colDelete.Width = 32;
            colDelete.DefaultCellStyle.NullValue = null;
            colDelete.Image = (Image)Branding.Images["delete"];
            // Each column is inserted at index 0, so Delete ends up left of Edit and the grid's
            // order starts Delete, Edit.
            Columns.Insert(0, colDelete);

            // Active drawing cells
            this.CellPainting += new DataGridViewCellPaintingEventHandler(_cellPainting);
        }

        #endregion
        /// <summary>
        /// Paints each cell itself. It draws the background first, then either the two-line Title
        /// layout, default content for other columns, or header captions for row -1. Finally it
        /// marks the event handled so the grid skips its own painting.
        /// </summary>
        private void _cellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Draw background
                e.PaintBackground(e.CellBounds, true);

                // Get the cell value
                string value = e.Value.ToString();
                // RowIndex -1 is the header row, which paints its default caption content below.
                if (value != null && e.RowIndex >= 0)
                {
                    // Get the message and the notes for this row
                    if (e.ColumnIndex == Columns["Title"].Index)
                    {
                        ScanProfile profile = ((ScanProfile)Rows[e.RowIndex].DataBoundItem);

                        // Setup drawing
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        // Find out location, Message smaller
                        string strTitle = profile.Title;
                        string strNotes = profile.GetLastScanString();
                        SizeF sizeTitle = TextRenderer.MeasureText(strTitle, fontItemBold);
                        SizeF sizeNotes = TextRenderer.MeasureText(strNotes, fontItem);

                        // Calculate bounds
                        float y = e.CellBounds.Y + ((e.CellBounds.Height - (sizeTitle.Height + sizeNotes.Height)) / 2);
                        
                        // Draw message
                        Color color;
                        // Selected rows use the selection fore colour so text stays readable on
                        // the LightSteelBlue highlight.
                        if ((e.State & DataGridViewElementStates.Selected) != 0)
                        {
                            color = e.CellStyle.SelectionForeColor;
                        }
                        else
                        {
                            color = e.CellStyle.ForeColor;
                        }

                        // Use this brush
                        using (Brush textBrush = new SolidBrush(color))
                        {
                            e.Graphics.DrawString(strTitle, fontItemBold, textBrush, e.CellBounds.X + e.CellStyle.Padding.Left, y);
                            // The notes line starts directly under the title, offset by the
                            // title's measured height.
                            e.Graphics.DrawString(strNotes, fontItem, textBrush, e.CellBounds.X + e.CellStyle.Padding.Left, y + sizeTitle.Height);
                        }
                    }
                    else
                    {
                        // Draw other columns
                        e.PaintContent(e.CellBounds);
                    }
                }
                else if (e.RowIndex < 0)
                {
                    // Draw header captions
                    e.PaintContent(e.CellBounds);
                }

                // Rest of content handled
                e.Handled = true;
                
                // Revert drawing mode
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Cleanup
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is set once the constructor has
            // run.
            if (disposing && (components != null))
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
        }

        private IContainer components;
        #endregion
    }
}
