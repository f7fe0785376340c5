/*
 * Shows and accepts its value with three decimals, storing the text times 1000 as a UInt32 and
 * limiting it to the adjustable Min..Max window, by default 5000 to 100000, or 5.000 to 100.000 on
 * screen. FromGui and IsValidated apply the same parse and range rules. Only FromGui stores the
 * value and marks the owner tree modified, while IsValidated shows the invalid-frequency message
 * when the check fails.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class FreqKHzItem : FrequencyItem
    {
        protected UInt32 min = 5000;
        protected UInt32 max = 100000;
        public FreqKHzItem(SntlDB_Node owner)
            : base(owner)
        {
        }
        public UInt32 Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }
        public UInt32 Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        /// <summary>
        /// Splits the stored value at 1000: for 12500 the integer part is 12 and the remainder 500
        /// is zero-padded to three digits, giving "12.500".
        /// </summary>
        public override string ToString()
        {
            UInt32 MHz = Frequency / 1000;
            UInt32 KHz = Frequency % 1000;
            String sz = String.Format("{0:D}.{1:D3}", MHz, KHz);
            return sz;
        }
        /// <summary>
        /// 周波数の指定はMHzだが、Valueには1000倍した値を格納する
        /// </summary>
        public override bool FromGui(string sz)
        {
            Decimal dec;
            if (Decimal.TryParse(sz, out dec))
            {
                // Keeps dec × 1000 between 0 and 4×10^9, inside the UInt32 range, before the
                // cast. The cast truncates fractions below 1/1000.
                if (0 <= dec && dec < 4000000)
                {
                    UInt32 freqency = (UInt32)(dec * 1000);
                    // Example: "12.5" gives 12500, inside the default window. "4.9" gives 4900,
                    // below Min, so false is returned and nothing changes.
                    if ((min <= freqency) && (freqency <= max))
                    {
                        if (this.Frequency != freqency)
                        {
                            this.Frequency = freqency;
                            this.owner.Modified = true;
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        public override bool IsValidated(String sz)
        {
            bool result = false;
            Decimal dec;
            if (Decimal.TryParse(sz, out dec))
            {
                if (0 <= dec && dec < 4000000)
                {
                    UInt32 freqency = (UInt32)(dec * 1000);
                    if ((min <= freqency) && (freqency <= max))
                    {
                        result = true;
                    }
                }
            }
            if (!result)
            {
                SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            }
            return result;
        }
    }
}
