/*
 * Holds on/off settings for a fixed table of service types, each row with a title, a numeric Id
 * and a default. The constructor makes one OnOffItem per row in table order, then fills a 37-slot
 * FileItems array indexed by Id minus one. Slots whose Id has no row get one shared placeholder.
 * The indexer maps an Id to its row through get_func_offset, and IsDefaultValue finds a default by
 * title.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class pf_PresetServiceType : SntlDB_Node
    {
        /// <summary>
        /// Rows are in title order, not Id order; the 29 Ids lie between 1 and 37 with gaps at 5,
        /// 10, 18, 19, 27, 28, 35 and 36, and only the four dispatch rows default to on.
        /// </summary>
        static FuncTag[] FuncTagTable =
        {
            new FuncTag("Aircraft"          ,15, false),
            new FuncTag("Business"          ,17, false),
            new FuncTag("Corrections"       ,37, false),
            new FuncTag("Emergency Ops"     ,29, false),
            new FuncTag("EMS Dispatch"      , 4, true),
            new FuncTag("EMS-Tac"           , 9, false),
            new FuncTag("EMS-Talk"          ,25, false),
            new FuncTag("Federal"           ,16, false),
            new FuncTag("Fire Dispatch"     , 3, true),
            new FuncTag("Fire-Tac"          , 8, false),
            new FuncTag("Fire-Talk"         ,24, false),
            new FuncTag("Ham"               ,13, false),
            new FuncTag("Hospital"          ,12, false),
            new FuncTag("Interop"           ,11, false),
            new FuncTag("Law Dispatch"      , 2, true),
            new FuncTag("Law Tac"           , 7, false),
            new FuncTag("Law Talk"          ,23, false),
            new FuncTag("Media"             ,31, false),
            new FuncTag("Military"          ,30, false),
            new FuncTag("Multi-Dispatch"    , 1, true),
            new FuncTag("Multi-Tac"         , 6, false),
            new FuncTag("Multi-Talk"        ,22, false),
            new FuncTag("Other"             ,21, false),
            new FuncTag("Public Works"      ,14, false),
            new FuncTag("Railroad"          ,20, false),
            new FuncTag("Schools"           ,32, false),
            new FuncTag("Security"          ,33, false),
            new FuncTag("Transportation"    ,26, false),
            new FuncTag("Utilities"         ,34, false)
        };

        /// <summary>
        /// One table row: Title is passed to the OnOffItem and matched by IsDefaultValue, Id fixes
        /// the save slot, DefValue is the starting state.
        /// </summary>
        public class FuncTag
        {
            public string Title;
            public int Id;
            public bool DefValue;

            public FuncTag(string Title, int Id, bool DefValue)
            {
                this.Title  = Title;
                this.Id     = Id;
                this.DefValue = DefValue;
            }
        }

        public OnOffItem[] ServiceTypes;
        /// <summary>
        /// A single item shared by every FileItems slot whose Id has no table row.
        /// </summary>
        protected DummyItem DummyService;

        public pf_PresetServiceType(SntlDB_Node parent)
            : base(parent)
        {
            ServiceTypes = new OnOffItem[FuncTagTable.Length];
            int n = 0;

            foreach (FuncTag ent in FuncTagTable)
            {
                ServiceTypes[n] = new OnOffItem(this, ent.Title, ent.DefValue);
                n++;
            }

            DummyService = new DummyItem(this, "", "Off");     //Dummy

            //このノードのラベル名
            CommandTag = "ServiceType";

            //ファイル保存時の保存順
            FileItems = new ItemClass[37];
            // Slot i holds Id i+1, so Multi-Dispatch (Id 1) goes to index 0, Corrections (Id 37)
            // to index 36, and Id 5 gets DummyService.
            int id = 1;
            for (int i = 0; i < FileItems.Length; i++)
            {
                n = get_func_offset(id);
                if (n >= 0)
                {
                    FileItems[i] = ServiceTypes[n];
                }
                else
                {
                    FileItems[i] = DummyService;
                }
                id++;
            }
        }

        /// <summary>
        /// Returns the on/off value for a service Id, or false for an Id with no row; this[2] finds
        /// Law Dispatch at table index 14 and returns that item's Value.
        /// </summary>
        public bool this[int id]
        {
            get
            {
                bool ret = false;
                int offset = get_func_offset(id);

                // The lower bound rejects the -1 not-found result; offsets never exceed the table
                // length because ServiceTypes has one entry per row.
                if ((0 <= offset) && (offset < ServiceTypes.Length))
                {
                    ret = ServiceTypes[offset].Value;
                }

                return ret;
            }
        }


        /// <summary>
        /// Linear search giving the position of the first row with this Id, or -1; positions equal
        /// ServiceTypes indexes since both follow table order.
        /// </summary>
        private int get_func_offset(int id)
        {
            int i = 0;

            foreach (FuncTag ent in FuncTagTable)
            {
                if (ent.Id == id) return i;
                i++;
            }

            return -1;
        }

        /// <summary>
        /// Matches the title exactly and case-sensitively; an unknown name gives false, the same as
        /// an off default.
        /// </summary>
        public static bool IsDefaultValue(string TagName)
        {
            foreach (FuncTag ent in FuncTagTable)
            {
                if (ent.Title == TagName) return ent.DefValue;
            }

            return false;
        }

    }
}
