using System;
using System.Windows.Forms;
namespace BelnoTor.LivePlayer
{
    partial class frmLiveCoursesList
    {
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.pnlCourses = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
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
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Location = new System.Drawing.Point(12, 10);
            this.pnlHeader.Name = "pnlHeader";
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(12, 40);
            this.picLogo.Name = "picLogo";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 70);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Live Courses";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Location = new System.Drawing.Point(12, 100);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Text = "";
            // 
            // pnlCourses
            // 
            this.pnlCourses.Location = new System.Drawing.Point(12, 130);
            this.pnlCourses.Name = "pnlCourses";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 160);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "";
            // 
            // tabCourses
            // 
            this.tabCourses.Location = new System.Drawing.Point(12, 130);
            this.tabCourses.Name = "tabCourses";
            // 
            // tabCurrentWeek
            // 
            this.tabCurrentWeek.Location = new System.Drawing.Point(12, 220);
            this.tabCurrentWeek.Name = "tabCurrentWeek";
            this.tabCurrentWeek.Text = "Current Week";
            // 
            // tabAllCourses
            // 
            this.tabAllCourses.Location = new System.Drawing.Point(12, 250);
            this.tabAllCourses.Name = "tabAllCourses";
            this.tabAllCourses.Text = "All";
            // 
            // tabPastCourses
            // 
            this.tabPastCourses.Location = new System.Drawing.Point(12, 280);
            this.tabPastCourses.Name = "tabPastCourses";
            this.tabPastCourses.Text = "Past";
            // 
            // tabFutureCourses
            // 
            this.tabFutureCourses.Location = new System.Drawing.Point(12, 310);
            this.tabFutureCourses.Name = "tabFutureCourses";
            this.tabFutureCourses.Text = "Future";
            // 
            // tabNotOffered
            // 
            this.tabNotOffered.Location = new System.Drawing.Point(12, 340);
            this.tabNotOffered.Name = "tabNotOffered";
            this.tabNotOffered.Text = "Not Offered";
            // 
            // dgvCurrentWeek
            // 
            this.dgvCurrentWeek.Location = new System.Drawing.Point(12, 370);
            this.dgvCurrentWeek.Name = "dgvCurrentWeek";
            // 
            // dgvAllCourses
            // 
            this.dgvAllCourses.Location = new System.Drawing.Point(12, 400);
            this.dgvAllCourses.Name = "dgvAllCourses";
            // 
            // dgvPastCourses
            // 
            this.dgvPastCourses.Location = new System.Drawing.Point(12, 430);
            this.dgvPastCourses.Name = "dgvPastCourses";
            // 
            // dgvFutureCourses
            // 
            this.dgvFutureCourses.Location = new System.Drawing.Point(12, 460);
            this.dgvFutureCourses.Name = "dgvFutureCourses";
            // 
            // dgvNotOffered
            // 
            this.dgvNotOffered.Location = new System.Drawing.Point(12, 490);
            this.dgvNotOffered.Name = "dgvNotOffered";
            // 
            // colSectionName1
            // 
            this.colSectionName1.HeaderText = "Section";
            this.colSectionName1.Name = "colSectionName1";
            // 
            // colSectionName2
            // 
            this.colSectionName2.HeaderText = "Section";
            this.colSectionName2.Name = "colSectionName2";
            // 
            // colSectionName3
            // 
            this.colSectionName3.HeaderText = "Section";
            this.colSectionName3.Name = "colSectionName3";
            // 
            // colSectionName4
            // 
            this.colSectionName4.HeaderText = "Section";
            this.colSectionName4.Name = "colSectionName4";
            // 
            // colSectionName5
            // 
            this.colSectionName5.HeaderText = "Section";
            this.colSectionName5.Name = "colSectionName5";
            // 
            // btnJoin
            // 
            this.btnJoin.Location = new System.Drawing.Point(12, 520);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Text = "Join";
            this.btnJoin.Click += new EventHandler(this.btnJoin_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 550);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.dgvCurrentWeek.Columns.Add(this.colSectionName1);
            this.colSectionName1.DataPropertyName = "SectionName";
            this.dgvCurrentWeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrentWeek.ReadOnly = true;
            this.dgvCurrentWeek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabCurrentWeek.Controls.Add(this.dgvCurrentWeek);
            this.tabCourses.TabPages.Add(this.tabCurrentWeek);
            this.dgvAllCourses.Columns.Add(this.colSectionName2);
            this.colSectionName2.DataPropertyName = "SectionName";
            this.dgvAllCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAllCourses.ReadOnly = true;
            this.dgvAllCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabAllCourses.Controls.Add(this.dgvAllCourses);
            this.tabCourses.TabPages.Add(this.tabAllCourses);
            this.dgvPastCourses.Columns.Add(this.colSectionName3);
            this.colSectionName3.DataPropertyName = "SectionName";
            this.dgvPastCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPastCourses.ReadOnly = true;
            this.dgvPastCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabPastCourses.Controls.Add(this.dgvPastCourses);
            this.tabCourses.TabPages.Add(this.tabPastCourses);
            this.dgvFutureCourses.Columns.Add(this.colSectionName4);
            this.colSectionName4.DataPropertyName = "SectionName";
            this.dgvFutureCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFutureCourses.ReadOnly = true;
            this.dgvFutureCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabFutureCourses.Controls.Add(this.dgvFutureCourses);
            this.tabCourses.TabPages.Add(this.tabFutureCourses);
            this.dgvNotOffered.Columns.Add(this.colSectionName5);
            this.colSectionName5.DataPropertyName = "SectionName";
            this.dgvNotOffered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNotOffered.ReadOnly = true;
            this.dgvNotOffered.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tabNotOffered.Controls.Add(this.dgvNotOffered);
            this.tabCourses.TabPages.Add(this.tabNotOffered);
            this.tabCourses.Size = new System.Drawing.Size(690, 300);
            // 
            // frmLiveCoursesList
            // 
            this.ClientSize = new System.Drawing.Size(720, 520);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.pnlCourses);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tabCourses);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.btnClose);
            this.Name = "frmLiveCoursesList";
            this.Text = "Live Courses";
            this.Load += new EventHandler(this.frmLiveCoursesList_Load);
            this.Activated += new EventHandler(this.frmLiveCoursesList_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
