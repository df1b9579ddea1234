/*
 * Handles product activation: it checks the format of activation codes, registers a code with a
 * remote license web service, and imports license text into the local service. ActivationCode
 * normalizes and checks the code once, on construction, so every instance holds a 16-character
 * code. AddLicense picks the transport: the open pipe through the shared protoHelper, or otherwise
 * the service executable, fed through a temporary file. Registration failures surface as
 * ActivationException or InvalidActivationCodeException.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

using prineren;
using RenmeVia;

namespace antivirus
{
    class ActivationCode
    {
        private string _activationCode;

        public ActivationCode(string activationCode)
        {
            // Trimming and upper-casing before the check lets input with surrounding spaces or
            // lower-case letters pass, and it is stored upper-cased. A null argument throws here,
            // before any validation.
            activationCode = activationCode.Trim().ToUpper();

            if (IsValid(activationCode))
            {
                _activationCode = activationCode;
            }
            else
            {
                throw new InvalidActivationCodeException("Code has invalid format");
            }
        }

        public override string ToString()
        {
            return _activationCode;
        }

        /// <summary>
        /// Exactly 16 ASCII letters or digits and nothing else. Lower case passes here, although
        /// the constructor upper-cases the code first.
        /// </summary>
        public static bool IsValid(string ActivationCode)
        {
            var reg = new Regex("^[0-9A-Za-z]{16}$");
            bool matches = reg.IsMatch(ActivationCode);
            return matches;
        }
    }

    class ActivationException : Exception
    {
        public ActivationException()
            : base(invalidMessage) { }

        public ActivationException(string auxMessage)
            : base(String.Format("{0} - {1}", invalidMessage, auxMessage))
        { }

        public ActivationException(string auxMessage, Exception inner)
            : base(String.Format("{0} - {1}", invalidMessage, auxMessage), inner)
        { }

        /// <summary>
        /// Prefix for every message of this exception; a detail text is appended after " - ".
        /// </summary>
        const string invalidMessage = "Exception transmitting activation request.";
    }

    class ActivationHelper
    {
        private ActivationHelper()
        {
        }

        /// <summary>
        /// Writes the license text to a new temp file and passes that file's path to the service
        /// executable. Return code 0 gives OK, -9 gives LICENSE_EXISTS, and any other code gives
        /// ERROR.
        /// </summary>
        public static Globals.AddLicenseResult AddLicenseByService(string license)
        {
            string filename = Path.GetTempFileName();
            using (StreamWriter sw = File.CreateText(filename))
            {
                sw.WriteLine(license);
                sw.Close();
            }

            string servicepath = Files.GetGuardxserviceExePath();

            int retVal = StaticFunctions.CallGuardxserviceImportLicense(filename, servicepath);
            if (retVal == 0)
            {
                return Globals.AddLicenseResult.OK;
            }
            else
            {
                if (retVal == -9)
                {
                    return Globals.AddLicenseResult.LICENSE_EXISTS;
                }
            }
            return Globals.AddLicenseResult.ERROR;
        }

        /// <summary>
        /// Uses the pipe when it is open and the service executable otherwise, so a license can
        /// still be added while the pipe is closed.
        /// </summary>
        public static Globals.AddLicenseResult AddLicense(string license)
        {
            var addLicenseResult = Globals.AddLicenseResult.ERROR;
            if (Program.PipeClient.IsOpen())
            {
                addLicenseResult = AddLicenseByPipe(license);
            }
            else
            {
                addLicenseResult = AddLicenseByService(license);
            }
            return addLicenseResult;
        }

        private static Globals.AddLicenseResult AddLicenseByPipe(string license)
        {
            return Program.protoHelper.AddLicense(license);
        }

        /// <summary>
        /// Asks the license web service for a license for this code, sending the product type and a
        /// CRC32 of the machine's CSID as text. The answer's second element must be OK, and its
        /// third element is returned as the result. A result of "error_code" throws
        /// InvalidActivationCodeException.
        /// </summary>
        public static string RegisterActivationCode(ActivationCode activationCode)
        {
            var result = "";
            try
            {
                var licenseHandler = new mobilesecuritylicenseHandlerService();
                var answer = licenseHandler.getAnonymousLicense(Program.ProductType, activationCode.ToString(),
                                                                prineren.CMFunctions.MyGetCrc32FromCSID().ToString());
                if (answer.Any[1].InnerText != "OK")
                {
                    throw new ActivationException("Returned: " + answer.Any[0].InnerText + ": " + answer.Any[1].InnerText);
                }
                else
                {
                    result = answer.Any[2].InnerText;
                }
            }
            catch(Exception e)
            {
                throw new ActivationException(e.ToString());
            }
            if (result == "error_code")
            {
                throw new InvalidActivationCodeException("Activation code not accepted");
            }
            return result;
        }
    }
}
