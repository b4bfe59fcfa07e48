/*
 * Keeps tblNorritorUser rows, one per user and subject within a client: inserts, updates and
 * deletes go through NorritorSQLiteOperations.ExecuteWrite, while reads open a connection with
 * InitializeConnection and dispose it on return. Most methods filter by ClientId;
 * DeleteLectureUserById and GetAllUsers(string) match without it and so reach across clients.
 */
using AbstractDAL.OldPlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility
{
    public class NorritorUserDAL
    {
        public static int AddLectureUser(NorritorUser user)
        {
            // Eight positional values; the order below must match the table's columns.
            string str = "INSERT INTO tblNorritorUser VALUES (?,?,?,?,?,?,?,?)";
            var args = new System.Collections.Generic.List<string>()
            {
                user.UniqueId, user.Name, user.EmailId, user.Institution, user.ValidUpTo, user.ClientId.ToString(), user.SubjectName, user.CreateDate
            };

            return NorritorSQLiteOperations.ExecuteWrite(str, args);
        }

        public static int DeleteAllLectureUser(int clientId)
        {
            // Returns how many rows were removed; 0 when the client has none.
            return NorritorSQLiteOperations.ExecuteWrite("DELETE FROM tblNorritorUser WHERE ClientId=(?);", new List<string>()
            {
                clientId.ToString()
            });
        }

        public static int DeleteLectureUserById(string uniqueId, string subjectName)
        {
            // No ClientId condition, so a matching UniqueId and SubjectName pair is removed for
            // every client.
            return NorritorSQLiteOperations.ExecuteWrite("DELETE FROM tblNorritorUser WHERE UniqueId=(?) and SubjectName = (?);", new List<string>()
            {
                uniqueId, subjectName
            });
        }

        public static int UpdateLectureUser(NorritorUser user)
        {
            // Rows are keyed by UniqueId, SubjectName and ClientId together; the args list gives
            // the five new values first, then the three keys, in placeholder order. Returns 0 if
            // no row matches, and nothing is inserted.
            string str = "Update tblNorritorUser set Name=(?),EmailId=(?),Institution=(?),ValidUpTo=(?),CreateDate=(?) where UniqueId=(?) AND SubjectName=(?) AND ClientId=(?) ";
            var args = new System.Collections.Generic.List<string>()
            {
                user.Name, user.EmailId, user.Institution, user.ValidUpTo, user.CreateDate, user.UniqueId, user.SubjectName, user.ClientId.ToString()
            };

            return NorritorSQLiteOperations.ExecuteWrite(str, args);
        }

        public static List<NorritorUser> GetAllUsers(int clientId)
        {
            using (var conn = NorritorSQLiteOperations.InitializeConnection())
            {       
                // Query already returns a List, filled before the connection is disposed.
                return conn.Query<NorritorUser>("SELECT * from tblNorritorUser where ClientId=(?)", clientId);
            }
        }

        public static int GetAllUsersCount(int clientId)
        {
            using (var conn = NorritorSQLiteOperations.InitializeConnection())
            {
                // Loads every matching row and returns only the count.
                return conn.Query<NorritorUser>("SELECT * from tblNorritorUser where ClientId=(?)", clientId).Count;
            }
        }

        public static List<NorritorUser> GetAllUsers(string userId)
        {
            using (var conn = NorritorSQLiteOperations.InitializeConnection())
            {
                // Matches UniqueId in any client, so one user with several subjects yields several
                // rows.
                return conn.Query<NorritorUser>("SELECT * from tblNorritorUser where UniqueId=(?)", userId);
            }
        }
        public static List<NorritorUser> GetUserByEmailIdAndSubjectId(string emailId, string subjectName, int clientId)
        {
            using (var conn = NorritorSQLiteOperations.InitializeConnection()){
                return conn.Query<NorritorUser>("SELECT * FROM tblNorritorUser Where EmailId = (?) AND SubjectName = (?) AND ClientId=(?)", emailId, subjectName, clientId);
            }
        }
        public static List<NorritorUser> SearchUser(string searchText, int clientId)
        {
            using (var conn = NorritorSQLiteOperations.InitializeConnection())
            {
                // The same pattern is bound six times, one per LIKE, e.g. "ann" becomes "%ann%"
                // and matches "Joanna"; the parentheses make the ClientId filter apply to every
                // alternative.
                return conn.Query<NorritorUser>("SELECT * from tblNorritorUser where (UniqueId like (?) OR EmailId like (?) OR Name like (?) OR Institution like (?) OR ValidUpTo like (?) OR SubjectName like (?) Collate Nocase) AND ClientId=(?)", "%" + searchText + "%", "%" + searchText + "%", "%" + searchText + "%", "%" + searchText + "%", "%" + searchText + "%", "%" + searchText + "%", clientId);
            }
        }
    }
}
