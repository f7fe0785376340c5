/*
 * Holds one frequency as a UInt32 count that ToString renders with six decimals, so 154250000
 * shows as "154.250000". FromHpdb sets it from the raw file digits, FromGui sets it from screen
 * text parsed through FrequencyLib, and the internal Value property sets it directly. Only FromGui
 * marks the owner tree as modified. Compare orders items for sorting: inactive ones come first,
 * and active ones are ordered by value.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class FrequencyItem : ItemClass
    {
        /// <summary>
        /// Kept as the same raw number that ToHpdbString writes to the file; derived classes read
        /// and write it directly.
        /// </summary>
        protected UInt32 Frequency;

        public bool Accept0MHz { get; set; }

        public FrequencyItem(SntlDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Input;
            this.TitleName = "Frequency";
            this.Accept0MHz = false;
        }
        public FrequencyItem(SntlDB_Node owner, bool bAccept0MHz)
            : base(owner)
        {
            this.ItemType = ItemType.Input;
            this.TitleName = "Frequency";
            this.Accept0MHz = bAccept0MHz;
        }
        /// <summary>
        /// Setting through Value does not mark the owner as modified, unlike FromGui.
        /// </summary>
        internal UInt32 Value
        {
            get { return this.Frequency; }
            set
            {
                Frequency = value;
            }
        }

        public override string ToString()
        {
            UInt32 Mhz = Frequency / 1000000;
            UInt32 Hz = Frequency % 1000000;
            String sz = String.Format("{0:D}.{1:D6}", Mhz, Hz);
            return sz;
        }
        public override string ToHpdbString()
        {
            return Frequency.ToString();
        }
        /// <summary>
        /// Hpdbデータの周波数はkHzを1000倍した硬貨込み数字
        /// </summary>
        /// <param name="sz"></param>
        public override void FromHpdb(string sz)
        {
            UInt32 val;
            // An empty or null field reads as 0, and so does any text UInt32.TryParse rejects,
            // such as "12.5" or a negative number.
            if (String.IsNullOrEmpty(sz))
            {
                sz = "0";
            }
            if (UInt32.TryParse(sz, out val))
            {
                Frequency = val;
            }
            else
            {
                Frequency = 0;
            }
        }
        protected UInt32 Parse(string sz)
        {
            UInt32 freqency = 0;
            if (String.IsNullOrEmpty(sz))
            {
                sz = "0";
            }
            UInt32 val;
            if (UInt32.TryParse(sz, out val))
            {
                freqency = val;
            }
            return freqency;
        }

        public override bool FromGui(string sz)
        {
            Decimal dec;
            if (FrequencyLib.TryParse(sz, out dec))
            {
                UInt32 freqency = FrequencyLib.ToUInt32(dec);
                // Parsing and the range check must both pass before the value is written; an equal
                // value returns true without flagging the tree.
                if (FrequencyLib.IsValidated(freqency, Accept0MHz))
                {
                    if (this.Frequency != freqency)
                    {
                        this.Frequency = freqency;
                        this.owner.Modified = true;
                    }
                    return true;
                }
            }
            return false;
        }
        public override int GetWidth()
        {
            // A width in characters; the list views multiply GetWidth by a pixel factor such as
            // 10.
            return (/*999.999999*/11);
        }
        public override bool IsValidated(String data)
        {
            bool result = FrequencyLib.IsValidated(data,this.Accept0MHz);
            if(!result){
                SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            }
            return result;
        }
        /// <summary>
        /// ソートのために
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override int Compare(ItemClass item)
        {
            FrequencyItem fitem = item as FrequencyItem;
            if (fitem != null)
            {
                //Activeがtrueのものを下に
                bool bThis = this.IsActive();
                bool bCompare = fitem.IsActive();
                // Two inactive items compare equal whatever their values; when exactly one is
                // inactive, that one gets -1 and sorts first.
                if ((bThis == false)&&(bCompare == false))
                {
                    return 0;
                }
                if (bThis == false)
                {
                    return -1;
                }
                if (bCompare == false)
                {
                    return 1;
                }

                // When both are active, plain numeric order applies: 150000000 against 160000000
                // gives -1.
                if (this.Value > fitem.Value)
                {
                    return 1;
                }
                else if (this.Value < fitem.Value)
                {
                    return -1;
                }
                return 0;
            }
            // Any item that is not a FrequencyItem, including null, makes this item compare
            // greater.
            return 1;
        }
    }
}
