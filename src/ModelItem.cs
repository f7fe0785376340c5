/*
 * A fixed item whose display and HPDB text is always "HomePatrol-1"; reading HPDB text accepts
 * only that exact string and otherwise throws.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class ModelItem : NoGuiItem
    {
        // constructor
        public ModelItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Model";
        }

        // GUIに表示する文字列を取得する.
        public override string ToString()
        {
            return "HomePatrol-1";
        }

        // HPDBへ保存する文字列を取得する.
        public override string ToHpdbString()
        {
            return "HomePatrol-1";
        }

        // HPDBから文字列を渡され内部の保存する.
        public override void FromHpdb(string sz)
        {
            if (sz != "HomePatrol-1")
            {
                // The thrown exception rejects the HPDB file being read and leaves nothing stored.
                throw new ApplicationException("Mismatch Master HPDB file.");
            }


        }

        public override int GetWidth()
        {
            // For example, "HomePatrol-1" has 12 characters and "Model" has 5, so the width is 12.
            return Math.Max("HomePatrol-1".Length, this.TitleName.Length);
        }
    }
}
