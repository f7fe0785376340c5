/*
 * Alert tone list item whose choices are "Off" and tones 1 to 9, with index 0 ("Off") as the
 * default. Both strings of each entry are the same, so the stored text and the shown text match.
 */
namespace HomePatrol_Sentinel
{
	public class AlertToneItem : ListItme
	{
		public AlertToneItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Alert Tone";
			DefaultIndex = 0;
			table = (AlertToneList.GetParameterTable());
		}
	}
	static class AlertToneList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		/// <summary>
		/// GetParameterTable returns this very array, so every AlertToneItem shares it.
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("Off", "Off"),
            new ParameterTable("1", "1"),
            new ParameterTable("2", "2"),
            new ParameterTable("3", "3"),
            new ParameterTable("4", "4"),
            new ParameterTable("5", "5"),
            new ParameterTable("6", "6"),
            new ParameterTable("7", "7"),
            new ParameterTable("8", "8"),
            new ParameterTable("9", "9")
		 };
	}
}
