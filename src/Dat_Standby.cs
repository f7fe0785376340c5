/*
 * Defines the default modes for external power and for battery as list items that share one
 * three-entry table. External power starts at index 0, "Clock Standby", and battery starts at
 * index 2, "All Off".
 */
namespace HomePatrol_Sentinel
{
    public class StandbyAcItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public StandbyAcItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Default Mode External Power";
            this.DefaultIndex = 0;
            table = StandbyModeList.GetParameterTable();
        }
    }
    public class StandbyBatteryItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public StandbyBatteryItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Default Mode Battery Power";
            this.DefaultIndex = 2;
            table = StandbyModeList.GetParameterTable();
        }
    }
    static class StandbyModeList
    {
        /// <summary>
        /// Both items use this array, so editing an entry changes the choices and defaults of each.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "Clock Standby" , "Clock Standby"),
            new ParameterTable( "WX Standby" , "WX Standby"),
            new ParameterTable( "All Off" , "All Off")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }
}
