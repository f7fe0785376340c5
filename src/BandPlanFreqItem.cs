/*
 * Parses GUI text into a UInt32 frequency through FrequencyLib and range-checks the text against
 * the Accept0MHz setting inherited from FrequencyItem. It stores the value and marks the owner
 * tree as modified only when the value changes.
 */
using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Bandのpropertyでしか使われない
    /// Value で操作できるのはUInt32 なので、周波数の色表記は表現できない
    /// </summary>
    public class BandPlanFreqItem : FrequencyItem
    {
        public BandPlanFreqItem(SntlDB_Node owner)
            : base(owner)
        {
        }
        public BandPlanFreqItem(SntlDB_Node owner,bool bAccept0MHz)
            : base(owner,bAccept0MHz)
        {
        }
        /// <summary>
        /// Returns false and leaves Frequency untouched when parsing or the range check fails. An
        /// unchanged value returns true without touching Modified.
        /// </summary>
        public override bool FromGui(string sz)
        {
            decimal dec;
            if (FrequencyLib.TryParse(sz, out dec))
            {
                UInt32 freqency = FrequencyLib.ToUInt32(dec);
                if (FrequencyLib.IsInRange(sz, this.Accept0MHz))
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
        public override bool IsValidated(String data)
        {
            bool result = FrequencyLib.IsInRange(data, this.Accept0MHz);
            if (!result)
            {
                SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            }
            return result;
        }
    }
}
