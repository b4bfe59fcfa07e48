/*
 * Shows the signed-in user's play history from Firestore and reopens a chosen lecture in the media
 * player at its saved position. On load, the PlayHistory documents matching userObj.userPhoneNo
 * are read into PlayHistoryList and bound to the list box by lecture number. Play maps the
 * selected row back to its record, loads the Lecture document and checks UserSubscription for
 * Program.userId. It then hides this form and opens frmMediaPlayer, owned by a new frmPlayer.
 * userObj, subjectName and userType must be set before the form loads.
 */
using AbstractDAL.OldPlayer.Infrastructure;
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelnoTor.NorritorPlayer
{
    public class frmPlayHistory : Form
    {
        FirestoreDb db = genFirebase.getClientApp(); //db reference for our project

        /// <summary>
        /// Must be set before Load, because its userPhoneNo is the filter on the PlayHistory query;
        /// when it is null, the fetch throws and the list stays empty.
        /// </summary>
        public NorritorLogin userObj
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null until frmMain_Load creates it, so the Firestore fetch depends on that handler
        /// running first.
        /// </summary>
        private List<PlayHistory> PlayHistoryList = null;

        /// <summary>
        /// Copied onto every loaded history record as subscriptionName, as userType is copied as
        /// userType.
        /// </summary>
        public string subjectName { get; set; }
        public string userType { get; set; }

        private System.ComponentModel.IContainer components = null;
        private PictureBox picClose;
        private TextBox txtSubjectName;
        private ListBox lstPlayHistory;
        private Button btnOk;

        public frmPlayHistory()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// Plays the selected history entry, or reports a missing selection, lost connectivity or
        /// no purchase in a message box; any exception is shown with its message.
        /// </summary>
        private async void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstPlayHistory.SelectedIndex >= 0)
                {
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        // The selection is matched by display text, so if two records share a
                        // lectureNo, FirstOrDefault returns the earlier one in the sorted list,
                        // which is the older play.
                        String lecno = lstPlayHistory.GetItemText(lstPlayHistory.SelectedItem);

                        PlayHistory selectedHistory = PlayHistoryList.Where(x => x.lectureNo.Equals(lecno)).FirstOrDefault();

                        if(selectedHistory!=null)
                        {
                            // lectureId is split on '|', and the second part is used as the
                            // Lectures document id. An id with no '|' throws here, and the outer
                            // catch shows its message.
                            DocumentReference doc1 = db.Collection("Lectures").Document(selectedHistory.lectureId.Split(new[] { '|' })[1]);
                            DocumentSnapshot doc1snap = await doc1.GetSnapshotAsync();
                            // A missing lecture document, like a null selectedHistory above, ends
                            // the click with no message.
                            if (doc1snap.Exists)
                            {
                                Lecture lectObj = doc1snap.ConvertTo<Lecture>();

                                Query query = db.Collection("UserSubscription")
                                .WhereEqualTo("userId", Program.userId)
                                .WhereEqualTo("subscriptionId", lectObj.SubscriptionId);

                                QuerySnapshot snapshot = await query.GetSnapshotAsync();
                                if (snapshot.Count > 0)
                                {
                                    // A player is opened for the first matching subscription
                                    // document only.
                                    foreach (DocumentSnapshot document in snapshot.Documents)
                                    {
                                        NorritorUserSubscription obj = document.ConvertTo<NorritorUserSubscription>();

                                        // This form is only hidden, not closed, so it stays alive
                                        // behind the player.
                                        this.Hide();

                                        frmMediaPlayer playUi = new frmMediaPlayer();

                                        playUi.subscriptionId = selectedHistory.subscrominId;

                                        // Passes the saved lastPosition so playback resumes where
                                        // the user left off.
                                        playUi.minimumPlayTime = selectedHistory.lastPosition;

                                        frmPlayer player = new frmPlayer(selectedHistory.subscrominId, obj, playUi, Program.userId, lectObj);

                                        playUi.lecObj = lectObj;

                                        playUi.userObj = Program.userObj;

                                        // Showing playUi with player as owner ties the media
                                        // window to the frmPlayer instance.
                                        playUi.Show(player);

                                        player.BringToFront();
                                        break;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Not Purchased Yet Please Contact Admin", "Subscription", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Check Internet Connection");
                    }
                }
                else
                {
                    MessageBox.Show("Please Select Lecture", "JALRATO Learner App", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Try again Later");
            }
            
        }

        /// <summary>
        /// Also wired to the close picture; answering Yes ends the whole application, not just this
        /// form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Really Want to Close this Application ?", "JALRATO Learner App", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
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
            this.picClose = new PictureBox();
            this.txtSubjectName = new TextBox();
            this.lstPlayHistory = new ListBox();
            this.btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // picClose
            // 
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Location = new Point(452, 12);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(24, 24);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtSubjectName
            // 
            this.txtSubjectName.Location = new Point(12, 42);
            this.txtSubjectName.Name = "txtSubjectName";
            this.txtSubjectName.ReadOnly = true;
            this.txtSubjectName.Size = new Size(464, 20);
            this.txtSubjectName.TabIndex = 1;
            // 
            // lstPlayHistory
            // 
            this.lstPlayHistory.FormattingEnabled = true;
            this.lstPlayHistory.Location = new Point(12, 72);
            this.lstPlayHistory.Name = "lstPlayHistory";
            this.lstPlayHistory.Size = new Size(464, 251);
            this.lstPlayHistory.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(376, 334);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Play";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmPlayHistory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(488, 376);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lstPlayHistory);
            this.Controls.Add(this.txtSubjectName);
            this.Controls.Add(this.picClose);
            this.Name = "frmPlayHistory";
            this.Text = "Play History";
            this.Load += new EventHandler(this.frmMain_Load);
            this.Load += new EventHandler(this.frmPlayHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Firebase CRUD Function

        /// <summary>
        /// Replaces PlayHistoryList with the user's Firestore records and binds them to the list
        /// box; returns false on any exception instead of throwing.
        /// </summary>
        private async Task<bool> setPlayHistoryListFromFirebase()
        {
            try
            {
                // Throws if frmMain_Load has not yet created the list; the catch then returns
                // false.
                PlayHistoryList.Clear();

                CollectionReference playHistoryRef = db.Collection("PlayHistory");

                QuerySnapshot fetchPlayHistorySnapshot = await playHistoryRef.WhereEqualTo("userPhoneNo",userObj.userPhoneNo).GetSnapshotAsync();

                foreach (DocumentSnapshot doc in fetchPlayHistorySnapshot.Documents)
                {
                    PlayHistory historyObj = doc.ConvertTo<PlayHistory>();

                    // The Firestore document id is kept on the record because the document body
                    // does not supply it.
                    historyObj.playHistoryId = doc.Id;

                    historyObj.lastPlayedDateStr = historyObj.lastPlayedDate.ToString();
                    historyObj.subscriptionName = subjectName;
                    historyObj.userType = userType;

                    PlayHistoryList.Add(historyObj);
                }

                // Orders oldest first, so for three plays on days 3, 1 and 2 the list shows day 1,
                // day 2, day 3.
                PlayHistoryList.Sort((a, b) => a.lastPlayedDate.CompareTo(b.lastPlayedDate)); // sort de order of Play History
                if (PlayHistoryList != null && PlayHistoryList.Count > 0)
                {
                    // Binding happens only when records exist, so an empty result leaves the list
                    // box unbound and Play reports no selection.
                    lstPlayHistory.DataSource = PlayHistoryList;
                    lstPlayHistory.DisplayMember = "lectureNo";
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        #endregion

        #region Officially Events
        
        /// <summary>
        /// Registered before frmPlayHistory_Load, and Load handlers run in registration order, so
        /// the list exists before the fetch clears it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
             this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Minimized;
            this.KeyPreview = true;

            PlayHistoryList = new List<PlayHistory>();
        }
        
        /// <summary>
        /// The bool returned by the fetch is discarded; failures leave the list empty and silent.
        /// </summary>
        private async void frmPlayHistory_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                
                await setPlayHistoryListFromFirebase(); // fetch Play List
            }
            catch (Exception ex)
            {

            }
        }

        #endregion
    }
}
