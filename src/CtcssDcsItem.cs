/*
 * Builds one choice table shared by every CTCSS/DCS item: a search row followed by every tone and
 * code. Each row pairs its file text, such as "D023", with its shown text, such as "DCS 023".
 * Items start on the search row, and ToFolderName turns the shown text into a name without spaces.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A CTCSS tone or DCS code of a channel, written as "67.0" or "D023".
    /// </summary>
    public class CtcssDcsItem : ListItme
    {
        public CtcssDcsItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "CTCSS/DCS";
            // Row 0, so a new item starts on CTCSS/DCS Search.
            DefaultIndex = 0;
            table = CtcssDcsList.GetParameterTable();
        }

        /// <summary>
        /// The shown text with the space replaced, e.g. "CTCSS_67.0" or "DCS_023".
        /// </summary>
        public string ToFolderName()
        {
            // Only spaces change; every other character of the shown text is kept as it is.
            return ToString().Replace(' ', '_');
        }
    }

    static class CtcssDcsList
    {
        /// <summary>
        /// Built on first use, then returned as the same array to every caller.
        /// </summary>
        static ParameterTable[] table;

        static readonly string[] Tones = {
            "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
            "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3",
            "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5", "167.9",
            "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6", "199.5",
            "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3", "254.1" };
        static readonly string[] Codes = {
            "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071",
            "072", "073", "074", "114", "115", "116", "122", "125", "131", "132", "134", "143", "145",
            "152", "155", "156", "162", "165", "172", "174", "205", "212", "223", "225", "226", "243",
            "244", "245", "246", "251", "252", "255", "261", "263", "265", "266", "271", "274", "306",
            "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371", "411",
            "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465",
            "466", "503", "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627",
            "631", "632", "654", "662", "664", "703", "712", "723", "731", "732", "734", "743", "754" };

        /// <summary>
        /// Search first, then the tones, then the codes.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            // The resulting indexes are fixed: 0 is Search, 1 to 50 are the 50 tones and 51 to 154
            // are the 104 codes, so "D023" lands at 51.
            if (table == null)
            {
                List<ParameterTable> rows = new List<ParameterTable>();
                rows.Add(new ParameterTable("Search", "CTCSS/DCS Search"));
                foreach (string tone in Tones) rows.Add(new ParameterTable(tone, "CTCSS " + tone));
                foreach (string code in Codes) rows.Add(new ParameterTable("D" + code, "DCS " + code));
                table = rows.ToArray();
            }
            return table;
        }
    }
}
