using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A talk group department of a trunked system and its talk groups.
    /// </summary>
    public class hpdbTGroup : hpdbDepartment<hpdbTgid>
    {
        public hpdbTGroup()
            : this(null)
        {
        }
        public hpdbTGroup(HpDB_Node parent)
            : base(parent, "T-Group", "TGID")
        {
        }

        public List<hpdbTgid> TgidList
        {
            get { return Channels; }
        }

        protected override hpdbTgid NewChannel()
        {
            return new hpdbTgid(this);
        }

        public hpdbTGroup CopyTo(HpDB_Node Parent)
        {
            return CopyDepartment(new hpdbTGroup(Parent));
        }
    }

    /// <summary>
    /// A location group of talk groups.
    /// </summary>
    public class hpdbLGroup : hpdbTGroup
    {
        public hpdbLGroup(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "L-Group";
        }
    }
}
