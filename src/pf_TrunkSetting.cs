/*
 * Defines two trunk-search nodes. One is a limit-search range with a name, bounds, modulation,
 * step and delay. The other is an avoid list that keeps valid frequencies, sorts them, and writes
 * them in fixed-width lines.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class pf_LimitSearch : SntlDB_Node
    {
        public ReserveItem rsvMyId;
        public FrequencyItem Lower;
        public FrequencyItem Upper;
        public ModulationItem Modulation;
        public SearchStepItem Step;
        public DelayItem Dealy;

        public pf_LimitSearch(SntlDB_Node parent)
            : base(parent)
        {
            rsvMyId = new ReserveItem(this);
            // Replaces the base name item with a discovery name tag, which both item lists below
            // use.
            NameTag = new DiscoveryNameTag(this);
            Lower = new FrequencyItem(this);
            Upper = new FrequencyItem(this);
            Modulation = new ModulationItem(this);
            Step = new SearchStepItem(this);
            Dealy = new DelayItem(this);

            CommandTag = "LimitSearch";
            Lower.Title = "Lower";
            Upper.Title = "Upper";
            // Default range runs from 25000000 to 27999999.
            Lower.Value = 25000000;
            Upper.Value = 27999999;
        }

        /// <summary>
        /// Builds a new array on each read. File order starts with the reserve item, which the GUI
        /// list leaves out.
        /// </summary>
        internal override ItemClass[] FileItems
        {
            get
            {
                return new ItemClass[7] { rsvMyId, NameTag, Lower, Upper, Modulation, Step, Dealy };
            }
        }

        internal override ItemClass[] GuiItems
        {
            get
            {
                return new ItemClass[6] { NameTag, Lower, Upper, Modulation, Step, Dealy };
            }
        }
    }

    public class pf_Avoids : SntlDB_Node
    {
        public ReserveItem rsvMyId;
        public List<FrequencyItem> AvoidList;
        ReserveItem Reserve;

        public pf_Avoids(SntlDB_Node parent)
            : base(parent)
        {
            rsvMyId = new ReserveItem(this);
            Reserve = new ReserveItem(this);
            AvoidList = new List<FrequencyItem>();

            CommandTag = "AvoidFreqs";
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {


                // The first two parameters are skipped, and frequencies start at index 2. Entries
                // that fail validation are dropped without notice. The list is not cleared first,
                // so repeated lines append.
                for (int i = 2; i < Parameter.Length; i++)
                {
                    FrequencyItem item = new FrequencyItem(this);
                    item.FromHpdb(Parameter[i]);

                    if (FrequencyLib.IsValidated(item.Value, false) == true)
                    {
                        AvoidList.Add(item);
                    }
                }
            }
        }

        public void Sort()
        {
            AvoidList.Sort(new GllComparer());
        }

        public override void WriteFile(StreamWriter hFile)
        {
            List<ItemClass> f = new List<ItemClass>();

            // Legacy 장비 코드에서는 무조건 이 명령어의 파라메터 수가 최소 
            // 15개 이상 되어야만 읽어 주더라. 
            // 따라서 최종parameter 수는 항상 18개가 되게 만들었다.
            int cnt = (AvoidList.Count + 15) / 16;

            for (int Loop = 0; Loop < cnt; Loop++)
            {
                f.Clear();
                f.Add(Reserve);

                // Each line has a leading Reserve plus 16 slots. With 20 entries, the second line
                // holds entries 16 to 19 and 12 Reserve fillers.
                for (int j = 0; j < 16; j++)
                {
                    if (AvoidList.Count  > (Loop*16 + j))
                    {
                        f.Add(AvoidList[(Loop * 16) + j]);
                    }
                    else
                    {
                        f.Add(Reserve);
                    }
                }

                // FileItems is replaced for each line before the base writer runs, so it only
                // holds the last line after the loop.
                FileItems = f.ToArray();
                base.WriteFile(hFile);
            }
        }

        class GllComparer : IComparer<FrequencyItem>            
        {
            public int Compare(FrequencyItem x, FrequencyItem y)
            {
                // Nulls sort before any frequency; two non-null items defer to
                // FrequencyItem.Compare.
                if (x == null && y == null)
                    return 0;

                else if (x == null)
                    return -1;

                else if (y == null)
                    return 1;

                else
                    return x.Compare(y);
            }
        }

    }
}
