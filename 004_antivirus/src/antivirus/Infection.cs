/*
 * Holds one detected file: where it was found, the signature that matched, its volume identity and
 * what state it is in now. It also turns that record into localized text. GetStatusText chooses a
 * single status line, and GetDetailText builds a multi-line report from all the fields using that
 * status or the suggestion text. Members marked Browsable(false) are hidden from components that
 * honour the attribute, such as generated grid columns, so only the date, name, path, signature
 * and suggestion show there.
 */
using RenmeVia;
using RenmeVia.Viruslist;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace antivirus
{
    class Infection
    {
        [Browsable(false)]
        public uint ID { get; set; }
        public DateTime FoundDate { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        [Browsable(false)]
        public string VolumeGuid { get; set; }
        [Browsable(false)]
        public UInt64 FileId { get; set; }
        [Browsable(false)]
        public UInt32 VolumeSerial { get; set; }
        [Browsable(false)]
        public string RelativePath { get; set; }
        public string SigName { get; set; }
        [Browsable(false)]
        public UInt32 SigID { get; set; }
        [Browsable(false)]
        public double FileSize { get; set; } // in bytes
        [Browsable(false)]
        public InfectionType FoundType { get; set; }
        public InfectionSuggestion Suggestion { get; set; }
        [Browsable(false)]
        public InfectionOrigin Origin { get; set; }
        [Browsable(false)]
        public State EntryState { get; set; }
        [Browsable(false)]
        public bool FalsePositive { get; set; }
        [Browsable(false)]
        public uint VdbVersion { get; set; }
        [Browsable(false)]
        public uint T3Version { get; set; }
        [Browsable(false)]
        public bool UploadFailed { get; set; }

        [Browsable(false)]
        public List<string> MountPaths = new List<string>();

        public string GetStatusText()
        {
            // A failed upload takes priority over every EntryState value.
            if (UploadFailed)
            {
                return Lang.Get("UploadFailedSuggestion");
            }
            switch (EntryState)
            {
                case State.Exists:
                    return GetSuggestionText(this.Suggestion);
                case State.BackedUp:
                    return Lang.Get("MainViruslistSavedDeleted");
                case State.Ignored:
                    return Lang.Get("MainViruslistIgnored");
                case State.Missing:
                    return Lang.Get("MainViruslistMissing");
                // Any state not listed, including ones added to State later, is reported as
                // deleted.
                default:
                    return Lang.Get("MainViruslistDeleted");
            }
        }

        private string GetSuggestionText(InfectionSuggestion suggestion)
        {
            switch (suggestion)
            {
                case InfectionSuggestion.None:
                    // None gives an empty string, so the status cell stays blank for an existing
                    // entry with no suggestion.
                    return "";
                case InfectionSuggestion.Delete:
                    return Lang.Get("MainViruslistLoeschen");
                case InfectionSuggestion.Backup:
                    return Lang.Get("MainViruslistSichernLoeschen");
                case InfectionSuggestion.Restore:
                    return Lang.Get("MainViruslistSuggestionRestore");
                default:
                    return Lang.Get("MainViruslistAnRaltanoWenden");
            }
        }

        /// <summary>
        /// Names for grid columns: Type is the image column QuarantineDataGridView inserts, and the
        /// rest match property names of this class.
        /// </summary>
        public struct ColumnNames
        {
            public const string Type = "Type";
            public const string FoundDate = "FoundDate";
            public const string FileName = "FileName";
            public const string FilePath = "FilePath";
            public const string SigName = "SigName";
            public const string Suggestion = "Suggestion";
        }

        /// <summary>
        /// Each label goes through StringHelper.PadText with width 20 and a space, then gets its
        /// value and a CRLF.
        /// </summary>
        public virtual string GetDetailText()
        {
            var size = FileSize;
            // Example: FileSize 1536 gives 1.5, and 1000 gives 0.98 (0.9765625 rounded to two
            // places).
            var sizeKb = System.Math.Round(size / 1024, 2);
            string details = StringHelper.PadText(Lang.Get("MainViruslistInfoDatumZeit"), 20, ' ') + FoundDate.ToString() + "\r\n";
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoDateiname"), 20, ' ') + FileName + "\r\n";
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoUrsprungspfad"), 20, ' ') + FilePath + "\r\n";
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoFilesize"), 20, ' ') + size.ToString() + " b\r\n";
            // The bytes line and the kB line share the same label key and differ only in their
            // unit suffix.
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoFilesize"), 20, ' ') + sizeKb.ToString() + " kB\r\n";
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoVirusname"), 20, ' ') + SigName + "\r\n";
            details += StringHelper.PadText(Lang.Get("MainViruslistInfoSignaturId"), 20, ' ') + SigID.ToString() + "\r\n";
            // An existing entry shows its recommendation even when UploadFailed is set, because
            // GetStatusText is only called in the else branch.
            if (EntryState == State.Exists)
            {
                details += StringHelper.PadText(Lang.Get("MainViruslistInfoEmpfehlung"), 20, ' ') + GetSuggestionText(this.Suggestion) + "\r\n";
            }
            else
            {
                details += StringHelper.PadText(Lang.Get("MainViruslistStatus") + ":", 20, ' ') + GetStatusText() + "\r\n";
            }
            // These labels and the volume labels below are fixed English text, not taken from
            // Lang.
            details += StringHelper.PadText("Found with VDB:", 20, ' ') + VdbVersion.ToString() + "\r\n";
            details += StringHelper.PadText("Found with T3", 20, ' ') + StringHelper.ToVersionString(T3Version) + "\r\n";
            details += StringHelper.PadText("", 20, ' ') + "\r\n";
            details += StringHelper.PadText("Volume GUID:", 20, ' ') + VolumeGuid + "\r\n";
            details += StringHelper.PadText("Volume Serial:", 20, ' ') + VolumeSerial.ToString() + "\r\n";
            details += StringHelper.PadText("File Identifier:", 20, ' ') + FileId.ToString() + "\r\n";
            // Numbering starts at 1, so the mount folders appear as (1), (2) and so on; an empty
            // list adds no lines.
            int i = 1;
            foreach (var path in MountPaths)
            {
                details += StringHelper.PadText("Mounted Folder:", 20, ' ') + "(" + (i++).ToString() + ") " + path + "\r\n";
            }
            details += StringHelper.PadText("Relative Path:", 20, ' ') + RelativePath + "\r\n";
            return details;
        }

        public static string UpperPath(string path)
        {
            // Null or empty input returns an empty string instead of throwing on First().
            if (String.IsNullOrEmpty(path))
            {
                return "";
            }
            // Only the first character is upper-cased using the current culture, and the rest
            // stays as it is; "c:\\temp" becomes "C:\\temp".
            return path.First().ToString().ToUpper() + path.Substring(1);
        }
    }
}
