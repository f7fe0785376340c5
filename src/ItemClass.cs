using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One field of a node: how it is written to a file, read back, shown and edited. Title and
    /// TitleName are the same caption.
    /// </summary>
    public abstract class ItemClass
    {
        protected SntlDB_Node owner;
        protected string TitleName = "";
        public ItemType ItemType = ItemType.Input;
        private int defaultIndex;

        public ItemClass(SntlDB_Node owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Row of the choice table a new item starts on; setting it also selects that row.
        /// </summary>
        protected int DefaultIndex
        {
            get { return defaultIndex; }
            set
            {
                defaultIndex = value;
                SelectDefault();
            }
        }
        protected virtual void SelectDefault()
        {
        }

        public virtual string Title
        {
            get { return TitleName; }
            set { TitleName = value; }
        }

        /// <summary>
        /// Longest text the editor accepts, in characters.
        /// </summary>
        public virtual int MaxLength
        {
            get { return GetWidth(); }
        }

        public abstract string ToHpdbString();
        public abstract void FromHpdb(string sz);
        public abstract bool FromGui(string sz);
        public abstract bool IsValidated(string data);

        public virtual string ToGuiString()
        {
            return ToString();
        }

        /// <summary>
        /// Column width in characters: the longer of the caption and the current text.
        /// </summary>
        public virtual int GetWidth()
        {
            string sz = ToString();
            return Math.Max(TitleName.Length, sz == null ? 0 : sz.Length);
        }

        public virtual bool IsActive()
        {
            return true;
        }

        public virtual int Compare(ItemClass item)
        {
            return Compare(this, item);
        }

        /// <summary>
        /// Orders by the shown text; null sorts first, and inactive items sort before active ones.
        /// </summary>
        public static int Compare(ItemClass x, ItemClass y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            if (x.IsActive() != y.IsActive())
            {
                return x.IsActive() ? 1 : -1;
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.Ordinal);
        }

        public virtual List<string> GetGuiChoices()
        {
            return new List<string>();
        }

        public virtual string GetEditorTitle()
        {
            return Title;
        }
    }
}
