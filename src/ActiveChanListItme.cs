namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The global option items of a profile. The active channel list holds the display name of
    /// the favorites list being monitored; empty means the whole database.
    /// </summary>
    public class ActiveChanListItme : TextboxItem
    {
        public ActiveChanListItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Active Channel List";
        }

        public string GetValue()
        {
            return szBuff;
        }
    }

    public class AttenuatorItme : ListItme
    {
        public AttenuatorItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Attenuator";
            DefaultIndex = 0;
            table = OnOffList.GetParameterTable();
        }
    }

    public class AvoidModeItme : ListItme
    {
        public AvoidModeItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Avoid Mode";
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("Permanent", "Permanent"),
                new ParameterTable("Temporary", "Temporary"),
            };
        }
    }
}
