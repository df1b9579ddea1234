using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace antivirus
{
    public partial class VersInfo : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelScanEngineA;
        private System.Windows.Forms.Label labelVdbA;
        private System.Windows.Forms.Label labelUpdateA;
        private System.Windows.Forms.Label labelProductA;
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelUpdate;
        private System.Windows.Forms.Label labelVdb;
        private System.Windows.Forms.Label labelScanEngine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelDeviceId;
        private System.Windows.Forms.Label labelDeviceIdA;
        private MyModernButton bOk;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelScanEngineA = new System.Windows.Forms.Label();
            this.labelVdbA = new System.Windows.Forms.Label();
            this.labelUpdateA = new System.Windows.Forms.Label();
            this.labelProductA = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelUpdate = new System.Windows.Forms.Label();
            this.labelVdb = new System.Windows.Forms.Label();
            this.labelScanEngine = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.labelDeviceIdA = new System.Windows.Forms.Label();

            this.bOk = new MyModernButton(this.components);

            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            this.labelScanEngineA.AutoSize = true;
            this.labelScanEngineA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScanEngineA.Location = new System.Drawing.Point(145, 92);
            this.labelScanEngineA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelScanEngineA.Name = "labelScanEngineA";
            this.labelScanEngineA.Size = new System.Drawing.Size(137, 43);
            this.labelScanEngineA.TabIndex = 1;
            this.labelScanEngineA.Text = "labelT3A";
            this.labelScanEngineA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.labelVdbA.AutoSize = true;
            this.labelVdbA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVdbA.Location = new System.Drawing.Point(145, 137);
            this.labelVdbA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVdbA.Name = "labelVdbA";
            this.labelVdbA.Size = new System.Drawing.Size(137, 44);
            this.labelVdbA.TabIndex = 2;
            this.labelVdbA.Text = "labelVdbA";
            this.labelVdbA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            this.labelUpdateA.AutoSize = true;
            this.labelUpdateA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUpdateA.Location = new System.Drawing.Point(145, 47);
            this.labelUpdateA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpdateA.Name = "labelUpdateA";
            this.labelUpdateA.Size = new System.Drawing.Size(137, 43);
            this.labelUpdateA.TabIndex = 3;
            this.labelUpdateA.Text = "labelUpdateA";
            this.labelUpdateA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            this.labelProductA.AutoSize = true;
            this.labelProductA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelProductA.Location = new System.Drawing.Point(145, 2);
            this.labelProductA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelProductA.Name = "labelProductA";
            this.labelProductA.Size = new System.Drawing.Size(137, 43);
            this.labelProductA.TabIndex = 4;
            this.labelProductA.Text = "labelProductA";
            this.labelProductA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            //
            // labelProduct
            //
            this.labelProduct.AutoSize = true;
            this.labelProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelProduct.Location = new System.Drawing.Point(4, 2);
            this.labelProduct.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(135, 43);
            this.labelProduct.TabIndex = 8;
            this.labelProduct.Text = "labelProduct";
            this.labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;



            //
            // labelUpdate
            //
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUpdate.Location = new System.Drawing.Point(4, 47);
            this.labelUpdate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(135, 43);
            this.labelUpdate.TabIndex = 7;
            this.labelUpdate.Text = "labelUpdate";
            this.labelUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            //
            // labelVdb
            //
            this.labelVdb.AutoSize = true;
            this.labelVdb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVdb.Location = new System.Drawing.Point(4, 137);
            this.labelVdb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVdb.Name = "labelVdb";
            this.labelVdb.Size = new System.Drawing.Size(135, 44);
            this.labelVdb.TabIndex = 6;
            this.labelVdb.Text = "labelVdb";
            this.labelVdb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            //
            // labelScanEngine
            //
            this.labelScanEngine.AutoSize = true;
            this.labelScanEngine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScanEngine.Location = new System.Drawing.Point(4, 92);
            this.labelScanEngine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelScanEngine.Name = "labelScanEngine";
            this.labelScanEngine.Size = new System.Drawing.Size(135, 43);
            this.labelScanEngine.TabIndex = 5;
            this.labelScanEngine.Text = "labelT3";
            this.labelScanEngine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.82332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.17668F));

            this.tableLayoutPanel1.Controls.Add(this.labelProduct, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelVdbA, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelScanEngine, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelScanEngineA, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVdb, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelProductA, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUpdate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUpdateA, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(286, 183);
            this.tableLayoutPanel1.TabIndex = 9;

            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.82332F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.17668F));
            this.tableLayoutPanel2.Controls.Add(this.labelDeviceId, 0, 0);

            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;

            //
            // labelDeviceId
            //
            this.labelDeviceId.AutoSize = true;
            this.labelDeviceId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDeviceId.Location = new System.Drawing.Point(6, 3);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(89, 94);
            this.labelDeviceId.TabIndex = 8;
            this.labelDeviceId.Text = "Produktversion";
            this.labelDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // labelDeviceIdA
            //
            this.labelDeviceIdA.AutoSize = true;
            this.labelDeviceIdA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDeviceIdA.Location = new System.Drawing.Point(147, 138);
            this.labelDeviceIdA.Name = "labelDeviceIdA";
            this.labelDeviceIdA.Size = new System.Drawing.Size(133, 13);
            this.labelDeviceIdA.TabIndex = 3;
            this.labelDeviceIdA.Text = "label4";
            this.labelDeviceIdA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            //
            // bOk
            //
            this.bOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bOk.BackColor = System.Drawing.SystemColors.Control;
            this.bOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Font = new System.Drawing.Font("Arial",
                            (float)12.0, System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bOk.IsStateButton = false;
            this.bOk.Location = new System.Drawing.Point(209, 200);
            this.bOk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bOk.MyText = "";
            this.bOk.MyVisible = true;
            this.bOk.Name = "bOk";

            this.bOk.Size = new System.Drawing.Size(93, 27);
            this.bOk.StateNormalText = "On";
            this.bOk.StatePressedText = "Off";
            this.bOk.TabIndex = 2;
            this.bOk.Text = "bOk";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);

            //
            // VersInfo            

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(314, 236);

            this.Controls.Add(this.bOk);
            this.Controls.Add(tableLayoutPanel1);

            this.Font = new System.Drawing.Font("Arial",
                                (float)12.0, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))),
                                    ((int)(((byte)(20)))), ((int)(((byte)(20)))));

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersInfo";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
