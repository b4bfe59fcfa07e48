/*
 * Shows a student's course playlist split across five tabs and, when Firestore settings are
 * present in environment variables, marks playlist entries as live from a Firestore collection.
 * The caller sets userTypeList and liveUser before the form loads. The Load handler reads the
 * Firestore settings, applies one snapshot of documents whose IsLive field is true through
 * UpdateLiveStatus, and then keeps a listener that calls the same method on each change. It then
 * sorts liveUser.PlayList into buckets by trainingOffered and StartDate, orders each bucket newest
 * first and binds the buckets to the grids. Join copies the user's identity onto the selected
 * entry after a confirmation, and Dispose stops the listener.
 */
using Google.Cloud.Firestore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelnoTor.LivePlayer.Model;
using AbstractDAL.NewLivePlayer.Model;
using BelnoTor.Constants;

namespace BelnoTor.LivePlayer
{
    public partial class frmLiveCoursesList : Form
    {
        /// <summary>
        /// Created only during Load; the listener is kept in a field so Dispose can stop it.
        /// </summary>
        private FirestoreDb firestoreDb;
        private FirestoreChangeListener firestoreChangeListener;

        private IContainer components = null;
        private Panel pnlHeader;
        private Label lblTitle;
        private Label lblSubTitle;
        private Panel pnlCourses;
        private Label lblMessage;
        private TabControl tabCourses;
        private TabPage tabCurrentWeek;
        private TabPage tabAllCourses;
        private TabPage tabPastCourses;
        private TabPage tabFutureCourses;
        private TabPage tabNotOffered;
        private DataGridView dgvCurrentWeek;
        private DataGridView dgvPastCourses;
        private DataGridView dgvAllCourses;
        private DataGridView dgvFutureCourses;
        private DataGridView dgvNotOffered;
        private PictureBox picLogo;
        private RoundedButton btnJoin;
        private DataGridViewTextBoxColumn colSectionName1;
        private DataGridViewTextBoxColumn colSectionName2;
        private DataGridViewTextBoxColumn colSectionName3;
        private DataGridViewTextBoxColumn colSectionName4;
        private DataGridViewTextBoxColumn colSectionName5;
        private RoundedButton btnClose;

        public frmLiveCoursesList()
        {
            InitializeComponent();
        }

        public UserDetails userObj { get; set; }

        public LiveUser liveUser { get; set; }

        /// <summary>
        /// Read first thing in Load; the courses are shown only when it contains
        /// LPConstants.UserID, so it must be set before the form is shown.
        /// </summary>
        public List<string> userTypeList { get; set; }

        private void SetUserDetails(LiveUser user, UserDetails userDetail)
        {
            this.liveUser = user;
            this.userObj = userDetail;
        }

        private async void frmLiveCoursesList_Load(object sender, EventArgs e)
        {
            try
            {
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                // The title combines the assembly version with the file's product version, and the
                // two can differ.
                this.Text = "JALRATO Live Player (" + appVersion.ToString() + " - " + fileVersionInfo.ProductVersion.ToString() + ")";

                if (userTypeList.Contains(LPConstants.UserID))
                {
                    try
                    {
                        // If either variable is missing or the path is not an absolute URI, new
                        // Uri throws. The inner catch then skips only the Firestore part, and the
                        // course lists below are still built.
                        string FirebaseProjectID = Environment.GetEnvironmentVariable(LPConstants.FirebaseProjectID);
                        string FirebaseCredentialPath = Environment.GetEnvironmentVariable(LPConstants.FirebaseCredentialPath);
                        bool isFile = new Uri(FirebaseCredentialPath).IsFile;

                        if (isFile)
                        {
                            // Keeps the text after the last '~', drops its first character and
                            // resolves the rest against the current directory; for example
                            // "C:\app~\keys\cred.json" gives "keys\cred.json", which becomes a
                            // full path.
                            FirebaseCredentialPath = Path.GetFullPath(FirebaseCredentialPath.Split('~').LastOrDefault().Substring(1));
                            // The Google client reads this process-level variable for default
                            // credentials, so it has to be set before FirestoreDb.Create runs.
                            Environment.SetEnvironmentVariable(LPConstants.GOOGLE_APPLICATION_CREDENTIALS, FirebaseCredentialPath, EnvironmentVariableTarget.Process);

                            firestoreDb = FirestoreDb.Create(FirebaseProjectID);

                            string liveCollectionName = Environment.GetEnvironmentVariable(LPConstants.FirebaseCollectionName);
                            // Without a collection name, no live status is tracked, but the form
                            // still lists the courses.
                            if (liveCollectionName != null)
                            {
                                var collection = firestoreDb.Collection(liveCollectionName);

                                Query filterQuery = collection.WhereEqualTo("IsLive", true);

                                // The first snapshot is applied straight away so live flags are
                                // set before the grids are bound; Listen then calls
                                // UpdateLiveStatus again for each later snapshot of the same
                                // query.
                                QuerySnapshot querySnapshot = await filterQuery.GetSnapshotAsync();
                                UpdateLiveStatus(querySnapshot);

                                firestoreChangeListener = filterQuery.Listen(UpdateLiveStatus);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    // The lists start empty so the grids can still be bound, with plain tab
                    // titles, when the playlist is null or empty.
                    List<PlayList> filtered = new List<PlayList>();
                    List<PlayList> trNotOffered = new List<PlayList>();
                    List<PlayList> offered = new List<PlayList>();
                    List<PlayList> past = new List<PlayList>();
                    List<PlayList> future = new List<PlayList>();

                    if (liveUser.PlayList != null && liveUser.PlayList.Count > 0)
                    {
                        // An entry counts as not offered when its trainingOffered text contains
                        // "NotOffered"; every other entry goes into the offered list, which the
                        // past, future and current-week lists are drawn from.
                        trNotOffered = liveUser.PlayList.Where(p => p.trainingOffered.Contains("NotOffered")).ToList();
                        offered = liveUser.PlayList.Where(p => !p.trainingOffered.Contains("NotOffered")).ToList();
                        past = offered.Where(p => p.StartDate < DateTime.Now).ToList();
                        future = offered.Where(p => p.StartDate > DateTime.Now).ToList();
                        // StartDate.AddDays(-7) <= now means the start is at most seven days
                        // ahead, so the current week holds entries from now to now plus 7 days;
                        // for example, a start 5 days ahead is in both future and current week,
                        // while 9 days ahead is only in future. An entry starting exactly at now
                        // is in current week but in neither past nor future.
                        filtered = offered.Where(p => p.StartDate >= DateTime.Now && p.StartDate.AddDays(-7) <= DateTime.Now).ToList();
                    }
                    // Sort each list in reverse order based on StartDate
                    Comparison<PlayList> sortByStartDateReverse = delegate (PlayList x, PlayList y)
                    {
                        // Comparing y to x instead of x to y reverses the order, so the latest
                        // StartDate comes first.
                        return y.StartDate.CompareTo(x.StartDate);
                    };
                    filtered.Sort(sortByStartDateReverse);
                    trNotOffered.Sort(sortByStartDateReverse);
                    offered.Sort(sortByStartDateReverse);
                    past.Sort(sortByStartDateReverse);
                    future.Sort(sortByStartDateReverse);

                    this.pnlCourses.Visible = true;
                    this.tabCourses.Visible = true;

                    // The grids are bound to the lists as they stand at load time, and each grid's
                    // rows are the PlayList objects in its list.
                    this.dgvCurrentWeek.DataSource = filtered;
                    this.dgvAllCourses.DataSource = offered;
                    this.dgvPastCourses.DataSource = past;
                    this.dgvFutureCourses.DataSource = future;
                    this.dgvNotOffered.DataSource = trNotOffered;

                    if (filtered != null && filtered.Count > 0)
                    {
                        // A count is added to a tab title only when the list has entries, for
                        // example "Current Week (3)".
                        this.tabCurrentWeek.Text = $"Current Week ({filtered.Count})";
                    }
                    else
                    {
                        this.tabCurrentWeek.Text = "Current Week";
                    }

                    if (trNotOffered != null && trNotOffered.Count > 0)
                    {
                        this.tabNotOffered.Text = $"Not Offered ({trNotOffered.Count})";
                    }
                    else
                    {
                        this.tabNotOffered.Text = "Not Offered";
                    }

                    if (offered != null && offered.Count > 0)
                    {
                        this.tabAllCourses.Text = $"All Courses ({offered.Count})";
                    }
                    else
                    {
                        this.tabAllCourses.Text = "All Courses";
                    }

                    if (past != null && past.Count > 0)
                    {
                        this.tabPastCourses.Text = $"Past Courses ({past.Count})";
                    }
                    else
                    {
                        this.tabPastCourses.Text = "Past Courses";
                    }

                    if (future != null && future.Count > 0)
                    {
                        this.tabFutureCourses.Text = $"Future Courses ({future.Count})";
                    }
                    else
                    {
                        this.tabFutureCourses.Text = "Future Courses";
                    }
                }
                else
                {
                    // Users without the student type get no tabs, only the message.
                    this.pnlCourses.Visible = false;
                    this.tabCourses.Visible = false;
                    this.lblMessage.Text = "Selected User is Not a student.";
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Finds the snapshot document whose Id matches LPConstants.Live + "-" + the user's
        /// InstituteId, ignoring case. It takes the first entry of that document's classDetail map
        /// as the class, and sets IsLive on the first playlist entry with the same SectionName.
        /// Only documents inside the snapshot update a flag, so an entry whose document leaves the
        /// IsLive query keeps the flag it already had.
        /// </summary>
        private void UpdateLiveStatus(QuerySnapshot querySnapshot)
        {
            try
            {
                string instituteID = LPConstants.Live + "-" + liveUser.InstituteId;

                var liveDocument = querySnapshot.Documents.Where(c => c.Id.ToLower() == instituteID.ToLower()).FirstOrDefault();

                if (liveDocument != null)
                {
                    // FirstOrDefault on the dictionary returns its first key/value pair; an empty
                    // map yields a null value, which deserializes to null and makes the
                    // SectionName lookup below throw into the catch.
                    var dataResult = liveDocument.GetValue<Dictionary<string, object>>("classDetail").FirstOrDefault().Value;
                    // Serializing the loose dictionary and reading it back as ClassDetails maps
                    // the Firestore fields onto typed properties by name.
                    string json = JsonConvert.SerializeObject(dataResult);
                    ClassDetails classDetails = JsonConvert.DeserializeObject<ClassDetails>(json);

                    if (liveUser.PlayList.Any(c => c.SectionName == classDetails.SectionName))
                    {
                        var index = liveUser.PlayList.FindIndex(c => c.SectionName == classDetails.SectionName);

                        // Read through ToDictionary and cast, so a document whose IsLive field is
                        // not a boolean throws here.
                        liveUser.PlayList[index].IsLive = (bool)liveDocument.ToDictionary()["IsLive"];
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private async void btnJoin_Click(object sender, EventArgs e)
        {
            try
            {
                // Joins the first selected row of the grid on the tab that is showing; no selection
                // throws and is ignored.
                ParticipateInCourse((PlayList)((DataGridView)this.tabCourses.SelectedTab.Controls[0]).SelectedRows[0].DataBoundItem);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, then writes the user's id, name, email and mobile number
        /// onto the selected playlist object; answering No leaves the object unchanged.
        /// </summary>
        private void ParticipateInCourse(PlayList select)
        {
            try
            {
                var result = MessageBox.Show("Once Participated you cannot continue again?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                    return;

                select.UserId = liveUser.UserId;
                select.Name = liveUser.Name;
                select.EmailId = liveUser.EmailId;
                select.MobileNo = liveUser.MobileNo;
            }
            catch (Exception ex)
            {

            }
        }

        private void frmLiveCoursesList_Activated(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;

            MessageBox.Show("Copyright © 2022 Contoso Learning Pvt Limited \r\n All Rights Reserved \r\n\r\n Version: " + appVersion.ToString() + " \r\n CREATED BY: Contoso Learning Core Team \r\n www.contoso-learning.example/company/our-team", "Live Player", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        private void ClassFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// StopAsync is started but not awaited, so disposal goes on without waiting for the
        /// listener to finish; the ListenerTask check skips listeners that never started.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && firestoreChangeListener != null && firestoreChangeListener.ListenerTask != null)
                {
                    firestoreChangeListener.StopAsync();
                }

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            catch (Exception ex)
            {

            }

            base.Dispose(disposing);
        }
    }
}
