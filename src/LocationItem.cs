namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The latitude or longitude of a location setting.
    /// </summary>
    public class LocationItem : RectanglesItem
    {
        public LocationItem(SntlDB_Node owner, bool bLatitude)
            : base(owner, bLatitude)
        {
        }
    }
}
