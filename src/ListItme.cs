using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A choice from a table: value is the row, the file holds the row's szHpdb and the GUI its
    /// szDisp. A value that is not a row of the table stands for DefaultIndex.
    /// </summary>
    public class ListItme : ItemClass
    {
        protected int value = -1;
        protected ParameterTable[] table;

        public ListItme(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.List;
        }

        protected override void SelectDefault()
        {
            value = DefaultIndex;
        }

        private ParameterTable Row
        {
            get
            {
                if (table == null || table.Length == 0) return null;
                int i = (0 <= value && value < table.Length) ? value : DefaultIndex;
                return table[i];
            }
        }

        public override string ToString()
        {
            ParameterTable row = Row;
            return row == null ? "" : row.szDisp;
        }

        public override string ToHpdbString()
        {
            ParameterTable row = Row;
            return row == null ? "" : row.szHpdb;
        }

        /// <summary>
        /// Text that matches no row leaves the value as it was.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            int i = IndexOf(sz, true);
            if (i >= 0) value = i;
        }

        public override bool FromGui(string sz)
        {
            int i = IndexOf(sz, false);
            if (i < 0) return false;
            if (i != value)
            {
                value = i;
                owner.Modified = true;
            }
            return true;
        }

        public override bool IsValidated(string data)
        {
            return IndexOf(data, false) >= 0;
        }

        private int IndexOf(string sz, bool bHpdb)
        {
            if (table == null) return -1;
            for (int i = 0; i < table.Length; i++)
            {
                if ((bHpdb ? table[i].szHpdb : table[i].szDisp) == sz) return i;
            }
            return -1;
        }

        public override List<string> GetGuiChoices()
        {
            List<string> choices = new List<string>();
            if (table != null)
            {
                foreach (ParameterTable row in table) choices.Add(row.szDisp);
            }
            return choices;
        }

        /// <summary>
        /// Wide enough for the caption and the longest choice.
        /// </summary>
        public override int GetWidth()
        {
            int width = TitleName.Length;
            foreach (string sz in GetGuiChoices())
            {
                if (sz.Length > width) width = sz.Length;
            }
            return width;
        }
    }
}
