/*
 * Turns times and durations into localized text by choosing Lang resource keys by count group
 * (one, two, three to four, five or more). DateTime inputs are converted to Windows file-time
 * values, so the lower-case wrapper methods and the file-time methods share one path, and a file
 * time of 0 means "unknown". The elapsed-time and days-left methods build a short and a long
 * variant; the long one adds a smaller unit (hours after a day, minutes after an hour) and falls
 * back to the short one when no branch set it. Elapsed time is now minus then, while the
 * next-action method uses then minus now. Three of the four core formatters turn an exception into
 * "?"; the duration formatter only rejects negative input.
 */
using System;

namespace RenmeVia
{
    internal class TimeConversion
    {
        /// <summary>
        /// Private so the class is never instantiated; every member is static.
        /// </summary>
        private TimeConversion()
        {
        }

        /// <summary>
        /// The forms call these with DateTime values and in another spelling; a time before 1601
        /// counts as none (0).
        /// </summary>
        public static string getTimeSinceLastActionMultiLang(DateTime dateTime, bool Short = false)
        {
            return GetTimeSinceLastActionMultiLang(ToFileTime(dateTime), Short);
        }

        public static void getDaysLeftMultiLang(uint uLicenseDays, ref string strShort, ref string strLong)
        {
            GetDaysLeftMultiLang(uLicenseDays, ref strShort, ref strLong);
        }

        public static string GetTimeToNextUpdate(DateTime dateTime)
        {
            // Uses the future-time formatter with grammar set; a year before 1601 becomes file
            // time 0, a past time, and formats as "0" plus the Minuten key.
            return GetTimeToNextActionMultiLang(ToFileTime(dateTime), true);
        }

        private static ulong ToFileTime(DateTime dateTime)
        {
            // DateTime.ToFileTime throws for times before its 1601 epoch, so such years yield 0
            // instead.
            return dateTime.Year < 1601 ? 0 : (ulong)dateTime.ToFileTime();
        }

        /// <summary>
        /// DateTime (FileTime Long!) or date as uint
        /// </summary>
        /// <param name="dateTime">DateTime object</param>
        /// <returns></returns>
        public static string GetTimeSinceLastActionMultiLang(ulong dateTime, bool Short = false)
        {
            // A file time of 0 is the "none" marker from ToFileTime, so it returns "?" before any
            // conversion.
            if (dateTime == 0) return "?";
            string strWhenShort = string.Empty;
            string strWhenLong = string.Empty;

            try
            {
                DateTime dateNow = DateTime.Now;
                // Convert.ToInt64 throws OverflowException for values above long.MaxValue, and
                // FromFileTime throws for out-of-range ticks; both are caught below and give "?".
                // The result is local time, matching DateTime.Now.
                DateTime dateThen = DateTime.FromFileTime(Convert.ToInt64(dateTime));
                //Diesen Tag vollständig aufführen (der Sonderfall ist "vor 1 Tag")
                TimeSpan spanDateNowDateThen = dateNow.Subtract(dateThen);
                // Seconds are rounded to the nearest whole number, then integer division truncates
                // to whole minutes, e.g. 179.6 s gives 180 s and 3 minutes. A future time gives a
                // negative count, which falls through every branch to the 0-minute text.
                long Minuten = Convert.ToInt64(spanDateNowDateThen.TotalSeconds) / 60;
                // Thresholds run from largest to smallest so the first match wins: 4320 minutes is
                // 3 days, 2880 is 2 days and 1440 is 1 day; the printed day count is Minuten /
                // 1440, e.g. 5000 minutes gives 3.
                if (Minuten >= (60 * 24 * 3)) // 3 Tage
                {
                    strWhenShort = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_3mehr");
                    strWhenLong = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_3mehr");
                }
                else
                if (Minuten >= (60 * 24 * 2)) // 2 Tage
                {
                    strWhenShort = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_2");
                    strWhenLong = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_2");
                }
                else
                if (Minuten >= (60 * 24)) // 1 Tag
                {
                    strWhenShort = Lang.Get("Tag_Vor_1");
                    // 1620 and 1560 minutes are 27 and 26 hours; only the long text gets the extra
                    // hours, (Minuten - 1440) / 60, e.g. 1700 minutes gives 4. Between 24 and 26
                    // hours strWhenLong stays empty and later copies the short text.
                    if (Minuten >= (1620))
                    {
                        strWhenLong = Lang.Get("Tag_Vor_1") + " " + Convert.ToString((Minuten - (60 * 24)) / 60) + " " + Lang.Get("Stunde_Vor_3mehr");
                    }
                    else
                    if (Minuten >= (1560))
                    {
                        strWhenLong = Lang.Get("Tag_Vor_1") + " " + Convert.ToString((Minuten - (60 * 24)) / 60) + " " + Lang.Get("Stunde_Vor_2");
                    }
                }
                else
                if (Minuten >= 60 * 3) // 3 Stunden
                {
                    strWhenShort = Convert.ToString(Minuten / 60) + " " + Lang.Get("Stunde_Vor_3mehr");
                }
                else
                if (Minuten >= 60 * 2) // 2 Stunden
                {
                    strWhenShort = Convert.ToString(Minuten / 60) + " " + Lang.Get("Stunde_Vor_2");
                }
                else
                if (Minuten >= 60) // 1 Stunde
                {
                    strWhenShort = Lang.Get("Stunde_Vor_1");
                    // Same pattern one unit down: 63 or more minutes adds Minuten - 60 with the
                    // 3-or-more key, exactly 62 adds 2 with the 2 key, and 60 or 61 leave the long
                    // text empty.
                    if (Minuten >= 63)
                    {
                        strWhenLong = Lang.Get("Stunde_Vor_1") + " " + Convert.ToString(Minuten - 60) + " " + Lang.Get("Minute_Vor_3mehr");
                    }
                    else
                    if (Minuten == 62)
                    {
                        strWhenLong = Lang.Get("Stunde_Vor_1") + " " + Convert.ToString(Minuten - 60) + " " + Lang.Get("Minute_Vor_2");
                    }
                }
                else
                if (Minuten >= 3) // 3 Minuten
                {
                    strWhenShort = Convert.ToString(Minuten) + " " + Lang.Get("Minute_Vor_3mehr");
                }
                else
                if (Minuten >= 2) // 2 Minuten
                {
                    strWhenShort = Convert.ToString(Minuten) + " " + Lang.Get("Minute_Vor_2");
                }
                else
                if (Minuten >= 1) // 1 Minute
                {
                    strWhenShort = Lang.Get("Minute_Vor_1");
                }
                else // 0 Minuten
                {
                    // Reached for under one minute and for any negative span.
                    strWhenShort = "0 " + Lang.Get("Minute_Vor_3mehr");
                }

            }
            catch (Exception)
            {
                return "?";
            }

            // Only the 1-day and 1-hour branches can set a distinct long text; every other case
            // makes both variants equal here.
            if (strWhenLong == string.Empty)
            {
                strWhenLong = strWhenShort;
            }

            if (Short)
            {
                return strWhenShort;
            }
            else
            {
                return strWhenLong;
            }
        }

        public static void GetDaysLeftMultiLang(uint uLicenseDays, ref string strShort, ref string strLong)
        {
            // strLong is cleared so the copy at the end can tell whether a branch set it; strShort
            // is not cleared, so fewer than 1440 minutes leaves the caller's incoming strShort,
            // which strLong then copies.
            strLong = "";
            try
            {
                // Whole days times minutes per day, e.g. 5 days gives 7200 minutes, and both
                // strings become "5" plus the 3-or-more day key.
                long Minuten = uLicenseDays * 24 * 60;
                //Natürlich nur bis 1 Tag zurückrechnen
                if (Minuten >= (60 * 24 * 3)) // 3 Tage
                {
                    strShort = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_3mehr");
                    strLong = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_3mehr");
                }
                else
                if (Minuten >= (60 * 24 * 2)) // 2 Tage
                {
                    strShort = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_2");
                    strLong = Convert.ToString(Minuten / (60 * 24 /* Min pro Tag */)) + " " + Lang.Get("Tag_Vor_2");
                }
                else
                if (Minuten >= (60 * 24)) // 1 Tag
                {
                    strShort = Lang.Get("Tag_Vor_1");
                    if (Minuten >= (1620))
                    {
                        strLong = Lang.Get("Tag_Vor_1") + " " + Convert.ToString((Minuten - (60 * 24)) / 60) + " " + Lang.Get("Stunde_Vor_3mehr");
                    }
                    else
                    if (Minuten >= (1560))
                    {
                        strLong = Lang.Get("Tag_Vor_1") + " " + Convert.ToString((Minuten - (60 * 24)) / 60) + " " + Lang.Get("Stunde_Vor_2");
                    }
                }

            }
            catch
            {
                // Only strShort becomes "?"; strLong, if still empty, takes the "?" through the
                // copy below.
                strShort = "?";
            }

            if (strLong == "")
            {
                strLong = strShort;
            }
        }

        public static string GetTimeToNextActionMultiLang(ulong actionDateTime, bool grammar)
        {
            try
            {
                DateTime dateNow = DateTime.Now;
                DateTime dateThen = DateTime.FromFileTime(Convert.ToInt64(actionDateTime));
                // Direction is reversed from the elapsed-time method: then minus now, so a future
                // time gives a positive span and any past time ends in the final "0 Minuten"
                // branch.
                TimeSpan spanDateNowDateThen = dateThen.Subtract(dateNow);

                // Sekunden is rounded while Tage, Stunden and Minuten are floored; the branches
                // test Sekunden but print the floored counts.
                long Sekunden = Convert.ToInt64(spanDateNowDateThen.TotalSeconds);
                int Tage = (int)(Math.Floor(spanDateNowDateThen.TotalDays));
                int Stunden = (int)(Math.Floor(spanDateNowDateThen.TotalHours));
                int Minuten = (int)(Math.Floor(spanDateNowDateThen.TotalMinutes));

                // Strictly more than 86400 seconds: exactly 24 hours falls to the hour branch and
                // prints "24" with the Stunden key.
                if (Sekunden > (60 * 60 * 24))                  // 24h
                {
                    string str;
                    // Under 48 hours only the single-day word is used with no number; from 48
                    // hours the floored day count is printed, with the Tagen key when grammar is
                    // set and Tage otherwise.
                    if (Sekunden < (60 * 60 * 24 * 2))
                    {
                        str = Lang.Get("Tag");
                    }
                    else if (grammar)
                    {
                        str = Convert.ToString(Tage) + " " + Lang.Get("Tagen");
                    }
                    else
                    {
                        str = Convert.ToString(Tage) + " " + Lang.Get("Tage");
                    }

                    // Hours left over past whole days, e.g. 50 hours gives 2, so grammar true
                    // yields "2", the Tagen text, "2" and the Stunde_2 text; 0 left-over hours
                    // appends nothing.
                    int restStunden = Stunden % 24;
                    if (restStunden >= 5)
                    {
                        str = str + " " + restStunden.ToString() + " " + Lang.Get("Stunden");
                    }
                    else if (restStunden >= 3)
                    {
                        str = str + " " + restStunden.ToString() + " " + Lang.Get("Stunde_3_4");
                    }
                    else if (restStunden == 2)
                    {
                        str = str + " " + restStunden.ToString() + " " + Lang.Get("Stunde_2");
                    }
                    else if (restStunden == 1)
                    {
                        str = str + " " + Lang.Get("Stunde");
                    } // selbst wenn Stunden = 0 ist, wird das 'n Tag genommen'.

                    return str;
                }
                else if (Sekunden > (60 * 60))                  // 1h
                {
                    // Between one and two hours the bare singular word is returned; otherwise the
                    // floored hour count is printed with the 2, 3-4 or 5-or-more key.
                    if (Sekunden < (60 * 60 * 2))               // define the case of (h >= 1 &&  h < 2)
                    {
                        // range 1 - 2 hour
                        return Lang.Get("Stunde");
                    }
                    else if (Sekunden >= (60 * 60 * 5))
                    {
                        return Convert.ToString(Stunden) + " " + Lang.Get("Stunden");
                    }
                    else if (Sekunden >= (60 * 60 * 3))
                    {
                        return Convert.ToString(Stunden) + " " + Lang.Get("Stunde_3_4");
                    }
                    else
                    {
                        return Convert.ToString(Stunden) + " " + Lang.Get("Stunde_2");
                    }
                }
                else if (Sekunden > (60))                       // 1min
                {
                    // Minutes mirror the hour grouping: under 2 minutes uses the Minute_Vor_1 key
                    // alone, then the floored minute count with the Minute_2, Minute_3_4 or
                    // Minuten key.
                    if (Sekunden < (60 * 2))                // define the case of (min >= 1 && min < 2)
                    {
                        return Lang.Get("Minute_Vor_1");
                    }
                    else if (Sekunden < (3 * 60))
                    {
                        return Convert.ToString(Minuten) + " " + Lang.Get("Minute_2");
                    }
                    else if (Sekunden < (5 * 60))
                    {
                        return Convert.ToString(Minuten) + " " + Lang.Get("Minute_3_4");
                    }
                    else
                    {
                        return Convert.ToString(Minuten) + " " + Lang.Get("Minuten");
                    }
                }
                else
                {
                    // Sixty seconds or less, including every past time.
                    return "0 " + Lang.Get("Minuten");
                }
            }
            catch
            {
                return "?";
            }
        }

        public static string convertSecToDurationStringMultiLang(double sekunden, bool longText, bool forScanDetails)
        {
            // Only negative input is rejected; NaN passes this check, and TimeSpan.FromSeconds
            // throws for NaN or values beyond the TimeSpan range, which this method does not
            // catch.
            if (sekunden < 0)
                return "?";

            string time = "";
            TimeSpan timespan = TimeSpan.FromSeconds(sekunden);
            int iDays = timespan.Days;
            int iHours = timespan.Hours;
            int iMinutes = timespan.Minutes;
            int iSeconds = timespan.Seconds;


            // for the scanstatistics the callees needs to change there implementation too.
            // since the uint overflow results in missing 0 with leading characters, we just display the hours!
            if (forScanDetails)
            {
                // For scan details, days are folded into hours, capped at int.MaxValue, and iDays
                // is zeroed so the day branches are skipped, e.g. 90000 seconds becomes 25 hours
                // instead of 1 day 1 hour.
                if (timespan.TotalHours <= int.MaxValue)
                    iHours = (int)Math.Floor(timespan.TotalHours);
                else
                    iHours = int.MaxValue;
                iDays = 0;
            }

            if (longText == true)
            {
                if (iDays > 0)
                {
                    if (iDays > 1)
                    {
                        time = iDays.ToString() + " " + Lang.Get("Tage");
                    }
                    else
                    {
                        time = Lang.Get("Tag");
                    }


                    // Hour counts of 5 or more, and also 0, use the plural key with the number;
                    // 3-4 and 2 use their own keys; exactly 1 uses the singular word with no
                    // number. Minutes and seconds below follow the same grouping.
                    if (iHours >= 5 || iHours == 0)
                    {
                        time = time + " " + iHours.ToString() + " " + Lang.Get("Stunden");
                    }
                    else if (iHours >= 3)
                    {
                        time = time + " " + iHours.ToString() + " " + Lang.Get("Stunde_3_4");
                    }
                    else if (iHours == 2)
                    {
                        time = time + " " + iHours.ToString() + " " + Lang.Get("Stunde_2");
                    }
                    else
                    {
                        time = time + " " + Lang.Get("Stunde");
                    }
                }
                else if (iHours > 0)
                {
                    if (iHours >= 5)
                    {
                        time = iHours.ToString() + " " + Lang.Get("Stunden");
                    }
                    else if (iHours >= 3)
                    {
                        time = iHours.ToString() + " " + Lang.Get("Stunde_3_4");
                    }
                    else if (iHours == 2)
                    {
                        time = iHours.ToString() + " " + Lang.Get("Stunde_2");
                    }
                    else
                    {
                        time = Lang.Get("Stunde");
                    }

                    if (iMinutes >= 5 || iMinutes == 0)
                    {
                        time = time + " " + iMinutes.ToString() + " " + Lang.Get("Minuten");
                    }
                    else if (iMinutes >= 3)
                    {
                        time = time + " " + iMinutes.ToString() + " " + Lang.Get("Minute_3_4");
                    }
                    else if (iMinutes == 2)
                    {
                        time = time + " " + iMinutes.ToString() + " " + Lang.Get("Minute_2");
                    }
                    else
                    {
                        time = time + " " + Lang.Get("Minute");
                    }

                    // Seconds follow hours and minutes only for scan details, where hours may
                    // exceed 24 because of the folding above. E.g. 3725 seconds gives the Stunde
                    // text, then "2" with Minute_2, then "5" with Sekunden.
                    if (forScanDetails)
                    {
                        if (iSeconds >= 5 || iSeconds == 0)
                        {
                            time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunden");
                        }
                        else if (iSeconds >= 3)
                        {
                            time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunde_3_4");
                        }
                        else if (iSeconds == 2)
                        {
                            time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunde_2");
                        }
                        else
                        {
                            time = time + " " + Lang.Get("Sekunde");
                        }
                    }
                }
                else
                {
                    // Under one hour, minutes and seconds are always both shown, e.g. 65 seconds
                    // gives the singular Minute text followed by "5" with the Sekunden key.
                    if (iMinutes >= 5 || iMinutes == 0)
                    {
                        time = iMinutes.ToString() + " " + Lang.Get("Minuten");
                    }
                    else if (iMinutes >= 3)
                    {
                        time = iMinutes.ToString() + " " + Lang.Get("Minute_3_4");
                    }
                    else if (iMinutes == 2)
                    {
                        time = iMinutes.ToString() + " " + Lang.Get("Minute_2");
                    }
                    else
                    {
                        time = Lang.Get("Minute");
                    }

                    if (iSeconds >= 5 || iSeconds == 0)
                    {
                        time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunden");
                    }
                    else if (iSeconds >= 3)
                    {
                        time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunde_3_4");
                    }
                    else if (iSeconds == 2)
                    {
                        time = time + " " + iSeconds.ToString() + " " + Lang.Get("Sekunde_2");
                    }
                    else
                    {
                        time = time + " " + Lang.Get("Sekunde");
                    }
                }
            }
            else
            {
                // The short form returns at once with two numeric units and abbreviated keys; a
                // single day still uses the bare Tag word, e.g. 3725 seconds gives "1" StundenKurz
                // "2" MinutenKurz.
                if (iDays > 0)
                {
                    if (iDays > 1)
                    {
                        return iDays.ToString() + " " + Lang.Get("Tage") + " " + iHours.ToString() + " " + Lang.Get("StundenKurz");
                    }
                    else
                    {
                        return Lang.Get("Tag") + " " + iHours.ToString() + " " + Lang.Get("StundenKurz");
                    }
                }
                else if (iHours > 0)
                {
                    return iHours.ToString() + " " + Lang.Get("StundenKurz") + " " + iMinutes.ToString() + " " + Lang.Get("MinutenKurz");
                }
                else
                {
                    return iMinutes.ToString() + " " + Lang.Get("MinutenKurz") + " " + iSeconds.ToString() + " " + Lang.Get("SekundenKurz");
                }
            }

            return time;
        }

    }
}
