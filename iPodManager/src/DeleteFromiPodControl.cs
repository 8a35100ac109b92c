/*
 * Shows a list of tracks in which only the Artist, Title and Album columns have width. The user
 * can sort by a clicked column and find rows by keywords typed in the search box, and pressing
 * Enter in the box runs the same search as the Search button. A repeated search with unchanged
 * text resumes after the selected row and wraps to the top, so each press steps to the next match.
 * The list, progress bar and disabled delete button are public fields with no handlers attached in
 * this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace iPod_Manager
{
    public class DeleteFromiPodControl : BaseControl
    {
        #region Standard Windows Form
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ListView listViewIPod;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        public Glass.GlassButton glassButtonDeleteFromIPod;
        public System.Windows.Forms.ProgressBar prbProgress;
        protected System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtSearch;
        public Glass.GlassButton glassButtonSearch;
        public Glass.GlassButton glassButtonEditTags;

        #endregion

        ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Holds the trimmed, lower-cased text of the previous search, which decides whether a new
        /// search continues from the selected row.
        /// </summary>
        string strLastSearch;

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
            this.glassButtonDeleteFromIPod = new Glass.GlassButton();
            this.prbProgress = new System.Windows.Forms.ProgressBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.glassButtonSearch = new Glass.GlassButton();
            this.glassButtonEditTags = new Glass.GlassButton();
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
            this.listViewIPod.Location = new System.Drawing.Point(3, 70);
            this.listViewIPod.Name = "listViewIPod";
            this.listViewIPod.Size = new System.Drawing.Size(546, 399);
            this.listViewIPod.TabIndex = 153;
            this.listViewIPod.UseCompatibleStateImageBehavior = false;
            this.listViewIPod.View = System.Windows.Forms.View.Details;
            this.listViewIPod.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewIPod_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Artist";
            this.columnHeader1.Width = 172;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Title";
            this.columnHeader2.Width = 171;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Album";
            this.columnHeader3.Width = 171;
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
            this.columnHeader5.Width = 0;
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
            // glassButtonDeleteFromIPod
            // 
            this.glassButtonDeleteFromIPod.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonDeleteFromIPod.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonDeleteFromIPod.CornerRadius = 15;
            this.glassButtonDeleteFromIPod.Enabled = false;
            this.glassButtonDeleteFromIPod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonDeleteFromIPod.GlowColor = System.Drawing.Color.Red;
            this.glassButtonDeleteFromIPod.Location = new System.Drawing.Point(3, 472);
            this.glassButtonDeleteFromIPod.Name = "glassButtonDeleteFromIPod";
            this.glassButtonDeleteFromIPod.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonDeleteFromIPod.Size = new System.Drawing.Size(149, 27);
            this.glassButtonDeleteFromIPod.TabIndex = 151;
            this.glassButtonDeleteFromIPod.Text = "Delete from iPod";
            // 
            // prbProgress
            // 
            this.prbProgress.Location = new System.Drawing.Point(158, 476);
            this.prbProgress.Maximum = 0;
            this.prbProgress.Name = "prbProgress";
            this.prbProgress.Size = new System.Drawing.Size(302, 23);
            this.prbProgress.TabIndex = 152;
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
            this.lblTitle.Text = "Delete Music From iPod";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(3, 44);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(149, 20);
            this.txtSearch.TabIndex = 162;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // glassButtonSearch
            // 
            this.glassButtonSearch.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonSearch.CornerRadius = 15;
            this.glassButtonSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonSearch.GlowColor = System.Drawing.Color.Red;
            this.glassButtonSearch.Location = new System.Drawing.Point(158, 40);
            this.glassButtonSearch.Name = "glassButtonSearch";
            this.glassButtonSearch.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonSearch.Size = new System.Drawing.Size(81, 27);
            this.glassButtonSearch.TabIndex = 161;
            this.glassButtonSearch.Text = "Search";
            this.glassButtonSearch.ToolTipText = "Search selected folder and sub-folders for a music file";
            this.glassButtonSearch.Click += new System.EventHandler(this.glassButtonSearch_Click);
            // 
            // glassButtonEditTags
            // 
            this.glassButtonEditTags.AlternativeFocusBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonEditTags.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.glassButtonEditTags.CornerRadius = 15;
            this.glassButtonEditTags.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.glassButtonEditTags.GlowColor = System.Drawing.Color.Red;
            this.glassButtonEditTags.Location = new System.Drawing.Point(245, 40);
            this.glassButtonEditTags.Name = "glassButtonEditTags";
            this.glassButtonEditTags.OuterBorderColor = System.Drawing.Color.Transparent;
            this.glassButtonEditTags.Size = new System.Drawing.Size(149, 27);
            this.glassButtonEditTags.TabIndex = 160;
            this.glassButtonEditTags.Text = "Edit Music Tags";
            this.glassButtonEditTags.ToolTipText = "Edit the tag information for a music file";
            this.glassButtonEditTags.Visible = false;
            // 
            // DeleteFromiPodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.glassButtonSearch);
            this.Controls.Add(this.glassButtonEditTags);
            this.Controls.Add(this.listViewIPod);
            this.Controls.Add(this.glassButtonDeleteFromIPod);
            this.Controls.Add(this.prbProgress);
            this.Controls.Add(this.lblTitle);
            this.Name = "DeleteFromiPodControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructors

        public DeleteFromiPodControl()
        {
            this.InitializeComponent();
            lvwColumnSorter = new ListViewColumnSorter();
            this.listViewIPod.ListViewItemSorter = lvwColumnSorter;
        }

        #endregion

        #region Sorting

        private void listViewIPod_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Order is always reset to ascending, so clicking the same column twice does not
            // reverse it. Sorting also changes the row indexes that a repeated search resumes
            // from.
            lvwColumnSorter.SortColumn = e.Column;
            lvwColumnSorter.Order = SortOrder.Ascending;

            listViewIPod.Sort();
        }

        #endregion

        private void glassButtonSearch_Click(object sender, EventArgs e)
        {
            //innit vars
            string searchingFor;
            string[] arrStrings;
            int intIndex = 0;
            int intCounter = 0;

            //get keywords
            searchingFor = txtSearch.Text.Trim().ToLower();
            // Splitting on single spaces keeps empty tokens: "abba  gold" gives "abba", "",
            // "gold". Every text contains the empty token, so it always counts as matched.
            arrStrings = searchingFor.Split(' ');

            //if search string is empty - return
            if (searchingFor.Length < 1)
            {
                return;
            }

            //set start-index for search
            if (searchingFor == strLastSearch && listViewIPod.SelectedItems.Count > 0)
            {
                // With ten rows and row 6 selected, the search starts at row 7; if the last row,
                // 9, is selected, the start wraps to 0.
                intIndex = listViewIPod.SelectedItems[0].Index + 1;
                if (intIndex >= listViewIPod.Items.Count)
                {
                    intIndex = 0;
                }
            }
            //unselect all selected items
            while (listViewIPod.SelectedItems.Count > 0)
            {
                // Items are deselected one at a time because SelectedItems shrinks as each is
                // cleared, so it cannot be enumerated while it changes.
                listViewIPod.SelectedItems[0].Selected = false;
            }
            //save last search string
            strLastSearch = searchingFor;

            //search
            for (int intCounter1 = 1; intCounter1 <= 2; intCounter1++)
            {
                // The first pass scans from the start row to the end. The second, after the start
                // is reset to 0, scans the whole list, so rows before the start are reached too.
                for (int intCounter2 = intIndex; intCounter2 < listViewIPod.Items.Count; intCounter2++)
                {
                    intCounter = 0;
                    // Each token counts at most once per row: it is tried on the item text, then
                    // on sub-items 1 and 2, and the row matches as soon as the count reaches the
                    // number of tokens. Rows must carry at least three sub-items, because
                    // sub-items 1 and 2 are read whenever a token is missing from the item text.
                    foreach (string searchstring in arrStrings)
                    {
                        if (listViewIPod.Items[intCounter2].Text.ToLower().Contains(searchstring))
                        {
                            intCounter = intCounter + 1;
                            if (intCounter == arrStrings.GetUpperBound(0) + 1)
                            {
                                // Scrolls to the row, makes it the focused and only selected item,
                                // and moves keyboard focus to the list; a repeated search resumes
                                // after this selection.
                                listViewIPod.Items[intCounter2].EnsureVisible();
                                listViewIPod.Items[intCounter2].Focused = true;
                                listViewIPod.Items[intCounter2].Selected = true;
                                listViewIPod.Focus();
                                return;
                            }
                        }
                        else if (listViewIPod.Items[intCounter2].SubItems[1].Text.ToLower().Contains(searchstring))
                        {
                            intCounter = intCounter + 1;
                            if (intCounter == arrStrings.GetUpperBound(0) + 1)
                            {
                                listViewIPod.Items[intCounter2].EnsureVisible();
                                listViewIPod.Items[intCounter2].Focused = true;
                                listViewIPod.Items[intCounter2].Selected = true;
                                listViewIPod.Focus();
                                return;
                            }
                        }
                        else if (listViewIPod.Items[intCounter2].SubItems[2].Text.ToLower().Contains(searchstring))
                        {
                            intCounter = intCounter + 1;
                            if (intCounter == arrStrings.GetUpperBound(0) + 1)
                            {
                                listViewIPod.Items[intCounter2].EnsureVisible();
                                listViewIPod.Items[intCounter2].Focused = true;
                                listViewIPod.Items[intCounter2].Selected = true;
                                listViewIPod.Focus();
                                return;
                            }
                        }
                    }
                }
                intIndex = 0;
            }

            //if nothing found, display result
            MessageBox.Show("Search finished without any results.", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Marking the key handled stops the text box from processing the Enter character.
                // The search handler reads neither its sender nor its arguments, so passing null
                // is harmless.
                e.Handled = true;
                glassButtonSearch_Click(this, null);
            }
        }
    }
}
