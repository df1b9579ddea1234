/*
 * Translates scan profile data between the protobuf types used on the service link and the UI's
 * own types: schedule, weekday, profile type and scan state. The Schedule struct is a flat value
 * the UI can edit; GetScheduleFromProtoScanProfile fills it from a proto profile using the enum
 * converters below. All helpers are static and keep no state. Every switch has a fallback, so an
 * unknown value never throws: it becomes Friday, None, NotRunning, UserDefined, an empty name or
 * the given title. Display names come from Lang lookups by key.
 */
using action;
using core;
using Google.Protobuf.WellKnownTypes;
using System;

namespace RenmeVia.scans.scanprofile
{
    /// <summary>
    /// Plain value type with public fields. Which fields matter depends on ScheduleOccurrence:
    /// DayOfWeek only for Weekly, DayOfMonth only for Monthly, and Time carries only hours and
    /// minutes.
    /// </summary>
    public struct Schedule
    {
        /// <summary>
        /// None is what a profile without a schedule, or with an unrecognized occurrence case,
        /// turns into.
        /// </summary>
        public enum Occurrence
        {
            None = 0,
            Daily = 1,
            Weekly = 2,
            Monthly = 3
        }
        public Schedule(Occurrence scheduleOccurrence, DayOfWeek dayOfWeek, uint dayOfMonth,
                        DateTime time, bool shutdownAfterScan, bool scanIfMissed)
        {
            this.ScheduleOccurrence = scheduleOccurrence;
            this.DayOfWeek = dayOfWeek;
            this.DayOfMonth = dayOfMonth;
            this.Time = time;
            this.ShutdownAfterScan = shutdownAfterScan;
            this.ScanIfMissed = scanIfMissed;
        }

        public Occurrence ScheduleOccurrence;
        public DayOfWeek DayOfWeek;
        public uint DayOfMonth;
        public DateTime Time;
        public bool ShutdownAfterScan;
        public bool ScanIfMissed;
    }

    public class ScanprofileHelper
    {
        /// <summary>
        /// Maps a weekday to its localized name through a Lang key. A value outside the seven days
        /// falls through the switch and yields an empty string.
        /// </summary>
        static public string
        GetWeekdaysName(DayOfWeek weekday)
        {
            switch (weekday)
            {
                case DayOfWeek.Monday:    return Lang.Get("MainScanMontag");
                case DayOfWeek.Tuesday:   return Lang.Get("MainScanDienstag");
                case DayOfWeek.Wednesday: return Lang.Get("MainScanMittwoch");
                case DayOfWeek.Thursday:  return Lang.Get("MainScanDonnerstag");
                case DayOfWeek.Friday:    return Lang.Get("MainScanFreitag");
                case DayOfWeek.Saturday:  return Lang.Get("MainScanSamstag");
                case DayOfWeek.Sunday:    return Lang.Get("MainScanSonntag");
            }
            return "";
        }

        /// <summary>
        /// The four built-in profile types get a localized name whatever their stored title is. Any
        /// other type, such as Temporary or user-defined, keeps the title passed in.
        /// </summary>
        static public string GetLanguageSpecificProfileName(ScanProfile.Types.Detail.Types.Type profileType,
                                                            string title)
        {
            switch (profileType)
            {
                case ScanProfile.Types.Detail.Types.Type.Quick:     return Lang.Get("MainScanQuick");
                case ScanProfile.Types.Detail.Types.Type.Standard:  return Lang.Get("MainScanStandard");
                case ScanProfile.Types.Detail.Types.Type.Full:      return Lang.Get("MainScanFull");
                case ScanProfile.Types.Detail.Types.Type.Removable: return Lang.Get("MainScanRemovable");
            }
            return title;
        }

        /// <summary>
        /// Builds a Schedule from a proto profile. The defaults are Friday, day 1 and a zero
        /// DateTime, and they stay in whichever fields the occurrence does not use. Example: a
        /// weekly schedule on Tuesday at 14:30 yields Weekly, Tuesday, DayOfMonth 1 and Time
        /// 0001-01-01 14:30 local.
        /// </summary>
        static public Schedule GetScheduleFromProtoScanProfile(ScanProfile scanProfile)
        {
            var day = DayOfWeek.Friday;
            var dayOfMonth = (uint)1;
            var time = new DateTime();
            // A profile without a schedule message yields None with both flags false. Its Time
            // stays the default DateTime of unspecified kind, unlike the Local-kind time built
            // below.
            if (scanProfile.Schedule == null)
            {
                return new Schedule(Schedule.Occurrence.None, day, dayOfMonth,
                                    time, false, false);
            }
            // The active oneof case decides the occurrence, so only the field that belongs to that
            // case is read next.
            var occurrence = ProtoOccurenceToOccurence(scanProfile.Schedule.OccurrenceCase);
            switch (occurrence)
            {
                case Schedule.Occurrence.Weekly:  day = ProtoDayOfWeekToDayOfWeek(scanProfile.Schedule.DayOfWeek); break;
                // Taken as the proto holds it, with no range check.
                case Schedule.Occurrence.Monthly: dayOfMonth = (uint)scanProfile.Schedule.DayOfMonth;           break;
            }
            // The date is fixed at 1 January of year 1 and seconds at zero, marked Local, so only
            // hours and minutes carry meaning. TimeOfDay is read without a null check, so it must
            // be present whenever Schedule is.
            time = new DateTime(1, 1, 1, (int)scanProfile.Schedule.TimeOfDay.Hours,
                                          (int)scanProfile.Schedule.TimeOfDay.Minutes,
                                          0,
                                          DateTimeKind.Local);
            return new Schedule(occurrence, day, dayOfMonth, time, scanProfile.Schedule.ShutdownOnComplete,
                                scanProfile.Schedule.ScanIfMissed);
        }

        /// <summary>
        /// Chooses the occurrence from which oneof field is set: Daily, DayOfWeek (weekly) or
        /// DayOfMonth (monthly). No field set, or any other case, gives None.
        /// </summary>
        static public Schedule.Occurrence
        ProtoOccurenceToOccurence(core.ScanProfile.Types.Schedule.OccurrenceOneofCase protoOccurence)
        {
            switch (protoOccurence)
            {
                case ScanProfile.Types.Schedule.OccurrenceOneofCase.Daily:      return Schedule.Occurrence.Daily;
                case ScanProfile.Types.Schedule.OccurrenceOneofCase.DayOfWeek:  return Schedule.Occurrence.Weekly;
                case ScanProfile.Types.Schedule.OccurrenceOneofCase.DayOfMonth: return Schedule.Occurrence.Monthly;
                default:                                                        return Schedule.Occurrence.None;
            }
        }

        /// <summary>
        /// Unrecognized proto weekdays fall back to Friday, the same default
        /// GetScheduleFromProtoScanProfile starts from.
        /// </summary>
        static public DayOfWeek
        ProtoDayOfWeekToDayOfWeek(ScanProfile.Types.Schedule.Types.DayOfWeek protoDayOfWeek)
        {
            switch (protoDayOfWeek)
            {
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Monday:    return DayOfWeek.Monday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Tuesday:   return DayOfWeek.Tuesday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Wednesday: return DayOfWeek.Wednesday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Thursday:  return DayOfWeek.Thursday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Friday:    return DayOfWeek.Friday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Saturday:  return DayOfWeek.Saturday;
                case ScanProfile.Types.Schedule.Types.DayOfWeek.Sunday:    return DayOfWeek.Sunday;
                default:                                                   return DayOfWeek.Friday;
            }
        }

        /// <summary>
        /// Inverse of ProtoDayOfWeekToDayOfWeek, so each of the seven weekdays round-trips
        /// unchanged; out-of-range values also fall back to Friday.
        /// </summary>
        static public ScanProfile.Types.Schedule.Types.DayOfWeek
        DayOfWeekToProtoDayOfWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:    return ScanProfile.Types.Schedule.Types.DayOfWeek.Monday;
                case DayOfWeek.Tuesday:   return ScanProfile.Types.Schedule.Types.DayOfWeek.Tuesday;
                case DayOfWeek.Wednesday: return ScanProfile.Types.Schedule.Types.DayOfWeek.Wednesday;
                case DayOfWeek.Thursday:  return ScanProfile.Types.Schedule.Types.DayOfWeek.Thursday;
                case DayOfWeek.Friday:    return ScanProfile.Types.Schedule.Types.DayOfWeek.Friday;
                case DayOfWeek.Saturday:  return ScanProfile.Types.Schedule.Types.DayOfWeek.Saturday;
                case DayOfWeek.Sunday:    return ScanProfile.Types.Schedule.Types.DayOfWeek.Sunday;
                default:                  return ScanProfile.Types.Schedule.Types.DayOfWeek.Friday;
            }
        }

        /// <summary>
        /// True for exactly the four types that GetLanguageSpecificProfileName localizes; every
        /// other type returns false.
        /// </summary>
        static public bool IsTypeDefaultProfile(ScanProfile.Types.Detail.Types.Type profileType)
        {
            return profileType == ScanProfile.Types.Detail.Types.Type.Quick ||
                   profileType == ScanProfile.Types.Detail.Types.Type.Standard ||
                   profileType == ScanProfile.Types.Detail.Types.Type.Full ||
                   profileType == ScanProfile.Types.Detail.Types.Type.Removable;
        }

        /// <summary>
        /// Running, Paused, Aborted and Finished map one to one; every other proto state reads as
        /// NotRunning.
        /// </summary>
        static public State
        ProtoStateToState(core.scans.ScanState protoState)
        {
            switch(protoState)
            {
                case core.scans.ScanState.Running:  return State.Running;
                case core.scans.ScanState.Paused:   return State.Paused;
                case core.scans.ScanState.Aborted:  return State.Aborted;
                case core.scans.ScanState.Finished: return State.Finished;
                default:                            return State.NotRunning;
            }
        }
        
        /// <summary>
        /// Five types map by name; anything else, the proto UserDefined value included, becomes
        /// UserDefined.
        /// </summary>
        public static ScanProfileType ProtoTypeToType(core.ScanProfile.Types.Detail.Types.Type protoType)
        {
            switch (protoType)
            {
                case core.ScanProfile.Types.Detail.Types.Type.Quick:     return ScanProfileType.Quick;
                case core.ScanProfile.Types.Detail.Types.Type.Standard:  return ScanProfileType.Standard;
                case core.ScanProfile.Types.Detail.Types.Type.Full:      return ScanProfileType.Full;
                case core.ScanProfile.Types.Detail.Types.Type.Removable: return ScanProfileType.Removable;
                case core.ScanProfile.Types.Detail.Types.Type.Temporary: return ScanProfileType.Temporary;
                default: return ScanProfileType.UserDefined;
            }
        }
        /// <summary>
        /// Inverse of ProtoTypeToType. Any type not listed is sent as the proto UserDefined type,
        /// so a round trip keeps each of the six types.
        /// </summary>
        public static core.ScanProfile.Types.Detail.Types.Type TypeToProtoType(ScanProfileType type)
        {
            switch (type)
            {
                case ScanProfileType.Quick:     return core.ScanProfile.Types.Detail.Types.Type.Quick;
                case ScanProfileType.Standard:  return core.ScanProfile.Types.Detail.Types.Type.Standard;
                case ScanProfileType.Full:      return core.ScanProfile.Types.Detail.Types.Type.Full;
                case ScanProfileType.Removable: return core.ScanProfile.Types.Detail.Types.Type.Removable;
                case ScanProfileType.Temporary: return core.ScanProfile.Types.Detail.Types.Type.Temporary;
                default: return core.ScanProfile.Types.Detail.Types.Type.UserDefined;
            }
        }
    }
}
