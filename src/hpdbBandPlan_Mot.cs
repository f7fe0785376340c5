using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The custom Motorola band plan of a site, one BandPlan_Mot line per band.
    /// </summary>
    public class hpdbBandPlan_Mot : HpDB_Node
    {
        public List<hpdbBpMot_element> bandplans = new List<hpdbBpMot_element>();

        public hpdbBandPlan_Mot(hpdbSite parent)
            : base(parent)
        {
        }

        /// <summary>
        /// True when no band has a lower frequency set.
        /// </summary>
        public bool IsEmpty()
        {
            foreach (hpdbBpMot_element element in bandplans)
            {
                if (element.Lower.Value != 0) return false;
            }
            return true;
        }

        public override void WriteFile(StreamWriter hFile)
        {
            foreach (hpdbBpMot_element element in bandplans)
            {
                element.WriteFile(hFile);
            }
        }
    }

    /// <summary>
    /// One band: lower and upper frequency, channel spacing and channel offset.
    /// </summary>
    public class hpdbBpMot_element : HpDB_Node
    {
        public BandPlanFreqItem Lower;
        public BandPlanFreqItem Upper;
        public MotSpacingFrequencyItem Spacing;
        public MotOffsetChannelItme Offset;

        public hpdbBpMot_element()
            : this(null)
        {
        }
        public hpdbBpMot_element(hpdbSite parent)
            : base(parent)
        {
            Lower = new BandPlanFreqItem(this, true);
            Upper = new BandPlanFreqItem(this, true);
            Spacing = new MotSpacingFrequencyItem(this);
            Offset = new MotOffsetChannelItme(this);
            Lower.Title = "Lower";
            Upper.Title = "Upper";
            CommandTag = "BandPlan_Mot";
            Title = "Band";
            FileItems = new ItemClass[] { ParentId, Lower, Upper, Spacing, Offset };
            GuiItems = new ItemClass[] { Lower, Upper, Spacing, Offset };
        }
    }
}
