/*
 * Alert volume list item whose choices are "Auto" followed by levels 1 to 15. Index 0 ("Auto") is
 * the default. AlertOptionItem holds one of these beside an AlertToneItem, and that volume is
 * shown only while the tone is not Off.
 */
namespace HomePatrol_Sentinel
{
	public class AlertVolumeItem : ListItme
	{

		public AlertVolumeItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Alert Volume";
			DefaultIndex = 0;
			table = (AlertVolumeList.GetParameterTable());
		}
	}

	static class AlertVolumeList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}

		/// <summary>
		/// Every AlertVolumeItem receives this same array reference, so a change to an entry here
		/// shows in all of them.
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("Auto", "Auto"),
            new ParameterTable("1", "1"),
            new ParameterTable("2", "2"),
            new ParameterTable("3", "3"),
            new ParameterTable("4", "4"),
            new ParameterTable("5", "5"),
            new ParameterTable("6", "6"),
            new ParameterTable("7", "7"),
            new ParameterTable("8", "8"),
            new ParameterTable("9", "9"),
            new ParameterTable("10", "10"),
            new ParameterTable("11", "11"),
            new ParameterTable("12", "12"),
            new ParameterTable("13", "13"),
            new ParameterTable("14", "14"),
            new ParameterTable("15", "15")
		 };
	}
}
