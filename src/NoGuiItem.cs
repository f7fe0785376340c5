/*
 * An abstract base for items that are never edited in the GUI: it marks them ItemType.Fixed, and
 * both FromGui and IsValidated accept any input.
 */
namespace HomePatrol_Sentinel
{
    // GUIに依存しない基本クラス
    public abstract class NoGuiItem : ItemClass
    {
        // constructor
        public NoGuiItem(SntlDB_Node owner) 
            : base(owner)
        {
            this.ItemType = HomePatrol_Sentinel.ItemType.Fixed;
        }

        // GUIの値から自分自身を作る.
        public override bool FromGui(string sz)
        {
            // Ignores the GUI text and reports success, so grid edits never change these items.
            return true;
        }

        // 入ってきた文字列の配列の形式が正しいかどうか
        // SetArrayForItemを呼ぶ前に確認をしておくための物
        // 正しくない場合、配列を要素にコピーすると配列外参照が発生する
        public override bool IsValidated(string data)
        {
            return true;
        }
    }
}
