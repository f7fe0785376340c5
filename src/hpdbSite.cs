/*
 * Models a trunked site and its child lines. ReadFile sorts each line by its tag: T-Freq lines
 * become frequencies, and BandPlan_Mot lines become bands of a plan that the first such line
 * creates. WriteFile gives the site line, then the frequencies, then the band plan, and CopyTo
 * copies all three under a new parent.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A site of a trunked system: its line, its frequencies, then its Motorola band plan when it
    /// has one.
    /// </summary>
    public class hpdbSite : HpDB_Node
    {
        public LocationItem Latitude;
        public LocationItem Longitude;
        public UserRangeItme Range;
        public ModulationItem Modulation;
        /// <summary>
        /// MotBandType is read and written with the line but left out of GuiItems, so it is not
        /// offered for editing.
        /// </summary>
        public MotBandTypeItem MotBandType;
        public List<hpdbTFrequency> TFrequencyList = new List<hpdbTFrequency>();
        /// <summary>
        /// Stays null until a BandPlan_Mot line is read; WriteFile and CopyTo check for null before
        /// using it.
        /// </summary>
        public hpdbBandPlan_Mot MotBandPlan;

        public hpdbSite()
            : this(null)
        {
        }
        public hpdbSite(HpDB_Node parent)
            : base(parent)
        {
            Latitude = new LocationItem(this, true);
            Longitude = new LocationItem(this, false);
            Range = new UserRangeItme(this);
            Modulation = new ModulationItem(this);
            MotBandType = new MotBandTypeItem(this);
            CommandTag = "Site";
            Title = "Site";
            NameTag.Title = "Site Name";
            Sdbn_Level = SDBN_LEVEL.Department;
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Latitude, Longitude, Range, Modulation, MotBandType };
            GuiItems = new ItemClass[] { NameTag, Avoid, Latitude, Longitude, Range, Modulation };
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            // A T-Freq line becomes a new frequency appended to the list, so frequencies keep
            // their file order.
            if (CmdTag == "T-Freq")
            {
                hpdbTFrequency freq = new hpdbTFrequency(this);
                TFrequencyList.Add(freq);
                freq.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
            if (CmdTag == "BandPlan_Mot")
            {
                // Only the first BandPlan_Mot line creates the plan; each line adds one band, so
                // three such lines give one plan with three elements.
                if (MotBandPlan == null)
                {
                    MotBandPlan = new hpdbBandPlan_Mot(this);
                }
                hpdbBpMot_element element = new hpdbBpMot_element(this);
                MotBandPlan.bandplans.Add(element);
                element.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            base.WriteFile(hFile);
            foreach (hpdbTFrequency freq in TFrequencyList)
            {
                freq.WriteFile(hFile);
            }
            // The band plan follows every frequency, so its lines come last for the site.
            if (MotBandPlan != null)
            {
                MotBandPlan.WriteFile(hFile);
            }
        }

        public hpdbSite CopyTo(HpDB_Node Parent)
        {
            // Every copied node gets copy as its parent, so the copy's frequencies and bands hang
            // under the new site.
            hpdbSite copy = hpdblib.CopyItems(this, new hpdbSite(Parent));
            foreach (hpdbTFrequency freq in TFrequencyList)
            {
                copy.TFrequencyList.Add(hpdblib.CopyItems(freq, new hpdbTFrequency(copy)));
            }
            if (MotBandPlan != null)
            {
                // A new plan object is made for the copy, and each band is copied into it, so the
                // copy shares no lists with this site.
                copy.MotBandPlan = new hpdbBandPlan_Mot(copy);
                foreach (hpdbBpMot_element element in MotBandPlan.bandplans)
                {
                    copy.MotBandPlan.bandplans.Add(hpdblib.CopyItems(element, new hpdbBpMot_element(copy)));
                }
            }
            return copy;
        }
    }

    /// <summary>
    /// A frequency of a site and its logical channel number.
    /// </summary>
    public class hpdbTFrequency : HpDB_Node
    {
        public FrequencyItem Frequency;
        public TrunkLcnItme Lcn;

        public hpdbTFrequency(HpDB_Node parent)
            : base(parent)
        {
            Frequency = new FrequencyItem(this);
            Lcn = new TrunkLcnItme(this);
            CommandTag = "T-Freq";
            // A frequency line carries only the ids, the frequency and the LCN, with no name or
            // avoid field.
            FileItems = new ItemClass[] { MyId, ParentId, Frequency, Lcn };
            GuiItems = new ItemClass[] { Frequency, Lcn };
        }
    }
}
