/*
 * Defines location nodes: a single current location, a named point-of-interest variant, and a list
 * that reads and writes any number of points under one command tag.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class pf_UserLocation : SntlDB_Node
    {
        public LocationItem Latitude;
        public LocationItem Longitude;
        public UserRangeItme Range;

        public pf_UserLocation(SntlDB_Node parent)
            : base(parent)
        {
            Latitude = new LocationItem(this, true);
            Longitude = new LocationItem(this, false);
            Range = new UserRangeItme(this);

            CommandTag = "CurrentLocation";
            // Written as latitude, longitude, range.
            FileItems = new ItemClass[3] { Latitude, Longitude, Range };
        }
    }

    public class pf_Poi : pf_UserLocation
    {
        public pf_Poi(SntlDB_Node parent)
            : base(parent)
        {
            CommandTag = "InterestingLocation";
            // Reuses the inherited items, adds the name first, and switches to its own command
            // tag.
            FileItems = new ItemClass[4] { NameTag, Latitude, Longitude, Range };
            GuiItems = new ItemClass[4] { NameTag, Latitude, Longitude, Range };
        }
    }

    public class pf_PoiList : SntlDB_Node
    {
        public List<pf_Poi> List;

        public pf_PoiList(SntlDB_Node parent)
            : base(parent)
        {
            List = new List<pf_Poi>();

            CommandTag = "InterestingLocation";
        }

        public void Clear()
        {
            List.Clear();
        }

        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                // Each matching line creates one point, parented to this list's parent rather than
                // to the list. Lines with other tags are ignored.
                pf_Poi node = new pf_Poi(Parent);
                node.ReadFile(CmdTag, Parameter);
                List.Add(node);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            // 포인터 로케이션 정렬에 대해서는 정의서가 없습니다. 따라서 정렬이 필요없습니다.
            foreach (pf_Poi item in List)
            {
                // Points are written in list order.
                item.WriteFile(hFile);
            }
        }
    }

}
