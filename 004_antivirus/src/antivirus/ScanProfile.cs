/*
 * Holds one scan profile's settings, schedule and last and next scan times, and formats them as
 * localized display text. LastScan and NextScan start at DateTime.MinValue, and for LastScan that
 * value means no scan has run yet. Both times are converted with ToLocalTime before formatting.
 * Schedule text is built by filling %s placeholders in Lang strings.
 */
using RenmeVia;
using RenmeVia.scans.scanprofile;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace antivirus
{
    public class ScanProfile
    {
        [Browsable(false)]
        public string ID { get; set; }
        public string Title { get; set; }
        public ulong Duration { get; set; }
        [Browsable(false)]
        public bool ScheduledScanEnabled { get; set; }
        public Schedule ScheduleData { get; set; }
        [Browsable(false)]
        public RenmeVia.scans.scanprofile.State ScanState { get; set; }
        [Browsable(false)]
        public int Position { get; set; }
        [Browsable(false)]
        public ScanProfileType Type { get; set; }
        [Browsable(false)]
        public List<string> Paths = new List<string>();
        [Browsable(false)]
        public bool IsDefaultProfile = false;
        [Browsable(false)]
        public DateTime LastScan = DateTime.MinValue;
        [Browsable(false)]
        public DateTime NextScan = DateTime.MinValue;

        public struct ColumnName
        {
            public const string Title = "Title";
            public const string Duration = "Duration";
            public const string ScheduleData = "ScheduleData";
            public const string Edit = "Edit";
            public const string Delete = "Delete";
        }

        public string GetLastScanString()
        {
            if (LastScan == DateTime.MinValue)
            {
                return Lang.Get("MainScanKeinScanDurchgefuehrt");
            }

            // The format gives ten date characters and then two spaces; inserting at index 11 puts
            // the "Um" text between those spaces, giving "dd.MM.yyyy Um HH:mm".
            return LastScan.ToLocalTime().ToString("dd.MM.yyyy  HH:mm").Insert(11, Lang.Get("Um"));
        }

        public string GetScheduleString()
        {
            // A disabled schedule returns this empty string.
            string scheduleStr = "";
            if (ScheduledScanEnabled)
            {
                // The format ends in a space, so the time carries a trailing blank into every
                // placeholder it fills.
                string time = ScheduleData.Time.ToString("HH:mm ");
                if (ScheduleData.ScheduleOccurrence == Schedule.Occurrence.Daily)
                {
                    scheduleStr = Lang.Get("MainScanTaeglich").Replace("%s", time);
                }
                else if (ScheduleData.ScheduleOccurrence == Schedule.Occurrence.Weekly)
                {
                    scheduleStr = Lang.Get("MainScanWoechentlich").Replace("%s1", ScanprofileHelper.GetWeekdaysName(ScheduleData.DayOfWeek)).Replace("%s2", time);
                }
                else if (ScheduleData.ScheduleOccurrence == Schedule.Occurrence.Monthly)
                {
                    scheduleStr = Lang.Get("MainScanMonatlich").Replace("%s1", ScheduleData.DayOfMonth.ToString()).Replace("%s2", time);
                }

                // The next-scan line takes its date from NextScan but its time from the schedule,
                // not from NextScan.
                scheduleStr = scheduleStr + Environment.NewLine + Lang.Get("MainScanNaechsterScan").Replace("%s1", this.NextScan.ToLocalTime().ToString("dd.MM.yyyy")).Replace("%s2", time);
            }

            return scheduleStr;
        }
    }
}
