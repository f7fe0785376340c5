/*
 * Models a range setting in half steps from 0.0 to 30.0 as a list item whose selected index
 * doubles as the numeric value. Parse maps a text such as "12.5" to its table position, and Value
 * turns that position back into a decimal by multiplying by 0.5. Both rely on the table holding
 * 0.0, 0.5, 1.0 and so on, in order and with no gaps. Adding, removing or reordering an entry
 * would break the link between position and number.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class UserRangeItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public UserRangeItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Range";
            this.DefaultIndex = 0;
            table = UserRangeList.GetParameterTable();
        }
        /// <summary>
        /// Looks for the entry whose szDisp text exactly equals sz and stores that entry's position
        /// as the selection, so "12.5" gives position 25. The comparison is ordinal, so "12.50" or
        /// "12,5" match nothing. With no match, or a null sz, the loop ends and the earlier
        /// selection is kept.
        /// </summary>
        public void Parse(string sz)
        {
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i].szDisp == sz)
                {
                    this.value = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Derives the number from the stored index: index 25 gives 25 * 0.5 = 12.5, and the last
        /// index, 60, gives 30.0. Decimal holds each half step exactly.
        /// </summary>
        public decimal Value { get { return value * 0.5m; } }
    }
    /// 値は 0.0～30.0
    static class UserRangeList
    {
        /// <summary>
        /// Sixty-one entries from 0.0 through 30.0 in steps of 0.5, with both strings of each pair
        /// the same. Entry i holds i * 0.5, the rule that Value depends on.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable(  "0.0" , "0.0"),
            new ParameterTable(  "0.5" , "0.5"),
            new ParameterTable(  "1.0" , "1.0"),
            new ParameterTable(  "1.5" , "1.5"),
            new ParameterTable(  "2.0" , "2.0"),
            new ParameterTable(  "2.5" , "2.5"),
            new ParameterTable(  "3.0" , "3.0"),
            new ParameterTable(  "3.5" , "3.5"),
            new ParameterTable(  "4.0" , "4.0"),
            new ParameterTable(  "4.5" , "4.5"),
            new ParameterTable(  "5.0" , "5.0"),
            new ParameterTable(  "5.5" , "5.5"),
            new ParameterTable(  "6.0" , "6.0"),
            new ParameterTable(  "6.5" , "6.5"),
            new ParameterTable(  "7.0" , "7.0"),
            new ParameterTable(  "7.5" , "7.5"),
            new ParameterTable(  "8.0" , "8.0"),
            new ParameterTable(  "8.5" , "8.5"),
            new ParameterTable(  "9.0" , "9.0"),
            new ParameterTable(  "9.5" , "9.5"),
            new ParameterTable( "10.0" , "10.0"),
            new ParameterTable( "10.5" , "10.5"),
            new ParameterTable( "11.0" , "11.0"),
            new ParameterTable( "11.5" , "11.5"),
            new ParameterTable( "12.0" , "12.0"),
            new ParameterTable( "12.5" , "12.5"),
            new ParameterTable( "13.0" , "13.0"),
            new ParameterTable( "13.5", "13.5"),
            new ParameterTable( "14.0" , "14.0"),
            new ParameterTable( "14.5" , "14.5"),
            new ParameterTable( "15.0" , "15.0"),
            new ParameterTable( "15.5" , "15.5"),
            new ParameterTable( "16.0" , "16.0"),
            new ParameterTable( "16.5" , "16.5"),
            new ParameterTable( "17.0" , "17.0"),
            new ParameterTable( "17.5" , "17.5"),
            new ParameterTable( "18.0" , "18.0"),
            new ParameterTable( "18.5" , "18.5"),
            new ParameterTable( "19.0" , "19.0"),
            new ParameterTable( "19.5" , "19.5"),
            new ParameterTable( "20.0" , "20.0"),
            new ParameterTable( "20.5" , "20.5"),
            new ParameterTable( "21.0" , "21.0"),
            new ParameterTable( "21.5" , "21.5"),
            new ParameterTable( "22.0" , "22.0"),
            new ParameterTable( "22.5" , "22.5"),
            new ParameterTable( "23.0" , "23.0"),
            new ParameterTable( "23.5" , "23.5"),
            new ParameterTable( "24.0" , "24.0"),
            new ParameterTable( "24.5" , "24.5"),
            new ParameterTable( "25.0" , "25.0"),
            new ParameterTable( "25.5" , "25.5"),
            new ParameterTable( "26.0" , "26.0"),
            new ParameterTable( "26.5" , "26.5"),
            new ParameterTable( "27.0" , "27.0"),
            new ParameterTable( "27.5" , "27.5"),
            new ParameterTable( "28.0" , "28.0"),
            new ParameterTable( "28.5" , "28.5"),
            new ParameterTable( "29.0" , "29.0"),
            new ParameterTable( "29.5" , "29.5"),
            new ParameterTable( "30.0" , "30.0"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }
}
