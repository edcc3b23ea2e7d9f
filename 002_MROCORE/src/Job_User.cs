/*
 * Groups a user name, a device name and a numeric ID with that user's job cards; the constructor
 * makes the list and both names non-null.
 */
using System.Collections.Generic;

namespace MRO.CORE
{
    public class Job_User
    {
        #region Properties

        public List<JobCard> Joblist;
        public string username;
        public string devicename;
        public int ID;
        public bool ShowContent;
        #endregion Properties

        #region Constructor
        public Job_User()
        {
            Joblist = new List<JobCard>();
            username = "";
            devicename = "";

        }
        #endregion Constructor
    }
}
