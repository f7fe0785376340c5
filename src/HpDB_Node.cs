/*
 * Gives SntlDB_Node a channel-level default setup with avoid and add-to-favorites enabled. Its
 * file line holds the identifier, the parent identifier, the name and the avoid flag. ReadFile
 * fills those items from a split line, WriteAvoidFile writes the root-first identifier path of an
 * avoided node, and the remaining virtual members give derived nodes empty or pass-through
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class HpDB_Node : SntlDB_Node
    {
        internal ReserveItem Reserve;

        public HpDB_Node(HpDB_Node Parent)
            : base(Parent)
        {
            Initialize();
        }
        public HpDB_Node()
        {
            Initialize();
        }
        private void Initialize()
        {
            Reserve = new ReserveItem(this);
            // Runs after the base initialization, which leaves FileItems and GuiItems null. This
            // array fixes the file columns: Parameter[1] is MyId, [2] ParentId, [3] NameTag and
            // [4] Avoid.
            this.FileItems = new ItemClass[] { this.MyId, this.ParentId, this.NameTag, this.Avoid };
            this.GuiItems = new ItemClass[] { this.NameTag };
            this.Sdbn_Level = SDBN_LEVEL.Channel;
            this.EnableCopy = false;
            this.EnableRename = false;
            this.EnableAvoid = true;
            this.EnableAddFave = true;
        }

        /// <summary>
        /// HPのハードウェアシステムは、下位階層を持つことはない。
        /// 従って、HpDB_Nodeの派生クラスが、子供を持つことなないので、
        /// 派生クラス共通でこの関数を使うことにした
        /// </summary>
        /// <param name="CmdTag"></param>
        /// <param name="MyId"></param>
        /// <param name="ParentId"></param>
        /// <param name="Parameter"></param>
        public virtual void ReadFile(String CmdTag, IdItme MyId, IdItme ParentId, String[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                for (int i = 0; i < FileItems.Length; i++)
                {
                    // Parameter[0] is the command tag, so item i reads field i + 1. A short line
                    // leaves the trailing items unchanged, and extra fields are ignored.
                    if (i < Parameter.Length - 1)
                    {
                        FileItems[i].FromHpdb(Parameter[i + 1]);
                    }
                }
            }
        }
        /// <summary>
        /// Systemのみで使う
        /// </summary>
        /// <param name="hFile"></param>
        public virtual void WriteConfigFile(StreamWriter hFile)
        { 
        }

        public virtual void LoadAvoidFile(String CmdTag, List<String> Parameter)
        {
            // The avoid flag is set only when the list holds exactly one entry; any other count
            // leaves it as it was.
            if (Parameter.Count == 1)
            {
                this.Avoid.Value = true;
            }
        }
        /// <summary>
        /// AVOID: Avoid, Sys_Id, Dep_Id, Channel_Id
        /// </summary>
        /// <param name="hFile"></param>
        public virtual void WriteAvoidFile(StreamWriter hFile)
        {
            if (this.Avoid.Value == true)
            {
                List<HpDB_Node> Parameter = new List<HpDB_Node>();
                HpDB_Node p = this;
                // Inserting each node at the front while climbing gives root-first order, and the
                // climb stops at the first parent that is not an HpDB_Node. A node two levels
                // below the top therefore writes "Avoid" followed by three identifiers.
                do
                {
                    Parameter.Insert(0, p);
                    p = p.Parent as HpDB_Node;
                }while(p!= null);

                StringBuilder sb = new StringBuilder("Avoid");
                foreach (HpDB_Node n in Parameter)
                {
                    sb.Append("\t" + n.MyId.ToHpdbString());
                }
                hFile.WriteLine(sb);
            }
        }

        public virtual String GetUsdTag()
        {
            return this.CommandTag;
        }
    }
}
