/*
 * Extends an infection record with the infected file's name and original path, and appends both to
 * the base detail text.
 */
using RenmeVia;

namespace antivirus
{
    class FileInfection : Infection
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }

        /// <summary>
        /// Copies the shared infection fields; FileName and FilePath start unset and are left for
        /// the caller to assign.
        /// </summary>
        public FileInfection(Infection infection)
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

        public override string GetDetailText()
        {
            var text = base.GetDetailText();

            text += Lang.Get("MainViruslistInfoDateiname") + " " + this.FileName + "\r\n";
            text += Lang.Get("MainViruslistInfoUrsprungspfad") + " " + this.FilePath + "\r\n";

            return text;
        }
    }
}
