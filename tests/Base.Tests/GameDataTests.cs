/*
 * Checks the data layer the game builds at start: typed sheets and their row queries, the
 * localisation table and language switching, constants and ini reading, date arithmetic and stamp
 * formatting, random decks, string and byte conversions, and the Events type. Most tests call
 * Start, which runs Game.Start and then loads a language on GameData.Instance; the language is
 * kept across starts, so it is set explicitly each time. Console lines reach the same data through
 * getdata and loadlanguage. Many expected values are rows of the shipped sheets, so editing that
 * data can fail these tests with no code change. Random results are sampled many times and checked
 * by the set of values seen or by their bounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using Xunit;

namespace Base.Tests
{
    public class GameDataTests
    {
        /// <summary>Starts the game in the given language (the language outlives a start, as GameData does).</summary>
        static GameData Start(string language = "en-US")
        {
            Game.Start();
            GameData.Instance.LoadLanguage(language);
            // Returned so tests can index sheets straight away, as in Start()["TEC_Supplies"].
            return GameData.Instance;
        }

        static string Console(params string[] lines)
        {
            // F1 toggles the console, so each test calls this helper only once and passes every
            // line at the same time.
            Game.Key("f1");
            foreach (var line in lines) Game.Type(line);
            return Host.ScreenText();
        }

        [Fact]
        public void SheetsLoadTypedAndConsoleGetDataReadsThem()
        {
            Start();
            // Command names are typed in lower case here; the last line asks for a row that does
            // not exist.
            string screen = Console("getdata Game_Constant scouting max_scout_count", "getdata TEC_Supplies morphine amount", "getdata Injuries nope tier");
            Assert.Contains("Game_Constant[scouting][max_scout_count] = 6", screen);
            // TEC_Supplies has its id in column 1 and ends in a newline, like every shipped sheet.
            Assert.Contains("TEC_Supplies[morphine][amount] = 2, 5", screen);
            // A missing row is printed as "???" rather than raising an error.
            Assert.Contains("Injuries[nope][tier] = ???", screen);

            // Game_Constant is read sideways into typed rows through the nicefy pair "Etc"; '.' is read as ','.
            Assert.Equal(90, GameData.Etc.scouting.time_for_1_unit_int);
            Assert.Equal(0.5f, GameData.Etc.wakeup_debuff.doctor_rest_mod_float);
            // No hunger_data row is read from Game_Constant, so that field is left null.
            Assert.Null(GameData.Etc.hunger_data);
            Assert.Equal(1.5f, GameData.Food.nutritious_rations.food_consumption_mod_float);
            Assert.Equal("Everyone gets half a portion", GameData.Food.half_rations.card_description);
            Assert.Equal(2, GameData.Injuries.physical_2.tier_int);
            Assert.IsType<GameData.DataSheet>(GameData.Instance["TEC_Supplies"]);
            // No Items sheet is loaded, so its typed accessor stays null.
            Assert.Null(GameData.Items);
            // An unknown sheet and row still index without throwing and give an empty string.
            Assert.Equal("", GameData.Instance["Nope"]["nope"]["id"]);
        }

        [Fact]
        public void SheetQueriesFindRows()
        {
            var sheet = (GameData.DataSheet)Start()["TEC_Supplies"];
            // GetMatch returns the first row id whose column equals the value, and further pairs
            // must all match too; with no matching row it returns "".
            Assert.Equal("bread", sheet.GetMatch("type", "food"));
            Assert.Equal("morphine", sheet.GetMatch("type", "medical", "weight", "30"));
            Assert.Equal("", sheet.GetMatch("type", "medical", "weight", "30", "amount", "1"));
            var matches = new List<string>();
            sheet.GetMatches("type", "medical", ref matches);
            Assert.Equal(new[] { "bandages", "morphine" }, matches);
            matches.Clear();
            // With checkIfCellContain, "5" matches any cell that contains it, so morphine's "2, 5"
            // matches too; row order is bandages, morphine, bread.
            sheet.GetMatches("amount", "5", ref matches, checkIfCellContain: true);
            Assert.Equal(new[] { "morphine", "bread" }, matches);
            matches.Clear();
            sheet.GetAllMatches(new List<KeyValuePair<string, string>> { new("type", "medical"), new("weight", "60") }, ref matches);
            Assert.Equal(new[] { "bandages" }, matches);
            var unique = new List<string>();
            sheet.GetListOfUniqueValues("type", ref unique);
            Assert.Equal(new[] { "medical", "food" }, unique);
            Assert.True(sheet.HasKey("bread"));
            // Only row ids count as keys, not column names; GetNumberIDOf is the zero-based row
            // index, so bread is 2 and an unknown id gives -1.
            Assert.False(sheet.HasKey("type"));
            Assert.Equal(2, sheet.GetNumberIDOf("bread"));
            Assert.Equal(-1, sheet.GetNumberIDOf("nope"));
            // The lead value is the first row's cell, bandages' "medical".
            Assert.Equal("medical", sheet.GetLeadValue("type"));
            Assert.Equal("bread", sheet.GetWeightedMatch("weight", "type", "food"));
            // Draws are weighted by the weight column: bandages, weight 60, is expected to come up
            // more often than bread over 300 draws.
            var picks = Enumerable.Range(0, 300).Select(_ => sheet.GetWeightedMatch("weight")).ToList();
            Assert.Equal(new[] { "bandages", "bread", "morphine" }, picks.Distinct().OrderBy(k => k));
            Assert.True(picks.Count(k => k == "bandages") > picks.Count(k => k == "bread"));
        }

        [Fact]
        public void TwoPartCellsDrawFromMinToMax()
        {
            var row = Start()["TEC_Supplies"]["morphine"];
            // A two-part cell "2, 5" is read as a range: over 400 draws GetInt is expected to give
            // each of 2, 3, 4 and 5, both ends included.
            var ints = Enumerable.Range(0, 400).Select(_ => row.GetInt("amount")).ToList();
            Assert.Equal(new[] { 2, 3, 4, 5 }, ints.Distinct().OrderBy(i => i));
            var floats = Enumerable.Range(0, 400).Select(_ => row.GetFloat("amount")).ToList();
            Assert.All(floats, f => Assert.InRange(f, 2f, 5f));
        }

        [Fact]
        public void LanguageSwitchesThroughOptionAndConsoleAndRaisesChange()
        {
            Start();
            int changes = 0;
            Action onChange = () => changes++;
            Events.Generic.OnLanguageChanged += onChange;
            try
            {
                // Setting the option switches the language straight away, brings in the
                // LatinExtended font for pl-PL and raises the change event once.
                GameOptions.SetStringOption("Language", "pl-PL");
                Assert.Equal("pl-PL", GameData.CurrentLanguage);
                Assert.Equal("Wysokie", GameData.Lang["OPTIONS_High"]);
                Assert.Equal("LatinExtended", GameData.GetCurrentFontOverride().name);
                Assert.Equal(1, changes);

                string screen = Console("loadlanguage en-US", "loadlanguage xx-XX", "listlanguages");
                Assert.Contains("Language en-US successfully loaded", screen);
                Assert.Contains("Language xx-XX not found. Loading default = en-US", screen);
                Assert.Contains("Available languages:\nen-US\npl-PL", string.Join("\n", screen.Split('\n').Reverse()));
                // Back in en-US there is no font override, and a key missing from the table is
                // shown as "!!!_" plus the key.
                Assert.Equal("High", GameData.Lang["OPTIONS_High"]);
                Assert.Null(GameData.GetCurrentFontOverride());
                Assert.Equal("!!!_nope", GameData.Lang["nope"]);
                Assert.Equal(3, changes); // the default language loaded for xx-XX counts as a change too
            }
            finally
            {
                Events.Generic.OnLanguageChanged -= onChange;
            }
        }

        [Fact]
        public void EventsRunEachSubscriberOnceWhateverItsHandlersDo()
        {
            // An invoke from inside a handler runs every handler, and the outer one goes on to the last.
            var calls = new List<string>();
            var plain = new Events.Event();
            plain.Subscribe(() => { calls.Add("a"); if (calls.Count == 1) plain.Invoke(); });
            plain.Subscribe(() => calls.Add("b"));
            plain.Invoke();
            // The outer call runs a, which re-invokes and runs a and b, and the outer call then
            // goes on to its own b.
            Assert.Equal(new[] { "a", "a", "b", "b" }, calls);

            // A handler that throws leaves nothing behind for the next invoke.
            calls.Clear();
            var typed = new Events.Event<string>();
            Action<string> fail = s => throw new InvalidOperationException(s);
            typed.Subscribe(s => calls.Add(s));
            typed.Subscribe(fail);
            // The first subscriber has already added "x" when the second one throws, and the
            // exception reaches the caller.
            Assert.Throws<InvalidOperationException>(() => typed.Invoke("x"));
            typed.Unsubscribe(fail);
            typed.Invoke("y");
            Assert.Equal(new[] { "x", "y" }, calls);

            // A per-instance handler that unsubscribes itself skips no other; a null nullable value has none.
            calls.Clear();
            var perInstance = new Events.Event<int?>();
            Action<int?> once = null;
            // once is declared before it is assigned so that the lambda can name itself when
            // unsubscribing.
            once = v => { calls.Add("once"); perInstance.Unsubscribe(1, once); };
            perInstance.Subscribe(1, once);
            perInstance.Subscribe(1, v => calls.Add("next"));
            perInstance.Invoke(1);
            perInstance.Invoke(null);
            perInstance.Invoke(1);
            // The first Invoke(1) runs both handlers, Invoke(null) runs none, and the last
            // Invoke(1) runs only "next".
            Assert.Equal(new[] { "once", "next", "next" }, calls);
        }

        [Fact]
        public void MissingKeysFallBackToWholeEnglishValue()
        {
            Start("pl-PL");
            Assert.Equal("English", GameData.Lang["en-US"]);
            // A key missing from pl-PL takes the English value whole, including the part after
            // '/'.
            Assert.Equal("Night shift/Doctors sleep from ten at night; nurses keep watch until six.", GameData.Lang["resting_rules2"]);
        }

        [Fact]
        public void TryGetValueOfEmptyValueNamesTheKey()
        {
            Start("pl-PL");
            Assert.True(GameData.Lang.TryGetValue("hour_initial", out string value));
            // A key present with an empty value is found, and it reads as "???_" plus the key; a
            // missing key returns false.
            Assert.Equal("???_hour_initial", value);
            Assert.True(GameData.Lang.TryGetValue("hud_am", out value));
            Assert.Equal("AM", value);
            Assert.False(GameData.Lang.TryGetValue("nope", out _));
        }

        [Fact]
        public void NumberedKeysGiveRandomAndAllVariants()
        {
            Start();
            // GetAll collects the numbered variants resting_rules1 to 3, each as its parts: the
            // first variant has two parts and hud_am has one.
            var all = GameData.Lang.GetAll("resting_rules");
            Assert.Equal(3, all.Count);
            Assert.Equal(new[] { "Rest", "Doctors who skip their rest make mistakes in surgery." }, all[0]);
            Assert.Equal(new[] { "AM" }, Assert.Single(GameData.Lang.GetAll("hud_am")));
            Assert.Empty(GameData.Lang.GetAll("nope"));
            var values = Enumerable.Range(1, 3).Select(i => GameData.Lang["resting_rules" + i]).ToList();
            // One hundred random draws are expected to cover exactly the three numbered values.
            var picks = Enumerable.Range(0, 100).Select(_ => new LocalisedString("resting_rules").ValueRandom).Distinct();
            Assert.Equal(values.OrderBy(v => v), picks.OrderBy(v => v));
        }

        [Fact]
        public void ConstantsAndIniFilesRead()
        {
            Start();
            Assert.Equal("Main", GameConsts.Str("GameData_Folder"));
            Assert.Equal(1913, GameConsts.Int("year_base"));
            Assert.Equal(1913f, GameConsts.Float("year_base"));
            Assert.Null(GameConsts.Str("nope"));
            // Section and '#' lines are skipped, and values are trimmed of spaces and '\r'. A
            // later "a" replaces the earlier one, and "b=x=y" keeps only "x".
            GameData.ReadIni(new[] { "[Section]", "# note", "a = 1", "b=x=y", "a = 2\r" }, out var ini);
            Assert.Equal(new Dictionary<string, string> { ["a"] = "2", ["b"] = "x" }, ini);

            string path = Path.Combine(Path.GetTempPath(), "base-tests-" + Guid.NewGuid().ToString("N") + ".ini");
            // A missing file gives false and an empty dictionary, not null.
            Assert.False(GameData.ReadIniPath(path, out ini));
            Assert.Empty(ini);
            File.WriteAllText(path, "key = value\n");
            Assert.True(GameData.ReadIniPath(path, out ini));
            Assert.Equal("value", ini["key"]);
            File.Delete(path);
        }

        [Fact]
        public void DatesConvertAndFillLocalisedStamps()
        {
            Start();
            // Dates are a single int that counts in minutes, split back into parts by the Get
            // helpers.
            int date = RealTimeUtility.CreateDate(1916, 3, 5, 14, 7);
            Assert.Equal((1916, 3, 5, 14, 7), (RealTimeUtility.GetYear(date), RealTimeUtility.GetMonth(date), RealTimeUtility.GetDay(date), RealTimeUtility.GetHour(date), RealTimeUtility.GetMinute(date)));
            // 5 March is 31 + 29 + 4 days in, since 1916 is a leap year.
            Assert.Equal(31 + 29 + 4, RealTimeUtility.GetDaysSinceYearStart(date));
            Assert.Equal(13, RealTimeUtility.CountMonthsDifference(date, RealTimeUtility.CreateDate(1915, 1, 10)));
            Assert.Equal(1, RealTimeUtility.CountYearDifference(RealTimeUtility.CreateDate(1915, 1, 10), date));
            // Adding 1 year, 1 month, 2 days, 2 hours and 30 minutes to 5 March 14:07 gives 7
            // April 16:37 of the next year.
            Assert.Equal(RealTimeUtility.CreateDate(1917, 4, 7, 16, 37), RealTimeUtility.AddToDate(date, 1, 1, 2, 2, 30));

            var text = new GameObject("Stamp").AddComponent<TextMeshProUGUI>();
            // The en-US stamp pads the day and hour with a space, not a zero, and uses a 12-hour
            // clock.
            Assert.Equal("03/ 5/1916\n 2:07 PM", RealTimeUtility.FillTimestampIntoBuilder(date).ToString());
            RealTimeUtility.FillTimestampIntoTMPText(text, date, RealTimeUtility.StampBuilderType.normal);
            Assert.Equal("03/ 5/1916", text.text);
            RealTimeUtility.FillDateElaborate(text, date);
            Assert.Equal("Mar  5,  2:07 PM", text.text);
            // Two days and five minutes are shown as days alone, " 2d".
            RealTimeUtility.FillDayOrTimeBuilderIntoTMPText(text, 2 * 1440 + 5);
            Assert.Equal(" 2d", text.text);

            GameData.Instance.LoadLanguage("pl-PL");
            RealTimeUtility.FillTimestampIntoTMPText(text, date, RealTimeUtility.StampBuilderType.row);
            // After pl-PL loads, the same date reads day.month.year with a 24-hour time.
            Assert.Equal(" 5.03.1916 14:07", text.text);
            RealTimeUtility.FillSimpleDateElaborate(text, date);
            Assert.Equal(" 5 mar 1916", text.text);
            RealTimeUtility.FillDayOrTimeBuilderIntoTMPText(text, 125);
            // Here 125 minutes, under one day, are shown as hours and minutes, " 2:05".
            Assert.Equal(" 2:05", text.text);
            Assert.Equal("marzec", RealTimeUtility.GetElaborateMonth(date));
            Assert.Equal("mar", RealTimeUtility.GetElaborateMonth(date, true));

            // With no end given, the number fills the builder's text, not its spare capacity.
            var builder = new StringBuilder("00000", 16);
            TextUtility.FillIntToStringBuilder(builder, 42);
            Assert.Equal("   42", builder.ToString());
        }

        [Fact]
        public void EveryDayConvertsToOneDateAndBack()
        {
            // year_base 1913 is no multiple of 4: month and year lengths must follow the same calendar.
            Start();
            // Steps one day at a time through nine years, so any difference between month and year
            // lengths shows up as a failed round trip.
            for (int date = 0; date < RealTimeUtility.CreateDate(1922, 1, 1); date += RealTimeUtility.DayToMinutes)
            {
                int year = RealTimeUtility.GetYear(date), month = RealTimeUtility.GetMonth(date), day = RealTimeUtility.GetDay(date);
                Assert.InRange(month, 1, 12);
                Assert.Equal(date, RealTimeUtility.CreateDate(year, month, day));
            }
            Assert.Equal(31, RealTimeUtility.GetDay(RealTimeUtility.CreateDate(1916, 12, 31)));
        }

        [Fact]
        public void AddToDateStepsByTheMonthsAndYearsCrossed()
        {
            Start();
            // Minus one month from 15 March lands on 15 February, and from January it moves back
            // into December of the previous year.
            Assert.Equal(RealTimeUtility.CreateDate(1916, 2, 15), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1916, 3, 15), addMonths: -1));
            Assert.Equal(RealTimeUtility.CreateDate(1915, 12, 15), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1916, 1, 15), addMonths: -1));
            Assert.Equal(RealTimeUtility.CreateDate(1916, 3, 15), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1916, 2, 15), addMonths: 1));
            // Adding whole years keeps day and month, whether or not the span crosses a 29
            // February.
            Assert.Equal(RealTimeUtility.CreateDate(1917, 1, 1), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1916, 1, 1), addYears: 1));
            Assert.Equal(RealTimeUtility.CreateDate(1916, 1, 1), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1917, 1, 1), addYears: -1));
            Assert.Equal(RealTimeUtility.CreateDate(1916, 6, 1), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1915, 6, 1), addYears: 1));
            Assert.Equal(RealTimeUtility.CreateDate(1915, 6, 1), RealTimeUtility.AddToDate(RealTimeUtility.CreateDate(1917, 6, 1), addYears: -2));
        }

        [Fact]
        public void CreateDateBeforeTheFirstYearCountsBack()
        {
            Start();
            // Before the base, days count back: the last day of 1913 is one day below zero, and 1
            // January 1912 is 366 + 365 days below, covering leap 1912 and then 1913.
            Assert.Equal(-RealTimeUtility.DayToMinutes, RealTimeUtility.CreateDate(1913, 12, 31));
            Assert.Equal(-(366 + 365) * RealTimeUtility.DayToMinutes, RealTimeUtility.CreateDate(1912, 1, 1));
        }

        [Fact]
        public void DecksHandOutEachItemOncePerPass()
        {
            Start();
            // A deck of 1 to 5 hands out each value once per pass of five draws, across three
            // passes.
            var deck = new RandomDeck<int>(RandomDeckUtilities.CreateRange(1, 5));
            for (int pass = 0; pass < 3; pass++)
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Enumerable.Range(0, 5).Select(_ => deck.Next()).OrderBy(i => i));

            var cache = RandomDecksCache.Instance;
            cache.RegisterChance("test_chance", 3, 10);
            Assert.True(cache.IsRegistered<RandomChance>("test_chance"));
            // GetDeck with the wrong deck type gives null rather than casting.
            Assert.Null(cache.GetDeck<RandomChanceDynamic>("test_chance"));
            var chance = cache.GetDeck<RandomChance>("test_chance");
            // A chance of 3 in 10 is a deck, so any 10 draws give exactly 3 trues; after
            // UpdateProbability to 0.7 the dynamic deck gives 7 of 10.
            Assert.Equal(3, Enumerable.Range(0, 10).Count(_ => chance.Next()));

            var dynamic = cache.RegisterChanceDynamic("test_dynamic", 0.3f, 10);
            dynamic.UpdateProbability(0.7f);
            Assert.Equal(7, Enumerable.Range(0, 10).Count(_ => dynamic.Next()));
        }

        [Fact]
        public void ShuffleCanLeaveItemsInPlace()
        {
            Start();
            var deck = new RandomDeck<string>(new[] { "a", "b" });
            var firsts = Enumerable.Range(0, 100).Select(_ => { string first = deck.Next(); deck.Next(); return first; }).ToList();
            // Across 100 passes of a two-card deck, at least two passes in a row must start with
            // the same card, so a reshuffle may leave items in place.
            Assert.Contains(firsts.Zip(firsts.Skip(1)), pair => pair.First == pair.Second);
        }

        [Fact]
        public void ConversionsRoundTrip()
        {
            Start();
            // A comma is the decimal point and ';' separates components.
            Assert.Equal(new Vector2(1.5f, 2f), StringConverter.ToVector2("1,5;2"));
            Assert.Equal(new Vector3Int(1, -2, 3), StringConverter.ToType(StringConverter.FromVector3Int(new Vector3Int(1, -2, 3)), typeof(Vector3Int)));
            var color = new Color(0.25f, 0.5f, 1f, 0.75f);
            Assert.Equal(color, StringConverter.ToColor(StringConverter.FromColor(color)));
            Assert.Equal(2.5f, SerializationHelper.DeserializeFloat(SerializationHelper.SerializeFloat(2.5f)));
            var bytes = new byte[40];
            SerializationHelper.Vector3ToBytes(new Vector3(1f, -2f, 3.5f), bytes, 0);
            // The read offsets 11 and 19 are the last bytes of each write: 12 bytes for three
            // floats from 0, and 8 bytes for four UTF-16 characters from 12.
            Assert.Equal(new Vector3(1f, -2f, 3.5f), SerializationHelper.BytesToVector3(bytes, 11));
            SerializationHelper.StringToBytesUTF16("Łódź", bytes, 12, 4);
            Assert.Equal("Łódź", SerializationHelper.BytesToStringUTF16(bytes, 19, 4));
            // 0x3F800000 is the IEEE 754 bit pattern of 1.0f.
            Assert.Equal(0x3F800000, FloatIntUnion.Convert(1f));
            var builder = new StringBuilder("00000");
            // The span 0 to 4 covers all five characters, and 42 is written right-aligned with
            // spaces before it.
            TextUtility.FillIntToStringBuilder(builder, 42, 0, 4);
            Assert.Equal("   42", builder.ToString());
            // The hash is the RGB hex digits only; alpha is left out.
            Assert.Equal("FF7F00", TextUtility.ColorToHash(new Color(1f, 0.5f, 0f, 1f)));
            Assert.True(TextUtility.IsInFormat("Day 3 of 10", "Day {0} of {1}"));
            Assert.Equal(12345, MathUtility.ConvertFromDigit64(MathUtility.ConvertToDigit64(12345)));
            // The minus sign is not counted as a digit.
            Assert.Equal(3, MathUtility.CountDigits(-123));
            // The pairs of three follow the caller's list already in the result.
            var pairs = new List<int> { 1, 2, 3 }.Permutate(new List<List<int>> { new List<int> { 9 } }, new[] { 2 });
            Assert.Equal(new[] { "9", "1,2", "1,3", "2,3" }, pairs.Select(p => string.Join(",", p)));
        }

        [Fact]
        public void CurveKeysWithExponentsRoundTrip()
        {
            Start();
            var curve = new AnimationCurve(new Keyframe(0f, 1e20f, 0f, 0f, 0f, 0f), new Keyframe(1f, 2.5f, 1e-20f, 0f, 0f, 0f));
            var read = StringConverter.ToCurve(StringConverter.FromCurve(curve));
            Assert.Equal(2, read.length);
            Assert.Equal(1e20f, read[0].value);
            Assert.Equal(2.5f, read[1].value);
            // Values with exponents, 1e20 and 1e-20, survive the trip through text and back.
            Assert.Equal(1e-20f, read[1].inTangent);
        }

        [Fact]
        public void NumberToTextKeepsTwoDecimals()
        {
            Start();
            // The expected separator comes from the current culture, so the test holds on any
            // machine locale.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Assert.Equal("2" + separator + "05", MathUtility.NumberToText(2.05f));
            // 2.579 gives "57": the third decimal is dropped, not rounded, and a whole 3 is
            // printed with no decimals.
            Assert.Equal("2" + separator + "57", MathUtility.NumberToText(2.579f));
            Assert.Equal("3", MathUtility.NumberToText(3f));
        }
    }
}
