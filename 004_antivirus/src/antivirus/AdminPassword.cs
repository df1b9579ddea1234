/*
 * Authenticates the GUI user "GUI" to the service with a digest-style handshake, then produces
 * per-request tokens. Authorize sends a fresh client nonce through ProtoHelper and receives the
 * realm and server nonce. From these it stores HA1 and HA2 and resets the counter. GetAuthToken
 * hashes the stored values into a token, and IncreaseNc advances the counter between requests.
 * GetAuthToken returns an empty string until an Authorize call has stored a nonce.
 * SetAdminPassword only hands the new password to ExtrasSettings.
 */
using RenmeVia.settings;
using System.Security.Cryptography;
using System.Text;
using RenmeVia;
using System;
using core;
using common;
using communication;
using action;
using command;

namespace antivirus
{

    internal class AdminPassword
    {
        /// <summary>
        /// A struct held in a field, so IncreaseNc changes the field in place; Authorize replaces
        /// it as a whole.
        /// </summary>
        struct AuthData
        {
            public string ha1 { get; set; }
            public string ha2 { get; set; }
            public string nonce { get; set; }
            public string cnonce { get; set; }
            /// <summary>
            /// Written into the token as decimal text, so after two IncreaseNc calls the token uses
            /// "2".
            /// </summary>
            public UInt32 nc { get; set; }
        };

        ExtrasSettings settings;
        ProtoHelper protoHelper;
        AuthData authData;

        public AdminPassword(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
            this.settings = new ExtrasSettings(protoHelper);
        }

        public bool Authorize(string password)
        {
            const string userName = "GUI";
            const string uri = "*"; // allow any uri

            // Clearing the old state first means a failed handshake leaves nonce null, and
            // GetAuthToken then returns empty.
            authData = new AuthData();

            authData.cnonce = CreateNonce();

            var clientAuthentication = new ClientAuthentication();
            clientAuthentication.Username = userName;
            clientAuthentication.Uri = uri;
            clientAuthentication.Cnonce = authData.cnonce;
            var clientAction = new ClientAction();
            clientAction.ClientAuthentication = clientAuthentication;
            var coreActions = new CoreActions();
            coreActions.ClientAction = clientAction;


            try
            {
                Response rsp = protoHelper.SendCommand(coreActions);
                var replyAuthentication = rsp.Core.ClientAction.ClientAuthentication;
                string realm = replyAuthentication.Realm;
                authData.nonce = replyAuthentication.Nonce;

                // HA1 is the lowercase hex MD5 of "GUI:realm:password".
                authData.ha1 = CalcMd5(userName + ":" + realm + ":" + password);
                // HA2 hashes only the uri "*" and no request method.
                authData.ha2 = CalcMd5(uri);
                authData.nc = 0;
            }
            catch (ProtoException)
            {
                // Only ProtoException is turned into false; other exceptions reach the caller.
                return false;
            }

            return true;
        }

        public core.Settings SetAdminPassword(string password)
        {
            return settings.SetAdminPasswd(password);
        }

        public string GetAuthToken()
        {
            // Digest data:response = MD5(HA1:nonce:nc:cnonce:HA2.)
            if (!string.IsNullOrEmpty(authData.nonce))
            {
                // Token = MD5(HA1:nonce:nc:cnonce:HA2), for example "…:nonce:0:cnonce:…" right
                // after Authorize.
                return CalcMd5(authData.ha1 + ":" + authData.nonce + ":" + authData.nc.ToString() + ":" + authData.cnonce + ":" + authData.ha2);
            }
            else
            {
                return string.Empty;
            }
        }

        public void IncreaseNc()
        {
            authData.nc++;
        }

        private static string CalcMd5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 hash gives 32
                // characters.
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        private static string CreateNonce()
        {
            // 8 random bytes encode to a 12-character Base64 string ending in one '='.
            byte[] nonceArray = new byte[8];
            using (var rngCsp = RandomNumberGenerator.Create())
            {
                rngCsp.GetBytes(nonceArray);
            }

            return Convert.ToBase64String(nonceArray);
        }
    }
}
