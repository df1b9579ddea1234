/*
 * Wraps requests to the core about detected infections and maps core enum values to the UI's own
 * enums. Each request is built as a CoreActions message carrying either an infection read or a
 * quarantine action, and is passed to the shared ProtoHelper. Its ProtoException is caught, so a
 * failure becomes an empty list, a false result or, for one specific message, an
 * AllItemsSentException. The three Get mapping methods are plain switches and touch no state.
 */
using action;
using common;
using core;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenmeVia.Viruslist
{
    internal class ViruslistHelper
    {
        /// <summary>
        /// Channel through which every command in this class is sent; it is supplied by the caller.
        /// </summary>
        ProtoHelper protoHelper;
        public ViruslistHelper(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        public RepeatedField<Infection> GetViruslist(out uint infectionCount)
        {
            // Set before the try so that a failed request leaves the caller with a count of 0
            // alongside the empty list returned at the end.
            infectionCount = 0;
            InfectionAction infectionAction = new InfectionAction { ActionType = ActionType.Read };
            CoreActions coreActions = new CoreActions { Infection = infectionAction };
            
            try
            {
                communication.Response response = protoHelper.SendCommand(coreActions);
                // The count comes from the response's VirusesFound field, not from the length of
                // the returned list.
                infectionCount = response.Core.Infection.VirusesFound;
                return response.Core.Infection.Infections;
            }
            catch (ProtoException)
            {
            }
            // Reached only when SendCommand throws ProtoException; other exception types propagate
            // to the caller.
            return new RepeatedField<Infection>();
        }

        /// <summary>
        /// Sends one quarantine action for all given infection ids in a single command and reports
        /// only whether SendCommand threw ProtoException. An empty list still sends a command with
        /// no ids.
        /// </summary>
        public bool performQuarantineAction(action.QuarantineAction.Types.Action actionType, List<uint> items, QuarantineAction.Types.LabReportSender labReportSender = null)
        {
            QuarantineAction quarantineAction = new QuarantineAction { Action = actionType, LabReportSender = labReportSender };
            foreach (uint item in items)
            {
                quarantineAction.InfectionIds.Add(item);
            }
            CoreActions coreActions = new CoreActions { Quarantine = quarantineAction };
            try
            {
                protoHelper.SendCommand(coreActions);
                return true;
            }
            catch (ProtoException)
            {

            }
            return false;
        }

        public bool uploadVirus(List<uint> virusList, string email)
        {
            // An empty list returns false before anything is sent, so false means either there was
            // nothing to send or the request failed.
            if (virusList.Count() == 0)
                return false;

            QuarantineAction quarantineAction = new QuarantineAction { Action = QuarantineAction.Types.Action.SendToLab };
            foreach (uint virus in virusList)
            {
                quarantineAction.InfectionIds.Add(virus);
            }
            quarantineAction.LabReportSender = new QuarantineAction.Types.LabReportSender();
            // A null or empty email sends the report anonymously; any other string is passed
            // through as given, with no format check.
            if (String.IsNullOrEmpty(email))
            {
                quarantineAction.LabReportSender.ReportType = QuarantineAction.Types.LabReportSender.Types.ReportType.Anonymous;
            }
            else
            {
                quarantineAction.LabReportSender.ReportType = QuarantineAction.Types.LabReportSender.Types.ReportType.EmailAddressProvided;
                quarantineAction.LabReportSender.EmailAddress = email;
            }
            CoreActions coreActions = new CoreActions { Quarantine = quarantineAction };

            try
            {
                protoHelper.SendCommand(coreActions);
                return true;
            }
            catch(ProtoException e)
            {
                // Exact, case-sensitive match on the message text; any other ProtoException falls
                // through to return false.
                if(e.Message.Equals("All infections have already been sent!"))
                {
                    throw new AllItemsSentException();
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the core infection type to the UI enum. Example: Pua becomes PUA, and any value
        /// other than Virus or Pua becomes Unknown.
        /// </summary>
        public InfectionType GetFoundType(core.Infection.Types.InfectionType protoInfectionType)
        {
            switch(protoInfectionType)
            {
                case Infection.Types.InfectionType.Virus:
                    return InfectionType.Virus;
                case Infection.Types.InfectionType.Pua:
                    return InfectionType.PUA;
                default:
                    return InfectionType.Unknown;
            }
        }

        public InfectionSuggestion GetSuggestion(Infection.Types.Suggestion suggestion)
        {
            switch (suggestion)
            {
                case Infection.Types.Suggestion.DeleteFile:
                    return InfectionSuggestion.Delete;
                case Infection.Types.Suggestion.BackupAndDelete:
                    return InfectionSuggestion.Backup;
                case Infection.Types.Suggestion.None:
                    return InfectionSuggestion.None;
                case Infection.Types.Suggestion.Restore:
                    return InfectionSuggestion.Restore;
                default:
                    // Any suggestion not matched above maps to SendToLab, unlike GetFoundType and
                    // GetState, which fall back to an unknown value.
                    return InfectionSuggestion.SendToLab;
            }
        }

        public State GetState(Infection.Types.State state)
        {
            switch (state)
            {
                case Infection.Types.State.Exists:
                    return State.Exists;
                case Infection.Types.State.Deleted:
                    return State.Deleted;
                case Infection.Types.State.BackedUp:
                    return State.BackedUp;
                case Infection.Types.State.Ignored:
                    return State.Ignored;
                case Infection.Types.State.Missing:
                    return State.Missing;
                // Any state not matched above maps to UnknownState.
                default:
                    return State.UnknownState;
            }
        }
    }
}
