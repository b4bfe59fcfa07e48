/*
 * Maintains tbluser, the per-user access record in the admin database: full inserts and updates,
 * single-column updates, deletes, and reads by client or by UniqueId. Writes go through
 * AdminSQLiteOperations.ExecuteWrite with positional string arguments, and each read opens and
 * disposes its own connection. Every per-user update and delete is keyed by UniqueId alone,
 * without ClientId.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractDAL.NewLivePlayer.Model;

namespace AbstractDAL.AdminUtility
{
    public class UsersDAL
    {
        public static int AddLectureUser(Users user)
        {
            // Twenty-one values with no column list, so the order below must match tbluser's
            // columns exactly; adding a column means adding a placeholder and an argument in the
            // same position.
            string str = "INSERT INTO tbluser VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            var args = new System.Collections.Generic.List<string>()
            {
                user.UniqueId, user.Name, user.EmailId, user.Institution, user.ValidUpTo, user.ClientId, user.UserType, user.Activate, user.NoOfDevicesUsederBatchCount, user.TotalNoOfDevices, user.AllowLaptops, user.AllowDoubleDisplay, user.AllowUsb, user.MaxAllowedLogins, user.CurrentCount, user.IsAlertFirstTimeShown, user.IsAlertSecondTimeShown, user.CreateDate, user.EmulatorName, user.AllowEmulator, user.LicenseType
            };

            return AdminSQLiteOperations.ExecuteWrite(str, args);
        }

        public static int UpdateLectureUser(Users user)
        {
            // Sixteen columns are set and UniqueId closes the list as the key; ClientId,
            // CreateDate, EmulatorName and LicenseType keep their stored values. The column
            // NoOfDevicesUsedPerBatch takes the property NoOfDevicesUsederBatchCount.
            string str = "Update tbluser set Name=(?),EmailId=(?),Institution=(?),ValidUpTo=(?),UserType=(?),Activate=(?),NoOfDevicesUsedPerBatch =(?),TotalNoOfDevices=(?),AllowLaptops=(?),AllowDoubleDisplay=(?),AllowUsb=(?),MaxAllowedLogins=(?),CurrentCount=(?),IsAlertFirstTimeShown=(?),IsAlertSecondTimeShown=(?), AllowEmulator = (?) where UniqueId=(?)";
            var args = new System.Collections.Generic.List<string>()
            {
                user.Name, user.EmailId, user.Institution, user.ValidUpTo, user.UserType, user.Activate, user.NoOfDevicesUsederBatchCount, user.TotalNoOfDevices, user.AllowLaptops, user.AllowDoubleDisplay, user.AllowUsb, user.MaxAllowedLogins, user.CurrentCount, user.IsAlertFirstTimeShown, user.IsAlertSecondTimeShown, user.AllowEmulator,  user.UniqueId
            };

            return AdminSQLiteOperations.ExecuteWrite(str, args);
        }

        public static int DeleteAllUsers(int clientCode)
        {
            // Removes every user of the client and returns the count removed.
            return AdminSQLiteOperations.ExecuteWrite("DELETE FROM tbluser where ClientId=(?);", new List<string>()
            {
                clientCode.ToString()
            });
        }

        public static int DeleteUserById(string userId)
        {
            // Returns the number of rows removed, 0 when no row has this UniqueId.
            return AdminSQLiteOperations.ExecuteWrite("DELETE FROM tbluser WHERE UniqueId=(?);", new List<string>()
            {
                userId
            });
        }

        public static int UpdateUserActivation(string activationValue, string userId)
        {
            // This and each single-column update below store the given string in one column for
            // rows with this UniqueId and return the count changed.
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set Activate=(?) where UniqueId=(?)", new List<string>()
            {
                activationValue, userId
            });
        }

        public static int UpdateUserType(string userType, string userId)
        {
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set UserType=(?) where UniqueId=(?)", new List<string>()
            {
                userType, userId
            });

        }

        public static int UpdateAllowLaptop(string value, string userId)
        {
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set AllowLaptops=(?) where UniqueId=(?)", new List<string>()
            {
                value, userId
            });

        }

        public static int UpdateDoubleDisplay(string value, string userId)
        {
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set AllowDoubleDisplay=(?) where UniqueId=(?)", new List<string>()
            {
                value, userId
            });
        }

        public static int UpdateUSBDevice(string value, string userId)
        {
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set AllowUsb=(?) where UniqueId=(?)", new List<string>()
            {
                value, userId
            });
        }

        public static int ResetUserLogin(string userId)
        {
            // Stores the login counter as the string "0", since every argument is passed as a
            // string.
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set CurrentCount=(?) where UniqueId=(?)", new List<string>()
            {
                "0", userId
            });
        }

        public static int UpdateUserEmulator(string userId)
        {
            // Always writes "Yes"; besides this, only UpdateLectureUser can put another value into
            // AllowEmulator.
            return AdminSQLiteOperations.ExecuteWrite("Update tbluser set AllowEmulator=(?) where UniqueId=(?)", new List<string>()
            {
                "Yes", userId
            });
        }

        public static List<Users> GetAllUsers(int clientId)
        {
            using (var conn = AdminSQLiteOperations.InitializeConnection())
            {
                // Filled before the connection is disposed; an empty list when the client has no
                // users.
                return conn.Query<Users>("SELECT * from tbluser where ClientId=(?)", clientId);
            }
        }

        public static List<Users> GetAllUsers(string userId)
        {
            using (var conn = AdminSQLiteOperations.InitializeConnection())
            {
                // Returns a list that is empty when no user has this UniqueId.
                return conn.Query<Users>("SELECT * from tbluser where UniqueId=(?)",userId);
            }
        }
    }
}
