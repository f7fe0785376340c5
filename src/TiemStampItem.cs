/*
 * Holds one DateTime, set to the current time when constructed and replaced by Set or FromHpdb. It
 * formats that value for display, HPDB text, a date-only version string and file names. In
 * sorting, inactive items come before active ones, and times are compared only when both items are
 * active.
 */
using System;

namespace HomePatrol_Sentinel
{
    /// <summary>変更日時</summary>
    public class TiemStampItem : NoGuiItem
    {

        private DateTime time; // ToHpdbで保存.

        // constructor
        public TiemStampItem(SntlDB_Node owner)
            : base(owner)
        {
            time = DateTime.Now;

            Title = "Date";
        }

        // GUIに表示する文字列を取得する.
        public override string ToString()
        {
            return time.ToString("MM/dd/yyyy HH:mm:ss");
        }

        // HPDBへ保存する文字列を取得する.
        public override string ToHpdbString()
        {
            // Same format as ToString, so the displayed text and the stored text match.
            return time.ToString("MM/dd/yyyy HH:mm:ss");
        }

        public string ToHpdbVersion()
        {
            return time.ToString("MM/dd/yyyy");
        }

        public string ToFileNameString()
        {
            return time.ToString("yyyy-MM-dd_HH-mm-ss");
        }
        public string ToFileNameString2()
        {
            return time.ToString("ss-mm-HH_dd-MM-yyyy");
        }

        // HPDBから文字列を渡され内部の保存する.
        public override void FromHpdb(string sz)
        {
            SntlLib.TryConvertStringToDateTime(sz, out time);

        }

        // HPDBの最終変更日より、新しいデータか判定.
        public bool IsNew(DateTime obj)
        {
            // True only when the stored time is strictly earlier; equal times give false.
            return (time < obj);
        }

        #region : Setter/Getter :

        public void Set(DateTime time)
        {
            this.time = time;
        }
        public DateTime Get()
        {
            return this.time;
        }

        #endregion

        // GUIで表示する桁数(文字数).
        public override int GetWidth()
        {
            // 20 fits the 19-character "MM/dd/yyyy HH:mm:ss" text.
            return 20;
        }

        // ソートに使用する比較メソッド.
        public override int Compare(ItemClass item)
        {
            TiemStampItem my = this;
            TiemStampItem other = item as TiemStampItem;

            // A null item or one of another type returns 1, so this item sorts after it.
            if (other == null)
            {
                // 順序取得不可
                return 1;
            }

            // アクテブチェキング
            bool myAct = my.IsActive();
            // Two inactive items are equal whatever their times, and an inactive item sorts before
            // an active one.
            bool otAct = other.IsActive();
            // 双方ともアクティブでない場合は、等しい
            if (!myAct && !otAct) return 0;
            // 他方のみアクティブ
            if (!myAct) return -1;
            // 自方のみアクティブ
            if (!otAct) return 1;

            // 比較対象の時間
            DateTime mine = my.time;
            DateTime yours = other.time;

            return mine.CompareTo(yours); // 比較.

        }
    }
}
