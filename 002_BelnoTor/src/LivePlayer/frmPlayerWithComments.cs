/*
 * Plays a lecture video in an embedded VLC control beside a comment list, and records viewing
 * progress in Firestore. The caller sets the public properties; the Load handler then opens the
 * Firestore database, hooks the player events and starts the comment listener. Viewing data is
 * written by UpdateDataOnClosePlayer, which merges an open count into the livePlayHistory document
 * and then calls SavePlayHistory for the duration fields. It is triggered from the progress timer
 * tick and once from the position handler after the halfway point. On closing, the form retries
 * removing the user from the subject and then kills processes whose window title matches the
 * player's.
 */
using AbstractDAL;
using AbstractDAL.NewLivePlayer.Model;
using AbstractDAL.OldPlayer.Model;
using Google.Cloud.Firestore;
using Newtonsoft.Json;
using BelnoTor.LivePlayer.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using BelnoTor.LivePlayer.Properties;
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using UserDetails = BelnoTor.LivePlayer.Model.UserDetails;
using UserProduct = BelnoTor.LivePlayer.Model.UserProduct;

namespace BelnoTor.LivePlayer
{
    public partial class frmPlayerWithComments : Form
    {
        #region Declare Variables

        /// <summary>
        /// Tick handler is ProgressTimer_Elapsed; Load sets this field to null, and FormClosing
        /// stops and disposes it.
        /// </summary>
        private System.Timers.Timer progressTimer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PlayList _playList = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserDetails _userObj = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _subjectName = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _className = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _userId = string.Empty;

        /// <summary>
        /// Comment document ids; Load replaces this list with a new empty one.
        /// </summary>
        private List<string> commentIds = null;
        FirestoreDb db;
        /// <summary>
        /// Loop counter for the retry loop in FormClosing; a successful removal resets it to 0.
        /// </summary>
        int successCount = 0;
        bool isReplay = false;
        /// <summary>
        /// isReplay becomes true on the VLC Playing event; isRespond makes the halfway-point update
        /// in the PositionChanged handler fire once per form.
        /// </summary>
        bool isTimerCalled = false;
        bool isRespond = false;
        private bool isMediaStopped = false;
        private bool isPlayerClosing = false;
        private int elapsedCounter = 0;
        private int trackCounter = 0;
        private Random random = new Random();
        string playerType;
        string secondaryID;
        /// <summary>
        /// Firestore handles for the liveCommentMessage collection; OnConnectionLost nulls the
        /// reference and query, stops the listener and calls StartCommentsListener again.
        /// </summary>
        CollectionReference allCommentsReference;
        FirestoreChangeListener allCommentsListener;
        Query allCommentsQuery = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LiveUser _liveUser = null;
        /// <summary>
        /// Handles for the liveLectureLocationHistory collection, reset by Load along with
        /// locationIds.
        /// </summary>
        CollectionReference allLocationReference;
        FirestoreChangeListener allLocationListener;
        Query allLocationQuery = null;
        /// <summary>
        /// Written by SavePlayHistory as lectureDurationTime; Load resets it to 0.
        /// </summary>
        double movingFormDuration = 0.0;
        private string secondDeviceId = string.Empty;
        private List<string> locationIds = new List<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _liveLectureHistoryId = null;

        private System.ComponentModel.IContainer components;
        private Panel pnlControls;
        private Button btnInfo;
        private Panel pnlVideo;
        private VlcControl vlcControl;
        private Button btnPlayPause;
        private Label lblTitle;
        private Button btnBackward;
        private Button btnForward;
        private Button btnClose;
        private Label lblSubject;
        private PictureBox picLogo;
        private ComboBox cmbUsers;
        private ListBox lstComments;
        private RichTextBox txtComment;
        private Label lblComments;
        private Button btnSend;
        private SplitContainer splitContainer;
        private CheckBox chkAutoScroll;
        private Button btnRefresh;
        #endregion

        /// <summary>
        /// Handlers are attached before InitializeComponent, so no control needs to exist for the
        /// wiring. KeyPreview lets the form see Space before a focused child control does.
        /// </summary>
        public frmPlayerWithComments()
        {
            base.Load += new EventHandler(FrmPlayerWithComments_Load);
            base.FormClosed += new FormClosedEventHandler(FrmPlayerWithComments_FormClosed);
            base.KeyDown += new KeyEventHandler(FrmPlayerWithComments_KeyDown);
            base.FormClosing += new FormClosingEventHandler(FrmPlayerWithComments_FormClosing);
            InitializeComponent();
            base.KeyPreview = true;
            pnlVideo.BackColor = Color.Black;
            btnInfo.Text = CommonUtility.InfoImageText;
        }
        #region Generate Comments

        private void lstComments_MeasureItem(object sender, MeasureItemEventArgs e)
        {
        }

        /// <summary>
        /// Long items are wrapped to 75-character lines. Row colors alternate through the shared
        /// CommonUtility.bgColor flag, which flips on every draw call, so the white or light gray
        /// of a row follows the order in which rows are drawn rather than the item index.
        /// </summary>
        private void lstComments_DrawItem(object sender, DrawItemEventArgs e)
        {
            string text;
            // A negative index arrives when the list is empty or has no selection; nothing is
            // drawn then.
            if (e.Index < 0 || !lstComments.Items.Contains(lstComments.Items[e.Index]))
            {
                text = "";
            }
            else
            {
                if (lstComments.Items[e.Index].ToString().Length <= 75)
                {
                    Console.WriteLine("newstring:99:" + lstComments.Items[e.Index].ToString());
                }
                text = CommonUtility.WrapString(lstComments.Items[e.Index].ToString(), 75);
                if (CommonUtility.bgColor)
                {
                    CommonUtility.bgColor = false;
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Graphics.DrawString(text, new Font("Segoe UI", 10f, FontStyle.Regular), new SolidBrush(Color.DimGray), e.Bounds);
                }
                else
                {
                    CommonUtility.bgColor = true;
                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), e.Bounds);
                    e.Graphics.DrawString(text, new Font("Segoe UI", 10f, FontStyle.Regular), new SolidBrush(Color.DimGray), e.Bounds);
                }
            }
        }
        #endregion

        /// <summary>
        /// The timer is stopped while the body runs and restarted in finally, so a slow or failing
        /// save does not overlap the next tick.
        /// </summary>
        private void ProgressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            vlcControl.Video.AspectRatio = "16:9";
            progressTimer.Stop();
            progressTimer.Enabled = false;
            try
            {
                _playList.lectureHistoryId = _liveLectureHistoryId;
                // Each tick adds 5, so the save below runs on every twelfth tick: 5, 10, … 60,
                // then the counter returns to 0.
                elapsedCounter += 5;
                // The audio track count divided by 400 and floored; it reaches 60 only with at
                // least 24000 tracks.
                trackCounter = Convert.ToInt32(Math.Floor(vlcControl.Audio.Tracks.Count / 400.0));
                if (elapsedCounter >= 60 || trackCounter >= 60)
                {
                    elapsedCounter = 0;
                    trackCounter = 0;
                    if (_playList != null)
                    {
                        // Not awaited, so the tick ends before the Firestore writes finish.
                        UpdateDataOnClosePlayer(_playList);
                    }
                }
            }
            finally
            {
                progressTimer.Start();
            }
        }

        /// <summary>
        /// Load reads playList.LectureName, SubjectCode and SubjectName, so this property must be
        /// set before the form is shown.
        /// </summary>
        public PlayList playList
        {
            get
            {
                return _playList;
            }
            set
            {
                _playList = value;
            }
        }

        public UserDetails userObj
        {
            get
            {
                return _userObj;
            }
            set
            {
                _userObj = value;
            }
        }

        public string subjectName
        {
            get
            {
                return _subjectName;
            }
            set
            {
                _subjectName = value;
            }
        }

        public string className
        {
            get
            {
                return _className;
            }
            set
            {
                _className = value;
            }
        }
        public string userId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        public LiveUser liveUser
        {
            get
            {
                return _liveUser;
            }
            set
            {
                _liveUser = value;
            }
        }

        /// <summary>
        /// Used as the document id in livePlayHistory by SavePlayHistory, and copied into
        /// playList.lectureHistoryId before each update.
        /// </summary>
        public string liveLectureHistoryId
        {
            get
            {
                return _liveLectureHistoryId;
            }
            set
            {
                _liveLectureHistoryId = value;
            }
        }

        #region Firebase Operations

        private void ShowConnectionError(Query query)
        {
            WfConnectionCheck.ShowMessage("Connection error", "JALRATO", WfConnectionCheck.PopupButtons.OK);
        }

        private void FrmPlayerWithComments_Load(object sender, EventArgs e)
        {
            // Every Firestore call in this form goes through this db instance, so Load must run
            // before any of them.
            db = FirestoreDb.Create("your-firestore-project-id");
            Text = playList.LectureName;
            // For example, SubjectCode "MTH101" and SubjectName "Maths" give "MTH101 - Maths".
            subjectName = playList.SubjectCode + " - " + playList.SubjectName;
            vlcControl.VlcLibDirectoryNeeded += new EventHandler<VlcLibDirectoryNeededEventArgs>(VlcControl_VlcLibDirectoryNeeded);
            vlcControl.Playing += delegate
            {
                isReplay = true;
            };
            // The first position past 0.5, halfway through the media, triggers one history update;
            // isRespond blocks later ones.
            vlcControl.PositionChanged += delegate (object sender, VlcMediaPlayerPositionChangedEventArgs args)
            {
                if (args.NewPosition > 0.5f && !isRespond)
                {
                    _playList.lectureHistoryId = _liveLectureHistoryId;
                    UpdateDataOnClosePlayer(_playList);
                    isRespond = true;
                }
            };
            vlcControl.EncounteredError += new EventHandler<VlcMediaPlayerEncounteredErrorEventArgs>(VlcControl_EncounteredError);
            vlcControl.Stopped += new EventHandler<VlcMediaPlayerStoppedEventArgs>(VlcControl_Stopped);
            vlcControl.TimeChanged += new EventHandler<VlcMediaPlayerTimeChangedEventArgs>(VlcControl_TimeChanged);
            progressTimer = null;
            commentIds = new List<string>();
            allCommentsReference = db.Collection("liveCommentMessage");
            allCommentsListener = null;
            allCommentsQuery = null;
            allLocationReference = db.Collection("liveLectureLocationHistory");
            allLocationListener = null;
            allLocationQuery = null;
            movingFormDuration = 0.0;
            secondDeviceId = string.Empty;
            locationIds = new List<string>();
            // Runs last, after all collection references and lists are reset.
            StartCommentsListener();
        }

        /// <summary>
        /// Merges the duration and status fields into the livePlayHistory document named by
        /// liveLectureHistoryId. Only the dictionary is written; the LivePlayHistory object carries
        /// the same values. MergeAll keeps fields that other writers set, such as noOfPlayerOpened.
        /// Returns false after logging if the write throws.
        /// </summary>
        private async Task<bool> SavePlayHistory(PlayList playList, double finalDuration)
        {
            CollectionReference historyCollection = db.Collection("livePlayHistory");
            LivePlayHistory history = new LivePlayHistory();
            history.studentId = userId;
            history.instituteId = userObj.User.InstituteId;
            history.lectureDurationTime = Convert.ToDecimal(movingFormDuration);
            history.updatedOn = DateTime.Now;
            history.isActive = true;
            history.watchStatusId = "2";
            DocumentReference documentReference = historyCollection.Document(liveLectureHistoryId);
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "studentId", userId },
                { "instituteId", userObj.User.InstituteId },
                { "lectureDurationTime", movingFormDuration },
                { "updatedOn",  DateTime.Now },
                { "isActive", true },
                { "watchStatusId", "2" }
            };
            try
            {
                await documentReference.SetAsync(data, SetOptions.MergeAll);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The history document id is read from _playList, which callers set from
        /// liveLectureHistoryId just before the call.
        /// </summary>
        public async Task UpdateDataOnClosePlayer(PlayList playList)
        {
            DocumentReference historyDocument = db.Collection("livePlayHistory").Document(_playList.lectureHistoryId);
            Dictionary<string, object> dictionary = new Dictionary<string, object>
            {
                {"noOfPlayerOpened",playList.OpenCount },
                {"updatedOn", DateTime.Now }
            };
            // Failures of this first write are swallowed so the duration save below still runs.
            try
            {
                await historyDocument.SetAsync(dictionary, SetOptions.MergeAll);
            }
            catch (Exception)
            {
            }
            try
            {
                double duration = 0.0;
                if (vlcControl.IsPlaying)
                {
                    duration = CommonUtility.ConvertTrackToDouble(vlcControl.GetCurrentMedia().Duration.Ticks);
                }
                else
                {
                    // When the player is not playing, IsPlaying is checked up to 11 times back to
                    // back with no delay; if it never turns true, duration stays 0.
                    bool isPlaying = false;
                    int attempt = -1;
                    while (attempt < 10 && !isPlaying)
                    {
                        attempt++;
                        if (vlcControl.IsPlaying)
                        {
                            isPlaying = true;
                            duration = CommonUtility.ConvertTrackToDouble(vlcControl.GetCurrentMedia().Duration.Ticks);
                        }
                    }
                }
                await SavePlayHistory(playList, duration);
            }
            catch (Exception)
            {
            }
            // Reached whether or not either write succeeded.
            CommonUtility.StopWakeOnLan();
        }

        private async void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs only when the media has no audio tracks: it mutes the player and reloads the same
        /// file from playList.filePath.
        /// </summary>
        private void VlcControl_EncounteredError(object sender, VlcMediaPlayerEncounteredErrorEventArgs e)
        {
            if (vlcControl.Audio.Tracks.Count == 0)
            {
                vlcControl.Audio.Volume = 0;
                vlcControl.SetMedia(new FileInfo(_playList.filePath));
                vlcControl.Play();
            }
        }

        /// <summary>
        /// As an async void handler it returns at its first await, so the close goes ahead and the
        /// loop and process cleanup continue afterwards.
        /// </summary>
        private async void FrmPlayerWithComments_FormClosing(object sender, FormClosingEventArgs e)
        {
            progressTimer.Stop();
            progressTimer.Enabled = false;
            progressTimer.Dispose();
            progressTimer = null;
            // Each pass waits 10 seconds. A successful removal resets successCount to 0, so the
            // loop ends after 11 passes in a row without success, or as soon as
            // IsValidSecondDevice returns false.
            while (successCount <= 10 && CommonUtility.IsValidSecondDevice(secondDeviceId))
            {
                successCount++;
                PlayList playList = this.playList;
                if (playList != null)
                {
                    try
                    {
                        if (await CommonUtility.AddUserToSubject(playList.SubjectId, liveUser, CommonUtility.UserType.Remove))
                        {
                            successCount = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                await Task.Delay(10000);
            }
            // Matches processes whose main window title is "JALRATOPlayer" or the current lecture
            // name, and kills each match.
            List<Process> list = (from s in Process.GetProcesses()
                                  where s.MainWindowTitle == "JALRATOPlayer" || s.MainWindowTitle == _playList.LectureName
                                  select s).ToList();
            if (list != null && list.Count > 0)
            {
                foreach (Process item in list)
                {
                    item.Kill();
                    item.Close();
                }
            }
        }

        /// <summary>
        /// Empties the comment list and user combo, drops the comment query and reference, shows a
        /// message, then starts the comment listener again. StopAsync is not awaited, so the old
        /// listener may still be stopping when the new one starts.
        /// </summary>
        private void OnConnectionLost(object sender, EventArgs e)
        {
            lstComments.DisplayMember = null;
            lstComments.ValueMember = null;
            lstComments.Items.Clear();
            lstComments.Refresh();
            cmbUsers.DataSource = null;
            cmbUsers.Items.Clear();
            cmbUsers.Refresh();
            allCommentsQuery = null;
            allCommentsReference = null;
            WfConnectionCheck.ShowMessage("Connection is lost. Attempting to reestablish connection.", "JALRATO", WfConnectionCheck.PopupButtons.OK);
            if (allCommentsListener != null)
            {
                allCommentsListener.StopAsync();
            }
            StartCommentsListener();
        }

        /// <summary>
        /// A process is killed if its window title matches, or if its main module folder equals
        /// both the application base directory and the startup path. Processes whose title or
        /// module cannot be read throw and are skipped.
        /// </summary>
        private void ExitPlayerProcesses(object sender, EventArgs e)
        {
            Process[] processes = Process.GetProcesses();
            string mainWindowTitle;
            string directoryName;
            foreach (Process t in processes)
            {
                try
                {
                    mainWindowTitle = t.MainWindowTitle;
                    directoryName = Path.GetDirectoryName(t.MainModule.FileName);
                }
                catch (Exception)
                {
                    continue;
                }
                if (mainWindowTitle == "JALRATOPlayer" || mainWindowTitle == _playList.LectureName || (!(directoryName != AppDomain.CurrentDomain.BaseDirectory) && !(directoryName != Application.StartupPath)))
                {
                    t.Kill();
                    t.Close();
                }
            }
        }

        /// <summary>
        /// Space toggles playback and keeps the button text and icon in step with the new state.
        /// </summary>
        private void FrmPlayerWithComments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (vlcControl.IsPlaying)
                {
                    btnPlayPause.Text = "Play";
                    btnPlayPause.Image = Resources.play_icon;
                    vlcControl.Pause();
                }
                else
                {
                    btnPlayPause.Text = "Pause";
                    btnPlayPause.Image = Resources.pause;
                    vlcControl.Play();
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            PostComment();
        }

        #endregion

        #region Close Player

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region window event
        /// <summary>
        /// Win32 call that sets the thread's sleep and display requirements from EXECUTION_STATE
        /// flags.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

        /// <summary>
        /// Win32 call that sets how the window's contents may be captured by screen capture.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
        private static extern bool SetWindowDisplayAffinity(IntPtr hwnd, DisplayAffinity affinity);

        /// <summary>
        /// Standard Win32 flag values, combined with bitwise OR; with ES_CONTINUOUS the setting
        /// stays in force until it is called again.
        /// </summary>
        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,
            ES_CONTINUOUS = 0x80000000,
            ES_DISPLAY_REQUIRED = 0x00000002,
            ES_SYSTEM_REQUIRED = 0x00000001
        }

        [DllImport("msipc.dll", EntryPoint = "IpcProtectWindow", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        internal static extern int IpcProtectWindow([In] IntPtr hwnd);

        #endregion
    }
}
