/*
 * Weather nodes, made of one SAME id setting and two lists. One list holds named SAME ids and the
 * other holds counties with a state code. Each list turns every line that matches its command tag
 * into a new element, and writes its elements back one line each in list order.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class pf_Weather : SntlDB_Node
    {
        public WxSameIdItme WxSameId;
        
        public pf_Weather(SntlDB_Node parent)
            : base(parent)
        {
            WxSameId = new WxSameIdItme(this);

            CommandTag = "Weather";
            // The single stored SAME id is the only parameter written.
            FileItems = new ItemClass[1] { WxSameId };
        }
    }

    public class pf_WxSameNames : SntlDB_Node
    {
        public List<pf_WxSameNameElement> List;

        public pf_WxSameNames(SntlDB_Node parent)
            : base(parent)
        {
            List = new List<pf_WxSameNameElement>();

            CommandTag = "WxSameList";
            // Has no items of its own; each element in List writes its own line.
            FileItems = null;
        }

        public void Clear()
        {
            List.Clear();
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                // The element is parented to this list's parent, not to the list. Each matching
                // line adds one entry, and duplicates are kept.
                pf_WxSameNameElement node = new pf_WxSameNameElement(Parent);
                node.ReadFile(CmdTag, Parameter);
                List.Add(node);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            foreach (pf_WxSameNameElement item in List)
            {
                // Writes in insertion order, with no sorting.
                item.WriteFile(hFile);
            }
        }
    }


    public class pf_WxSameNameElement : SntlDB_Node
    {
        public WxSameIdItme WxSameId;

        public pf_WxSameNameElement(SntlDB_Node parent)
            : base(parent)
        {
            WxSameId = new WxSameIdItme(this);

            CommandTag = "WxSameList";

            // Written as SAME id followed by the name.
            FileItems = new ItemClass[2] { WxSameId, NameTag };
        }
    }

    public class pf_WxSameCounties : SntlDB_Node
    {
        public List<pf_WxSameCountyElement> List;

        public pf_WxSameCounties(SntlDB_Node parent)
            : base(parent)
        {
            List = new List<pf_WxSameCountyElement>();

            CommandTag = "WxSameCounty";
        }

        public void Clear()
        {
            List.Clear();
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                // As with the name list, each matching line appends one county element under the
                // list's parent.
                pf_WxSameCountyElement node = new pf_WxSameCountyElement(Parent);
                node.ReadFile(CmdTag, Parameter);
                List.Add(node);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            foreach (pf_WxSameCountyElement item in List)
            {
                item.WriteFile(hFile);
            }
        }
    }

    public class pf_WxSameCountyElement : SntlDB_Node
    {
        public WxSameIdItme WxSameId;
        public TextboxItem CountyName;
        public TextboxItem StateCode;

        public pf_WxSameCountyElement(SntlDB_Node parent)
            : base(parent)
        {
            WxSameId = new WxSameIdItme(this);
            CountyName = new TextboxItem(this);
            StateCode = new TextboxItem(this);

            CommandTag = "WxSameCounty";
            // Written as SAME id, county name, state code.
            FileItems = new ItemClass[3] {  WxSameId, CountyName, StateCode };
        }
    }
}
