/*
 * Holds the logic shared by conventional and trunked departments. A subclass supplies its own
 * command tag, the tag of its channel lines and NewChannel. ReadFile fills the channel list, and
 * WriteFile, the avoid-file methods and CopyDepartment then walk that same list.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A department: its line, with a location, then one line for each of its channels.
    /// </summary>
    public abstract class hpdbDepartment<TChannel> : HpDB_Node where TChannel : HpDB_Node
    {
        public LocationItem Latitude;
        public LocationItem Longitude;
        public UserRangeItme Range;
        /// <summary>
        /// Channels is protected so that subclasses can expose it under their own names, as
        /// CFrequencyList and TgidList do; those properties return this list itself.
        /// </summary>
        protected List<TChannel> Channels = new List<TChannel>();
        /// <summary>
        /// Tag of the lines that each start a new channel, such as "C-Freq" for hpdbCGroup or
        /// "TGID" for hpdbTGroup.
        /// </summary>
        private string ChannelTag;

        protected hpdbDepartment(HpDB_Node parent, string CommandTag, string ChannelTag)
            : base(parent)
        {
            Latitude = new LocationItem(this, true);
            Longitude = new LocationItem(this, false);
            Range = new UserRangeItme(this);
            this.CommandTag = CommandTag;
            this.ChannelTag = ChannelTag;
            Title = "Department";
            NameTag.Title = "Department Name";
            Sdbn_Level = SDBN_LEVEL.Department;
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Latitude, Longitude, Range };
            GuiItems = new ItemClass[] { NameTag, Avoid, Latitude, Longitude, Range };
        }

        /// <summary>
        /// A new, empty channel of this department.
        /// </summary>
        protected abstract TChannel NewChannel();

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            // Every line passes through base.ReadFile first; only a line whose tag equals
            // ChannelTag also makes a channel, which is appended, so channels keep their file
            // order.
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            if (CmdTag == ChannelTag)
            {
                TChannel channel = NewChannel();
                Channels.Add(channel);
                channel.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            // The department's own line goes out before its channels, the order in which ReadFile
            // expects them back.
            base.WriteFile(hFile);
            foreach (TChannel channel in Channels)
            {
                channel.WriteFile(hFile);
            }
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            hpdblib.WriteAvoidFile(Channels, hFile);
        }

        public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
        {
            base.LoadAvoidFile(CmdTag, Parameter);
            // A single id addresses the department itself, which base handles; with more ids
            // hpdblib routes the entry to one of the channels.
            if (Parameter.Count > 1)
            {
                hpdblib.LoadAvoidFile(Channels, CmdTag, Parameter);
            }
        }

        /// <summary>
        /// Gives Copy, a new department, this department's fields and copies of its channels.
        /// </summary>
        protected T CopyDepartment<T>(T Copy) where T : hpdbDepartment<TChannel>
        {
            hpdblib.CopyItems(this, Copy);
            foreach (TChannel channel in Channels)
            {
                // Each copy is made by Copy.NewChannel, so its parent is the new department rather
                // than this one.
                Copy.Channels.Add(hpdblib.CopyItems(channel, Copy.NewChannel()));
            }
            return Copy;
        }
    }
}
