using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace antivirus {
  internal class Slider : System.Windows.Forms.UserControl {
    internal event System.EventHandler OnModify;
    List<Label> LstLbl = new List<Label>();

    public Slider()
      : base() {
      InitializeComponent();
    }

    private void Slider_Load(System.Object sender, System.EventArgs e) {
      LstPictureR = new List<vuPictureBox>();
      LstPictureS = new List<vuPictureBox>();
      LstLbl = new List<Label>();

      int X = 0; int X2 = 0;
      int displaynum = 1;

      for(int i = 0; i < 19; i++) {
        vuPictureBox PB = new vuPictureBox();
        vuPictureBox PB2 = new vuPictureBox();
        System.Windows.Forms.Label Lbl = new System.Windows.Forms.Label();

        if(i == 0) {
          PB.Location = new System.Drawing.Point(2, 15);
          PB2.Location = new System.Drawing.Point(2, 60);
        } else {
          PB.Location = new System.Drawing.Point(X + 25, 15);
          PB2.Location = new System.Drawing.Point(X2 + 25, 60);
        }
        PB.Click += new System.EventHandler(this.PBR_OnClick);
        PB2.Click += new System.EventHandler(this.PBS_OnClick);
        PB.Cursor = System.Windows.Forms.Cursors.Hand;
        PB2.Cursor = System.Windows.Forms.Cursors.Hand;
        PB.Size = new System.Drawing.Size(22, 16);
        PB2.Size = new System.Drawing.Size(22, 16);
        PB.Name = "PBR_" + (i + 1).ToString();
        PB2.Name = "PBS_" + (i + 1).ToString();
        if(i % 2 == 0) {
          Lbl.Text = Convert.ToString(displaynum);
          if(displaynum == 1) {
            Lbl.Location = new Point(9, 40);
          } else {
            Lbl.Location = new Point(X + 29, 40);
          }
          Lbl.Size = new Size(22, 16);
          displaynum++;
        }
        this.Controls.Add(PB);
        this.Controls.Add(PB2);
        if(i % 2 == 0) {
          this.Controls.Add(Lbl);
        }
        LstPictureR.Add(PB);
        LstPictureS.Add(PB2);
        if(i % 2 == 0) {
          LstLbl.Add(Lbl);
        }
        X = PB.Location.X;
        X2 = PB2.Location.X;
      }
    }

    private void PBR_OnClick(object sender, System.EventArgs e) {
      try {
        PictureBox PB = (PictureBox)sender;
        string position = PB.Name.Substring(4);
        int position2 = Convert.ToInt32(position);
        if(position2 > SpamLevel2 + 1) {
          return;
        }
        OnModify(sender, e);
        position2 = position2 + 1;

        float toDraw = position2 / 2.0f;
        this.CSlider_Set(toDraw, 0.0f);
      } catch {
      }
    }

    private void PBS_OnClick(object sender, System.EventArgs e) {

      try {
        vuPictureBox PB = (vuPictureBox)sender;
        string position = PB.Name.Substring(4);
        int position2 = Convert.ToInt32(position);
        if(position2 < SpamLevel1 + 1) {
          return;
        }

        OnModify(sender, e);
        position2 = position2 + 1;

        float toDraw = position2 / 2.0f;

        this.CSlider_Set(0.0f, toDraw);
      } catch {
      }
    }

    public void CSlider_Set(float regular, float spam) {
      int regular2 = 0;
      int spam2 = 0;
      if(regular == 0.0f) {
        regular2 = SpamLevel1;
      } else {
        try {
          regular2 = Convert.ToInt32(regular * 2 - 2);
        } catch { }
      }
      if(spam == 0.0f) {
        spam2 = SpamLevel2;
      } else {
        try {
          spam2 = Convert.ToInt32(spam * 2 - 2);
        } catch { }
      }

      for(int i = 0; i < 19; i++) {
        if(i < regular2) {
          if(LstPictureR[i].picturenum != 1) {
            LstPictureR[i].Image = (Image)Branding.Images["slider_green"];
          }
          LstPictureR[i].picturenum = 1;
          if(LstPictureS[i].picturenum != 1) {
            LstPictureS[i].Image = (Image)Branding.Images["slider_green"];
          }
          LstPictureS[i].picturenum = 1;
        } else if(i == regular2 && i == spam2) {
          SpamLevel1 = SpamLevel2 = i;
          if(LstPictureR[i].picturenum != 12) {
            LstPictureR[i].Image = (Image)Branding.Images["arrow_yellow"];
          }
          LstPictureR[i].picturenum = 12;
          if(LstPictureS[i].picturenum != 13) {
            LstPictureS[i].Image = (Image)Branding.Images["arrow_red"];
          }
          LstPictureS[i].picturenum = 13;
        } else if(i == regular2) {
          SpamLevel1 = i;
          if(LstPictureR[i].picturenum != 12) {
            LstPictureR[i].Image = (Image)Branding.Images["arrow_yellow"];
          }
          LstPictureR[i].picturenum = 12;
          if(LstPictureS[i].picturenum != 4) {
            LstPictureS[i].Image = (Image)Branding.Images["slider_green_yellow"];
          }
          LstPictureS[i].picturenum = 4;
        } else if(i < spam2) {
          if(LstPictureR[i].picturenum != 2) {
            LstPictureR[i].Image = (Image)Branding.Images["slider_yellow"];
          }
          LstPictureR[i].picturenum = 2;
          if(LstPictureS[i].picturenum != 2) {
            LstPictureS[i].Image = (Image)Branding.Images["slider_yellow"];
          }
          LstPictureS[i].picturenum = 2;
        } else if(i == spam2) {
          if(LstPictureR[i].picturenum != 5) {
            LstPictureR[i].Image = (Image)Branding.Images["slider_yellow_red"];
          }
          LstPictureR[i].picturenum = 5;
          if(LstPictureS[i].picturenum != 13) {
            LstPictureS[i].Image = (Image)Branding.Images["arrow_red"];
          }
          LstPictureS[i].picturenum = 13;
          SpamLevel2 = i;
        } else {
          if(LstPictureR[i].picturenum != 3) {
            LstPictureR[i].Image = (Image)Branding.Images["slider_red"];
          }
          LstPictureR[i].picturenum = 3;
          if(LstPictureS[i].picturenum != 3) {
            LstPictureS[i].Image = (Image)Branding.Images["slider_red"];
          }
          LstPictureS[i].picturenum = 3;
        }
      }
    }

    protected override void Dispose(bool disposing) {
      if(disposing) {
        if(LstPictureR != null) {
          LstPictureR.Clear();
        }
        if(LstPictureS != null) {
          LstPictureS.Clear();
        }
        LstLbl.Clear();
      }
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region "Windows Form Designer generated code"

    public int SpamLevel1;
    public int SpamLevel2;

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    private List<vuPictureBox> LstPictureR;
    private List<vuPictureBox> LstPictureS;

    private class vuPictureBox : PictureBox {
      public int picturenum;
    }
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent() {
      this.SuspendLayout();
      //
      //CSlider
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "CSlider";
      this.Size = new System.Drawing.Size(160, 78);
      this.Load += new System.EventHandler(this.Slider_Load);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
