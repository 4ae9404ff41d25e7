/*
 * Shows a short start-up notice that closes by itself after TotalWaitTimeInMilliSecond and counts
 * down the seconds left on the Stay button. A one-second timer, started when the form is shown,
 * compares a stopwatch against the limit. Closing by timeout, by OK or by the window's close box
 * ends with DialogResult OK. Only the Stay button leaves Ignore, which the closing handler checks
 * through DefaultResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryNotification.Properties;

namespace ClassLibraryNotification
{
    public class FrmStartUp : FormBase
    {
        private IContainer components;
        private PictureBox PictureBoxCtrl;
        private Button ButtonOK;
        private Button ButtonStay;
        private Label LabelMsg;
        private Timer TimerAutoClose;

        protected override void OnWindowsColorToneChanged()
        {
            base.OnWindowsColorToneChanged();
            NativeDllImport.SyncColor(this);
        }

        private System.Diagnostics.Stopwatch StopWatch = new System.Diagnostics.Stopwatch();

        public FrmStartUp()
        {
            InitializeComponent();

            // The notice closes itself after five seconds.
            TotalWaitTimeInMilliSecond = 5000;
        }

        protected override void ExecFirstThingWhenFormShown()
        {
            base.ExecFirstThingWhenFormShown();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Comet Status] will turn on Auto-Scan");
            sb.AppendLine("and move to System Tray ..");
            LabelMsg.Text = sb.ToString();

            // Replaces the designer's 500 ms interval. The stopwatch, not the tick count, measures
            // elapsed time, so late ticks don't stretch the wait.
            TimerAutoClose.Interval = 1000;
            TimerAutoClose.Enabled = true;
            StopWatch.Reset();
            StopWatch.Start();
        }

        public int TotalWaitTimeInMilliSecond { get; set; }

        /// <summary>
        /// Set to Ignore only by Stay; any other value lets FormClosing force OK.
        /// </summary>
        DialogResult DefaultResult;

        private void TimerAutoClose_Tick(object sender, EventArgs e)
        {
            Int32 PassTimeInMilliSecond = (Int32)StopWatch.ElapsedMilliseconds;

            if (PassTimeInMilliSecond > TotalWaitTimeInMilliSecond)
            {
                StopWatch.Stop();
                TimerAutoClose.Enabled = false;
                this.Close();

            }
            else
            {
                // Shows whole seconds left, rounded down: with 1200 ms gone of 5000 the button
                // reads "Stay .. 3".
                ButtonStay.Text = "Stay .. " + ((TotalWaitTimeInMilliSecond - PassTimeInMilliSecond) / 1000).ToString();
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonStay_Click(object sender, EventArgs e)
        {
            // Set before DialogResult closes the form, so FormClosing, raised by that close, keeps
            // Ignore.
            DefaultResult = DialogResult.Ignore;
            this.DialogResult = DialogResult.Ignore;
        }

        /// <summary>
        /// Stops the countdown on every close path, so no tick can call Close again.
        /// </summary>
        private void FrmStartUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopWatch.Stop();
            TimerAutoClose.Enabled = false;

            if (DefaultResult != DialogResult.Ignore)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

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
            this.components = new System.ComponentModel.Container();
            this.PictureBoxCtrl = new System.Windows.Forms.PictureBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonStay = new System.Windows.Forms.Button();
            this.LabelMsg = new System.Windows.Forms.Label();
            this.TimerAutoClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxCtrl
            // 
            this.PictureBoxCtrl.Image = Resources.alarm_bell;
            this.PictureBoxCtrl.Location = new System.Drawing.Point(12, 12);
            this.PictureBoxCtrl.Name = "PictureBoxCtrl";
            this.PictureBoxCtrl.Size = new System.Drawing.Size(35, 35);
            this.PictureBoxCtrl.TabIndex = 7;
            this.PictureBoxCtrl.TabStop = false;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(57, 75);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 36);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonStay
            // 
            this.ButtonStay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonStay.Location = new System.Drawing.Point(138, 75);
            this.ButtonStay.Name = "ButtonStay";
            this.ButtonStay.Size = new System.Drawing.Size(154, 36);
            this.ButtonStay.TabIndex = 9;
            this.ButtonStay.Text = "Stay";
            this.ButtonStay.UseVisualStyleBackColor = true;
            this.ButtonStay.Click += new System.EventHandler(this.ButtonStay_Click);
            // 
            // LabelMsg
            // 
            this.LabelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelMsg.Location = new System.Drawing.Point(57, 12);
            this.LabelMsg.Name = "LabelMsg";
            this.LabelMsg.Size = new System.Drawing.Size(235, 60);
            this.LabelMsg.TabIndex = 10;
            // 
            // TimerAutoClose
            // 
            this.TimerAutoClose.Interval = 500;
            this.TimerAutoClose.Tick += new System.EventHandler(this.TimerAutoClose_Tick);
            // 
            // FrmStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 123);
            this.Controls.Add(this.LabelMsg);
            this.Controls.Add(this.ButtonStay);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.PictureBoxCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmStartUp";
            this.Text = "Notify Me Starting Up";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStartUp_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxCtrl)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
