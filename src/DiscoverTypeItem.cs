/*
 * Defines six list settings and one checkbox for discovery and search. Each list item sets its
 * title and a default index and points its table at a shared static array of string pairs. Within
 * a pair, the second string is the label, such as "10" with "10sec" or "0" with "None".
 * DefaultIndex counts positions in the array, so inserting or reordering entries changes which
 * value each default selects.
 */
namespace HomePatrol_Sentinel
{
	public class SearchStepItem : ListItme
	{
		public SearchStepItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Step (kHz)";
			DefaultIndex = 0;
			table = (SearchStepList.GetParameterTable());
		}
	}
	static class SearchStepList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		/// <summary>
		/// The first entry is "Auto"; the rest step from "5000" ("5.000") to "25000" ("25.000"),
		/// including "8333" ("8.333").
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("Auto", "Auto"),
            new ParameterTable( "5000","5.000"),
            new ParameterTable( "6250","6.250"),
            new ParameterTable( "7500","7.500"),
            new ParameterTable( "8333","8.333"),
            new ParameterTable("10000", "10.000"),
            new ParameterTable("12500", "12.500"),
            new ParameterTable("15000", "15.000"),
            new ParameterTable("20000", "20.000"),
            new ParameterTable("25000", "25.000")
		 };
	}

	public class DelayItem : ListItme
	{
		public DelayItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Delay";
			// Index 4 selects the fifth entry, "2" ("2sec"), because the table starts with two
			// negative values.
			DefaultIndex = 4;
			table = (DropoutDelayList.GetParameterTable());
		}
	}
	static class DropoutDelayList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		/// <summary>
		/// The negative entries "-10" and "-5" come before zero, which shifts every later index by
		/// two compared with DiscoverDelayList.
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("-10", "-10sec"),
            new ParameterTable("-5", "-5sec"),
            new ParameterTable("0", "0sec"),
            new ParameterTable("1", "1sec"),
            new ParameterTable("2", "2sec"),
            new ParameterTable("3", "3sec"),
            new ParameterTable("4", "4sec"),
            new ParameterTable("5", "5sec"),
            new ParameterTable("10", "10sec"),
            new ParameterTable("30", "30sec")
		 };
	}

	public class DiscoverDelayItem : ListItme
	{
		public DiscoverDelayItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Delay";
			// Index 2 selects "2" ("2sec") from a table that starts at "0".
			DefaultIndex = 2;
			table = (DiscoverDelayList.GetParameterTable());
		}
	}
	static class DiscoverDelayList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("0", "0sec"),
            new ParameterTable("1", "1sec"),
            new ParameterTable("2", "2sec"),
            new ParameterTable("3", "3sec"),
            new ParameterTable("4", "4sec"),
            new ParameterTable("5", "5sec")
		 };
	}

	public class DiscoveryLoggingItem : ListItme
	{
		public DiscoveryLoggingItem(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Logging";
			DefaultIndex = 0;
			table = (DiscoveryLoggingList.GetParameterTable());
		}
	}
	static class DiscoveryLoggingList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		/// <summary>
		/// Two choices; "New" is shown as "New Only".
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("All", "All"),
            new ParameterTable("New", "New Only")
		 };
	}

    public class CompareDbItem : CheckBoxItem
    {
        internal CompareDbItem(SntlDB_Node owner)
            : base(owner, "Compare DB", true)
        {
        }
    }

	public class DiscoveryDurationItme : ListItme
	{
		public DiscoveryDurationItme(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Duration";
			// Index 1 selects "30" ("30sec"), so the default is not the "None" entry at index 0.
			DefaultIndex = 1;
			table = (DiscoverDurationList.GetParameterTable());
		}
	}
	static class DiscoverDurationList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		/// <summary>
		/// The value "0" is labelled "None".
		/// </summary>
		static ParameterTable[] table = new ParameterTable[]
		 { 
            new ParameterTable("0", "None"),
            new ParameterTable("30","30sec"),
            new ParameterTable("60","60sec"),
            new ParameterTable("90","90sec"),
            new ParameterTable("120", "120sec"),
            new ParameterTable("150", "150sec"),
            new ParameterTable("180", "180sec"),
            new ParameterTable("300", "300sec"),
            new ParameterTable("600", "600sec")
		 };
	}

	public class DiscoveryTimeOutTimerItme : ListItme
	{
		public DiscoveryTimeOutTimerItme(SntlDB_Node owner)
            : base(owner)
        {
			TitleName = "Time-Out Timer";
			// Index 0 selects "0", which is labelled "Off".
			DefaultIndex = 0;
			table = (DiscoverTimeOutTimerList.GetParameterTable());
		}
	}
	static class DiscoverTimeOutTimerList
	{
		public static ParameterTable[] GetParameterTable()
		{
			return (table);
		}
		static ParameterTable[] table = new ParameterTable[] 
            {
            new ParameterTable("0", "Off"),
            new ParameterTable("10", "10sec"),
            new ParameterTable("30", "30sec"),
            new ParameterTable("60", "60sec")
		 };
	}
}
