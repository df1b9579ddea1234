/*
 * Turns a protobuf command into bytes, hands them to the byte-array ProtoCommand overload and
 * parses any reply bytes into a communication.Response. IsOpen counts the connection as open only
 * when NopCommand returns ERROR_SUCCESS.
 */
using Google.Protobuf;
using prineren;
using System;
using System.Web.Services.Description;
using System.Windows.Forms;

namespace RenmeVia
{
    public partial class PipeCommands
    {
        public bool IsOpen()
        {
            return NopCommand() == CMStdReturnValue.ERROR_SUCCESS;
        }

        public communication.Response ProtoCommand(communication.client_control.Command command)
        {
            byte[] commandtosend = command.ToByteString().ToByteArray();


            // An access violation during the call is swallowed, so responseuint8 can stay null and
            // the method then returns an empty Response.
            byte[] responseuint8 = null;
            try
            {
                ProtoCommand(commandtosend, ref responseuint8);
            }
            catch (AccessViolationException)
            {
            }

            communication.Response responseresult = new communication.Response();

            // Null or zero-length reply bytes are not parsed; the caller gets a default Response
            // instead.
            if (responseuint8 != null && responseuint8.Length > 0)
            {
                responseresult = communication.Response.Parser.ParseFrom(responseuint8);
            }

            return responseresult;
        }

    }


}
