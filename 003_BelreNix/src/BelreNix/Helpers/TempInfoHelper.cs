/*
 * Lazily created single shared instance that holds a user name.
 */
namespace BelreNix.Helpers
{
    public class TempInfo
    {
        /// <summary>
        /// Created on the first read of TempInfoInstance and kept for the life of the process.
        /// </summary>
        static TempInfo instance;

        string userName;

        //prevent direct giving value for static var
        private TempInfo()
        {
        }

        public static TempInfo TempInfoInstance
        {
            get
            {
                // Later reads return the same object, so a UserName that is set is seen by every
                // caller.
                if (instance == null)
                {
                    instance = new TempInfo();
                }
                return instance;
            }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
    }
}
