/*
 * Models the header records of an HPDB-style text file (target model, format version and
 * modification timestamp), plus raw-string device info items and a fleet map node. hpdbFileInfo
 * holds child nodes and routes each parsed line to the child whose tag matches the line's command
 * tag. The main file and the config file reuse the same model-name and timestamp nodes but each
 * uses its own format-version node. hpdbFleetMap wraps eight block items and is written only when
 * at least one block is not "0".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class hpdbFileInfo : HpDB_Node
    {
        sntlTargetModelName     ModelName;
        sntlFileTimeStamp       FileTimeStamp;
        /// <summary>
        /// Order of the main-file header: WriteFile emits the children in this order, and ReadFile
        /// searches them in this order.
        /// </summary>
        HpDB_Node[]             items;
        sntlFileFormatVersion   FileVersionMasteHpdb;
        /// <summary>
        /// Only ReadConfigFile uses this node. It is not in items, so WriteFile never writes it.
        /// </summary>
        sntlFileFormatVersion   FileVersionConfig;

        public hpdbFileInfo(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "";
            FileItems = new ItemClass[0] ;
            FileTimeStamp = new sntlFileTimeStamp(this);
            ModelName = new sntlTargetModelName(this);
            FileVersionMasteHpdb = new sntlFileFormatVersion(this, 0.02M);
            FileVersionConfig= new sntlFileFormatVersion(this, 0.02M);
            // FileVersionConfig is left out on purpose. Both version nodes share the
            // "FormatVersion" tag, so including both would send a single line to both.
            items = new HpDB_Node[] { ModelName, FileVersionMasteHpdb, FileTimeStamp };
        }

        public TiemStampItem TimeStamp
        {
            get { return FileTimeStamp.TimeStamp; }
 
        }

        /// <summary>
        /// Hands the line to every child whose tag equals CmdTag. A tag with no match is ignored
        /// without error.
        /// </summary>
        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            foreach (HpDB_Node Item in items)
            {
                if (Item.GetUsdTag() == CmdTag)
                {
                    Item.ReadFile(CmdTag, MyId, ParentId, Parameter);
                }
            }
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {

            foreach (HpDB_Node Item in items)
            {
                if (Item.GetUsdTag() == CmdTag)
                {
                    Item.ReadFile(CmdTag, Parameter);
                }

            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            foreach (HpDB_Node Item in items)
            {
                Item.WriteFile(hFile);
            }
        }

        /// <summary>
        /// Returns tags in the same order as items, so the result has three entries.
        /// </summary>
        public List<String> GetFileItemTags()
        {
            List<String> FileItemTag = new List<string>();
            foreach (HpDB_Node Item in items)
            {
                FileItemTag.Add(Item.GetUsdTag());
            }
            return FileItemTag;
        }

        public void ReadConfigFile(string CmdTag, IdItme MyId, IdItme ParentId, String[] Parameter)
        {
            HpDB_Node[] ConfigureItem;
            // Same shape as items, but with the config version node in place of the master one, so
            // config and main versions are parsed separately.
            ConfigureItem = new HpDB_Node[] { ModelName, FileVersionConfig, FileTimeStamp };
            ReadFileCore(CmdTag, MyId, ParentId, Parameter, ConfigureItem);
        }


        private void ReadFileCore(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter, HpDB_Node[] ItemList)
        { 
            foreach (HpDB_Node Item in ItemList)
            {
                if (Item.GetUsdTag() == CmdTag)
                {
                    Item.ReadFile(CmdTag, MyId, ParentId, Parameter);
                }

            }
        }

        public override void WriteConfigFile(StreamWriter hFile)
        {
            SntlFileHeader.Write(hFile, SntlFileType.Hpdb_Config);
            // Writes only the header and the timestamp line. The model and version nodes are not
            // written here.
            hFile.WriteLine("DateModified\t" + this.GetTimeStamp());
        }


        public void SetTimeStamp(string time)
        {
            FileTimeStamp.TimeStamp.FromHpdb(time);
        }

        public string GetTimeStamp()
        {
            return FileTimeStamp.TimeStamp.ToHpdbString();
        }
        public string GetHpdbVersion()
        {
            // The version text is taken from the timestamp item, not from either format-version
            // node.
            return FileTimeStamp.TimeStamp.ToHpdbVersion();
        }
    }


    public class sntlTargetModelName : HpDB_Node
    {
        public ModelItem ModelName;
        public sntlTargetModelName(HpDB_Node parent) : base(parent)
        {
            ModelName = new ModelItem(this);
            this.CommandTag = "TargetModel";
            FileItems = new ItemClass[] { ModelName };
        }
    }


    public class sntlFileFormatVersion : HpDB_Node
    {
        public VersionItem FileVersion;
        public sntlFileFormatVersion(HpDB_Node parent, Decimal Required) : base(parent)
        {
            FileVersion = new VersionItem(this, Required);
            this.CommandTag = "FormatVersion";
            FileItems = new ItemClass[] { FileVersion } ;
        }
    }

    public class sntlFileTimeStamp : HpDB_Node
    {
        public TiemStampItem TimeStamp;
        public sntlFileTimeStamp(HpDB_Node parent) : base(parent)
        {
            TimeStamp = new TiemStampItem(this);
            this.CommandTag = "DateModified";
            FileItems = new ItemClass[] { TimeStamp };
            // Seeds an all-zero timestamp string, so GetTimeStamp has a value before any file is
            // read.
            TimeStamp.FromHpdb("00/00/0000 00:00:00");
            
        }
    }
    /// <summary>
    /// Keeps the field as the raw string read from the file, and writes that same string back
    /// unchanged.
    /// </summary>
    internal class HpiBaseItem : NoGuiItem
    {
        protected String Data="";

        public HpiBaseItem(HpDB_Node owner)
            : base(owner) {
            ItemType = ItemType.Fixed;
        }
        public HpiBaseItem() : base(null) { }
        public override string ToString()
        {
            return Data;
        }
        public override string ToHpdbString() { return Data; }
        public override void FromHpdb(string sz) { Data = sz; }
        /// <summary>
        /// Reports success without storing anything, so GUI input never changes Data.
        /// </summary>
        public override bool FromGui(string sz) { return true; }

    }
    internal class HpiBuyerNameItem : HpiBaseItem
    {
        public HpiBuyerNameItem(HpDB_Node owner) : base(owner) {
            TitleName = "Model";
            Data = "Unknown";
	}
}
    internal class HpiEsnItem : HpiBaseItem
    {
        public HpiEsnItem(HpDB_Node owner) : base(owner) {
            TitleName = "ESN";
            Data = "XXXXXXXXXXXXXX";
	}

    }

    internal class HpiFirmwareVersionItem : HpiBaseItem
    {
        public FirmVersion Version;
        public HpiFirmwareVersionItem(HpDB_Node owner) : base(owner) {
            TitleName = "Firmware Version";
            Data = "0";
            Version = new FirmVersion();
	}
        public override void FromHpdb(string sz) {
            // Data keeps the raw text even if parsing fails, so the file round-trips the original
            // string.
            Data = sz;
            FirmVersion.TryParse(sz, out this.Version);
        }
    }

    internal class HpiHelpVersionItem : HpiBaseItem
    {
        public DateTime Version;
        public HpiHelpVersionItem(HpDB_Node owner) : base(owner) {
            TitleName = "Help Version";
            Data = "XX/XX/XXXX";
            Version = new DateTime();
	}
        public override void FromHpdb(string sz)
        {
            Data = sz;
            DateTime newDT;
            // Version is replaced only on a successful conversion. Otherwise it keeps its previous
            // value, which starts as the default DateTime.
            if (SntlLib.TryConvertStringToDateTime(sz, out newDT))
            {
                this.Version = newDT;
            }
        }

    }

    internal class HpiRegistrationItem : HpiBaseItem
    {
        public HpiRegistrationItem(HpDB_Node owner) : base(owner) {
            TitleName = "Registration Version";
            Data = "0";
	}
    }

    /// <summary>
    /// Pairs a szHpdb string with its szDisp string.
    /// </summary>
    public class ParameterTable
    {
        public string szHpdb;
        public string szDisp;
        public ParameterTable(string szHpdb, string szDisp)
        {
            this.szHpdb = szHpdb;   this.szDisp = szDisp;
        }
    }


      public class hpdbFleetMap : HpDB_Node
    {
        /// <summary>
        /// Fixed at eight blocks. Initialize and AppendFavorite both rely on this length.
        /// </summary>
        public FleetMapBlockItem[] Block = new FleetMapBlockItem[8];
        public hpdbFleetMap(HpDB_Node parent) : base(parent)
        {
            Initialize();
        }
        public hpdbFleetMap()
        {
            Initialize();
        }
        public void Initialize()
        {
            CommandTag = "FleetMap";
            // One id slot plus one per block, so there are 9 file items for 8 blocks.
            FileItems = new ItemClass[1 + Block.Length];
            // Shares the parent's id item instead of creating its own, and puts it first in the
            // item list.
            MyId = Parent.MyId;
            FileItems[0] = MyId;
            for (int i = 0; i < Block.Length; i++)
            {
                // Each block is created with the parent node as its owner and its index 0 to 7.
                Block[i] = new FleetMapBlockItem(Parent, i);
                FileItems[i + 1] = Block[i];
            }
        }
        public override void WriteFile(StreamWriter hFile)
        {
            bool found = false;
            foreach (FleetMapBlockItem item in Block)
            {
                // A single block that is not "0" is enough to write the record. With all eight at
                // "0", nothing is written.
                if (item.ToHpdbString() != "0")
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                base.WriteFile(hFile);
            }
        }


        public void AppendFavorite(flTrunk FaveSystem)
        {
            // Replaces any fleet map the target system already has with a fresh one attached to
            // it.
            FaveSystem.hpdbFleetMap = new hpdbFleetMap(FaveSystem);
            for (int i = 0; i < Block.Length; i++)
            {
                // Copies by round-tripping each block through its HPDB string, so the target's
                // block i gets the same text as this block i.
                FaveSystem.hpdbFleetMap.Block[i].FromHpdb(this.Block[i].ToHpdbString());
            }
        }




    }
}
