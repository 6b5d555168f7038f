using System.Collections.Generic;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// Contents of users.xml: the administrator and the other users.
    /// </summary>
    public class Logins
    {
        public AMAUser admin = new AMAUser();
        public List<AMAUser> user = new List<AMAUser>();
    }

    /// <summary>
    /// One login: password is the hash DefaultLogin.CreateHash made of the password and chilli,
    /// chilli the number 1..99 written as text.
    /// </summary>
    public class AMAUser
    {
        public string loginname;
        public string password;
        public string chilli;

        /// <summary>
        /// The user list box shows the login names.
        /// </summary>
        public override string ToString()
        {
            return loginname;
        }
    }
}
