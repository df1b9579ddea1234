/*
 * Shows a modal dialog while a byte buffer is sent as the body of a prepared HttpWebRequest on a
 * background thread. The constructor only creates the thread; the form's Load handler starts it,
 * so the upload begins once ShowWindow displays the dialog. Upload writes the buffer in blocks,
 * checks a shared cancel flag after each block, then reads the reply. It sets fFileReceived only
 * when the reply text matches exactly. Finished then closes the form on the UI thread and copies
 * the cancel flag into canceled. Callers read fFileReceived and canceled once ShowDialog returns.
 */
using RenmeVia;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// Class displaying UploadProgressBar Window.
    /// </summary>
    public class UploadProgressBar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by the upload thread, when the server reply is exactly "file received".
        /// </summary>
        public bool fFileReceived = false;
        /// <summary>
        /// Starts as true; Finished overwrites it with _shouldCancel when the upload thread ends
        /// normally.
        /// </summary>
        public bool canceled = true;

        /// <summary>
        /// Volatile because the UI thread writes it and the upload thread reads it inside the send
        /// loop.
        /// </summary>
        private volatile bool _shouldCancel = false;
        private System.Net.HttpWebRequest _httpRequest = null;
        private byte[] _uploadData = null;

        private Thread _uploadThread = null;

        /// <summary>
        /// Shadows System.Action inside this class; it is used only to marshal ShowWindow.
        /// </summary>
        private delegate void Action<T1>(T1 a);
        private delegate void SetTextCallback(int iCurrent);

        #region Designer variables
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components;
        private MyModernButton bCancel;
        #endregion
        /// <summary>
        /// basic constructor, sets form texts, creates upload thread
        /// </summary>
        public UploadProgressBar(int Min, int Max, byte[] UploadData, ref HttpWebRequest Request)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            SuspendLayout();

            this.progressBar1.Minimum = Min;
            this.progressBar1.Maximum = Max;
            this._httpRequest = Request;
            this._uploadData = UploadData;
            // Created here but started in OnLoad, after the window handle exists.
            this._uploadThread = new System.Threading.Thread(new ThreadStart(Upload));

            this.Icon = Branding.MainIcon;
            // The "%al" placeholder in the localized title is replaced by
            // Program.AnalyselabCompanyName.
            this.Text = Lang.Get("MainViruslistRaltanoSenden").Replace("%al",Program.AnalyselabCompanyName);
            this.bCancel.Text = Lang.Get("Cancel");
            ResumeLayout(false);
            PerformLayout();
        }

        public void ShowWindow(Form ParentForm)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so a non-UI caller stays blocked until the dialog closes.
                Invoke(new Action<Form>(ShowWindow),ParentForm);
            }
            else
            {
                if (this.IsDisposed)
                    return;
                this.ShowDialog(ParentForm);
            }
        }

        public void SetProgress(int iCurrent)
        {
            if (this.progressBar1.InvokeRequired)
            {
                var d = new SetTextCallback(SetProgress);
                // Blocks the calling thread until the value is set. A value outside
                // Minimum..Maximum makes ProgressBar throw.
                this.Invoke(d, new object[] { iCurrent });
            }
            else
            {
                if (this.IsDisposed)
                    return;
                this.progressBar1.Value = iCurrent;
            }
        }

        // called by upload thread, calls form close
        private void Finished()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the close, so the upload thread can exit without waiting for
                // the UI.
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(Finished));
            }
            else
            {
                if (this.IsDisposed) return;
                if (!this.IsHandleCreated) return;
                // Reports cancellation only when the cancel button or form closing set the flag.
                canceled = _shouldCancel;
                this.Close();
            }
        }

        /// <summary>
        /// Thread body - upload data
        /// </summary>
        public void Upload()
        {
            try
            {                
                Thread.CurrentThread.Name = "Upload Progress Bar";
                // ContentLength has to be set before GetRequestStream, because the header is fixed
                // when the stream opens.
                this._httpRequest.ContentLength = this._uploadData.Length;
                Stream sendingStream = this._httpRequest.GetRequestStream();

                int position = 0;
                int blocksize = 8192;
                int remaining = this._uploadData.Length - position;
                // For 20000 bytes this writes blocks of 8192, 8192 and 3616.
                while ((this._uploadData.Length - position) > 0)
                {
                    remaining = this._uploadData.Length - position;
                    int size = Math.Min(blocksize, remaining);

                    sendingStream.Write(this._uploadData, position, size);

                    position = position + size;
                    // Checked after each write, so up to one more block is sent after a cancel
                    // request. The loop also stops when the main form is disposing.
                    if (this._shouldCancel || MainForm.mainform.Disposing)
                    {
                        canceled = true;
                        break;
                    }
                }

                //Send the request and see if server received the entire file
                try
                {
                    // If the loop stopped early, fewer bytes than ContentLength were written. Any
                    // exception here is absorbed and fFileReceived stays false.
                    WebResponse webResponse = _httpRequest.GetResponse();
                    StreamReader st = new StreamReader(webResponse.GetResponseStream());
                    if (st.ReadToEnd() == "file received")
                        this.fFileReceived = true;
                    webResponse.Close();
                    st.Close();
                    sendingStream.Close();
                }
                catch (System.Exception)
                {
                }
            }
            catch (IOException ex)
            {
                Program.protoHelper.WriteToServiceLog(common.LogLevel.Alert, "IOException in UploadProgressBar " + ex);
            }
            catch( System.Exception ex)
            {
                Program.protoHelper.WriteToServiceLog(common.LogLevel.Alert, "Exception in UploadProgressBar " + ex);
            }
            // Reached on every path, including logged exceptions, so the dialog is closed on every
            // path.
            Finished();
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            // Finished later overwrites canceled with _shouldCancel, which is also true here.
            this.canceled = true; // signal user has pressed cancel
            this._shouldCancel = true; // tell upload thread to stop
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Starting in Load guarantees a window handle, so Finished can use BeginInvoke.
            this._uploadThread.Start();
        }

        private void UploadProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close asks the thread to stop, but the block being written still finishes.
            this._shouldCancel = true; // tell upload thread to stop
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are released here; the request and the thread are left
            // alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of the method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bCancel = new antivirus.MyModernButton(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(319, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.IsStateButton = false;
            this.bCancel.Location = new System.Drawing.Point(12, 41);
            this.bCancel.MyText = "";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(319, 23);
            this.bCancel.StateNormalText = "On";
            this.bCancel.StatePressedText = "Off";
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Cancel Upload";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // UploadProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 70);
            this.ControlBox = false;
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadProgressBar_FormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
