/*
 * Defines an "ID" numeric setting that starts at 0, with its current value set to that default and
 * bounds from 0 to 6.
 */
namespace HomePatrol_Sentinel
{
    public class WxSameIdItme : NumericalItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public WxSameIdItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "ID";
            this.Default = 0;
            this.value = this.Default;
            this.MaxValue = 6;
            this.MinValue = 0;
        }
    }
}
