/*
 * Builds the screen: a details list with seven columns, a copy button that starts disabled, a
 * progress bar whose Maximum starts at 0, and a status label. No event handlers are attached here.
 * Genre, Bitrate and Typ have zero width, so the list holds their values without showing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iPod_Manager
{
    /// <summary>
    /// Screen listing the player's tracks with a button that copies the selected ones to a folder.
    /// MainMenu fills the list and handles the button, which starts disabled until a player is
    /// connected.
    /// </summary>
    public class TransferFromIpod : BaseControl
    {
        #region Standard Windows Form
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public so another class can fill it. Sub-item indexes follow the column order Artist,
        /// Title, Album, Genre, Length, Bitrate, Typ.
        /// </summary>
        public System.Windows.Forms.ListView listViewIPod;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        public Glass.GlassButton glassButtonCopyFromIPod;
        public System.Windows.Forms.ProgressBar prbProgress;
        public System.Windows.Forms.Label lblStatus;
        protected System.Windows.Forms.Label lblTitle;
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form Controls Init

        private void InitializeComponent()
        {
            this.listViewIPod = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.glassButtonCopyFromIPod = new Glass.GlassButton();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listViewIPod
            // 
            this.listViewIPod.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listViewIPod.FullRowSelect = true;
            this.listViewIPod.HideSelection = false;
            this.listViewIPod.Location = new System.Drawing.Point(3, 44);
            this.listViewIPod.Name = "listViewIPod";
            this.listViewIPod.Size = new System.Drawing.Size(546, 425);
            this.listViewIPod.TabIndex = 153;
            this.listViewIPod.UseCompatibleStateImageBehavior = false;
            this.listViewIPod.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Artist";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Title";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Album";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Genre";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Length";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 64;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Bitrate";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Typ";
            this.columnHeader7.Width = 0;
            // 
            // glassButtonCopyFromIPod
            // 
            this.glassButtonCopyFromIPod.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCopyFromIPod.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonCopyFromIPod.CornerRadius = 15;
            this.glassButtonCopyFromIPod.Enabled = false;
            this.glassButtonCopyFromIPod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonCopyFromIPod.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCopyFromIPod.Location = new System.Drawing.Point(3, 472);
            this.glassButtonCopyFromIPod.Name = "glassButtonCopyFromIPod";
            this.glassButtonCopyFromIPod.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCopyFromIPod.Size = new System.Drawing.Size(149, 27);
            this.glassButtonCopyFromIPod.TabIndex = 151;
            this.glassButtonCopyFromIPod.Text = "Copy to PC";
            this.glassButtonCopyFromIPod.ToolTipText = "Copy the selected tracks to a folder";
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(158, 476);
            this.prbProgress.Maximum = 0;
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(302, 23);
            this.prbProgress.TabIndex = 152;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(466, 476);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 19);
            this.lblStatus.TabIndex = 154;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::iPod_Manager.Properties.Resources.backBar;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 41);
            this.lblTitle.TabIndex = 150;
            this.lblTitle.Text = "Transfer Music From iPod";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TransferFromIpod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.listViewIPod);
            this.Controls.Add(this.glassButtonCopyFromIPod);
            this.Controls.Add(this.prbProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTitle);
            this.Name = "TransferFromIpod";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructors

        public TransferFromIpod()
        {
            // All controls, and the disabled state of the copy button, come from
            // InitializeComponent.
            this.InitializeComponent();
        }

        #endregion
    }
}
