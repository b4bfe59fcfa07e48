using System.Collections.Generic;
using BelnoTor.LivePlayer.Model;

namespace BelnoTor.LivePlayer
{
    public partial class frmLiveCoursesList
    {
        /// <summary>
        /// The course list of the signed-in user (NorritorAuthentication.User).
        /// </summary>
        public frmLiveCoursesList(List<string> userTypeList, string userName, string password) : this()
        {
            this.userTypeList = userTypeList;
            // NorritorAuthentication.User must be set before this constructor runs; it supplies
            // the InstituteId and the user for the details.
            SetUserDetails(NorritorAuthentication.User, new UserDetails { UserName = userName, InstituteId = NorritorAuthentication.User.InstituteId, User = NorritorAuthentication.User });
        }
    }
}
