/*
 * Defines the time zone setting as a list item over a table of GMT offsets in half-hour steps from
 * +14 down to -14, plus a separate daylight saving on/off item. In each pair, the first string is
 * the offset in hours written as a decimal, matching the offset in its label. Some labels name
 * regions. The default is a position, so inserting or removing a row above it moves the default to
 * another zone.
 */
namespace HomePatrol_Sentinel
{
    public class TimeZoneItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public TimeZoneItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Time Zone";
            // Rows start at +14.0 and drop 0.5 per row, so index 40 holds 14 - 40 * 0.5 = -6.0,
            // the "Central (GMT -6)" row.
            this.DefaultIndex = 40;
            this.table = TimeZoneList.GetParameterTable();
        }
    }

    static class TimeZoneList
    {
        /// <summary>
        /// Fifty-seven rows in descending order. Row i holds 14 - i * 0.5, with 0.0 at index 28.
        /// Unlike the range table, position does not equal the value, so code that needs an offset
        /// must read the row's first string or use this formula.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "14.0", "GMT +14"),
            new ParameterTable( "13.5", "GMT +13.5"),
            new ParameterTable( "13.0", "GMT +13"),
            new ParameterTable( "12.5", "GMT +12.5"),
            new ParameterTable( "12.0", "GMT +12"),
            new ParameterTable( "11.5", "GMT +11.5"),
            new ParameterTable( "11.0", "GMT +11"),
            new ParameterTable( "10.5", "GMT +10.5"),
            new ParameterTable( "10.0", "GMT +10"),
            new ParameterTable( "9.5",  "GMT +9.5"),
            new ParameterTable( "9.0",  "GMT +9"),
            new ParameterTable( "8.5",  "GMT +8.5"),
            new ParameterTable( "8.0",  "GMT +8"),
            new ParameterTable( "7.5",  "GMT +7.5"),
            new ParameterTable( "7.0",  "GMT +7"),
            new ParameterTable( "6.5",  "GMT +6.5"),
            new ParameterTable( "6.0",  "GMT +6"),
            new ParameterTable( "5.5",  "GMT +5.5"),
            new ParameterTable( "5.0",  "GMT +5"),
            new ParameterTable( "4.5",  "GMT +4.5"),
            new ParameterTable( "4.0",  "GMT +4"),
            new ParameterTable( "3.5",  "GMT +3.5"),
            new ParameterTable( "3.0",  "GMT +3"),
            new ParameterTable( "2.5",  "GMT +2.5"),
            new ParameterTable( "2.0",  "GMT +2"),
            new ParameterTable( "1.5",  "GMT +1.5"),
            new ParameterTable( "1.0",  "GMT +1"),
            new ParameterTable( "0.5",  "GMT +0.5"),
            new ParameterTable( "0.0",  "GMT"),
            new ParameterTable( "-0.5", "GMT -0.5"),
            new ParameterTable( "-1.0", "GMT -1"),
            new ParameterTable( "-1.5", "GMT -1.5"),
            new ParameterTable( "-2.0", "GMT -2"),
            new ParameterTable( "-2.5", "GMT -2.5"),
            new ParameterTable( "-3.0", "GMT -3"),
            new ParameterTable( "-3.5", "Newfoundland (GMT -3.5)"),
            new ParameterTable( "-4.0", "Atlantic Time (GMT -4)"),
            new ParameterTable( "-4.5", "GMT -4.5"),
            new ParameterTable( "-5.0", "Eastern (GMT -5)"),
            new ParameterTable( "-5.5", "GMT -5.5"),
            new ParameterTable( "-6.0", "Central (GMT -6)"),
            new ParameterTable( "-6.5", "GMT -6.5"),
            new ParameterTable( "-7.0", "Mountain (GMT -7)"),
            new ParameterTable( "-7.5", "GMT -7.5"),
            new ParameterTable( "-8.0", "Pacific (GMT -8)"),
            new ParameterTable( "-8.5", "GMT -8.5"),
            new ParameterTable( "-9.0", "Alaska (GMT -9)"),
            new ParameterTable( "-9.5", "GMT -9.5"),
            new ParameterTable( "-10.0", "Hawaii (GMT -10)"),
            new ParameterTable( "-10.5", "GMT -10.5"),
            new ParameterTable( "-11.0", "GMT -11"),
            new ParameterTable( "-11.5", "GMT -11.5"),
            new ParameterTable( "-12.0", "GMT -12"),
            new ParameterTable( "-12.5", "GMT -12.5"),
            new ParameterTable( "-13.0", "GMT -13"),
            new ParameterTable( "-13.5", "GMT -13.5"),
            new ParameterTable( "-14.0", "GMT -14"),
        };

        /// <summary>
        /// Returns the static array itself, shared by every time zone item.
        /// </summary>
        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class TimeDstItme : OnOffItem
    {
        /// <summary>
        /// Keeps daylight saving as its own on/off setting, apart from the offset rows. It passes
        /// its title and true to OnOffItem, as the other on/off items do.
        /// </summary>
        public TimeDstItme(SntlDB_Node owner)
            : base(owner, "Daylight Saving Time", true)
        {
        }
    }
}
