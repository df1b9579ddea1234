/*
 * Extends an infection record with the mail fields of an infected message. The constructor copies
 * the shared fields from a base Infection, and the caller sets the mail fields afterwards. The
 * class adds detail text, a restore file name built from the message date, and a shortened
 * recipient for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenmeVia;

namespace antivirus
{
    class EmailInfection : Infection
    {
        public string Subject { get; set; }
        public string To { get; set; }

        //ignore in Detail.cs form
        [System.ComponentModel.Browsable(false)]
        public string Store { get; set; }
        [System.ComponentModel.Browsable(false)]
        public string From { get; set; }
        [System.ComponentModel.Browsable(false)]
        public string CC { get; set; }
        [System.ComponentModel.Browsable(false)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Subject, To, From, CC, Store and Date are not copied and start at their defaults.
        /// </summary>
        public EmailInfection(Infection infection)
        {
            this.ID = infection.ID;
            this.FoundDate = infection.FoundDate;
            this.SigName = infection.SigName;
            this.SigID = infection.SigID;
            this.FileSize = infection.FileSize;
            this.FoundType = infection.FoundType;
            this.Origin = infection.Origin;
            this.Suggestion = infection.Suggestion;
            this.EntryState = infection.EntryState;
        }

        public string GetEmailRestoreFileName()
        {
            // The hh format gives a 12-hour clock without AM or PM, so local times 14:05 and 02:05
            // on the same day both give the suffix 0205.
            return string.Format("email_{0}.msg", this.Date.ToLocalTime().ToString("dd_MM_yyyy_hhmm"));
        }

        public override string GetDetailText()
        {
            var text = base.GetDetailText();

            text += Lang.Get("ASSubject") + ": " + this.Subject + "\r\n";
            text += Lang.Get("ASRecepient") + ": " + this.To + "\r\n";
            text += Lang.Get("ASSender") + ": " + this.From + "\r\n";
            text += Lang.Get("MainViruslistDatum") + " " + this.Date.ToLocalTime() + "\r\n";
            text += "Store: " + this.Store + "\r\n";
            text += "CC: " + this.CC + "\r\n";

            return text;
        }

        public string GetShortRecipient()
        {
            // Only a To with more than one '@' is shortened: it is cut before the first space and
            // "..." is added, so two addresses separated by a space keep just the first.
            if(this.To.Count(x => x == '@') > 1)
            {
                // If To contains several '@' but no space, it is returned unshortened.
                // This throws when To is null.
                var space = this.To.IndexOf(' ');
                if(space >= 0)
                    return this.To.Remove(space) + "...";
            }

            return this.To;
        }
    }
}
