/*
 * Manages named bookmarks at the current playback position of a player form. The caller sets
 * mainForm, userObj, subjectName and userType before showing it. Load fills the list with the
 * user's module and subject names, or for students with their bookmarks for the current subject.
 * Enter in the name box stores the player's elapsed time as a Bookmark on userObj.Bookmark and
 * lists its name, and the delete picture removes the selected bookmark from both. Duplicate names
 * are rejected case-insensitively.
 */
using AbstractDAL.OldPlayer.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    public class frmBookmark : Form
    {
        private NorritorLogin user;
        /// <summary>
        /// Player form that SaveBookmark reads Duration, _model and the elapsed-time label from.
        /// </summary>
        private frmMediaPlayer main;
        public frmMediaPlayer mainForm
        {
            get { return main; }
            set { main = value; }
        }
        public NorritorLogin userObj
        {
            get { return user; }
            set { user = value; }
        }
        /// <summary>
        /// Stored on each new bookmark and used by Load to filter a student's bookmarks, compared
        /// case-insensitively.
        /// </summary>
        private string subject;
        public string subjectName
        {
            get { return subject; }
            set { subject = value; }
        }
        /// <summary>
        /// Only the exact value "Student" makes Load list bookmarks; any other value lists module
        /// and subject names.
        /// </summary>
        private string usertype;
        public string userType
        {
            get { return usertype; }
            set { usertype = value; }
        }
        public frmBookmark()
        {
            InitializeComponent();

            CenterToParent(); 
        }

        /// <summary>
        /// Adds the typed name to the list only, without creating a Bookmark on userObj. A
        /// case-insensitive duplicate clears the box and shows a message; otherwise the new item is
        /// selected.
        /// </summary>
        private void AddBookmarkName(object sender, EventArgs e)
        {

            foreach (String item in lstBookmarks.Items)
            {
                if (item.ToLower() == txtBookmarkName.Text.ToLower())
                {
                    txtBookmarkName.Text = "";
                    MessageBox.Show("Bookmark name already present!");
                    return;
                }
            }
            lstBookmarks.Items.Add(txtBookmarkName.Text);
            lstBookmarks.SelectedIndex = lstBookmarks.Items.Count - 1;
            txtBookmarkName.Text = "";
        }

        private void SaveBookmark(object sender, EventArgs e)
        {
            // Nothing is saved while the player reports zero duration or has no model.
            if(mainForm.Duration == 0 || mainForm._model == null)
            {
                return;
            }
            // In both branches the elapsed-time label text is parsed as an integer and pushed into
            // the stream position. The label must hold a whole number, or Convert.ToInt32 throws a
            // FormatException.
            if (!mainForm.isVideoPlaying)
            {
                mainForm._model.StreamSource.Position = Convert.ToInt32(mainForm.pictorLayout.mediaBarTimeElapsed.Text);
            }
            else
            {
                mainForm._model.StreamSource.Position = Convert.ToInt32(mainForm.pictorLayout.mediaBarTimeElapsed.Text);
            }
            // Despite its name, this holds the stream position that becomes the bookmark's Date.
            double captureDate = mainForm._model.StreamSource.Position;

            if (txtBookmarkName.Text != "")
            {
                int j = 0;
                // Case-insensitive comparison, so "Intro" and "intro" count as the same name.
                foreach (String item in lstBookmarks.Items)
                {
                    if (item.ToLower() == txtBookmarkName.Text.ToLower())
                    {
                        j += 1;
                    }
                }
                if (j >= 1)
                {
                    txtBookmarkName.Text = "";
                    MessageBox.Show("Bookmark name already present!");
                    return;
                }
                // In quiz mode nothing is recorded and the typed name stays in the box.
                if (!userObj.isQuiz)
                {
                    Bookmark boo = new Bookmark();
                    boo.Date = captureDate;
                    boo.Username = userObj.UserName;
                    boo.Bookmark_Name = txtBookmarkName.Text;
                    boo.Subject_Name = subjectName;
                    boo.Type = userObj.Type;
                    // The bookmark is always tagged "User", whatever the form's userType.
                    boo.userType = "User";
                    boo.Membership_No = userObj.MembershipNo;
                    userObj.Bookmark.Add(boo);
                    lstBookmarks.Items.Add(txtBookmarkName.Text);
                    lstBookmarks.SelectedIndex = lstBookmarks.Items.Count - 1;
                    txtBookmarkName.Text = "";
                }
            }
            else
            {
                MessageBox.Show("Please enter a bookmark name!");
            }
        }

        /// <summary>
        /// Enter in the name box saves a bookmark at the player's position.
        /// </summary>
        private void txtBookmarkName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SaveBookmark(sender, e);
            }
        }

        /// <summary>
        /// Removes only the first Bookmark whose name matches the selected text exactly, which is
        /// case-sensitive unlike the duplicate check. If the text matches no bookmark, for example
        /// a listed module name, nothing is removed. Selection then moves to the last item, or to
        /// -1 when the list is empty.
        /// </summary>
        private void picDeleteBookmark_Click(object sender, EventArgs e)
        {
            List<Bookmark> forRemove = new List<Bookmark>();
            foreach (Bookmark item in userObj.Bookmark)
            {
                if (item.Bookmark_Name == lstBookmarks.Text)
                {
                    forRemove.Add(item);
                    break;
                }
            }
            foreach (Bookmark removeItem in forRemove)
            {
                userObj.Bookmark.Remove(removeItem);
                lstBookmarks.Items.Remove(removeItem.Bookmark_Name);
            }
            lstBookmarks.SelectedIndex = lstBookmarks.Items.Count - 1;
            if (lstBookmarks.Items.Count == 0)
            {
                txtBookmarkName.Text = "";
            }
        }

        private void CloseForm(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Populates the list once on show and selects the first entry when there is one.
        /// </summary>
        private void frmBookmark_Load(object sender, EventArgs e)
        {
            if (userType != "Student")
            {
                foreach (String module in userObj.ModuleNameList)
                {
                    lstBookmarks.Items.Add(module);
                }
                foreach (String module in userObj.SubjectNameList)
                {
                    lstBookmarks.Items.Add(module);
                }
            }

            else
            {
                foreach (Bookmark bookmark in userObj.Bookmark)
                {
                    // Subject_Name and subjectName must both be non-null for ToLower to succeed.
                    if (bookmark.Subject_Name.ToLower() == subjectName.ToLower())
                    {
                        lstBookmarks.Items.Add(bookmark.Bookmark_Name);
                    }
                }
            }
            if (lstBookmarks.Items.Count > 0)
            {
                lstBookmarks.SelectedIndex = 0;
            }
        }
        #region Dispose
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBookmark));
            this.lstBookmarks = new System.Windows.Forms.ListBox();
            this.txtBookmarkName = new System.Windows.Forms.TextBox();
            this.picDeleteBookmark = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteBookmark)).BeginInit();
            this.SuspendLayout();
            // 
            // lstBookmarks
            // 
            this.lstBookmarks.BackColor = System.Drawing.Color.Silver;
            this.lstBookmarks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstBookmarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBookmarks.FormattingEnabled = true;
            this.lstBookmarks.ItemHeight = 20;
            this.lstBookmarks.Location = new System.Drawing.Point(12, 49);
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.Size = new System.Drawing.Size(193, 160);
            this.lstBookmarks.TabIndex = 13;
            // 
            // txtBookmarkName
            // 
            this.txtBookmarkName.BackColor = System.Drawing.Color.White;
            this.txtBookmarkName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBookmarkName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBookmarkName.Location = new System.Drawing.Point(12, 226);
            this.txtBookmarkName.Name = "txtBookmarkName";
            this.txtBookmarkName.Size = new System.Drawing.Size(193, 26);
            this.txtBookmarkName.TabIndex = 12;
            this.txtBookmarkName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBookmarkName_KeyDown);
            // 
            // picDeleteBookmark
            // 
            this.picDeleteBookmark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDeleteBookmark.Image = global::BelnoTor.Properties.Resources.delete_bookmark_vlc;
            this.picDeleteBookmark.Location = new System.Drawing.Point(211, 49);
            this.picDeleteBookmark.Name = "picDeleteBookmark";
            this.picDeleteBookmark.Size = new System.Drawing.Size(30, 30);
            this.picDeleteBookmark.TabIndex = 11;
            this.picDeleteBookmark.TabStop = false;
            this.picDeleteBookmark.Click += new System.EventHandler(this.picDeleteBookmark_Click);
            // 
            // frmBookmarkVLC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 272);
            this.Controls.Add(this.lstBookmarks);
            this.Controls.Add(this.txtBookmarkName);
            this.Controls.Add(this.picDeleteBookmark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBookmarkVLC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmBookmark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteBookmark)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstBookmarks;
        private System.Windows.Forms.TextBox txtBookmarkName;
        private System.Windows.Forms.PictureBox picDeleteBookmark;
    }
}
