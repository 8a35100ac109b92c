namespace iPod_Manager
{
    partial class CreateMusicControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelCDInput = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxCDQuality = new System.Windows.Forms.ComboBox();
            this.glassButtonSelNone = new Glass.GlassButton();
            this.glassButtonSelAll = new Glass.GlassButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxCDDrive = new System.Windows.Forms.ComboBox();
            this.checkedListBoxCDTracks = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelRipCD = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.labelCDTagHeadline = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCDAlbumTitle = new System.Windows.Forms.TextBox();
            this.textBoxCDOutputfolder = new System.Windows.Forms.TextBox();
            this.glassButtonCDStartRip = new Glass.GlassButton();
            this.labelCDRemaining = new System.Windows.Forms.Label();
            this.progressBarCDStatus = new System.Windows.Forms.ProgressBar();
            this.textBoxCDArtist = new System.Windows.Forms.TextBox();
            this.textBoxCDTitle = new System.Windows.Forms.TextBox();
            this.glassButtonCDPreviousTag = new Glass.GlassButton();
            this.glassButtonCDSaveTag = new Glass.GlassButton();
            this.glassButtonCDSerachOutput = new Glass.GlassButton();
            this.tableLayoutPanelRipCDTag = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelRipCDTagging = new System.Windows.Forms.Label();
            this.listViewRipCDTagListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxRipCDTaggingArtist = new System.Windows.Forms.TextBox();
            this.textBoxRipCDTaggingTitle = new System.Windows.Forms.TextBox();
            this.textBoxRipCDTaggingComment = new System.Windows.Forms.TextBox();
            this.numericUpDownRipCDTaggingYear = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRipCDTaggingGenre = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanelRipCDEnd = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxRipCDAddToLibrary = new System.Windows.Forms.CheckBox();
            this.checkBoxRipCDAddToIPod = new System.Windows.Forms.CheckBox();
            this.glassButtonBack = new Glass.GlassButton();
            this.glassButtonNext = new Glass.GlassButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelCDInput.SuspendLayout();
            this.tableLayoutPanelRipCD.SuspendLayout();
            this.tableLayoutPanelRipCDTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRipCDTaggingYear)).BeginInit();
            this.tableLayoutPanelRipCDEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelCDInput
            // 
            this.tableLayoutPanelCDInput.ColumnCount = 2;
            this.tableLayoutPanelCDInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelCDInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCDInput.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanelCDInput.Controls.Add(this.comboBoxCDQuality, 0, 3);
            this.tableLayoutPanelCDInput.Controls.Add(this.glassButtonSelNone, 0, 6);
            this.tableLayoutPanelCDInput.Controls.Add(this.glassButtonSelAll, 0, 5);
            this.tableLayoutPanelCDInput.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelCDInput.Controls.Add(this.comboBoxCDDrive, 1, 0);
            this.tableLayoutPanelCDInput.Controls.Add(this.checkedListBoxCDTracks, 1, 1);
            this.tableLayoutPanelCDInput.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanelCDInput.Location = new System.Drawing.Point(7, 51);
            this.tableLayoutPanelCDInput.Name = "tableLayoutPanelCDInput";
            this.tableLayoutPanelCDInput.RowCount = 7;
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCDInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCDInput.Size = new System.Drawing.Size(537, 374);
            this.tableLayoutPanelCDInput.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(17, 201);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 26);
            this.label11.TabIndex = 20;
            this.label11.Text = "Quality:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxCDQuality
            // 
            this.comboBoxCDQuality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCDQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCDQuality.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCDQuality.FormattingEnabled = true;
            this.comboBoxCDQuality.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Extreme"});
            this.comboBoxCDQuality.Location = new System.Drawing.Point(3, 240);
            this.comboBoxCDQuality.Name = "comboBoxCDQuality";
            this.comboBoxCDQuality.Size = new System.Drawing.Size(94, 27);
            this.comboBoxCDQuality.TabIndex = 21;
            // 
            // glassButtonSelNone
            // 
            this.glassButtonSelNone.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSelNone.CornerRadius = 15;
            this.glassButtonSelNone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glassButtonSelNone.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonSelNone.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSelNone.Location = new System.Drawing.Point(3, 337);
            this.glassButtonSelNone.Name = "glassButtonSelNone";
            this.glassButtonSelNone.Size = new System.Drawing.Size(94, 34);
            this.glassButtonSelNone.TabIndex = 19;
            this.glassButtonSelNone.Text = "NONE";
            this.glassButtonSelNone.Click += new System.EventHandler(this.glassButtonSelNone_Click);
            // 
            // glassButtonSelAll
            // 
            this.glassButtonSelAll.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSelAll.CornerRadius = 15;
            this.glassButtonSelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glassButtonSelAll.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonSelAll.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSelAll.Location = new System.Drawing.Point(3, 297);
            this.glassButtonSelAll.Name = "glassButtonSelAll";
            this.glassButtonSelAll.Size = new System.Drawing.Size(94, 34);
            this.glassButtonSelAll.TabIndex = 19;
            this.glassButtonSelAll.Text = "ALL";
            this.glassButtonSelAll.Click += new System.EventHandler(this.glassButtonSelAll_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 26);
            this.label1.TabIndex = 19;
            this.label1.Text = "CD-Drive:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxCDDrive
            // 
            this.comboBoxCDDrive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCDDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCDDrive.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCDDrive.FormattingEnabled = true;
            this.comboBoxCDDrive.Location = new System.Drawing.Point(103, 6);
            this.comboBoxCDDrive.Name = "comboBoxCDDrive";
            this.comboBoxCDDrive.Size = new System.Drawing.Size(121, 27);
            this.comboBoxCDDrive.TabIndex = 20;
            this.comboBoxCDDrive.SelectedIndexChanged += new System.EventHandler(this.comboBoxCDDrive_SelectedIndexChanged);
            // 
            // checkedListBoxCDTracks
            // 
            this.checkedListBoxCDTracks.CheckOnClick = true;
            this.checkedListBoxCDTracks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxCDTracks.FormattingEnabled = true;
            this.checkedListBoxCDTracks.Location = new System.Drawing.Point(103, 43);
            this.checkedListBoxCDTracks.Name = "checkedListBoxCDTracks";
            this.tableLayoutPanelCDInput.SetRowSpan(this.checkedListBoxCDTracks, 6);
            this.checkedListBoxCDTracks.Size = new System.Drawing.Size(431, 319);
            this.checkedListBoxCDTracks.TabIndex = 21;
            this.checkedListBoxCDTracks.ThreeDCheckBoxes = true;
            this.checkedListBoxCDTracks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxCDTracks_ItemCheck);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 93);
            this.label2.TabIndex = 19;
            this.label2.Text = "Select Tracks:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutPanelRipCD
            // 
            this.tableLayoutPanelRipCD.ColumnCount = 5;
            this.tableLayoutPanelRipCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRipCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRipCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanelRipCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelRipCD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelRipCD.Controls.Add(this.label10, 0, 10);
            this.tableLayoutPanelRipCD.Controls.Add(this.labelCDTagHeadline, 0, 3);
            this.tableLayoutPanelRipCD.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanelRipCD.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanelRipCD.Controls.Add(this.label6, 0, 9);
            this.tableLayoutPanelRipCD.Controls.Add(this.label5, 0, 8);
            this.tableLayoutPanelRipCD.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanelRipCD.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanelRipCD.Controls.Add(this.textBoxCDAlbumTitle, 2, 1);
            this.tableLayoutPanelRipCD.Controls.Add(this.textBoxCDOutputfolder, 2, 0);
            this.tableLayoutPanelRipCD.Controls.Add(this.glassButtonCDStartRip, 2, 7);
            this.tableLayoutPanelRipCD.Controls.Add(this.labelCDRemaining, 2, 8);
            this.tableLayoutPanelRipCD.Controls.Add(this.progressBarCDStatus, 2, 9);
            this.tableLayoutPanelRipCD.Controls.Add(this.textBoxCDArtist, 1, 4);
            this.tableLayoutPanelRipCD.Controls.Add(this.textBoxCDTitle, 1, 5);
            this.tableLayoutPanelRipCD.Controls.Add(this.glassButtonCDPreviousTag, 4, 4);
            this.tableLayoutPanelRipCD.Controls.Add(this.glassButtonCDSaveTag, 4, 5);
            this.tableLayoutPanelRipCD.Controls.Add(this.glassButtonCDSerachOutput, 4, 0);
            this.tableLayoutPanelRipCD.Location = new System.Drawing.Point(7, 51);
            this.tableLayoutPanelRipCD.Name = "tableLayoutPanelRipCD";
            this.tableLayoutPanelRipCD.RowCount = 11;
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRipCD.Size = new System.Drawing.Size(538, 374);
            this.tableLayoutPanelRipCD.TabIndex = 19;
            this.tableLayoutPanelRipCD.Visible = false;
            this.tableLayoutPanelRipCD.VisibleChanged += new System.EventHandler(this.tableLayoutPanelRipCD_VisibleChanged);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.label10, 5);
            this.label10.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(83, 360);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(372, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "TIP: You could start the ripping and enter the artist/title while the CD is rippi" +
                "ng.";
            // 
            // labelCDTagHeadline
            // 
            this.labelCDTagHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCDTagHeadline.AutoSize = true;
            this.labelCDTagHeadline.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.labelCDTagHeadline, 5);
            this.labelCDTagHeadline.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCDTagHeadline.Location = new System.Drawing.Point(3, 107);
            this.labelCDTagHeadline.Name = "labelCDTagHeadline";
            this.labelCDTagHeadline.Size = new System.Drawing.Size(532, 26);
            this.labelCDTagHeadline.TabIndex = 22;
            this.labelCDTagHeadline.Text = "Enter Tag Information for Track";
            this.labelCDTagHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.label4, 2);
            this.label4.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 26);
            this.label4.TabIndex = 20;
            this.label4.Text = "Album Title:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.label3, 2);
            this.label3.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 26);
            this.label3.TabIndex = 20;
            this.label3.Text = "Output Folder:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.label6, 2);
            this.label6.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 327);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 26);
            this.label6.TabIndex = 21;
            this.label6.Text = "Current Track:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.label5, 2);
            this.label5.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 287);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 26);
            this.label5.TabIndex = 21;
            this.label5.Text = "Remaining:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 26);
            this.label8.TabIndex = 21;
            this.label8.Text = "Title:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 26);
            this.label7.TabIndex = 21;
            this.label7.Text = "Artist:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCDAlbumTitle
            // 
            this.textBoxCDAlbumTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.textBoxCDAlbumTitle, 3);
            this.textBoxCDAlbumTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCDAlbumTitle.Location = new System.Drawing.Point(149, 46);
            this.textBoxCDAlbumTitle.Name = "textBoxCDAlbumTitle";
            this.textBoxCDAlbumTitle.Size = new System.Drawing.Size(386, 27);
            this.textBoxCDAlbumTitle.TabIndex = 22;
            // 
            // textBoxCDOutputfolder
            // 
            this.textBoxCDOutputfolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.textBoxCDOutputfolder, 2);
            this.textBoxCDOutputfolder.Enabled = false;
            this.textBoxCDOutputfolder.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCDOutputfolder.Location = new System.Drawing.Point(149, 6);
            this.textBoxCDOutputfolder.Name = "textBoxCDOutputfolder";
            this.textBoxCDOutputfolder.Size = new System.Drawing.Size(294, 27);
            this.textBoxCDOutputfolder.TabIndex = 21;
            this.textBoxCDOutputfolder.Text = "C:\\";
            // 
            // glassButtonCDStartRip
            // 
            this.glassButtonCDStartRip.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCDStartRip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.glassButtonCDStartRip, 2);
            this.glassButtonCDStartRip.CornerRadius = 15;
            this.glassButtonCDStartRip.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonCDStartRip.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCDStartRip.Location = new System.Drawing.Point(149, 246);
            this.glassButtonCDStartRip.Name = "glassButtonCDStartRip";
            this.glassButtonCDStartRip.Size = new System.Drawing.Size(294, 27);
            this.glassButtonCDStartRip.TabIndex = 21;
            this.glassButtonCDStartRip.Text = "Start ripping...";
            this.glassButtonCDStartRip.Click += new System.EventHandler(this.glassButtonCDStartRip_Click);
            // 
            // labelCDRemaining
            // 
            this.labelCDRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCDRemaining.AutoSize = true;
            this.labelCDRemaining.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCD.SetColumnSpan(this.labelCDRemaining, 2);
            this.labelCDRemaining.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCDRemaining.Location = new System.Drawing.Point(149, 287);
            this.labelCDRemaining.Name = "labelCDRemaining";
            this.labelCDRemaining.Size = new System.Drawing.Size(294, 26);
            this.labelCDRemaining.TabIndex = 21;
            this.labelCDRemaining.Text = "0 / 0";
            this.labelCDRemaining.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBarCDStatus
            // 
            this.progressBarCDStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.progressBarCDStatus, 3);
            this.progressBarCDStatus.Location = new System.Drawing.Point(149, 328);
            this.progressBarCDStatus.Name = "progressBarCDStatus";
            this.progressBarCDStatus.Size = new System.Drawing.Size(386, 23);
            this.progressBarCDStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarCDStatus.TabIndex = 20;
            // 
            // textBoxCDArtist
            // 
            this.textBoxCDArtist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.textBoxCDArtist, 2);
            this.textBoxCDArtist.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCDArtist.Location = new System.Drawing.Point(76, 146);
            this.textBoxCDArtist.Name = "textBoxCDArtist";
            this.textBoxCDArtist.Size = new System.Drawing.Size(297, 27);
            this.textBoxCDArtist.TabIndex = 22;
            // 
            // textBoxCDTitle
            // 
            this.textBoxCDTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCD.SetColumnSpan(this.textBoxCDTitle, 2);
            this.textBoxCDTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCDTitle.Location = new System.Drawing.Point(76, 186);
            this.textBoxCDTitle.Name = "textBoxCDTitle";
            this.textBoxCDTitle.Size = new System.Drawing.Size(297, 27);
            this.textBoxCDTitle.TabIndex = 23;
            // 
            // glassButtonCDPreviousTag
            // 
            this.glassButtonCDPreviousTag.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCDPreviousTag.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonCDPreviousTag.CornerRadius = 15;
            this.glassButtonCDPreviousTag.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonCDPreviousTag.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCDPreviousTag.Location = new System.Drawing.Point(451, 146);
            this.glassButtonCDPreviousTag.Name = "glassButtonCDPreviousTag";
            this.glassButtonCDPreviousTag.Size = new System.Drawing.Size(84, 27);
            this.glassButtonCDPreviousTag.TabIndex = 25;
            this.glassButtonCDPreviousTag.Text = "Previous";
            this.glassButtonCDPreviousTag.Click += new System.EventHandler(this.glassButtonCDPreviousTag_Click);
            // 
            // glassButtonCDSaveTag
            // 
            this.glassButtonCDSaveTag.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCDSaveTag.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonCDSaveTag.CornerRadius = 15;
            this.glassButtonCDSaveTag.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonCDSaveTag.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCDSaveTag.Location = new System.Drawing.Point(451, 186);
            this.glassButtonCDSaveTag.Name = "glassButtonCDSaveTag";
            this.glassButtonCDSaveTag.Size = new System.Drawing.Size(84, 27);
            this.glassButtonCDSaveTag.TabIndex = 24;
            this.glassButtonCDSaveTag.Text = "Next";
            this.glassButtonCDSaveTag.Click += new System.EventHandler(this.glassButtonCDSaveTag_Click);
            // 
            // glassButtonCDSerachOutput
            // 
            this.glassButtonCDSerachOutput.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonCDSerachOutput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonCDSerachOutput.CornerRadius = 15;
            this.glassButtonCDSerachOutput.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonCDSerachOutput.GlowColor = System.Drawing.Color.Red;
            this.glassButtonCDSerachOutput.Location = new System.Drawing.Point(451, 6);
            this.glassButtonCDSerachOutput.Name = "glassButtonCDSerachOutput";
            this.glassButtonCDSerachOutput.Size = new System.Drawing.Size(84, 27);
            this.glassButtonCDSerachOutput.TabIndex = 20;
            this.glassButtonCDSerachOutput.Text = "Search...";
            this.glassButtonCDSerachOutput.Click += new System.EventHandler(this.glassButtonCDSerachOutput_Click);
            // 
            // tableLayoutPanelRipCDTag
            // 
            this.tableLayoutPanelRipCDTag.ColumnCount = 4;
            this.tableLayoutPanelRipCDTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelRipCDTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRipCDTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelRipCDTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label15, 0, 5);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label13, 0, 3);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.labelRipCDTagging, 0, 2);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.listViewRipCDTagListView, 0, 1);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label16, 2, 3);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label17, 2, 4);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.textBoxRipCDTaggingArtist, 1, 3);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.textBoxRipCDTaggingTitle, 1, 4);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.textBoxRipCDTaggingComment, 1, 5);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.numericUpDownRipCDTaggingYear, 3, 3);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.comboBoxRipCDTaggingGenre, 3, 4);
            this.tableLayoutPanelRipCDTag.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanelRipCDTag.Location = new System.Drawing.Point(7, 51);
            this.tableLayoutPanelRipCDTag.Name = "tableLayoutPanelRipCDTag";
            this.tableLayoutPanelRipCDTag.RowCount = 7;
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRipCDTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRipCDTag.Size = new System.Drawing.Size(537, 374);
            this.tableLayoutPanelRipCDTag.TabIndex = 20;
            this.tableLayoutPanelRipCDTag.Visible = false;
            this.tableLayoutPanelRipCDTag.VisibleChanged += new System.EventHandler(this.tableLayoutPanelRipCDTag_VisibleChanged);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(14, 308);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 26);
            this.label15.TabIndex = 21;
            this.label15.Text = "Comment:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(61, 273);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 26);
            this.label14.TabIndex = 21;
            this.label14.Text = "Title:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(52, 238);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 26);
            this.label13.TabIndex = 21;
            this.label13.Text = "Artist:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRipCDTagging
            // 
            this.labelRipCDTagging.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRipCDTagging.AutoSize = true;
            this.labelRipCDTagging.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCDTag.SetColumnSpan(this.labelRipCDTagging, 4);
            this.labelRipCDTagging.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRipCDTagging.Location = new System.Drawing.Point(3, 203);
            this.labelRipCDTagging.Name = "labelRipCDTagging";
            this.labelRipCDTagging.Size = new System.Drawing.Size(94, 26);
            this.labelRipCDTagging.TabIndex = 22;
            this.labelRipCDTagging.Text = "Edit Tags:";
            this.labelRipCDTagging.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listViewRipCDTagListView
            // 
            this.listViewRipCDTagListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.tableLayoutPanelRipCDTag.SetColumnSpan(this.listViewRipCDTagListView, 4);
            this.listViewRipCDTagListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRipCDTagListView.FullRowSelect = true;
            this.listViewRipCDTagListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRipCDTagListView.HideSelection = false;
            this.listViewRipCDTagListView.Location = new System.Drawing.Point(3, 33);
            this.listViewRipCDTagListView.MultiSelect = false;
            this.listViewRipCDTagListView.Name = "listViewRipCDTagListView";
            this.listViewRipCDTagListView.Size = new System.Drawing.Size(531, 163);
            this.listViewRipCDTagListView.TabIndex = 22;
            this.listViewRipCDTagListView.UseCompatibleStateImageBehavior = false;
            this.listViewRipCDTagListView.View = System.Windows.Forms.View.Details;
            this.listViewRipCDTagListView.SelectedIndexChanged += new System.EventHandler(this.listViewRipCDTagListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Track#";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Artist";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Title";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Year";
            this.columnHeader5.Width = 50;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Genre";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Comment";
            this.columnHeader7.Width = 150;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(308, 238);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 26);
            this.label16.TabIndex = 23;
            this.label16.Text = "Year:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(294, 273);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 26);
            this.label17.TabIndex = 24;
            this.label17.Text = "Genre:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRipCDTaggingArtist
            // 
            this.textBoxRipCDTaggingArtist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRipCDTaggingArtist.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRipCDTaggingArtist.Location = new System.Drawing.Point(123, 238);
            this.textBoxRipCDTaggingArtist.Name = "textBoxRipCDTaggingArtist";
            this.textBoxRipCDTaggingArtist.Size = new System.Drawing.Size(162, 27);
            this.textBoxRipCDTaggingArtist.TabIndex = 25;
            // 
            // textBoxRipCDTaggingTitle
            // 
            this.textBoxRipCDTaggingTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRipCDTaggingTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRipCDTaggingTitle.Location = new System.Drawing.Point(123, 273);
            this.textBoxRipCDTaggingTitle.Name = "textBoxRipCDTaggingTitle";
            this.textBoxRipCDTaggingTitle.Size = new System.Drawing.Size(162, 27);
            this.textBoxRipCDTaggingTitle.TabIndex = 26;
            // 
            // textBoxRipCDTaggingComment
            // 
            this.textBoxRipCDTaggingComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelRipCDTag.SetColumnSpan(this.textBoxRipCDTaggingComment, 3);
            this.textBoxRipCDTaggingComment.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRipCDTaggingComment.Location = new System.Drawing.Point(123, 308);
            this.textBoxRipCDTaggingComment.Name = "textBoxRipCDTaggingComment";
            this.textBoxRipCDTaggingComment.Size = new System.Drawing.Size(411, 27);
            this.textBoxRipCDTaggingComment.TabIndex = 27;
            // 
            // numericUpDownRipCDTaggingYear
            // 
            this.numericUpDownRipCDTaggingYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownRipCDTaggingYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownRipCDTaggingYear.Location = new System.Drawing.Point(371, 238);
            this.numericUpDownRipCDTaggingYear.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownRipCDTaggingYear.Name = "numericUpDownRipCDTaggingYear";
            this.numericUpDownRipCDTaggingYear.Size = new System.Drawing.Size(163, 27);
            this.numericUpDownRipCDTaggingYear.TabIndex = 28;
            this.numericUpDownRipCDTaggingYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxRipCDTaggingGenre
            // 
            this.comboBoxRipCDTaggingGenre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxRipCDTaggingGenre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRipCDTaggingGenre.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRipCDTaggingGenre.FormattingEnabled = true;
            this.comboBoxRipCDTaggingGenre.Location = new System.Drawing.Point(371, 275);
            this.comboBoxRipCDTaggingGenre.Name = "comboBoxRipCDTaggingGenre";
            this.comboBoxRipCDTaggingGenre.Size = new System.Drawing.Size(163, 23);
            this.comboBoxRipCDTaggingGenre.TabIndex = 29;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCDTag.SetColumnSpan(this.label9, 4);
            this.label9.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(122, 26);
            this.label9.TabIndex = 21;
            this.label9.Text = "Select Track:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutPanelRipCDEnd
            // 
            this.tableLayoutPanelRipCDEnd.ColumnCount = 2;
            this.tableLayoutPanelRipCDEnd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelRipCDEnd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRipCDEnd.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanelRipCDEnd.Controls.Add(this.label22, 0, 2);
            this.tableLayoutPanelRipCDEnd.Controls.Add(this.checkBoxRipCDAddToLibrary, 1, 6);
            this.tableLayoutPanelRipCDEnd.Controls.Add(this.checkBoxRipCDAddToIPod, 1, 4);
            this.tableLayoutPanelRipCDEnd.Location = new System.Drawing.Point(7, 51);
            this.tableLayoutPanelRipCDEnd.Name = "tableLayoutPanelRipCDEnd";
            this.tableLayoutPanelRipCDEnd.RowCount = 7;
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelRipCDEnd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRipCDEnd.Size = new System.Drawing.Size(537, 374);
            this.tableLayoutPanelRipCDEnd.TabIndex = 28;
            this.tableLayoutPanelRipCDEnd.Visible = false;
            this.tableLayoutPanelRipCDEnd.VisibleChanged += new System.EventHandler(this.tableLayoutPanelripCDEnd_VisibleChanged);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCDEnd.SetColumnSpan(this.label19, 2);
            this.label19.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(264, 33);
            this.label19.TabIndex = 29;
            this.label19.Text = "CD ripped successfully";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelRipCDEnd.SetColumnSpan(this.label22, 2);
            this.label22.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(3, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(409, 26);
            this.label22.TabIndex = 29;
            this.label22.Text = "     What would you like to do with the music?";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxRipCDAddToLibrary
            // 
            this.checkBoxRipCDAddToLibrary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRipCDAddToLibrary.AutoSize = true;
            this.checkBoxRipCDAddToLibrary.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRipCDAddToLibrary.Location = new System.Drawing.Point(53, 282);
            this.checkBoxRipCDAddToLibrary.Name = "checkBoxRipCDAddToLibrary";
            this.checkBoxRipCDAddToLibrary.Size = new System.Drawing.Size(153, 30);
            this.checkBoxRipCDAddToLibrary.TabIndex = 30;
            this.checkBoxRipCDAddToLibrary.Text = "Add to Library";
            this.checkBoxRipCDAddToLibrary.UseVisualStyleBackColor = true;
            // 
            // checkBoxRipCDAddToIPod
            // 
            this.checkBoxRipCDAddToIPod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRipCDAddToIPod.AutoSize = true;
            this.checkBoxRipCDAddToIPod.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRipCDAddToIPod.Location = new System.Drawing.Point(53, 145);
            this.checkBoxRipCDAddToIPod.Name = "checkBoxRipCDAddToIPod";
            this.checkBoxRipCDAddToIPod.Size = new System.Drawing.Size(143, 30);
            this.checkBoxRipCDAddToIPod.TabIndex = 31;
            this.checkBoxRipCDAddToIPod.Text = "Copy To iPod";
            this.checkBoxRipCDAddToIPod.UseVisualStyleBackColor = true;
            // 
            // glassButtonBack
            // 
            this.glassButtonBack.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonBack.CornerRadius = 15;
            this.glassButtonBack.Enabled = false;
            this.glassButtonBack.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonBack.GlowColor = System.Drawing.Color.Red;
            this.glassButtonBack.Location = new System.Drawing.Point(7, 438);
            this.glassButtonBack.Name = "glassButtonBack";
            this.glassButtonBack.Size = new System.Drawing.Size(171, 60);
            this.glassButtonBack.TabIndex = 15;
            this.glassButtonBack.Text = "BACK";
            this.glassButtonBack.Click += new System.EventHandler(this.glassButtonBack_Click);
            // 
            // glassButtonNext
            // 
            this.glassButtonNext.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonNext.CornerRadius = 15;
            this.glassButtonNext.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonNext.GlowColor = System.Drawing.Color.Red;
            this.glassButtonNext.Location = new System.Drawing.Point(374, 438);
            this.glassButtonNext.Name = "glassButtonNext";
            this.glassButtonNext.Size = new System.Drawing.Size(171, 60);
            this.glassButtonNext.TabIndex = 14;
            this.glassButtonNext.Text = "NEXT";
            this.glassButtonNext.Click += new System.EventHandler(this.glassButtonNext_Click);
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
            this.lblTitle.TabIndex = 143;
            this.lblTitle.Text = "Rip From CD";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CreateMusicControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tableLayoutPanelRipCDEnd);
            this.Controls.Add(this.tableLayoutPanelCDInput);
            this.Controls.Add(this.tableLayoutPanelRipCD);
            this.Controls.Add(this.tableLayoutPanelRipCDTag);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.glassButtonBack);
            this.Controls.Add(this.glassButtonNext);
            this.Name = "CreateMusicControl";
            this.tableLayoutPanelCDInput.ResumeLayout(false);
            this.tableLayoutPanelCDInput.PerformLayout();
            this.tableLayoutPanelRipCD.ResumeLayout(false);
            this.tableLayoutPanelRipCD.PerformLayout();
            this.tableLayoutPanelRipCDTag.ResumeLayout(false);
            this.tableLayoutPanelRipCDTag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRipCDTaggingYear)).EndInit();
            this.tableLayoutPanelRipCDEnd.ResumeLayout(false);
            this.tableLayoutPanelRipCDEnd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Glass.GlassButton glassButtonNext;
        public Glass.GlassButton glassButtonBack;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCDInput;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCDDrive;
        private System.Windows.Forms.CheckedListBox checkedListBoxCDTracks;
        public Glass.GlassButton glassButtonSelNone;
        public Glass.GlassButton glassButtonSelAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRipCD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxCDAlbumTitle;
        private System.Windows.Forms.Label label4;
        public Glass.GlassButton glassButtonCDSerachOutput;
        private System.Windows.Forms.TextBox textBoxCDOutputfolder;
        private System.Windows.Forms.Label labelCDRemaining;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBarCDStatus;
        private System.Windows.Forms.Label label6;
        public Glass.GlassButton glassButtonCDStartRip;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxCDTitle;
        private System.Windows.Forms.TextBox textBoxCDArtist;
        public Glass.GlassButton glassButtonCDPreviousTag;
        private System.Windows.Forms.Label labelCDTagHeadline;
        public Glass.GlassButton glassButtonCDSaveTag;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxCDQuality;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRipCDTag;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListView listViewRipCDTagListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label labelRipCDTagging;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxRipCDTaggingArtist;
        private System.Windows.Forms.TextBox textBoxRipCDTaggingTitle;
        private System.Windows.Forms.TextBox textBoxRipCDTaggingComment;
        private System.Windows.Forms.NumericUpDown numericUpDownRipCDTaggingYear;
        private System.Windows.Forms.ComboBox comboBoxRipCDTaggingGenre;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRipCDEnd;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBoxRipCDAddToLibrary;
        private System.Windows.Forms.CheckBox checkBoxRipCDAddToIPod;
        protected System.Windows.Forms.Label lblTitle;
    }
}
