using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A department of a conventional system and its channels.
    /// </summary>
    public class hpdbCGroup : hpdbDepartment<hpdbCFrequency>
    {
        public hpdbCGroup()
            : this(null)
        {
        }
        public hpdbCGroup(HpDB_Node parent)
            : base(parent, "C-Group", "C-Freq")
        {
        }

        public List<hpdbCFrequency> CFrequencyList
        {
            get { return Channels; }
        }

        protected override hpdbCFrequency NewChannel()
        {
            return new hpdbCFrequency(this);
        }

        /// <summary>
        /// A new department under Parent with the same fields and copies of the channels.
        /// </summary>
        public hpdbCGroup CopyTo(HpDB_Node Parent)
        {
            return CopyDepartment(new hpdbCGroup(Parent));
        }
    }
}
