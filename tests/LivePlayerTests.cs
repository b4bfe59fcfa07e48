using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AbstractDAL.NewLivePlayer.Model;
using BelnoTor.LivePlayer;
using BelnoTor.LivePlayer.Model;
using BelnoTor.NorritorPlayer;
using Vlc.DotNet.Forms;
using Xunit;

namespace Tests
{
    public class LivePlayerTests : FormTests
    {
        /// <summary>
        /// Computed once and shared by all tests in the class, so every date offset below is
        /// measured from the same instant.
        /// </summary>
        private static readonly DateTime Now = DateTime.UtcNow;

        /// <summary>
        /// A Live user with one lecture logs in on a registered device and uses the playlist.
        /// </summary>
        private void LogInToThePlaylist(DateTime userStart, Action<frmPlaylist> use)
        {
            RegisterDevice();
            // lectureId 7 is the Origin that the live comments test matches against; a comment
            // with Origin "8" is left out.
            var lecture = new Dictionary<string, object> { { "LectureName", "Optics" }, { "lectureId", 7 }, { "filePath", "/lectures/optics.mp4" }, { "lectureHistoryId", "h1" }, { "SubjectCode", "PHY" }, { "SubjectName", "Physics" } };
            Put("LoginCredentials/c1", new Dictionary<string, object>
            {
                { "UserName", "anna" }, { "Password", "pw" }, { "Login", "Live" }, { "Id", "L1" }, { "UserId", "u1" }, { "InstituteId", "i1" },
                { "PlayList", new List<object> { lecture } }, { "ValidityLog", new Dictionary<string, object> { { "StartValidity", userStart } } }
            });
            // DoEvents processes pending messages so the window opened by the login is in
            // OpenForms. If the login fails, use receives null.
            Call(ShowLogin("anna", "pw"), "btnLogin_Click");
            Application.DoEvents();
            use(Open<frmPlaylist>());
        }

        /// <summary>
        /// The institute's open validity log v1 and its latest study log, both running until
        /// expiry, and the institute's day count when dayCount is set.
        /// </summary>
        private void PutValidityLog(string institute, DateTime start, DateTime expiry, bool dayCount = true)
        {
            if (dayCount)
            {
                // The count starts at 0. After a successful check the validity test expects 2, the
                // days since the log's start.
                Put("Institutes/" + institute, new Dictionary<string, object> { { "TotalNoOfDays", 0 } });
            }
            // The same id v1 is used in both ValidityLog and RecentStudyLog.
            Put("Institutes/" + institute + "/ValidityLog/v1", new Dictionary<string, object> { { "HasExpired", false }, { "StartDate", start }, { "ExpiryDate", expiry } });
            Put("Institutes/" + institute + "/RecentStudyLog/v1", new Dictionary<string, object> { { "ExpiryDate", expiry } });
        }

        private bool IsValid(string institute, DateTime userStart)
        {
            // details.Id "a1" matches the UserId of the Admins entry used for institute i2.
            var user = new LiveUser { Id = "L1", UserId = "u1", InstituteId = institute, ValidityLog = new LiveUser.Validity { StartValidity = userStart } };
            var details = new UserDetails { Id = "a1", UniqueId = "u1", InstituteId = institute, User = user };
            // .Result blocks on the check.
            return new PlayerFunctions().userValidityCheck(db, user, "Student", details, null).Result;
        }

        [Fact]
        public void ThePlaylistShowsTheTopProductAndPlaysTheSelectedLecture()
        {
            // The field is keyed by the user id, and RefData names the credentials document c1.
            Put("Liveusers/L1/SubscribedProducts/p1", new Dictionary<string, object> { { "u1", true }, { "RefData", "c1" } });
            Put("Liveusers/L1/SubscribedProducts/p1/UserProducts/a", new Dictionary<string, object> { { "pn", "Basic" }, { "Priority", 1 } });
            // Priority 5 is higher than 1, so the label shows Premium.
            Put("Liveusers/L1/SubscribedProducts/p1/UserProducts/b", new Dictionary<string, object> { { "pn", "Premium" }, { "Priority", 5 } });
            LogInToThePlaylist(Now.AddDays(20), playlist =>
            {
                Assert.Equal("Premium", Field<Label>(playlist, "lblProduct").Text);
                var lectures = Field<ListBox>(playlist, "lstLectures");
                Assert.Equal("Optics", ((PlayList)lectures.Items[0]).LectureName);

                // With no lecture selected, the click only shows a message box, which is answered
                // with OK.
                Assert.Equal(new[] { "Please Select Lecture" }, Answering(DialogResult.OK, () => Call(playlist, "btnPlay_Click")));
                lectures.SelectedIndex = 0;
                // The validity log is added only now, so the empty-selection path ran without one.
                PutValidityLog("i1", Now.AddDays(-2), Now.AddDays(10));
                Call(playlist, "btnPlay_Click");
                var player = Open<frmPlayerWithComments>();
                Assert.Equal("Optics", player.playList.LectureName);
                Assert.Equal("u1", player.userId);
                Assert.Equal("h1", player.liveLectureHistoryId);
                Assert.Equal("i1", player.userObj.User.InstituteId);
            });
        }

        [Fact]
        public void TheValidityCheckFollowsTheInstitutesLogs()
        {
            // No logs exist yet for i1, so the check fails.
            Assert.False(IsValid("i1", Now.AddDays(20)));
            // A user with no validity log at all is invalid.
            Assert.False(new PlayerFunctions().userValidityCheck(db, new LiveUser { InstituteId = "i1" }, "Student", new UserDetails { InstituteId = "i1" }, null).Result);

            PutValidityLog("i1", Now.AddDays(-2), Now.AddDays(10));
            // The check runs only when the user's own start is later than the log's expiry.
            Assert.False(IsValid("i1", Now.AddDays(5)));
            Assert.True(IsValid("i1", Now.AddDays(20)));
            // 2 days from the log's start, Now minus 2 days. The comparison is rounded to one
            // decimal place.
            Assert.Equal(2.0, db.Collection("Institutes").Document("i1").GetSnapshotAsync().Result.GetValue<double>("TotalNoOfDays"), 1);
            // The check copies the log's start date into the recent study log; one second of slack
            // allows for timestamp rounding.
            Assert.Equal(Now.AddDays(-2), db.Collection("Institutes").Document("i1").Collection("RecentStudyLog").Document("v1").GetSnapshotAsync().Result.GetValue<DateTime>("StartDate"), TimeSpan.FromSeconds(1));

            // Without the institute's day count only an Admins entry makes the user valid.
            PutValidityLog("i2", Now.AddDays(-2), Now.AddDays(10), false);
            Assert.False(IsValid("i2", Now.AddDays(20)));
            Put("Admins/ad", new Dictionary<string, object> { { "UserId", "a1" }, { "InstituteId", "i2" } });
            Assert.True(IsValid("i2", Now.AddDays(20)));

            // A log that ended yesterday is invalid.
            PutValidityLog("i3", Now.AddDays(-20), Now.AddDays(-1));
            Assert.False(IsValid("i3", Now.AddDays(20)));
            // A log that only starts tomorrow is invalid.
            PutValidityLog("i4", Now.AddDays(1), Now.AddDays(10));
            Assert.False(IsValid("i4", Now.AddDays(20)));
        }

        [Fact]
        public void ThePlayerPlaysTheLectureWithItsLiveComments()
        {
            Put("liveCommentMessage/k1", new Dictionary<string, object> { { "Origin", "7" }, { "UserName", "bo" }, { "Message", "hello" }, { "Timestamp", 1 } });
            Put("liveCommentMessage/k2", new Dictionary<string, object> { { "Origin", "8" }, { "UserName", "cai" }, { "Message", "other lecture" }, { "Timestamp", 2 } });
            PutValidityLog("i1", Now.AddDays(-2), Now.AddDays(10));
            LogInToThePlaylist(Now.AddDays(20), playlist =>
            {
                Field<ListBox>(playlist, "lstLectures").SelectedIndex = 0;
                Call(playlist, "btnPlay_Click");
                Application.DoEvents();
                var player = Open<frmPlayerWithComments>();
                Assert.Equal("Optics", Field<Label>(player, "lblTitle").Text);
                Assert.Equal("PHY - Physics", Field<Label>(player, "lblSubject").Text);
                var vlc = Field<VlcControl>(player, "vlcControl");
                Assert.True(vlc.IsPlaying);
                // A System.Timers.Timer; its Elapsed handler is called directly below instead of
                // waiting for it.
                Assert.True(Field<System.Timers.Timer>(player, "progressTimer").Enabled);

                // Space pauses playback, and the button then offers Play.
                Call(player, "FrmPlayerWithComments_KeyDown", new KeyEventArgs(Keys.Space));
                Assert.False(vlc.IsPlaying);
                Assert.Equal("Play", Field<Button>(player, "btnPlayPause").Text);
                Field<Button>(player, "btnPlayPause").PerformClick();
                Assert.True(vlc.IsPlaying);

                var comments = Field<ListBox>(player, "lstComments");
                Assert.Equal(new[] { "bo: hello" }, comments.Items.Cast<string>());
                Assert.Equal(new[] { "bo" }, Field<ComboBox>(player, "cmbUsers").Items.Cast<string>());
                var text = Field<RichTextBox>(player, "txtComment");
                // A comment of only whitespace is not sent.
                text.Text = "  ";
                Call(player, "btnSend_Click");
                Assert.Single(comments.Items);
                text.Text = "hi there";
                Call(player, "btnSend_Click");
                Assert.Equal(new[] { "bo: hello", "anna: hi there" }, comments.Items.Cast<string>());
                Assert.Equal("", text.Text);

                var history = db.Collection("livePlayHistory");
                // 11 ticks write no history; the 12th writes the h1 entry.
                for (int i = 0; i < 11; i++)
                {
                    Call(player, "ProgressTimer_Elapsed");
                }
                Assert.False(history.Document("h1").GetSnapshotAsync().Result.Exists);
                Call(player, "ProgressTimer_Elapsed");
                Assert.Equal("u1", history.Document("h1").GetSnapshotAsync().Result.GetValue<string>("studentId"));

                // The id is changed before closing, to show that closing writes its own entry
                // under the current id with watch status "2".
                player.liveLectureHistoryId = "h3";
                player.Close();
                Application.DoEvents();
                Assert.Null(Field<System.Timers.Timer>(player, "progressTimer"));
                Assert.Equal("2", history.Document("h3").GetSnapshotAsync().Result.GetValue<string>("watchStatusId"));
            });
        }

        [Fact]
        public void TheLiveClassOpensOnlyWithAValidSubscription()
        {
            LogInToThePlaylist(Now.AddDays(20), playlist =>
            {
                // Without a validity log the click shows only this message, and no live class
                // window opens.
                Assert.Equal(new[] { "Your subscription is not valid." }, Answering(DialogResult.OK, () => Call(playlist, "btnLiveClass_Click")));
                Assert.Null(Open<frmVisioPlayerWithComments>());
            });
        }

        [Fact]
        public void TheLiveClassControlsWork()
        {
            PutValidityLog("i1", Now.AddDays(-2), Now.AddDays(10));
            LogInToThePlaylist(Now.AddDays(20), playlist =>
            {
                Call(playlist, "btnLiveClass_Click");
                Application.DoEvents();
                var live = Open<frmVisioPlayerWithComments>();
                var controls = Field<frmLivePlayerControl>(live, "playerControl");
                Assert.True(controls.Visible);
                // The control window is owned by the live class form.
                Assert.Same(live, controls.Owner);

                Call(controls, "btnMuteUnmute_Click");
                Call(controls, "btnCaptureMic_Click");
                Assert.True(live.liveStudent.settings.Mute && live.liveStudent.settings.CaptureMic);
                // Mute toggles: the second click turns it off again.
                Call(controls, "btnMuteUnmute_Click");
                Assert.False(live.liveStudent.settings.Mute);

                // Added directly. The pin dialog shows Message as the item text and Id as the
                // value.
                live.pinnedMessages.Add(new AttachmentComment { Id = "p1", Message = "Bring a calculator" });
                var pinned = new List<string>();
                Answering(DialogResult.OK, () => controls.btnPinMessage.PerformClick(), form =>
                {
                    var list = Field<ListBox>(form, "lstPinnedMessages");
                    list.SelectedIndex = 0;
                    pinned.Add(list.GetItemText(list.Items[0]));
                    pinned.Add((string)list.SelectedValue);
                });
                Assert.Equal(new[] { "Bring a calculator", "p1" }, pinned);

                Call(controls, "btnAskAQuestion_Click");
                Assert.Equal(new[] { "?" }, Field<ListBox>(Open<frmChatControl>(), "lstMessages").Items.Cast<string>());

                Call(controls, "btnLogClose_Click");
                // The close button disposes the control window.
                Assert.True(controls.IsDisposed);
            });
        }
    }
}
