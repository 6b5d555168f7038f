using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;

namespace solnelio.SNMPManager
{
    /// <summary>
    /// This class reads and writes the login data and creates password hashes
    /// </summary>
    public class DefaultLogin : Form
    {
        #region Constants

        public const int MAXLOGINLENGTH = 20;		                        // Length of Login name
        public const int MINPWDLENGTH = 8;		                            // Minimum length of password
        public const int MAXPWDLENGTH = 20;		                            // Maximum length of password

		#endregion

        #region Methods

        /// <summary>
        /// Retrieves all current logins
        /// </summary>
        /// <param name="currentLogins">Logins object. Reference object used to return logins.</param>
        public void GetCurrentLoginData(ref Logins currentLogins)
        {
            Logins amausers = null;
            XmlTextReader xtr = null;
            try
            {
                string fullfilename = Path.Combine(Application.UserAppDataPath, "users.xml");

                try
                {
                    xtr = new XmlTextReader(fullfilename);
                    xtr.XmlResolver = null;
                    XmlSerializer xs = new XmlSerializer(typeof(Logins));
                    amausers = xs.Deserialize(xtr) as Logins;
                    currentLogins = amausers;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(frmMain.m_ResourceManager.GetString("Error_ReadingLoginsFile") + ex.Message);
                }
                finally 
                {
                    if (xtr != null)
                        xtr.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(frmMain.m_ResourceManager.GetString("Error_DefectiveLoginFile") + ex.Message);
            }
        }

        /// <summary>
        /// Creates a new login/user file
        /// </summary>
        /// <param name="amausers">Logins object. All new user data has to be in this object.</param>
        /// <returns>true, if file creation was successful.</returns>
        public bool CreateNewUsersFile(Logins amausers)
        {
            bool success = false;

            string fullfilename = null;

            try
            {
                // Determine path of user.xml file
                fullfilename = Path.Combine(Application.UserAppDataPath, "users.xml");
            }
            catch (Exception ex)
            {
                success = false;
                throw new Exception(frmMain.m_ResourceManager.GetString("Error_DefectiveLoginFile") + ex.Message);
            }

            string tmpfilename = fullfilename + ".tmp";

            XmlTextWriter xt = null;
            try
            {
                xt = new XmlTextWriter(tmpfilename, System.Text.Encoding.UTF8);

                XmlSerializer xs = new XmlSerializer(typeof(Logins));
                xs.Serialize(xt, amausers);
                xt.Close();
                xt = null;

                if (System.IO.File.Exists(fullfilename))
                    System.IO.File.Replace(tmpfilename, fullfilename, null);
                else
                    System.IO.File.Move(tmpfilename, fullfilename);

                success = true;
            }
            catch (Exception ex)
            {
                success = false;
                throw new ArgumentException(frmMain.m_ResourceManager.GetString("Error_WritingLoginsFile") + ex.Message);
            }
            finally 
            {
                if (xt != null)
                    xt.Close();
            }

            return success;
        }

        /// <summary>
        /// This method returns a new chilli value.
        /// The chilli value is used as additional security for
        /// password encryption.
        /// </summary>
        /// <returns>new chilli value, value between 1 and 99. </returns>
        public short CreateChilli()
        {
            short result;

            // Determine chilli value (random value between 1 and 99)
            result = this.createRandomValue();

            return result;
        }

        /// <summary>
        /// This method creates a SHA1 hash values of password and chilli value.
        /// </summary>
        /// <param name="password">Password string</param>
        /// <param name="chilli">Chilli value, value between 1 and 99</param>
        /// <returns></returns>
        public static string CreateHash(string password, short chilli)
        {
            // Determine hash value
            byte[] hashstr = new byte[22];
            byte[] returnvalue;
            string sReturnvalue = "";
            for (int j = 0; j < password.Length; j++)
            {
                hashstr[j] = (byte)password[j];
            }
            hashstr[20] = (byte)(chilli / 10); // save the digits of chilli also to hashcode
            hashstr[21] = (byte)(chilli % 10);

            SHA1 sha = new SHA1CryptoServiceProvider();

            returnvalue = sha.ComputeHash(hashstr);

            for (int j = 0; j < returnvalue.Length; j++)
            {
                sReturnvalue = sReturnvalue + returnvalue[j].ToString();
            }

            return sReturnvalue;
        }

        /// <summary>
        /// This method creates a random number between 1 and 99
        /// </summary>
        /// <returns> number between 1 and 99. </returns>
        public short createRandomValue()
        {
            RNGCryptoServiceProvider randomChilli = new RNGCryptoServiceProvider();
            Byte[] vals = new Byte[1];

            // Perform a fair test
            do
            {
                // Roll the dice
                randomChilli.GetBytes(vals);
            } while (!IsFairRoll(vals[0],99)); //99 numbers available (1 to 99)

            // Return the index based on the dice roll
            return (byte)(vals[0] % 99 + 1);
        }
        /// <summary>
        /// Test dice rolls for fairness
        /// </summary>
        /// <param name="roll">Dice role to test</param>
        /// <param name="numSides">Number of feasible return values</param>
        /// <returns>True, if no problems occur; false, if result is not fair</returns>
        private static bool IsFairRoll(byte roll, byte numSides)
        {
            // Start of valid roll range
            int fullSetsOfValues = byte.MaxValue / numSides;

            // Return true if the roll is in the valid range
            return roll < numSides * fullSetsOfValues;
        }

        #endregion
    }
}
