/*
 * Node for the standby option, written as the AC standby setting followed by the battery standby
 * setting.
 */
namespace HomePatrol_Sentinel
{
    public class pf_StandbyOption : SntlDB_Node
    {
        public StandbyAcItme AcStandbyNode;
        public StandbyBatteryItme BattStandbyNode;

        public pf_StandbyOption(SntlDB_Node parent)
            : base(parent)
        {
            AcStandbyNode = new StandbyAcItme(this);
            BattStandbyNode = new StandbyBatteryItme(this);

            CommandTag = "StandbyOption";
            FileItems = new ItemClass[2] { AcStandbyNode, BattStandbyNode };
        }
    }
}
