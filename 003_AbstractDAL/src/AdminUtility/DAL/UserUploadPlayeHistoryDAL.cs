/*
 * Records which user put which lecture into which folder, in tblUserUploadHistory of the admin
 * database, and lists those records per client. Each instance opens its own SqliteOperations on
 * that database.
 */
using AbstractDAL.AdminUtility.Sql;
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility.DAL
{
    public class UserUploadPlayeHistoryDAL
    {
        private string _dbName;
        private SqliteOperations dbContext;

        public UserUploadPlayeHistoryDAL()
        {
            dbContext = new SqliteOperations(Constants.AdminDbPath);
        }

        public int AddUserUploadHistory(UserUploadHistory uploadHistory)
        {
            // Six positional values with no column list, so the order below must match the table's
            // columns.
            var query = "INSERT INTO tblUserUploadHistory VALUES (?,?,?,?,?,?)";
            var args = new List<string>()
            {
                uploadHistory.Timestamp,uploadHistory.UserId,uploadHistory.UserName,uploadHistory.LectureName,uploadHistory.Folder,uploadHistory.ClientId.ToString()
            };

            return dbContext.ExecuteWrite(query, args);
        }

        public List<UserUploadHistory> GetAllUserUploadHistory(int clientId)
        {
            using (var conn = dbContext.InitializeConnection())
            {
                // ToList runs the query before the using block disposes the connection.
                return conn.Query<UserUploadHistory>("SELECT * from tblUserUploadHistory where ClientId=(?)", clientId).ToList();
            }
        }
    }
}
