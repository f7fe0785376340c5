namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One logged reception: when, how long, and on which channel. Subclasses add what was heard
    /// and where its voice file is.
    /// </summary>
    public abstract class dclv_DetailBase : HpDB_Node
    {
        public TiemStampItem TimeStamp;
        public dclvDurationItme Duration;
        public NameTagItem ChannelName;

        public dclv_DetailBase(HpDB_Node parent)
            : base(parent)
        {
            TimeStamp = new TiemStampItem(this);
            Duration = new dclvDurationItme(this);
            ChannelName = new NameTagItem(this);
            ChannelName.Title = "Channel Name";
            Title = "Detail";
        }

        public abstract string GetVoiceFile();
        public abstract string GetVoiceFile2();
        public abstract bool IsRelative(dclv_SummaryBase Summer);
    }
}
