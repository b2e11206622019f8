/*
 * Encodes game dates as one int of minutes counted from January 1 of the year after BaseYear,
 * decodes that int into calendar parts, and writes the parts into reusable localized text.
 * CreateDate and AddToDate build or shift values; GetYearInner and GetMonthInner peel whole years
 * and then months off a day count, and every day, month and year getter re-walks from that start.
 * The formatters keep StringBuilders filled from localized templates, record where each
 * placeholder token sits, and overwrite just those characters on each call before handing the
 * builder to TextMeshPro. Each group of builders is rebuilt when GameData.CurrentLanguage differs
 * from the language it was built for.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.Text;

namespace Base
{
    public static class RealTimeUtility
    {
        #region StampBuilders

        /// <summary>
        /// One builder per template kind; FillTimestampIntoBuilder returns these same instances, so
        /// text read from one is overwritten by the next call of that kind.
        /// </summary>
        static StringBuilder _builder;
        static StringBuilder _fullDateBuilder;
        static StringBuilder _builderByRow;

        /// <summary>
        /// Language the three timestamp builders were made for; it starts null, so the first call
        /// always builds them.
        /// </summary>
        static string _prevTimestampLanguage;

        public enum StampBuilderType { normal, full, row }

        #region Timestamp Methods
        /// <summary>
        /// Fills the date tokens of the chosen template in place, and for full and row also hour,
        /// minute and the AM/PM slot; normal leaves any time tokens as the template has them. The
        /// spans passed to TextUtility cover each token: two characters for day, month, hour and
        /// minute, four for the year.
        /// </summary>
        public static StringBuilder FillTimestampIntoBuilder(int date, StampBuilderType stampType = StampBuilderType.full)
        {
            if (_prevTimestampLanguage != GameData.CurrentLanguage)
            {
                InitializeTimestampBuilder();
            }

            int day = GetDay(date);
            int month = GetMonth(date);
            int year = GetYear(date, true);

            StringBuilder builder;
            switch (stampType)
            {
                case StampBuilderType.normal: builder = _builder; break;
                case StampBuilderType.full: builder = _fullDateBuilder; break;
                case StampBuilderType.row: builder = _builderByRow; break;
                default: builder = _builder; break;
            }
            // Positions come from InitializeStamps, keyed by this builder instance.
            int[] currentStamps = stamps[builder];
            TextUtility.FillIntToStringBuilder(builder, day, currentStamps[STAMP_DAY], currentStamps[STAMP_DAY] + 1, false, ' ');
            TextUtility.FillIntToStringBuilder(builder, month, currentStamps[STAMP_MONTH], currentStamps[STAMP_MONTH] + 1, false, '0');
            TextUtility.FillIntToStringBuilder(builder, year, currentStamps[STAMP_YEAR], currentStamps[STAMP_YEAR] + 3, false, ' ');

            bool useTimeOfDay = UseTimeOfDayStamp;
            if (stampType != StampBuilderType.normal)
            {
                int hour = GetHour(date);
                int minute = GetMinute(date);

                string amPm = "";

                // The 12-hour conversion sits inside the tt check, so under en-US a template
                // without tt still shows 24-hour values. Example: hour 0 becomes 12 AM, 12 stays
                // 12 PM and 15 becomes 3 PM.
                if (useTimeOfDay)
                {
                    if (currentStamps[STAMP_AMPM] > -1)
                    {
                        // PM
                        if (hour >= 12)
                        {
                            if (hour > 12)
                                hour -= 12;
                            amPm = GameData.Lang["hud_pm"];
                        }
                        // AM
                        else
                        {
                            if (hour == 0)
                                hour = 12;
                            amPm = GameData.Lang["hud_am"];
                        }
                    }
                    if (currentStamps[STAMP_AMPM] > -1)
                    {
                        for (int i = 0; i < amPm.Length; i++)
                        {
                            builder[currentStamps[STAMP_AMPM] + i] = amPm[i];
                        }
                    }
                }
                else
                {
                    // Outside en-US the two tt characters are blanked rather than removed, so the
                    // string keeps its length and every token position stays valid.
                    if (currentStamps[STAMP_AMPM] > -1)
                    {
                        builder[currentStamps[STAMP_AMPM]] = ' ';
                        builder[currentStamps[STAMP_AMPM] + 1] = ' ';
                    }
                }
                TextUtility.FillIntToStringBuilder(builder, hour, currentStamps[STAMP_HOUR], currentStamps[STAMP_HOUR] + 1, false, ' ');
                TextUtility.FillIntToStringBuilder(builder, minute, currentStamps[STAMP_MINUTE], currentStamps[STAMP_MINUTE] + 1, false, '0');
            }

            return builder;
        }

        public static void FillTimestampIntoTMPText(TMP_Text txt, int date, StampBuilderType stampType = StampBuilderType.full)
        {
            var builder = FillTimestampIntoBuilder(date, stampType);
            txt.SetText(builder);
        }

        /// <summary>
        /// Copies each of the three localized templates into a fresh builder and records its token
        /// positions; the language is stored last, after all three are ready.
        /// </summary>
        static void InitializeTimestampBuilder()
        {
            var dateString = GameData.Lang["hud_timestamp"];
            _builder = new StringBuilder(dateString.Length);
            _builder.Append(dateString);
            InitializeStamps(_builder, dateString);

            dateString = GameData.Lang["hud_timestamp_full"];
            _fullDateBuilder = new StringBuilder(dateString.Length);
            _fullDateBuilder.Append(dateString);
            InitializeStamps(_fullDateBuilder, dateString);

            dateString = GameData.Lang["hud_timestamp_row"];
            _builderByRow = new StringBuilder(dateString.Length);
            _builderByRow.Append(dateString);
            InitializeStamps(_builderByRow, dateString);
            _prevTimestampLanguage = GameData.CurrentLanguage;
        }

        /// <summary>
        /// Records the start index of each token; IndexOf gives -1 for a token the template lacks,
        /// which the AM/PM checks test for. Builders made after a language change get their own new
        /// entries.
        /// </summary>
        static void InitializeStamps(StringBuilder builder, string dateString)
        {
            if (!stamps.ContainsKey(builder))
                stamps.Add(builder, new int[6]);
            stamps[builder][STAMP_DAY] = dateString.IndexOf("dd");
            stamps[builder][STAMP_MONTH] = dateString.IndexOf("mm");
            stamps[builder][STAMP_YEAR] = dateString.IndexOf("yyyy");
            stamps[builder][STAMP_HOUR] = dateString.IndexOf("hh");
            stamps[builder][STAMP_MINUTE] = dateString.IndexOf("mi");
            stamps[builder][STAMP_AMPM] = dateString.IndexOf("tt");
        }

        #endregion
        #endregion

        #region Time simplification

        static StringBuilder _dayBuilderWithAffix;
        static StringBuilder _timeBuilderWithAffix;
        static StringBuilder _dayBuilder;
        static StringBuilder _timeBuilder;

        static string _prevDayOrTimeLanguage;

        // full hours => day
        // refreshing => time
        public static void FillDayOrTimeBuilderIntoTMPText(TMP_Text text, int time, bool withAffix = true, int timeCap = 1440)
        {
            // time is in minutes; at or above timeCap (one day, 1440, by default) it shows whole
            // units of timeCap, otherwise hours and minutes in the 00:00 layout, with or without
            // the localized suffix. Example: 135 gives hour 2 and minute 15, and 3000 with the
            // default cap gives 2 days.
            if (_prevDayOrTimeLanguage != GameData.CurrentLanguage)
            {
                InitializeDayAndTimeBuilder();
            }

            if (time >= timeCap)
            {
                var days = time / timeCap;
                TextUtility.FillIntToStringBuilder(withAffix ? _dayBuilderWithAffix : _dayBuilder, days, -1, 1, false, ' ');
                text.SetText(withAffix ? _dayBuilderWithAffix : _dayBuilder);
            }
            else
            {
                var hours = time % timeCap / 60;
                var minutes = time % timeCap % 60;
                TextUtility.FillIntToStringBuilder(withAffix ? _timeBuilderWithAffix : _timeBuilder, hours, -1, 1, false, ' ');
                // Minutes go into positions 3 and 4, right after the colon of 00:00.
                TextUtility.FillIntToStringBuilder(withAffix ? _timeBuilderWithAffix : _timeBuilder, minutes, 3, 4, false, '0');
                text.SetText(withAffix ? _timeBuilderWithAffix : _timeBuilder);
            }
        }

        /// <summary>
        /// Builds the four short builders, both elaborate templates with their token positions, and
        /// both month-name tables, so every formatter in this region depends on this one call; the
        /// language is stored first.
        /// </summary>
        static void InitializeDayAndTimeBuilder()
        {
            _prevDayOrTimeLanguage = GameData.CurrentLanguage;

            // DAY
            _dayBuilderWithAffix = new StringBuilder(2 + GameData.Lang["day_initial"].Length);
            _dayBuilderWithAffix.Append("00" + GameData.Lang["day_initial"]);

            // TIME
            _timeBuilderWithAffix = new StringBuilder(5 + GameData.Lang["hour_initial"].Length);
            _timeBuilderWithAffix.Append("00:00" + GameData.Lang["hour_initial"]);

            // DAY
            _dayBuilder = new StringBuilder(2);
            _dayBuilder.Append("00");

            // TIME
            _timeBuilder = new StringBuilder(5);
            _timeBuilder.Append("00:00");

            string elaborateTimestamp = GameData.Lang["timestamp_elaborate"];
            // The (string, capacity) constructor copies the template into the builder, which is
            // then overwritten in place like the others.
            _timeBuilderElaborate = new StringBuilder(elaborateTimestamp, elaborateTimestamp.Length);

            _elaborateDayStamp = elaborateTimestamp.IndexOf("%d");
            _elaborateMonthStamp = elaborateTimestamp.IndexOf("%m");
            _elaborateHourStamp = elaborateTimestamp.IndexOf("%h");
            _elaborateMinuteStamp = elaborateTimestamp.IndexOf("%r");
            _elaborateAMPMStamp = elaborateTimestamp.IndexOf("%s");

            string simpleElaborateTimestamp = GameData.Lang["datestamp_elaborate"];
            _simpleTimeBuilderElaborate = new StringBuilder(simpleElaborateTimestamp, simpleElaborateTimestamp.Length);

            // %yyy is four characters, matching the four-character year span written in
            // FillSimpleDateElaborate.
            _simpleElaborateYearStamp = simpleElaborateTimestamp.IndexOf("%yyy");
            _simpleElaborateDayStamp = simpleElaborateTimestamp.IndexOf("%d");
            _simpleElaborateMonthStamp = simpleElaborateTimestamp.IndexOf("%m");

            // Short names come from month_elaborate_1 to month_elaborate_12 and are read back by
            // month minus one.
            _monthsElaborate = new string[12];
            for (int i = 0; i < _monthsElaborate.Length; i++)
            {
                _monthsElaborate[i] = GameData.Lang[string.Format("month_elaborate_{0}", i + 1)];
            }
            _monthsElaborateLong = new string[12];
            {
                _monthsElaborateLong[0] = GameData.Lang["HUD_month_JAN"];
                _monthsElaborateLong[1] = GameData.Lang["HUD_month_FEB"];
                _monthsElaborateLong[2] = GameData.Lang["HUD_month_MAR"];
                _monthsElaborateLong[3] = GameData.Lang["HUD_month_APR"];
                _monthsElaborateLong[4] = GameData.Lang["HUD_month_MAY"];
                _monthsElaborateLong[5] = GameData.Lang["HUD_month_JUN"];
                _monthsElaborateLong[6] = GameData.Lang["HUD_month_JUL"];
                _monthsElaborateLong[7] = GameData.Lang["HUD_month_AUG"];
                _monthsElaborateLong[8] = GameData.Lang["HUD_month_SEP"];
                _monthsElaborateLong[9] = GameData.Lang["HUD_month_OCT"];
                _monthsElaborateLong[10] = GameData.Lang["HUD_month_NOV"];
                _monthsElaborateLong[11] = GameData.Lang["HUD_month_DEC"];
            }
        }

        static StringBuilder _timeBuilderElaborate;
        static StringBuilder _simpleTimeBuilderElaborate;

        static int _elaborateDayStamp;
        static int _elaborateMonthStamp;
        static int _elaborateHourStamp;
        static int _elaborateMinuteStamp;
        static int _elaborateAMPMStamp;

        static int _simpleElaborateYearStamp;
        static int _simpleElaborateDayStamp;
        static int _simpleElaborateMonthStamp;

        static string[] _monthsElaborate;
        static string[] _monthsElaborateLong;

        /// <summary>
        /// Writes day, hour, minute, the short month name and, under en-US, an AM/PM marker into
        /// the elaborate template, using the same 12-hour conversion as the timestamps; the year is
        /// not written.
        /// </summary>
        public static void FillDateElaborate(TMP_Text text, int time)
        {
            if (_prevDayOrTimeLanguage != GameData.CurrentLanguage)
            {
                InitializeDayAndTimeBuilder();
            }

            var day = GetDay(time);
            var month = GetMonth(time);
            var hour = GetHour(time);
            if (UseTimeOfDayStamp)
            {
                var ampm = "hud_am";
                if (hour >= 12)
                {
                    if (hour > 12)
                        hour -= 12;
                    ampm = "hud_pm";
                }
                else if (hour == 0)
                    hour = 12;
                ampm = GameData.Lang[ampm];
                // Only the first two characters of the localized marker are used, so it needs at
                // least two.
                _timeBuilderElaborate[_elaborateAMPMStamp] = ampm[0];
                _timeBuilderElaborate[_elaborateAMPMStamp + 1] = ampm[1];
            }
            else if (_elaborateAMPMStamp > -1)
            {
                _timeBuilderElaborate[_elaborateAMPMStamp] = ' ';
                _timeBuilderElaborate[_elaborateAMPMStamp + 1] = ' ';
            }
            var minute = GetMinute(time);

            TextUtility.FillIntToStringBuilder(_timeBuilderElaborate, day, _elaborateDayStamp, _elaborateDayStamp + 1, false, ' ');
            TextUtility.FillIntToStringBuilder(_timeBuilderElaborate, hour, _elaborateHourStamp, _elaborateHourStamp + 1, false, ' ');
            TextUtility.FillIntToStringBuilder(_timeBuilderElaborate, minute, _elaborateMinuteStamp, _elaborateMinuteStamp + 1, false, '0');

            // The name is copied over the template from the %m position onward, one character per
            // slot, so the template needs that many characters from there; a name longer than the
            // token overwrites whatever follows it.
            var monthString = _monthsElaborate[month - 1];
            for (int i = 0; i < monthString.Length; i++)
            {
                _timeBuilderElaborate[_elaborateMonthStamp + i] = monthString[i];
            }

            text.SetText(_timeBuilderElaborate);
        }

        /// <summary>
        /// Same in-place approach for the date-only template: day, short month name and four-digit
        /// calendar year.
        /// </summary>
        public static void FillSimpleDateElaborate(TMP_Text text, int time)
        {
            if (_prevDayOrTimeLanguage != GameData.CurrentLanguage)
            {
                InitializeDayAndTimeBuilder();
            }
            var year = GetYear(time);
            var day = GetDay(time);
            var month = GetMonth(time);

            TextUtility.FillIntToStringBuilder(_simpleTimeBuilderElaborate, day, _simpleElaborateDayStamp, _simpleElaborateDayStamp + 1, false, ' ');

            var monthString = _monthsElaborate[month - 1];
            for (int i = 0; i < monthString.Length; i++)
            {
                _simpleTimeBuilderElaborate[_simpleElaborateMonthStamp + i] = monthString[i];
            }

            TextUtility.FillIntToStringBuilder(_simpleTimeBuilderElaborate, year, _simpleElaborateYearStamp, _simpleElaborateYearStamp + 3, false, ' ');

            text.SetText(_simpleTimeBuilderElaborate);
        }

        /// <summary>
        /// Returns the short name when isShort is set and the long HUD_month name otherwise, both
        /// looked up by month minus one.
        /// </summary>
        public static string GetElaborateMonth(int time, bool isShort = false)
        {
            if (_prevDayOrTimeLanguage != GameData.CurrentLanguage)
            {
                InitializeDayAndTimeBuilder();
            }

            var month = GetMonth(time);
            
            if (isShort)
                return _monthsElaborate[month - 1];

            return _monthsElaborateLong[month - 1];
        }
        #endregion

        #region Date Stamps Positions
        const int STAMP_DAY = 0;
        const int STAMP_MONTH = 1;
        const int STAMP_YEAR = 2;
        const int STAMP_HOUR = 3;
        const int STAMP_MINUTE = 4;
        const int STAMP_AMPM = 5;

        /// <summary>
        /// Token start positions per timestamp builder, indexed by the STAMP constants; the keys
        /// are the builder instances themselves.
        /// </summary>
        static Dictionary<StringBuilder, int[]> stamps = new Dictionary<StringBuilder, int[]>();
        #endregion

        #region Dates Conversion

        /// <summary>
        /// -1 marks the value as not yet read; it is fetched from GameConsts on first use and
        /// cached after that.
        /// </summary>
        private static int _baseYear = -1;
        public static int BaseYear
        {
            get
            {
                if (_baseYear == -1)
                {
                    _baseYear = GameConsts.Int("year_base");
                }
                return _baseYear;
            }
        }


        public static int DayToMinutes => 1440;

        /// <summary>
        /// Only en-US switches the formatters to 12-hour time with an AM/PM marker; every other
        /// language keeps 24-hour time and blanks the marker slot.
        /// </summary>
        public static bool UseTimeOfDayStamp => GameData.CurrentLanguage == "en-US";

        /// <summary>
        /// Counts whole days from January 1 of BaseYear + 1, converts them to minutes and adds the
        /// time of day. The month loop runs before year is rebased, so February follows the
        /// requested calendar year. Example, with BaseYear + 1 not a leap year: March 5 at 10:30
        /// gives 4 + 28 + 31 = 63 days, 63 × 1440 = 90720, plus 630 = 91350.
        /// </summary>
        public static int CreateDate(int year, int month, int day, int hour = 0, int minute = 0)
        {
            int minutes = day - 1; // 1.01.2020!

            month--; // 0 conversion
            // count days by passed months
            while (month > 0)
            {
                // Note we check the year when the month goes below 1
                minutes += GetDaysInMonth(month--, IsLeapYear(year));
            }

            // Years after the base year add their days; the base year and those before it
            // subtract theirs, giving a date before 0.
            year -= (BaseYear + 1);
            while (year > 0)
            {
                // Note we check the month when the year goes below 1
                minutes += GetDaysInYear(BaseYear + year--);
            }
            while (year < 0)
            {
                minutes -= GetDaysInYear(BaseYear + 1 + year++);
            }
            minutes *= DayToMinutes;
            minutes += hour * 60 + minute;
            return minutes;
        }

        public static int GetDateInDays(int rawTime)
        {
            return rawTime / DayToMinutes;
        }

        public static int GetYear(int rawTime, bool includeBaseYear = true)
        {
            return GetYearInner(ref rawTime, includeBaseYear);
        }

        /// <summary>
        /// Turns rawTime into days, then subtracts whole year lengths from BaseYear + 1 onward
        /// until fewer days remain than the next year holds; rawTime is left as the zero-based day
        /// within the found year, which GetMonthInner relies on. Example: 400 days, with a 365-day
        /// first year, leaves day 35 of year 2, that is BaseYear + 2.
        /// </summary>
        private static int GetYearInner(ref int rawTime, bool includeBaseYear = true)
        {
            int year = 1;
            rawTime = rawTime / DayToMinutes;
            int daysInYear;
            // remove years and increase year counter; leap years are those of the calendar
            while (rawTime >= (daysInYear = GetDaysInYear(year + BaseYear)))
            {
                rawTime -= daysInYear;
                ++year;
            }
            if (includeBaseYear)
                return year + BaseYear;
            return year;
        }

        public static int GetMonth(int rawTime)
        {
            return GetMonthInner(ref rawTime);
        }

        private static int GetMonthInner(ref int rawTime)
        {
            // Leap status of the calendar year from GetYearInner decides February's length, as
            // it decides the year lengths there.
            int year = GetYearInner(ref rawTime);

            // Continuing the example, day 35 minus January's 31 leaves 4 in month 2, and GetDay
            // adds 1 to give February 5.
            int month = 1;
            int daysInMonth;
            // remove months and increase month counter
            while (rawTime >= (daysInMonth = GetDaysInMonth(month, IsLeapYear(year))))
            {
                rawTime -= daysInMonth;
                ++month;
            }
            return month;
        }

        public static int GetDay(int rawTime)
        {
            GetMonthInner(ref rawTime);
            return rawTime + 1; // 1 conversion
        }

        /// <summary>
        /// Builds January 1 of the same calendar year and divides the minute gap by a day, so
        /// January 1 itself gives 0.
        /// </summary>
        public static int GetDaysSinceYearStart(int rawTime)
        {
            var start = CreateDate(RealTimeUtility.GetYear(rawTime), 1, 1);
            return (rawTime - start) / DayToMinutes;
        }

        public static int GetHour(int rawTime)
        {
            // Time of day comes only from the remainder within one day, so no calendar walk is
            // needed.
            rawTime = rawTime % DayToMinutes;
            return rawTime / 60;
        }

        public static int GetMinute(int rawTime)
        {
            return rawTime % DayToMinutes % 60;
        }

        public static int GetDaysInMonth(int month, bool isLeapYear)
        {
            switch (month)
            {
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30;
                case 2:
                    return isLeapYear ? 29 : 28;
                default: return 31;
            }
        }

        public static int GetDaysInYear(int year)
        {
            return IsLeapYear(year) ? 366 : 365;
        }

        public static bool IsLeapYear(int year)
        {
            if (year % 400 == 0)
                return true;
            else if (year % 100 == 0)
                return false;
            else
                return year % 4 == 0;
        }

        /// <summary>
        /// Whole months divided by 12, truncated toward zero.
        /// </summary>
        public static int CountYearDifference(int date1, int date2)
        {
            return CountMonthsDifference(date1, date2) / 12;
        }


        /// <summary>
        /// Counts months by length, not by calendar day: the gap in whole days is walked month by
        /// month from the earlier date's month and year, each month counted only if its full length
        /// fits in what remains. Example: January 15 to February 15 is 31 days and January has 31,
        /// so 1; January 31 to February 28 is 28 days, below 31, so 0. Argument order does not
        /// matter.
        /// </summary>
        public static int CountMonthsDifference(int date1, int date2)
        {
            int minutesDiff = Mathf.Abs(date1 - date2);
            minutesDiff /= DayToMinutes;


            int passedDate = Mathf.Min(date1, date2);
            int year = GetYear(passedDate);
            int month = GetMonth(passedDate);


            var counter = 0;
            while (minutesDiff > 0)
            {
                int daysInMonth = GetDaysInMonth(month, IsLeapYear(year));
                if (daysInMonth > minutesDiff)
                {
                    break;
                }
                counter++;
                minutesDiff -= (daysInMonth);

                month += 1;
                if (month > 12)
                {
                    month = 1;
                    year++;
                }
            }

            return counter;
        }

        /// <summary>
        /// Shifts a date by years, then months, then days, hours and minutes, in that order; years
        /// and months become day counts chosen from the calendar, starting from the date's own year
        /// and month. The year steps leave month unchanged but update year, which the month steps
        /// then use for leap years.
        /// </summary>
        public static int AddToDate(int date, int addYears = 0, int addMonths = 0, int addDays = 0, int addHours = 0, int addMinutes = 0)
        {
            int year = GetYear(date);
            int month = GetMonth(date);
            {
                int yearsMod = addYears < 0 ? -1 : 1;
                for (var i = 0; i < Mathf.Abs(addYears); i++)
                {
                    // Each step adds the length of the year whose February it crosses.
                    int yearDays = GetDaysInYear((month > 2 ? year + 1 : year) - (yearsMod < 0 ? 1 : 0));
                    year += yearsMod;
                    date += yearDays * DayToMinutes * yearsMod;
                }

                int monthsMod = addMonths < 0 ? -1 : 1;
                for (var i = 0; i < Mathf.Abs(addMonths); i++)
                {
                    // Adding a month adds the length of the month being left; going back one
                    // subtracts the length of the month being entered.
                    int days = GetDaysInMonth(month, IsLeapYear(year));
                    month += monthsMod;
                    if (monthsMod > 0 && month > 12)
                    {
                        month = 1;
                        year += 1;
                    }
                    if (monthsMod < 0 && month < 1)
                    {
                        month = 12;
                        year -= 1;
                    }
                    if (monthsMod < 0)
                        days = GetDaysInMonth(month, IsLeapYear(year));
                    // Example: one month forward from January 10 adds 31 days and lands on
                    // February 10; one month back from March 10 in a leap year subtracts
                    // February's 29.
                    date += days * DayToMinutes * monthsMod;
                }

                date += DayToMinutes * addDays;
                date += addHours * 60;
                date += addMinutes;
            }
            return date;

        }

        #endregion
    }
}
