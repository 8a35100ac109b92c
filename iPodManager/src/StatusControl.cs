/*
 * Shows a rounded status panel in one of three modes: progress with a percentage, a waiting
 * animation, or a centred plain message. Each mode works by switching which child controls are
 * visible. Each public setter first checks whether it is on the UI thread and, if not, re-posts
 * itself there. SetStatusText and SetStatus queue their call without waiting, while
 * SetWaitingMessage and SetNonStatusMessage block until the UI thread has run it. SetStatusText
 * stores the text that SetStatus later restores, so it should come before progress updates. The
 * panel hides itself at 100 and reappears on the next SetStatusText.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace iPod_Manager
{
    public class StatusControl : UserControl
    {

        private delegate void StatusTextDelegate(string Text);
        private delegate void StatusDel(double Status);

        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBarStatus;
        private Label labelStatus;
        private Label labelProcent;
        private Label label1;
        /// <summary>
        /// Last text given to SetStatusText; it stays null until that call. SetStatus copies it
        /// back into labelStatus, so a waiting message written there is replaced as soon as
        /// progress resumes.
        /// </summary>
        private string text;

        public StatusControl()
        {
            InitializeComponent();
            // The designer sets "100%" as placeholder text; clearing it means no percentage shows
            // before the first SetStatus.
            labelProcent.Text = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelProcent = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarStatus.Location = new System.Drawing.Point(18, 39);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(705, 50);
            this.progressBarStatus.Step = 1;
            this.progressBarStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarStatus.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.Location = new System.Drawing.Point(13, 11);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(158, 25);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "labelWelcome";
            // 
            // labelProcent
            // 
            this.labelProcent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProcent.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProcent.ForeColor = System.Drawing.Color.White;
            this.labelProcent.Location = new System.Drawing.Point(643, 11);
            this.labelProcent.Name = "labelProcent";
            this.labelProcent.Size = new System.Drawing.Size(80, 25);
            this.labelProcent.TabIndex = 2;
            this.labelProcent.Text = "100%";
            this.labelProcent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(710, 25);
            this.label1.TabIndex = 3;
            this.label1.Text = "labelWelcome";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // StatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelProcent);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarStatus);
            this.Name = "StatusControl";
            this.Size = new System.Drawing.Size(740, 100);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.StatusControl_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void StatusControl_Paint(Object sender, PaintEventArgs e)
        {
            // The region is rebuilt on every paint, so the rounded shape follows any resize of the
            // control. The path and the region it replaces are released.
            Region previous = this.Region;
            using (GraphicsPath path = CreateRoundRectangle(this.ClientRectangle, 20))
                this.Region = new Region(path);
            if (previous != null)
                previous.Dispose();
        }

        /// <summary>
        /// Traces the outline clockwise from the top-left corner: four quarter arcs, each in a
        /// square of side 2×radius, joined by straight edges. With radius 20 on the 740×100
        /// control, the top-right arc's square starts at x = 700. The caller owns and disposes the
        /// returned path.
        /// </summary>
        private GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int left = rectangle.Left;
            int top = rectangle.Top;
            int width = rectangle.Width;
            int height = rectangle.Height;
            // Shifting left by one doubles the radius, so 20 becomes a 40-pixel arc bounding
            // square.
            int diameter = radius << 1;
            // top left arc
            path.AddArc(left, top, diameter, diameter, 180, 90);
            // line
            path.AddLine(left + radius, top, left + width - radius, top);
            // top right
            path.AddArc(left + width - diameter, top, diameter, diameter, 270, 90);
            // line
            path.AddLine(left + width, top + radius, left + width, top + height - radius);
            // bottom right
            path.AddArc(left + width - diameter, top + height - diameter, diameter, diameter, 0, 90);
            // line
            path.AddLine(left + width - radius, top + height, left + radius, top + height);
            // bottom left
            path.AddArc(left, top + height - diameter, diameter, diameter, 90, 90);
            // line
            path.AddLine(left, top + height - radius, left, top + radius);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Sets the status text
        /// </summary>
        /// <param name="Text">The text to set</param>
        public void SetStatusText(string Text)
        {
            // On the UI thread the labels update directly. Otherwise the same call is queued on
            // the label's thread and this call returns at once.
            if (labelStatus.InvokeRequired == false)
            {
                text = Text;
                labelStatus.Text = Text;
                label1.Text = text;
                // Showing the panel and bringing it to the front undoes the hide that SetStatus
                // performs at 100.
                this.Visible = true;
                this.BringToFront();
            }
            else
            {
                labelStatus.BeginInvoke(new StatusTextDelegate(SetStatusText), new object[] { Text });
            }
        }

        /// <summary>
        /// Sets the status
        /// </summary>
        /// <param name="Status">The status to set</param>
        public void SetStatus(double Status)
        {
            if (labelProcent.InvokeRequired == false)
            {
                // Layout is suspended so the several visibility changes below cause a single
                // relayout at ResumeLayout.
                this.SuspendLayout();
                labelStatus.Text = text;
                progressBarStatus.Style = ProgressBarStyle.Continuous;
                labelStatus.Visible = true;
                label1.Visible = false;
                labelProcent.Visible = true;
                progressBarStatus.Visible = true;
                // The cast truncates, so a status of 57.8 is shown as "57%".
                labelProcent.Text = ((int)Status).ToString() + "%";
                // Values above 100 are capped at 100 before they are assigned to the bar. For
                // example, 130 gives a Value of 100.
                progressBarStatus.Value = (int)Status <= 100 ? (int)Status : 100;
                // This compares the original double, so 99.9 keeps the panel visible while it
                // reads "99%".
                if (Status >= 100)
                {
                    //Make the status panel invisible
                    this.Visible = false;
                }
                this.ResumeLayout();
            }
            else
            {
                // The double is boxed into the argument array and SetStatus runs again on the UI
                // thread.
                labelProcent.BeginInvoke(new StatusDel(SetStatus), new object[] { Status });
            }
        }


        /// <summary>
        /// Sets a waiting message
        /// </summary>
        /// <param name="Text">The waiting message</param>
        public void SetWaitingMessage(string Text)
        {
            if (this.InvokeRequired == false)
            {
                labelStatus.Text = Text;
                labelStatus.Visible = true;
                label1.Visible = false;
                labelProcent.Visible = false;
                progressBarStatus.Visible = true;
                //Set the status panel style to "Marquee", make the user thing that the
                //application is working.
                progressBarStatus.Style = ProgressBarStyle.Marquee;
                //This is used to call the .Net Platform to do all areas of the application that
                //is waiting to be processed.
                Application.DoEvents();
            }
            else
            {
                // Invoke waits until the UI thread has shown the message, so the caller continues
                // only after the marquee is visible.
                this.Invoke(new StatusTextDelegate(SetWaitingMessage),new object[] { Text });
            }
        }

        public void SetNonStatusMessage(string Text)
        {
            if (!this.InvokeRequired)
            {
                // The centred label1 takes the place of the status label, the percentage and the
                // bar.
                labelStatus.Visible = false;
                label1.Visible = true;
                labelProcent.Visible = false;
                progressBarStatus.Visible = false;
                label1.Text = Text;
                //This is used to call the .Net Platform to do all areas of the application that
                //is waiting to be processed.
                Application.DoEvents();
            }
            else
            {
                this.Invoke(new StatusTextDelegate(SetNonStatusMessage), new object[] { Text });
            }
        }
    }
}
