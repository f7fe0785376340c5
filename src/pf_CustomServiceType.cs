/*
 * Holds ten on/off flags for custom service types and exposes them in two orders. Files get them
 * in declared order. The GUI gets the two racing entries first, then Custom 1 to 8. An integer
 * indexer reads a flag by numeric id.
 */
namespace HomePatrol_Sentinel
{
    public class pf_CustomServiceType : SntlDB_Node
    {
        public OnOffItem[] ServiceTypes;

        public pf_CustomServiceType(SntlDB_Node parent)
            : base(parent)
        {
            // Custom 1 is the only entry created on; IsDefaultValue relies on this.
            ServiceTypes = new OnOffItem[] 
            {
                new OnOffItem(this, "Custom 1", true),                              // 208
                new OnOffItem(this, "Custom 2", false),                             // 209
                new OnOffItem(this, "Custom 3", false),                             // 210
                new OnOffItem(this, "Custom 4", false),                             // 211
                new OnOffItem(this, "Custom 5", false),                             // 212
                new OnOffItem(this, "Custom 6", false),                             // 213
                new OnOffItem(this, "Custom 7", false),                             // 214
                new OnOffItem(this, "Custom 8", false),                             // 215    
	            new OnOffItem(this, "Racing Officials", false),                     // 216
                new OnOffItem(this, "Racing Teams", false),                         // 217        
            };

            CommandTag = "CustomServiceType";

            // File order matches ServiceTypes exactly, so written parameter i is ServiceTypes[i].
            FileItems = new ItemClass[ServiceTypes.Length];
            for (int i = 0; i < FileItems.Length; i++)
            {
                FileItems[i] = ServiceTypes[i];
            }

            GuiItems = new ItemClass[ServiceTypes.Length];
            // The GUI shows ServiceTypes[8] and [9] first, then 0 to 7.
            GuiItems[0] = ServiceTypes[8];
            GuiItems[1] = ServiceTypes[9];
            GuiItems[2] = ServiceTypes[0];
            GuiItems[3] = ServiceTypes[1];
            GuiItems[4] = ServiceTypes[2];
            GuiItems[5] = ServiceTypes[3];
            GuiItems[6] = ServiceTypes[4];
            GuiItems[7] = ServiceTypes[5];
            GuiItems[8] = ServiceTypes[6];
            GuiItems[9] = ServiceTypes[7];
        }

        public bool this[int id]
        {
            get
            {
                // Ids map to array positions by subtracting 208. For example, id 216 gives index
                // 8, "Racing Officials". Ids outside 208 to 217 fall outside the array and throw.
                int index = id - 208;
                return ServiceTypes[index].Value;
            }
        }

        public static bool IsDefaultValue(string TagName)
        {
            return (TagName == "Custom 1" );
        }
    }
}
