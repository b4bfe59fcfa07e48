using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using AbstractDAL.AdminUtility;
using AbstractDAL.AdminUtility.DAL;
using AbstractDAL.License;
using AbstractDAL.NewLivePlayer.Model;
using AbstractDAL.OldPlayer.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DalTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one. Since it
        /// deletes the shared database folder, the tests must not run in parallel, which the
        /// assembly attribute above turns off.
        /// </summary>
        public DalTests()
        {
            // Each test starts on empty databases under AppData/ (the "DbPath" setting in App.config).
            string appData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData");
            if (Directory.Exists(appData))
            {
                // The recursive delete fails if a database file is still open, which is another
                // reason the tests check that no handles are left.
                Directory.Delete(appData, true);
            }
        }

        /// <summary>
        /// This is Linux only, because OpenHandles reads /proc. readlink writes no terminating zero
        /// and returns the byte count, or -1 on error.
        /// </summary>
        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        // Counts this process's open file descriptors on a database file (Linux, /proc).
        private static int OpenHandles(string fileName)
        {
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                // 4096 bytes is enough for a Linux path; a longer target would be cut short and
                // might not match.
                byte[] target = new byte[4096];
                int length = readlink(fd, target, target.Length);
                // length > 0 drops descriptors that failed or closed between the listing and the
                // readlink. EndsWith matches on the file name alone, so the same file under any
                // folder counts.
                return length > 0 && Encoding.UTF8.GetString(target, 0, length).EndsWith(fileName);
            });
        }

        [Fact]
        public void ClassForLicenseIsScopedByClientAndExactType()
        {
            Assert.Equal(1, ClassForLicenseDAL.AddClassCourse(new ClassForLicense { n = "Physics", ui = "P1", ct = "Online", lc = 5, cc = 1 }));
            ClassNameDAL.AddClassCourse(new ClassForLicense { n = "Chemistry", ui = "C1", ct = "Offline", lc = 2, cc = 1 });
            SubClassNameDAL.AddClassCourse(new ClassForLicense { n = "Biology", ui = "B1", ct = "Online", lc = 2, cc = 2 });

            // All three DALs reach the same rows. Client 1 owns Physics and Chemistry (cc 1), so
            // the count is 2; Biology is client 2.
            Assert.Equal(2, ClassForLicenseDAL.GetAllClassForLicense(1).Count);
            Assert.Equal("Physics", ClassNameDAL.GetAllClassForLicense("Online", 1).Single().n);
            // "online" gives nothing where "Online" gave Physics, so the type match is
            // case-sensitive.
            Assert.Empty(SubClassNameDAL.GetAllClassForLicense("online", 1));

            ClassForLicense physics = ClassForLicenseDAL.GetAllClassForLicense("Online", 1).Single();
            physics.lc = 9;
            Assert.Equal(1, ClassNameDAL.UpdateClassCourse(physics));
            Assert.Equal(9, SubClassNameDAL.GetAllClassForLicense("Online", 1).Single().lc);

            // This deletes 2 rows, so the argument is the client code and not a row id; client 2's
            // Biology survives.
            Assert.Equal(2, ClassNameDAL.DeleteClassCourse(1));
            Assert.Empty(ClassForLicenseDAL.GetAllClassForLicense(1));
            Assert.Single(SubClassNameDAL.GetAllClassForLicense(2));
        }

        [Fact]
        public void ClassNotesAreAddedUpdatedAndListedByClass()
        {
            Assert.Equal(1, ClassNoteDAL.AddClassNote(new ClassNote { ClassId = "7", NoteTitle = "Week 1", NoteDescription = "Read ch. 1", NoteType = "Text" }));
            ClassNoteDAL.AddClassNote(new ClassNote { ClassId = "8", NoteTitle = "Other", NoteDescription = "-", NoteType = "Text" });
            // ClassId is stored as the string "7" but looked up with the number 7; the test
            // expects them to match.
            ClassNote note = ClassNoteDAL.GetAllClassNotes(7).Single();
            Assert.Equal("Week 1", note.NoteTitle);

            note.NoteDescription = "Read ch. 2";
            Assert.Equal(1, ClassNoteDAL.UpdateClassNote(note));
            Assert.Equal("Read ch. 2", ClassNoteDAL.GetAllClassNote(note.Id.ToString()).Single().NoteDescription);
            // Updating an id that does not exist gives 0 rows and no exception.
            Assert.Equal(0, ClassNoteDAL.UpdateClassNote(new ClassNote { Id = note.Id + 100, ClassId = "7" }));
            // Every DAL call above must have closed its connection to the content database.
            Assert.Equal(0, OpenHandles("MercuryContent.sqlite"));
        }

        [Fact]
        public void LectureCategoriesByClientAndUniqueId()
        {
            LectureCategoryDAL.AddLectureCategory(new LectureCategory { ui = "cat-1", n = "Theory", cc = 3 });
            LectureCategoryDAL.AddLectureCategory(new LectureCategory { ui = "cat-2", n = "Lab", cc = 4 });
            LectureCategory theory = LectureCategoryDAL.GetAllLectureCategory(3).Single();
            theory.n = "Theory 2";
            Assert.Equal(1, LectureCategoryDAL.UpdateLectureCategory(theory));
            Assert.Equal("Theory 2", LectureCategoryDAL.GetLectureCategory("cat-1").Single().n);
        }

        [Fact]
        public void LecturesAreListedByClientTypeClassAndLiveness()
        {
            LecturesDAL.AddLecture(new Lectures { UniqueId = "a", LectureType = "Online RTMP Streaming", ClassName = "Physics", SubClassName = "Optics", ClientCode = 1 });
            LecturesDAL.AddLecture(new Lectures { UniqueId = "b", LectureType = "Local File", ClassName = "Physics", SubClassName = "Optics", ClientCode = 1 });
            LecturesDAL.AddLecture(new Lectures { UniqueId = "c", LectureType = "Local File", ClassName = "Maths", SubClassName = "Algebra", ClientCode = 1 });
            LecturesDAL.AddLecture(new Lectures { UniqueId = "d", LectureType = "Online RTMP Streaming", ClassName = "Physics", SubClassName = "Optics", ClientCode = 2 });

            Assert.Equal(3, LecturesDAL.GetAllLectures(1).Count);
            Assert.Equal(2, LecturesDAL.GetAllLectures("Local File", 1).Count);
            Assert.Equal("b", LecturesDAL.GetAllLectures("Local File", "Physics", 1).Single().UniqueId);
            // Live means the type "Online RTMP Streaming"; "d" is also live but belongs to client
            // 2.
            Assert.Equal("a", LecturesDAL.GetAllOnlyLiveLectures(1).Single().UniqueId);
            Assert.Equal("a", LecturesDAL.GetAllOnlyLiveLectures("Optics", 1).Single().UniqueId);

            Lectures b = LecturesDAL.GetLectureByUniqueId("b").Single();
            b.ClassName = "Chemistry";
            Assert.Equal(1, LecturesDAL.UpdateLecture(b));
            Assert.Equal("Chemistry", LecturesDAL.GetLectureById(b.LectureId).Single().ClassName);

            // The first argument names the column to match and the second gives its value.
            Assert.Equal(1, LecturesDAL.DeleteLecture("UniqueId", "c"));
            // After "c" is gone, client 1 still has "a" and "b", hence 2.
            Assert.Equal(2, LecturesDAL.DeleteAllLectures(1));
            Assert.Single(LecturesDAL.GetAllOnlyLiveLectures(2));
        }

        [Fact]
        public void ClassLecturesNeedAThumbnailAndMatchTypeAndBatch()
        {
            LiveLecturesDAL.AddLecture(new ClassLectureDetails { ui = "l1", mc = "Physics", c = "Optics", lt = "Online RTMP Streaming", t = "thumb.png", BatchName = "A" });
            LiveLecturesDAL.AddLecture(new ClassLectureDetails { ui = "l2", mc = "Physics", c = "Optics", lt = "Local File", t = "thumb.png", BatchName = "B" });
            // l3 has an empty thumbnail, so none of the lists below include it; that is why only
            // two lectures are available.
            LiveLecturesDAL.AddLecture(new ClassLectureDetails { ui = "l3", mc = "Physics", c = "Optics", lt = "Local File", t = "", BatchName = "A" });

            Assert.Equal("l1", LiveLecturesDAL.GetAllOnlyLiveLectures("Optics").Single().ui);
            Assert.Equal("l2", LiveLecturesDAL.GetAllPrerecordedLectures("Optics").Single().ui);
            Assert.Equal(2, LiveLecturesDAL.GetAllAvailableLectures("Optics").Count);
            Assert.Empty(LiveLecturesDAL.GetAllOnlyLiveLecturesWithBatch("Optics", "B"));
            Assert.Equal("l2", LiveLecturesDAL.GetAllPrerecordedLecturesWithBatch("Optics", "B").Single().ui);
            Assert.Equal("l1", LiveLecturesDAL.GetAllAvailableLecturesWithBatch("Optics", "A").Single().ui);

            ClassLectureDetails l1 = LiveLecturesDAL.GetAllOnlyLiveLectures("Optics").Single();
            l1.n = "Lenses";
            Assert.Equal(1, LiveLecturesDAL.UpdateLecture(l1));
            Assert.Equal(1, LiveLecturesDAL.DeleteLecture("UniqueId", "l2"));

            LectureDeleteDAL.AddLecture(new DeleteLecture { ui = "l4", mc = "Maths", c = "Algebra", ldb = "admin" });
            DeleteLecture deleted = LectureDeleteDAL.GetAllDeletedLectures("Maths", "Algebra").Single();
            Assert.Equal("admin", deleted.ldb);
            deleted.ldd = "2026-01-01";
            Assert.Equal(1, LectureDeleteDAL.UpdateLecture(deleted));
            Assert.Equal(1, LectureDeleteDAL.DeleteAllDeletedLectures("Maths", "Algebra"));
            // l2 was deleted above, so the two rows are l1 and l3.
            Assert.Equal(2, LiveLecturesDAL.DeleteAllLectures("Physics", "Optics"));
            LiveLecturesDAL.AddLecture(new ClassLectureDetails { ui = "l5", t = "x" });
            // l4 was already removed at 448, so the one row removed here is l5, written through
            // LiveLecturesDAL. The parameterless overload must therefore reach those rows, which
            // leaves 0 for the next call.
            Assert.Equal(1, LectureDeleteDAL.DeleteAllDeletedLectures());
            Assert.Equal(0, LiveLecturesDAL.DeleteAllLectures());
        }

        [Fact]
        public void NorritorCoursesByClientCodeAndCourseId()
        {
            NorritorCourseDAL.AddNorritorCourse(new NorritorCourse { c = "PHY101", ui = "u1", cc = 5 });
            NorritorCourseDAL.AddNorritorCourse(new NorritorCourse { c = "CHE101", ui = "u2", cc = 5 });
            NorritorCourse physics = NorritorCourseDAL.GetAllCourses("PHY101").Single();
            physics.v = "2";
            Assert.Equal(1, NorritorCourseDAL.UpdateNorritorCourse(physics));
            Assert.Equal("2", NorritorCourseDAL.GetAllCourses("PHY101").Single().v);
            Assert.Equal(1, NorritorCourseDAL.DeleteNorritorCourse("u1"));
            Assert.Single(NorritorCourseDAL.GetAllCourses(5));
            Assert.Equal(1, NorritorCourseDAL.DeleteAllNorritorCourse(5));
        }

        [Fact]
        public void NorritorUsersArePositionalAndSearchedWithLike()
        {
            Assert.Equal(1, NorritorUserDAL.AddLectureUser(new NorritorUser { UniqueId = "u1", Name = "Anna Roy", EmailId = "anna@x.org", Institution = "IIT", ValidUpTo = "2027-01-01", ClientId = 1, SubjectName = "Physics", CreateDate = "2026-01-01" }));
            // The same user with a second subject is kept as a separate row, so client 1 has 2
            // rows.
            NorritorUserDAL.AddLectureUser(new NorritorUser { UniqueId = "u1", Name = "Anna Roy", EmailId = "anna@x.org", Institution = "IIT", ValidUpTo = "2027-01-01", ClientId = 1, SubjectName = "Maths", CreateDate = "2026-01-01" });
            NorritorUserDAL.AddLectureUser(new NorritorUser { UniqueId = "u2", Name = "Bo", EmailId = "bo@x.org", Institution = "NIT", ValidUpTo = "2027-01-01", ClientId = 2, SubjectName = "Physics", CreateDate = "2026-01-01" });

            Assert.Equal(2, NorritorUserDAL.GetAllUsersCount(1));
            Assert.Equal("IIT", NorritorUserDAL.GetAllUsers("u1").First().Institution);
            // Upper-case "ANNA" finds both rows because SQLite LIKE ignores ASCII case. Client 2
            // has no Anna.
            Assert.Equal(2, NorritorUserDAL.SearchUser("ANNA", 1).Count);
            Assert.Empty(NorritorUserDAL.SearchUser("anna", 2));
            // An empty search term matches every row of the client.
            Assert.Equal(2, NorritorUserDAL.SearchUser("", 1).Count);

            NorritorUser maths = NorritorUserDAL.GetUserByEmailIdAndSubjectId("anna@x.org", "Maths", 1).Single();
            maths.Name = "Anna R.";
            Assert.Equal(1, NorritorUserDAL.UpdateLectureUser(maths));
            // Only the Maths row was renamed, so the update is scoped by subject as well as by
            // user.
            Assert.Equal("Anna Roy", NorritorUserDAL.GetUserByEmailIdAndSubjectId("anna@x.org", "Physics", 1).Single().Name);
            Assert.Equal(1, NorritorUserDAL.DeleteLectureUserById("u1", "Maths"));
            // Only the Physics row of client 1 is left at this point.
            Assert.Equal(1, NorritorUserDAL.DeleteAllLectureUser(1));
            Assert.Single(NorritorUserDAL.GetAllUsers(2));
        }

        [Fact]
        public void NotificationsAreAddedAndListed()
        {
            NotificationDAL.AddNotification(new NotificationModel { notificationId = "n1", course = "Physics", notificationTime = 12.5 });
            // 12.5 is exact in binary floating point, so an equality check after the round trip
            // holds.
            Assert.Equal(12.5, NotificationDAL.GetAllNotifications().Single().notificationTime);
        }

        [Fact]
        public void OttClassesAreAddedUpdatedAndDeleted()
        {
            Assert.Equal(1, OttMainClassNameDAL.AddClassCourse(new OttMainClass { n = "Main", ui = "m1", lc = 3, cc = 1 }));
            // 0 still returns the row added with cc 1, so this argument is not matched against cc.
            OttMainClass main = OttMainClassNameDAL.GetAllClassForLicense(0).Single();
            main.lc = 4;
            OttMainClassNameDAL.UpdateClassCourse(main);
            Assert.Equal(4, OttMainClassNameDAL.GetAllClassForLicense(main.i).Single().lc);
            Assert.Equal(1, OttMainClassNameDAL.DeleteClassCourse(main.i));
            Assert.Empty(OttMainClassNameDAL.GetAllClassForLicense(0));
            // Updating a row that has been deleted affects nothing and returns 0.
            Assert.Equal(0, OttMainClassNameDAL.UpdateClassCourse(main));

            Assert.Equal(1, OttSubClassNameDAL.AddClassCourse(new OttSubClass { n = "Sub", ui = "s1", ct = "All", lc = 2, pw = "p", cpw = "p", cc = 1 }));
            // The using closes this raw connection, so the handle check below also covers it.
            using (var c = AllSQLiteOperations.InitializeConnection())
            {
                Assert.Equal("All", c.Query<OttSubClass>("select * from OttSubClass").Single().ct);
            }
            Assert.Equal(0, OpenHandles("MercuryContent.sqlite"));
        }

        [Fact]
        public void UsersAreWrittenPositionallyAndTheirFlagsUpdated()
        {
            var user = new Users { UniqueId = "u1", Name = "Anna", EmailId = "a@x.org", ClientId = "1", UserType = "Student", Activate = "No", NoOfDevicesUsederBatchCount = "1", AllowLaptops = "No", CurrentCount = "3", AllowEmulator = "No", LicenseType = "Full" };
            Assert.Equal(1, UsersDAL.AddLectureUser(user));
            UsersDAL.AddLectureUser(new Users { UniqueId = "u2", ClientId = "2" });
            Assert.Equal(1, UsersDAL.UpdateUserActivation("Yes", "u1"));
            UsersDAL.UpdateUserType("Admin", "u1");
            UsersDAL.UpdateAllowLaptop("Yes", "u1");
            UsersDAL.UpdateDoubleDisplay("Yes", "u1");
            UsersDAL.UpdateUSBDevice("Yes", "u1");
            // Resetting the login brings CurrentCount from "3" to "0".
            UsersDAL.ResetUserLogin("u1");
            // No value is passed, yet AllowEmulator goes from "No" to "Yes".
            UsersDAL.UpdateUserEmulator("u1");
            Users stored = UsersDAL.GetAllUsers(1).Single();
            // NoOfDevicesUsederBatchCount and LicenseType keep their inserted values, so none of
            // the updates above touch them.
            Assert.Equal(new[] { "Yes", "Admin", "Yes", "Yes", "Yes", "0", "Yes", "1", "Full" },
                new[] { stored.Activate, stored.UserType, stored.AllowLaptops, stored.AllowDoubleDisplay, stored.AllowUsb, stored.CurrentCount, stored.AllowEmulator, stored.NoOfDevicesUsederBatchCount, stored.LicenseType });

            stored.Name = "Anna R.";
            Assert.Equal(1, UsersDAL.UpdateLectureUser(stored));
            Assert.Equal("Anna R.", UsersDAL.GetAllUsers("u1").Single().Name);
            Assert.Equal(1, UsersDAL.DeleteUserById("u1"));
            Assert.Equal(1, UsersDAL.DeleteAllUsers(2));
        }

        [Fact]
        public void AuditAndUploadHistoryAreSearchedByClient()
        {
            AuditHistoryDAL.AddAuditHistory(new AuditHistory { AccessTime = "2026-12-01 10:00", Uid = "u1", Status = "OK", ClientCode = 1 });
            AuditHistoryDAL.AddAuditHistory(new AuditHistory { AccessTime = "2026-12-02 11:00", Uid = "u2", Status = "OK", ClientCode = 1 });
            AuditHistoryDAL.AddAuditHistory(new AuditHistory { AccessTime = "2026-12-01 12:00", Uid = "u3", ClientCode = 2 });
            // "12-01" is a substring of AccessTime. Client 2's row on the same day is excluded by
            // client code.
            Assert.Equal("u1", AuditHistoryDAL.GetAllAuditHistory("12-01", 1).Single().Uid);
            Assert.Equal(2, AuditHistoryDAL.GetAllAuditHistory("", 1).Count);
            // Client 1 has two rows and its last id is also 2, so this check cannot tell a count
            // from a last id. Client 2's later row must not be taken.
            Assert.Equal(2, AuditHistoryDAL.GetLastAuditHistory(1));

            // Unlike the other DALs, this one is used through an instance.
            var uploads = new UserUploadPlayeHistoryDAL();
            Assert.Equal(1, uploads.AddUserUploadHistory(new UserUploadHistory { Timestamp = "t", UserId = "u1", LectureName = "L1", Folder = "f", ClientId = 4 }));
            Assert.Equal("L1", uploads.GetAllUserUploadHistory(4).Single().LectureName);
            Assert.Empty(uploads.GetAllUserUploadHistory(5));
        }

        [Fact]
        public void FailedWritesReturnZero()
        {
            // A missing table or a null parameter list must give 0 rather than throw.
            Assert.Equal(0, OnlinePlayerSQLiteOperations.ExecuteWrite("insert into NoSuchTable values (?)", null));
            // Supplying fewer values than the table has columns fails, and the failure gives 0.
            Assert.Equal(0, NorritorSQLiteOperations.ExecuteWrite("insert into tblNorritorUser values (?)", new System.Collections.Generic.List<string> { "too few" }));
            Assert.Equal(0, AllSQLiteOperations.ExecuteWrite("update NoSuchTable set x = ?", new System.Collections.Generic.List<string> { "1" }));
        }
    }
}
