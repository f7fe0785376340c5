/*
 * Three option nodes for clock, GPS and global settings. Each pairs a command tag with a fixed
 * list of file items, and that list sets the order in which the item values are read and written.
 */
namespace HomePatrol_Sentinel
{
    public class pf_ClockOpton : SntlDB_Node
    {
        public TimeFormatItme Format;
        public TimeZoneItme Zone;
        public TimeDstItme Dst;

        public pf_ClockOpton(SntlDB_Node parent)
            : base(parent)
        {
            Format = new TimeFormatItme(this);
            Zone = new TimeZoneItme(this);
            Dst = new TimeDstItme(this);

            CommandTag = "ClockOption";
            // Written as format, zone, DST.
            FileItems = new ItemClass[3] { Format, Zone, Dst };
        }
    }

    public class pf_GpsOption : SntlDB_Node
    {
        public GpsFormatItme FormatOpt;
        public GpsBaudrateItme Baudrate;

        public pf_GpsOption(SntlDB_Node parent)
            : base(parent)
        {
            FormatOpt = new GpsFormatItme(this);
            Baudrate = new GpsBaudrateItme(this);
            
            CommandTag = "GpsOption";
            // Written as format, then baud rate.
            FileItems = new ItemClass[2] { FormatOpt, Baudrate };
        }
    }

    public class pf_GlobalOption : SntlDB_Node
    {
        public ActiveChanListItme ActiveChanList;
        public AttenuatorItme Attenuator;
        public AvoidModeItme AvoidMode;

        public pf_GlobalOption(SntlDB_Node parent)
            : base(parent)
        {
            ActiveChanList = new ActiveChanListItme(this);
            Attenuator = new AttenuatorItme(this);
            AvoidMode = new AvoidModeItme(this);

            CommandTag = "GlobalSetting";
            // Written as active channel list, attenuator, avoid mode.
            FileItems = new ItemClass[3] { ActiveChanList, Attenuator, AvoidMode };
        }
    }
}
