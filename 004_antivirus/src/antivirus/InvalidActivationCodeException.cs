/*
 * Signals a rejected activation code. Every message starts with the fixed text, and any extra
 * detail follows after " - ", as in "The activation code is not valid. - expired".
 */
namespace antivirus
{
    internal class InvalidActivationCodeException : System.Exception
    {
        private const string invalidMessage = "The activation code is not valid.";

        public InvalidActivationCodeException() : base(invalidMessage)
        {

        }

        public InvalidActivationCodeException(string auxMessage) : base(string.Format("{0} - {1}", invalidMessage, auxMessage))
        {

        }

        public InvalidActivationCodeException(string auxMessage, System.Exception inner) :
            base(string.Format("{0} - {1}", invalidMessage, auxMessage), inner)
        {

        }
    }
}
