/*
 * Reads and writes the auto-update proxy settings kept in the shared configuration object, passing
 * the password through RSA calls on the pipe client when the program's specifications allow
 * encryption. Every public getter and setter maps to one fixed configuration location, and only
 * the password does extra work. Setting the password tries EncryptPassword first and falls back to
 * plaintext. Getting it tries GetDecryptedPassword first and falls back to the plain location.
 * Both directions pass the same context name to the pipe client.
 */
using renmevia;
using prineren;
namespace antivirus
{
    /// <summary>
    /// This class is used to access to the fields in the configurations file used for the proxy.
    /// It takes care of encryption and decryption of the password and the location/ name of the fields in the configurations file
    /// </summary>
    class ProxyHelper
    {
        // This is the internal configuration object that represents the
        // configuration file.
        private Configuration m_config = Program.Config;
        /// <summary>
        /// Copied once in the constructor, so a later change to the specifications does not alter
        /// an existing instance's choice between encrypted and plain storage.
        /// </summary>
        private bool m_fEncryptProxyPassword;
        
        // the context for the encryption /decyption that is used. 
        // This is important because it enables us to change the encrytion keypair while
        // keeping the access to encrypted passwords in the configuration file
        private const string m_sProxyContext = "proxy";

        // the locations of proxy values in the configuration file
        private const string m_sProxyPasswordPlainLocation = "autoupdate/proxypassword";
        /// <summary>
        /// Kept apart from the plain location, so both forms can be stored side by side; the getter
        /// checks this one first.
        /// </summary>
        private const string m_sProxyPasswordEncryptedLocation = "autoupdate/proxypasswordenc";
        private const string m_sProxyUserLocation = "autoupdate/proxyuser";
        private const string m_sProxyServerLocation = "autoupdate/proxyserver";
        private const string m_sUseProxyLocation = "autoupdate/useproxy";

        
        public ProxyHelper()
        {
            // decide now whether encryption can be used
            m_fEncryptProxyPassword = Program.Specifications.UsePasswordEncryption;
        }


        /// <summary>
        /// Returns the decrypted value only when encryption is on and decryption succeeds. Any
        /// failure, including an empty encrypted entry, returns whatever is stored at the plain
        /// location instead.
        /// </summary>
        public string GetProxyPassword()
        {
            string sPassword="";
            if (m_fEncryptProxyPassword && GetDecryptedPassword(ref sPassword))
            {
                return sPassword;
            }
            else
            {
                return m_config.ReadValue(m_sProxyPasswordPlainLocation);
            }
        }


        /// <summary>
        /// When encryption succeeds, only the encrypted location is written and the plain location
        /// keeps its earlier value. When encryption is off or fails, the plaintext goes to the
        /// plain location.
        /// </summary>
        public void SetProxyPassword(string sPasswordPlain)
        {
            string sPasswordEncrypted="";
            if (m_fEncryptProxyPassword && EncryptPassword(sPasswordPlain, ref sPasswordEncrypted))
            {
                m_config.ChangeValue(sPasswordEncrypted, m_sProxyPasswordEncryptedLocation);
            }
            else
            {
                m_config.ChangeValue(sPasswordPlain, m_sProxyPasswordPlainLocation);
            }
        }


        /// <summary>
        /// Returns false for an empty stored value or a failed decrypt, which makes
        /// GetProxyPassword use the plain entry; the output string is only used when this returns
        /// true.
        /// </summary>
        private bool GetDecryptedPassword(ref string sDecryptedPassword){
        
            string sEncrypted = m_config.ReadValue(m_sProxyPasswordEncryptedLocation);
            // decrypt it
            if (sEncrypted == string.Empty)
            {
                Program.PipeClient.writeToServiceLog("No password to decrypt.", MLogEntryStatusBits.PRIVATEUI);
                return false;
            }

            // decrypt using the private key
            ulong ulRetValue = 0;
            CMReturnMessage retMsg =
                Program.PipeClient.PrivateDecryptStringRSA(m_sProxyContext, sEncrypted, ref sDecryptedPassword, true, ref ulRetValue);
            if (retMsg.Value != CMStdReturnValue.CM_UIAPI_RETURN_SUCCESS)
            {
                // The code filled in through ulRetValue is appended to the log text, so the
                // failure reason is recorded.
                string sError = "Errorcode: " + ulRetValue.ToString();
                Program.PipeClient.writeToServiceLog("Error while decrypting the Proxy Password. Looking for non encrypted. " + sError, MLogEntryStatusBits.MG_LOG | MLogEntryStatusBits.MG_LOG_ALERT | MLogEntryStatusBits.MG_ERROR);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Works like GetDecryptedPassword but reports an empty password as success, so
        /// SetProxyPassword then writes the untouched empty output string to the encrypted
        /// location.
        /// </summary>
        private bool EncryptPassword(string sPlain, ref string sEncrypted)
        {
            // encrypt it
            if (sPlain == string.Empty)
            {
                Program.PipeClient.writeToServiceLog("No password to encrypt.", MLogEntryStatusBits.PRIVATEUI);
                return true;
            }

            // encrypt using the public key
            ulong ulRetValue = 0;
            CMReturnMessage retMsg =
                Program.PipeClient.PublicEncryptStringRSA(m_sProxyContext, sPlain, ref sEncrypted, true, ref ulRetValue);

            if (retMsg.Value != CMStdReturnValue.CM_UIAPI_RETURN_SUCCESS)
            {
                string sError = "Errorcode: " + ulRetValue.ToString();
                Program.PipeClient.writeToServiceLog("Error while encrypting the Proxy Password. Saving it in plaintext for now. " + sError, MLogEntryStatusBits.MG_LOG | MLogEntryStatusBits.MG_LOG_ALERT | MLogEntryStatusBits.MG_ERROR);
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// User and server are stored as plain strings, with no encryption path, unlike the
        /// password.
        /// </summary>
        public string GetProxyUser()
        {
            return m_config.ReadValue(m_sProxyUserLocation);
        }
       
      
        public void SetProxyUser(string sUser)
        {
            m_config.ChangeValue(sUser, m_sProxyUserLocation);
        }

        public string GetProxyServer()
        {
            return m_config.ReadValue(m_sProxyServerLocation);
        }
       
        public void SetProxyServer(string sProxyServer)
        {
            m_config.ChangeValue(sProxyServer, m_sProxyServerLocation);
        }

        public bool GetUseProxy()
        {
            // Proxy use counts as off unless the configuration says otherwise; false is the
            // fallback passed in.
            return m_config.ReadValueBool(m_sUseProxyLocation, false);
        }


        public void SetUseProxy(bool fUseProxy)
        {
            m_config.ChangeValueBool(fUseProxy, m_sUseProxyLocation);
        }   
    }
}
