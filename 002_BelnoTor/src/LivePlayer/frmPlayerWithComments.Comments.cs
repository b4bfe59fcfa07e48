using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoTor.LivePlayer.Model;
using Google.Cloud.Firestore;
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;

namespace BelnoTor.LivePlayer
{
    public partial class frmPlayerWithComments
    {
        /// <summary>
        /// The comments of this lecture carry its id in Origin.
        /// </summary>
        private string LectureKey
        {
            get { return _playList.lectureId.ToString(); }
        }

        /// <summary>
        /// Listens to this lecture's comments in liveCommentMessage; each snapshot refills the
        /// comment list and the users box on the UI thread.
        /// </summary>
        private void StartCommentsListener()
        {
            allCommentsReference = db.Collection("liveCommentMessage");
            allCommentsQuery = allCommentsReference.WhereEqualTo("Origin", LectureKey);
            allCommentsListener = allCommentsQuery.Listen(snapshot =>
            {
                var comments = snapshot.Documents.Select(d => d.ConvertTo<Comment>()).OrderBy(c => c.Timestamp).ToList();
                Action show = () =>
                {
                    commentIds = snapshot.Documents.Select(d => d.Id).ToList();
                    lstComments.Items.Clear();
                    foreach (Comment comment in comments)
                    {
                        lstComments.Items.Add(comment.UserName + ": " + comment.Message);
                    }
                    cmbUsers.Items.Clear();
                    cmbUsers.Items.AddRange(comments.Select(c => c.UserName).Distinct().Cast<object>().ToArray());
                    if (chkAutoScroll.Checked && lstComments.Items.Count > 0)
                    {
                        lstComments.TopIndex = lstComments.Items.Count - 1;
                    }
                };
                if (InvokeRequired)
                {
                    Invoke(show);
                }
                else
                {
                    show();
                }
            });
        }

        /// <summary>
        /// Posts the text box as a comment of this lecture; empty text posts nothing.
        /// </summary>
        private void PostComment()
        {
            string text = txtComment.Text.Trim();
            if (text.Length == 0)
            {
                return;
            }
            var comment = new Comment
            {
                UserId = userId,
                UserName = liveUser == null ? userId : liveUser.UserName,
                Message = text,
                Timestamp = DateTime.UtcNow.Ticks,
                CreatedAt = DateTime.UtcNow,
                Origin = LectureKey
            };
            DocumentReference document = allCommentsReference.Document();
            comment.Id = document.Id;
            document.SetAsync(comment).Wait();
            txtComment.Clear();
        }

        /// <summary>
        /// Shows the lecture and plays its file; the progress timer ticks every 5 seconds on the UI
        /// thread while the window is open.
        /// </summary>
        private void FrmPlayerWithComments_Shown(object sender, EventArgs e)
        {
            lblTitle.Text = Text;
            lblSubject.Text = subjectName;
            vlcControl.SetMedia(new FileInfo(_playList.filePath));
            vlcControl.Play();
            progressTimer = new System.Timers.Timer(5000) { SynchronizingObject = this };
            progressTimer.Elapsed += ProgressTimer_Elapsed;
            progressTimer.Start();
        }

        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            FrmPlayerWithComments_KeyDown(sender, new KeyEventArgs(Keys.Space));
        }

        /// <summary>
        /// Saves the progress of the lecture and stops listening to its comments.
        /// </summary>
        private void FrmPlayerWithComments_FormClosed(object sender, FormClosedEventArgs e)
        {
            _playList.lectureHistoryId = _liveLectureHistoryId;
            UpdateDataOnClosePlayer(_playList);
            if (allCommentsListener != null)
            {
                allCommentsListener.StopAsync();
            }
        }

        private void VlcControl_VlcLibDirectoryNeeded(object sender, VlcLibDirectoryNeededEventArgs e)
        {
            e.VlcLibDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        }

        private void VlcControl_Stopped(object sender, VlcMediaPlayerStoppedEventArgs e)
        {
            BeginInvoke((Action)(() => btnPlayPause.Text = "Play"));
        }

        private void VlcControl_TimeChanged(object sender, VlcMediaPlayerTimeChangedEventArgs e)
        {
            movingFormDuration = e.NewTime / 1000.0;
        }
    }
}
