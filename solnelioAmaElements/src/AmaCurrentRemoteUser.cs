/*
 * Holds the user name of the current remote session as an element tied to the amaCurrentRemoteUser
 * Mib node. ToAmaString returns the stored name as it is. DisplayElement turns the "---"
 * placeholder into an empty string, and the tuning-memory conversion returns -1 for any input.
 */
using System;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaCurrentRemoteUser : IAmaElement
    {
        private Enum mibNodeEl;
        private string amaUsername;

        public Enum MibNodeEl
        {
            get { return mibNodeEl; }
            set { mibNodeEl = value; }
        }

        public string AmaUsername
        {
            get { return amaUsername; }
            set { amaUsername = value; }
        }

        public AmaCurrentRemoteUser(string username)
        {
            MibNodeEl = Mib.Mib.NodeName.amaCurrentRemoteUser;
            AmaUsername = username;
        }

        public static string DisplayElement(string receivedData)
        {
            // Equals is called on receivedData itself, so a null argument throws
            // NullReferenceException before either branch is reached.
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
            {
                return receivedData;
            }
        }
 
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            return -1;
        }

        // interface IAmaElement
        public string ToAmaString()
        {
            return AmaUsername;
        }
    }
}
