/*
 * Defines three list items for trunked systems, each with a title, default index 0 and a table of
 * rows.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The trunking option items of a system.
    /// </summary>
    public class TrunkScanModeItem : ListItme
    {
        public TrunkScanModeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "ID Scan/Search";
            // Index 0 makes the IdScan row the default.
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("IdScan", "ID Scan"),
                new ParameterTable("IdSearch", "ID Search"),
            };
        }
    }

    public class EmergencyAlertOptionItem : ListItme
    {
        public EmergencyAlertOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Emergency Alert";
            DefaultIndex = 0;
            // Its rows come from the shared AlertToneList table, not from a list written here.
            table = AlertToneList.GetParameterTable();
        }
    }

    public class TrunkStatusBitItem : ListItme
    {
        public TrunkStatusBitItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Status Bit";
            // Index 0 makes the Yes row the default.
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("Yes", "Yes"),
                new ParameterTable("Ignore", "Ignore"),
            };
        }
    }
}
