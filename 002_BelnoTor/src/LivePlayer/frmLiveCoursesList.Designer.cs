namespace BelnoTor.LivePlayer
{
    partial class frmLiveCoursesList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlCourses = new System.Windows.Forms.Panel();
            this.tabCourses = new System.Windows.Forms.TabControl();
            this.tabCurrentWeek = new System.Windows.Forms.TabPage();
            this.tabAllCourses = new System.Windows.Forms.TabPage();
            this.tabPastCourses = new System.Windows.Forms.TabPage();
            this.tabFutureCourses = new System.Windows.Forms.TabPage();
            this.tabNotOffered = new System.Windows.Forms.TabPage();
            this.dgvCurrentWeek = new System.Windows.Forms.DataGridView();
            this.dgvAllCourses = new System.Windows.Forms.DataGridView();
            this.dgvPastCourses = new System.Windows.Forms.DataGridView();
            this.dgvFutureCourses = new System.Windows.Forms.DataGridView();
            this.dgvNotOffered = new System.Windows.Forms.DataGridView();
            this.colSectionName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionName4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSectionName5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnJoin = new BelnoTor.RoundedButton();
            this.btnClose = new BelnoTor.RoundedButton();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlCourses.SuspendLayout();
            this.tabCourses.SuspendLayout();
            this.tabCurrentWeek.SuspendLayout();
            this.tabAllCourses.SuspendLayout();
            this.tabPastCourses.SuspendLayout();
            this.tabFutureCourses.SuspendLayout();
            this.tabNotOffered.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPastCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFutureCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotOffered)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.picLogo);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(720, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogo.Image = global::BelnoTor.Properties.Resources.AppIcon.ToBitmap();
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(40, 40);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(60, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Live Courses";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Location = new System.Drawing.Point(62, 38);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.TabIndex = 2;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 72);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 1;
            // 
            // pnlCourses
            // 
            this.pnlCourses.Controls.Add(this.tabCourses);
            this.pnlCourses.Location = new System.Drawing.Point(12, 94);
            this.pnlCourses.Name = "pnlCourses";
            this.pnlCourses.Size = new System.Drawing.Size(696, 370);
            this.pnlCourses.TabIndex = 2;
            // 
            // tabCourses
            // 
            this.tabCourses.Controls.Add(this.tabCurrentWeek);
            this.tabCourses.Controls.Add(this.tabAllCourses);
            this.tabCourses.Controls.Add(this.tabPastCourses);
            this.tabCourses.Controls.Add(this.tabFutureCourses);
            this.tabCourses.Controls.Add(this.tabNotOffered);
            this.tabCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCourses.Location = new System.Drawing.Point(0, 0);
            this.tabCourses.Name = "tabCourses";
            this.tabCourses.SelectedIndex = 0;
            this.tabCourses.Size = new System.Drawing.Size(696, 370);
            this.tabCourses.TabIndex = 0;
            // 
            // tabCurrentWeek
            // 
            this.tabCurrentWeek.Controls.Add(this.dgvCurrentWeek);
            this.tabCurrentWeek.Location = new System.Drawing.Point(4, 22);
            this.tabCurrentWeek.Name = "tabCurrentWeek";
            this.tabCurrentWeek.Size = new System.Drawing.Size(688, 344);
            this.tabCurrentWeek.TabIndex = 0;
            this.tabCurrentWeek.Text = "Current Week";
            // 
            // tabAllCourses
            // 
            this.tabAllCourses.Controls.Add(this.dgvAllCourses);
            this.tabAllCourses.Location = new System.Drawing.Point(4, 22);
            this.tabAllCourses.Name = "tabAllCourses";
            this.tabAllCourses.Size = new System.Drawing.Size(688, 344);
            this.tabAllCourses.TabIndex = 1;
            this.tabAllCourses.Text = "All";
            // 
            // tabPastCourses
            // 
            this.tabPastCourses.Controls.Add(this.dgvPastCourses);
            this.tabPastCourses.Location = new System.Drawing.Point(4, 22);
            this.tabPastCourses.Name = "tabPastCourses";
            this.tabPastCourses.Size = new System.Drawing.Size(688, 344);
            this.tabPastCourses.TabIndex = 2;
            this.tabPastCourses.Text = "Past";
            // 
            // tabFutureCourses
            // 
            this.tabFutureCourses.Controls.Add(this.dgvFutureCourses);
            this.tabFutureCourses.Location = new System.Drawing.Point(4, 22);
            this.tabFutureCourses.Name = "tabFutureCourses";
            this.tabFutureCourses.Size = new System.Drawing.Size(688, 344);
            this.tabFutureCourses.TabIndex = 3;
            this.tabFutureCourses.Text = "Future";
            // 
            // tabNotOffered
            // 
            this.tabNotOffered.Controls.Add(this.dgvNotOffered);
            this.tabNotOffered.Location = new System.Drawing.Point(4, 22);
            this.tabNotOffered.Name = "tabNotOffered";
            this.tabNotOffered.Size = new System.Drawing.Size(688, 344);
            this.tabNotOffered.TabIndex = 4;
            this.tabNotOffered.Text = "Not Offered";
            // 
            // dgvCurrentWeek
            // 
            this.dgvCurrentWeek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSectionName1});
            this.dgvCurrentWeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrentWeek.Location = new System.Drawing.Point(0, 0);
            this.dgvCurrentWeek.Name = "dgvCurrentWeek";
            this.dgvCurrentWeek.ReadOnly = true;
            this.dgvCurrentWeek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCurrentWeek.Size = new System.Drawing.Size(688, 344);
            this.dgvCurrentWeek.TabIndex = 0;
            // 
            // dgvAllCourses
            // 
            this.dgvAllCourses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSectionName2});
            this.dgvAllCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAllCourses.Location = new System.Drawing.Point(0, 0);
            this.dgvAllCourses.Name = "dgvAllCourses";
            this.dgvAllCourses.ReadOnly = true;
            this.dgvAllCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllCourses.Size = new System.Drawing.Size(688, 344);
            this.dgvAllCourses.TabIndex = 0;
            // 
            // dgvPastCourses
            // 
            this.dgvPastCourses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSectionName3});
            this.dgvPastCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPastCourses.Location = new System.Drawing.Point(0, 0);
            this.dgvPastCourses.Name = "dgvPastCourses";
            this.dgvPastCourses.ReadOnly = true;
            this.dgvPastCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPastCourses.Size = new System.Drawing.Size(688, 344);
            this.dgvPastCourses.TabIndex = 0;
            // 
            // dgvFutureCourses
            // 
            this.dgvFutureCourses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSectionName4});
            this.dgvFutureCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFutureCourses.Location = new System.Drawing.Point(0, 0);
            this.dgvFutureCourses.Name = "dgvFutureCourses";
            this.dgvFutureCourses.ReadOnly = true;
            this.dgvFutureCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFutureCourses.Size = new System.Drawing.Size(688, 344);
            this.dgvFutureCourses.TabIndex = 0;
            // 
            // dgvNotOffered
            // 
            this.dgvNotOffered.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSectionName5});
            this.dgvNotOffered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotOffered.Location = new System.Drawing.Point(0, 0);
            this.dgvNotOffered.Name = "dgvNotOffered";
            this.dgvNotOffered.ReadOnly = true;
            this.dgvNotOffered.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotOffered.Size = new System.Drawing.Size(688, 344);
            this.dgvNotOffered.TabIndex = 0;
            // 
            // colSectionName1
            // 
            this.colSectionName1.DataPropertyName = "SectionName";
            this.colSectionName1.HeaderText = "Section";
            this.colSectionName1.Name = "colSectionName1";
            // 
            // colSectionName2
            // 
            this.colSectionName2.DataPropertyName = "SectionName";
            this.colSectionName2.HeaderText = "Section";
            this.colSectionName2.Name = "colSectionName2";
            // 
            // colSectionName3
            // 
            this.colSectionName3.DataPropertyName = "SectionName";
            this.colSectionName3.HeaderText = "Section";
            this.colSectionName3.Name = "colSectionName3";
            // 
            // colSectionName4
            // 
            this.colSectionName4.DataPropertyName = "SectionName";
            this.colSectionName4.HeaderText = "Section";
            this.colSectionName4.Name = "colSectionName4";
            // 
            // colSectionName5
            // 
            this.colSectionName5.DataPropertyName = "SectionName";
            this.colSectionName5.HeaderText = "Section";
            this.colSectionName5.Name = "colSectionName5";
            // 
            // btnJoin
            // 
            this.btnJoin.Location = new System.Drawing.Point(508, 476);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(96, 30);
            this.btnJoin.TabIndex = 3;
            this.btnJoin.Text = "Join";
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(612, 476);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLiveCoursesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlCourses);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.btnClose);
            this.Name = "frmLiveCoursesList";
            this.Text = "Live Courses";
            this.Activated += new System.EventHandler(this.frmLiveCoursesList_Activated);
            this.Load += new System.EventHandler(this.frmLiveCoursesList_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlCourses.ResumeLayout(false);
            this.tabCourses.ResumeLayout(false);
            this.tabCurrentWeek.ResumeLayout(false);
            this.tabAllCourses.ResumeLayout(false);
            this.tabPastCourses.ResumeLayout(false);
            this.tabFutureCourses.ResumeLayout(false);
            this.tabNotOffered.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPastCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFutureCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotOffered)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
