/*
 * Reads and writes audit rows in tblAuditHistory of the admin database: each check is inserted as
 * one row, and rows are later fetched per client by an AccessTime substring or counted per client.
 * All three methods share one static SqliteOperations, so they always use the same database file.
 */
using AbstractDAL.AdminUtility.Sql;
using AbstractDAL.License;
using System.Collections.Generic;
using System.Linq;

namespace AbstractDAL.AdminUtility.DAL
{
    public class AuditHistoryDAL
    {
        private static SqliteOperations sqliteOperations = new SqliteOperations(Constants.AdminDbPath);

        public static int AddAuditHistory(AuditHistory auditHistory)
        {
            // No column list is given, so the twelve values below must follow the table's column
            // order exactly.
            var query = "INSERT INTO tblAuditHistory VALUES (?,?,?,?,?,?,?,?,?,?,?,?)";
            var args = new List<string>()
            {
                auditHistory.CheckpointTime, auditHistory.IpAddress,auditHistory.AuditResult,auditHistory.AccessTime,auditHistory.HardwareId,auditHistory.CurrentCount,auditHistory.MaxAllowedLogins,
                auditHistory.Uid,auditHistory.Name,auditHistory.EmailId,auditHistory.Status,auditHistory.ClientCode.ToString()
            };
            return sqliteOperations.ExecuteWrite(query, args);
        }

        public static List<AuditHistory> GetAllAuditHistory(string dateToSearch, int clientCode)
        {
            using (var conn = sqliteOperations.InitializeConnection())
            {
                // The text is wrapped in % for a substring match, e.g. "05" becomes "%05%"; an
                // empty string matches every row of that client that has an AccessTime.
                return conn.Query<AuditHistory>("SELECT * from tblAuditHistory where AccessTime like (?) and ClientCode = (?)", '%' + dateToSearch + "%", clientCode).ToList();
            }
        }

        public static int GetLastAuditHistory(int clientCode)
        {
            using (var conn = sqliteOperations.InitializeConnection())
            {
                // Returns how many rows the client has, not a row; all matching rows are loaded
                // before counting.
                return conn.Query<AuditHistory>("SELECT * from tblAuditHistory where ClientCode = (?)", clientCode).Count;
            }
        }
    }
}
