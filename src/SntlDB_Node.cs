/*
 * Defines the base node of the editable data tree: each node links to its parent, carries
 * identifier, name and avoid items, and lists which items go to the file and which to the grid.
 * The upward walks find the nearest node, starting with itself, at the Root, System or Department
 * level. The modified flag and avoid changes are kept on the Root node, so one flag covers the
 * whole tree. ReadFile and WriteFile convert FileItems to and from a tab-separated line that
 * begins with the command tag; the remaining virtual members are defaults for derived nodes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class SntlDB_Node
    {
        private SntlDB_Node parent;
        private string szTitle;

        internal IdItme MyId;
        internal IdItme ParentId;
        internal NameTagItem NameTag;
        internal AvoidItem Avoid;
        internal DummyItem DummyAvoid;
        /// <summary>
        /// Written as the first field of the file line and compared with field 0 on reading; it
        /// stays empty until a derived class sets it.
        /// </summary>
        protected string CommandTag;

        /// <summary>
        /// Column order of the file line after the command tag; null means WriteFile writes nothing
        /// for this node.
        /// </summary>
        protected ItemClass[] mFileItems;
        protected ItemClass[] mGuiItems;

        internal SDBN_LEVEL Sdbn_Level;
        internal bool EnableCopy;
        internal bool EnableRename;
        internal bool EnableAddFave;
        internal bool EnableDelFave;
        internal bool EnableAvoid;
        internal bool EnableRvAvoid;
        internal bool EnableDlFave;
        internal bool EnableEditFave;
        internal bool EnableRnameChannel;
        /// <summary>
        /// Only meaningful on the Root node; other nodes read and write it through Modified, which
        /// climbs to the root.
        /// </summary>
        internal bool bModified;

        internal virtual ItemClass[] FileItems
        {
            get { return mFileItems; }
            set { mFileItems = value; }
        }
        internal virtual ItemClass[] GuiItems
        {
            get { return mGuiItems; }
            set { mGuiItems = value; }
        }

        public SntlDB_Node(SntlDB_Node Parent)
        {
            Initialize(Parent);
        }
        public SntlDB_Node()
        {
            Initialize(null);
        }
        private void Initialize(SntlDB_Node Parent)
        {
            MyId = new IdItme(this);
            ParentId = new IdItme(this);
            NameTag = new NameTagItem(this);
            Avoid = new AvoidItem(this);
            DummyAvoid = new DummyItem(this, "Avoid", "Off");

            parent = Parent;
            if (Parent != null)
            {
                // The ParentId item created above is replaced with the parent's own MyId item.
                this.ParentId = Parent.MyId;
            }

            FileItems = null;
            GuiItems = null;
            CommandTag = "";
            Sdbn_Level = SDBN_LEVEL.Channel;
            bModified = false;
            EnableCopy = false;
            EnableRename = false;
            EnableAddFave = false;
            EnableDelFave = false;
            EnableAvoid = false;
            EnableRvAvoid = false;
            EnableDlFave = false;
            EnableRnameChannel = false;
            EnableEditFave = false;
            szTitle = "";

        }

        public virtual SntlDB_Node Parent
        {
            get { return parent; }
            set
            {
                // Assigning null detaches the node but keeps the old ParentId item.
                if (value != null)
                {
                    this.ParentId = value.MyId;
                }
                parent = value;
            }
        }
        /// <summary>
        /// 親をのぼりつめて、ルートを返す。
        /// </summary>
        public SntlDB_Node ParentRoot
        {
            get {
                SntlDB_Node p = this;
                // The walk starts at the node itself, so a Root node returns itself; a chain with
                // no Root level yields null.
                while (p != null)
                {
                    if (p.Sdbn_Level == SDBN_LEVEL.Root)
                    {
                        return p;
                    }
                    p = p.parent;
                }
                return null;
            }
        }
        /// <summary>
        /// 親をのぼりつめて、システム(hpdbSystem)を返す。
        /// </summary>
        public SntlDB_Node ParentSystem
        {
            get
            {
                SntlDB_Node p = this;
                while (p != null)
                {
                    if (p.Sdbn_Level == SDBN_LEVEL.System)
                    {
                        return p;
                    }
                    p = p.parent;
                }
                return null;
            }
        }
        /// <summary>
        /// 親をのぼりつめて、部門(hpdbDepartment)を返す。
        /// </summary>
        public SntlDB_Node ParentDepartment
        {
            get
            {
                SntlDB_Node p = this;
                while (p != null)
                {
                    if (p.Sdbn_Level == SDBN_LEVEL.Department)
                    {
                        return p;
                    }
                    p = p.parent;
                }
                return null;
            }
        }
        /// <summary>
        /// Requires a Root node on the parent chain. Otherwise ParentRoot returns null, and reading
        /// or setting this throws NullReferenceException.
        /// </summary>
        public bool Modified { 
            get 
            { 
                return ParentRoot.bModified; 
            } 
            set 
            { 
                ParentRoot.bModified = value;
            } 
        }

        public virtual SystemTypes SystemTypes 
        { 
            get
            {
                // P25Standard is the fallback when no hpdbSystem is found on the chain.
                SystemTypes systemTypes = HomePatrol_Sentinel.SystemTypes.P25Standard;
                hpdbSystem pSys = ParentSystem as hpdbSystem;
                if (pSys != null)
                {
                    systemTypes = pSys.SystemType.SystemType;
                }
                return systemTypes;
            } 
        }
        /// <summary>
        /// 一覧表示のタイトル。番組、システム、部門、チャンネルにしか有効でない
        /// 無関係な項目には常に”” が返る。
        /// </summary>
        public virtual string Title 
        {
            get
            {
                return szTitle;
            }
            set
            {
                szTitle = value;
            }
        }

        /// <summary>
        /// Both default to Invisible, so these controls stay hidden unless a derived node overrides
        /// them.
        /// </summary>
        public virtual Gui3state EnableFleetMap { get { return Gui3state.Invisible; } }
        public virtual Gui3state EnableBandPlan { get { return Gui3state.Invisible; } }

        /// <summary>
        /// Expects Parameter[0] to be the tag. With tag X and fields "X", "a", "b", FileItems[0]
        /// reads "a" and FileItems[1] reads "b", and items beyond the available fields keep their
        /// values.
        /// </summary>
        public virtual void ReadFile(String CmdTag, String[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                for (int i = 0; i < FileItems.Length; i++)
                {
                    if (i < Parameter.Length - 1)
                    {
                        FileItems[i].FromHpdb(Parameter[i + 1]);
                    }
                }
            }
        }

        public virtual void WriteFile(StreamWriter hFile)
        {
            if (this.FileItems != null)
            {
                // Produces the tag and then each item's hpdb text, tab-separated, so a tag with
                // three items gives four fields.
                StringBuilder sb = new StringBuilder(this.CommandTag);
                foreach (ItemClass i in FileItems)
                {
                    sb.Append("\t" + i.ToHpdbString());
                }
                hFile.WriteLine(sb.ToString());
            }
        }

        public virtual string GetCommandTag()
        {
            return this.CommandTag;
        }

        public override string ToString()
        {
            return NameTag.ToString();
        }

        public virtual bool IsAvoid()
        {
            return Avoid.Value;
        }
        public virtual void SetAvoid(bool value)
        {
            this.Avoid.Value = value;
            // Marks the root directly instead of going through Modified; this has the same effect
            // and the same need for a Root ancestor.
            ParentRoot.bModified = true;
        }
        public virtual void AppendFavorite(FavoriteRoot FavoriteList)
        {
        }
        public virtual void Remove(FavoriteRoot FavoriteList)
        {
        }
        public virtual void ReviewAvoide()
        {
        }
        public virtual SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            return null;
        }
        /// <summary>
        /// ExistNamesのNameを取り出して、重複しないデフォルトの名前(リネームに使う)を返す
        /// "Avoids 0001" 形式になる
        /// <paramref name="ExistNames"/>
        /// </summary>
        public virtual string CreateDefaultName<T>(List<T> ExistNames)
        {
            int num;
            string sz;
            // Counts the words of Title. Only names with exactly one more word, starting with
            // Title and ending in an integer, count as earlier defaults.
            string name = this.Title;
            string[] sz2 = name.Split(' ');
            int iNameWords = sz2.Length;
            List<int> numbers = new List<int>();
            foreach (T item in ExistNames)
            { 
                sz = item.ToString();
                if (!string.IsNullOrEmpty(sz))
                {
                    sz2 = sz.Split(' ');
                    int iWords = sz2.Length;
                    if(iWords==(iNameWords+1))
                    {
                        if (sz.IndexOf(name) == 0)
                        {
                            if (int.TryParse(sz2[iWords-1], out num))
                            {
                                numbers.Add(num);
                            }
                        }
                    }
                }
            }
            // Sorting puts the largest number last, and the next name uses that number plus one.
            // Example: Title "Avoids" with "Avoids 0001", "Avoids 0003" and "Other 7" gives
            // "Avoids 0004". With no match the result is "Avoids 0001", and past 9999 the number
            // grows to five digits.
            numbers.Sort();

            num = 0;
            if (numbers.Count > 0)
            {
                num = numbers[numbers.Count - 1];
            }
            num++;
            sz = Title + " " + num.ToString("0000");
            return sz;
        }
        /// <summary>
        /// Guiの配列とは違うことがある。Bandタブのような特殊な機能自由になるUiのために
        /// 用意されている
        /// </summary>
        internal virtual ItemClass[] EditorItems
        {
            get
            {
                // By default the editor shows the same items as the grid.
                return GuiItems;
            }
        }
        /// <summary>
        /// Zero Backの文字列を返す
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public virtual string RowHeader(int row)
        {
            // Row 0 is labelled "1".
            return (row + 1).ToString();
        }
        ///////////////////////////////////////////////
        /// DGVHpdbの行の左ヘッダー幅は、ここで指定する
        public virtual int RowHeadersWidth
        {
            get
            {
                return 88;
            }
        }
        /// <summary>
        /// 名前重複の確認。現在、重複を抑止しているのはHpChannelとpf_Poiだけ。
        /// 編集モードで使われる
        /// </summary>
        /// <param name="name"></param>
        /// <param name="bExceptMe"></param>
        /// <returns></returns>
        public virtual bool CheckDuplicationNameTag(string name, bool bExceptMe)
        {
            // The default reports no duplicate, so nodes that do not override it accept any name.
            return false;
        }
    }
}
