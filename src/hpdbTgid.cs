namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A talk group of a trunked system. Its alert takes two fields of the line, tone then volume.
    /// </summary>
    public class hpdbTgid : HpDB_Node
    {
        public TgidItme Tgid;
        public TgidAudioTypeItem AudioType;
        public FuncTagItem FuncTag;
        public AlertOptionItem Alert;

        public hpdbTgid()
            : this(null)
        {
        }
        public hpdbTgid(HpDB_Node parent)
            : base(parent)
        {
            Tgid = new TgidItme(this);
            AudioType = new TgidAudioTypeItem(this);
            FuncTag = new FuncTagItem(this);
            Alert = new AlertOptionItem(this);
            CommandTag = "TGID";
            Title = "Channel";
            NameTag.Title = "Channel Name";
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Tgid, AudioType, FuncTag,
                Alert.AlertTone, Alert.AlertVolume };
            GuiItems = new ItemClass[] { NameTag, Avoid, Tgid, AudioType, FuncTag, Alert };
        }
    }
}
