using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The P25 network access code of a channel, three hex digits.
    /// </summary>
    public class P25NacItem : ListItme
    {
        public P25NacItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "NAC";
            DefaultIndex = 0;
            table = P25NacList.GetParameterTable();
        }

        /// <summary>
        /// "NAC_293" for NAC 293.
        /// </summary>
        public string ToFolderName()
        {
            return ToString().Replace(' ', '_');
        }
    }

    /// <summary>
    /// The NAC a trunked P25 system uses; "Search" takes any.
    /// </summary>
    public class TrunkP25NacItme : ListItme
    {
        public TrunkP25NacItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "P25 NAC";
            DefaultIndex = 0;
            table = P25NacList.GetParameterTable();
        }
    }

    static class P25NacList
    {
        static ParameterTable[] table;

        /// <summary>
        /// "Search", then 000 to FFF, built on first use.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            if (table == null)
            {
                List<ParameterTable> rows = new List<ParameterTable>();
                rows.Add(new ParameterTable("Srch", "NAC Search"));
                for (int i = 0; i <= 0xFFF; i++)
                {
                    string nac = i.ToString("X3");
                    rows.Add(new ParameterTable(nac, "NAC " + nac));
                }
                table = rows.ToArray();
            }
            return table;
        }
    }
}
