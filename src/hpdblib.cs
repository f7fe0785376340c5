/*
 * Converts decimal degrees to and from degree-minute-second text, and defines the field items and
 * tree nodes that move record values between file text (FromHpdb, ToHpdbString) and the GUI
 * (FromGui, IsValidated, GetGuiChoices). List-type items take their allowed codes from static
 * ParameterTable arrays of (code, display text) pairs. Some items change their range or activity
 * based on the owning node's SystemTypes. hpdblib maps ID_TYPE numbers to id names by array
 * position and finds nodes by id. StateDb.ReadFile is handed file lines one at a time by command
 * tag: a county or system tag starts a new child, and other system tags go to the most recently
 * started system, so a system's lines must follow the line that starts it.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Converts between decimal degrees and "D MM'SS.hh" text, working in integer milliseconds of
    /// arc in both directions.
    /// </summary>
    public static class GpsDms
    {
        /// <summary>
        /// Formats a signed decimal degree as degrees, minutes and seconds to hundredths.
        /// Magnitudes above 360 are clamped to 360 first, which also keeps 360 * 3600000 =
        /// 1,296,000,000 inside the int range for the product below.
        /// </summary>
        public static string ToDmsString(decimal degree)
        {
            double abs;
            bool bMinus = false;
            double deg;

            deg = (double)degree;
            bMinus = (deg < 0);
            abs = Math.Abs(deg);
            if (abs > 360)
            {
                abs = 360;
            }

            int val;
            // One degree is 3,600,000 milliseconds of arc, and the cast truncates anything finer.
            // Adding 5, half of the 10 ms step kept in the output, makes the truncating divisions
            // below round to the nearest hundredth of a second. Example: 35.5 gives 127,800,000 +
            // 5, then d = 35, m = 30, s = 0, ms = 5 / 10 = 0, printed "35 30'00.00".
            val = (int)(abs * 3600000);
            val += 5;
            // Degrees come from val, so a minute that the +5 rounding completes carries into the
            // degree part: -89.999999 prints as "-90 00'00.00".
            int d = val / 3600000;
            // Each unit is what remains after the larger units are taken away, divided by its
            // size: 60,000 ms per minute and 1,000 ms per second.
            int m = (val - d * 3600000) / 60000;
            int s = (val - d * 3600000 - m * 60000) / 1000;
            int ms = (val - d * 3600000 - m * 60000 - s * 1000);
            // Milliseconds are cut to hundredths of a second, which always lie between 0 and 99,
            // so "d2" gives exactly two digits.
            ms = ms / 10;

            string rs;
            // Output shape is "D MM'SS.hh", with a space after the degrees, a quote after the
            // minutes and a dot before the hundredths. The sign stands before the degrees and
            // minutes and seconds stay positive, so -0.5 degrees prints as "-0 30'00.00".
            rs = (bMinus ? "-" : "") + d.ToString() + " " + m.ToString("d2") + '\'' + s.ToString("d2") + '.' + ms.ToString("d2");

            return rs;
        }

        /// <summary>
        /// Parses "D", "D M" or "D M'S" text into decimal degrees rounded to six places, returning
        /// false on any malformed or out-of-range part. ret is 0 whenever false is returned.
        /// bLatitude sets the degree limit to 90 instead of 180. Example: "35 30'15.5" gives
        /// 126,000,000 + 1,800,000 + 15,500 = 127,815,500 ms, which divided by 3,600,000 is
        /// 35.504306.
        /// </summary>
        public static bool TryDmsParse(string sz, out decimal ret, bool bLatitude)
        {
            ret = 0;
            bool rc = true;
            int i = 0;
            int u = 0;
            decimal d = 0;

            // Both the space and the quote split the text, so "35 30'15.5" yields three words and
            // "35 30" yields two. An empty string yields one empty word, which fails the int
            // parse. Repeated separators produce empty words, which either fail a parse or push
            // the count past three.
            string[] words = sz.Split(' ', '\'');

            if ((1 <= words.Length && words.Length <= 3) == false)
            {
                return (false);
            }
            // Missing trailing parts stay 0, so "35" alone is exactly 35 degrees. The && operator
            // skips parsing the later parts once one part has failed.
            if (words.Length >= 1)
            {
                rc = rc && int.TryParse(words[0], out i);
            }
            if (words.Length >= 2)
            {
                rc = rc && int.TryParse(words[1], out u);
            }
            if (words.Length >= 3)
            {
                rc = rc && decimal.TryParse(words[2], out d);
            }
            if (rc == false)
            {
                return false;
            }

            // This check admits -90 and 90 with any minutes and seconds; the check on the total
            // further down rejects anything past the limit.
            if (bLatitude == true)
            {
                if ((-90 <= i && i <= 90) == false)
                {
                    return false;
                }
            }
            else
            {
                if ((-180 <= i && i <= 180) == false)
                {
                    return false;
                }
            }
            // Minutes and seconds lie between 0 and 60; the sign belongs to the degrees alone.
            if (u < 0 || u >= 60)
            {
                return false;
            }
            if (d < 0 || d >= 60)
            {
                return false;
            }


            bool bMinus = false;
            // The sign is taken from the degree word's text, so "-0 30'00" reads as -0.5.
            bMinus = words[0].StartsWith("-");
            if (bMinus)
            {
                // From here on the magnitude is built as a positive number, and the sign is put
                // back only after rounding.
                i = Math.Abs(i);
            }

            int val;
            val = i * 3600000;
            val += u * 60000;
            // Seconds are kept to whole milliseconds and finer digits are truncated, not rounded,
            // so 15.5559 seconds counts as 15,555 ms.
            val += ((int)(d * 1000));
            // 90 or 180 degrees take no minutes or seconds.
            if (val > (bLatitude ? 90 : 180) * 3600000)
            {
                return false;
            }
            // Dividing by 3,600,000 turns milliseconds of arc back into degrees. Six decimal
            // places step in 0.000001 degree, which is 3.6 ms of arc.
            ret = val;
            ret = ret / 3600000;
            ret = Math.Round(ret, 6);
            if (bMinus)
            {
                ret = 0 - ret;
            }

            rc = true;
            return rc;
        }
    }


    /// <summary>
    /// A latitude or longitude text field whose value lives in an AntarcticCoordinate. Text
    /// conversion, parsing and validation are all passed to that object; this item adds change
    /// tracking, the over-limit message and ordering.
    /// </summary>
    public class RectanglesItem : TextboxItem
    {
        public AntarcticCoordinate coordinate;
        bool bLatitude;

        /// <summary>
        /// The one-argument constructor titles the field "Location" and treats the value as a
        /// latitude.
        /// </summary>
        public RectanglesItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Location";
            this.bLatitude = true;

            this.coordinate = new AntarcticCoordinate(this.bLatitude);
        }
        /// <summary>
        /// Sets the title to Latitude or Longitude from the flag and passes the same flag to the
        /// coordinate.
        /// </summary>
        public RectanglesItem(SntlDB_Node owner,bool bLatitude)
            : base(owner)
        {
            this.bLatitude = bLatitude;

            this.coordinate = new AntarcticCoordinate(this.bLatitude);
            if (bLatitude)
            {
                this.TitleName = "Latitude";
            }
            else
            {
                this.TitleName = "Longitude";
            }
        }

        public override string ToString()
        {
            return this.coordinate.ToString();
        }
        public string ToDegString()
        {
            return this.coordinate.ToDegString();
        }
        public override string ToHpdbString()
        {
            return this.coordinate.ToHpdbString();
        }
        public override void FromHpdb(string sz)
        {
            this.coordinate.TryParseFromHpdb(sz);
        }
        /// <summary>
        /// Compares LocationValue before and after the parse, so the owner is marked modified only
        /// when the stored coordinate actually changed. The return value is the parse result alone.
        /// </summary>
        public override bool FromGui(string sz)
        {
            uint oldval = this.coordinate.LocationValue;
            string szTrimmed = sz.Trim();
            bool rc = coordinate.TryParse(szTrimmed);
            if (oldval != coordinate.LocationValue)
            {
                this.owner.Modified = true;
            }
            return rc;
        }
        public override int GetWidth()
        {
            return 13;
 
        }
        /// <summary>
        /// Shows the OverLimit message whenever the trimmed text fails the coordinate's check, so a
        /// caller gets both the dialog and false.
        /// </summary>
        public override bool IsValidated(string data)
        {
            string sz = data.Trim();
            bool rc= this.coordinate.IsValidated(sz);
            if (rc == false)
            {
                SentinelMessage.Show(SntlMsgId.OverLimit);
            }
            return rc;
        }


        /// <summary>
        /// Orders by activity first, then by the unsigned LocationValue. Anything that is not a
        /// RectanglesItem sorts after this one. Two inactive items compare equal whatever their
        /// values, and an inactive item sorts before an active one.
        /// </summary>
        public override int Compare(ItemClass item)
        {
            RectanglesItem a_item = this;
            RectanglesItem b_item = item as RectanglesItem;
            if (b_item == null)
            {
                return 1;
            }

            bool bActive_a, bActive_b;
            bActive_a = a_item.IsActive();
            bActive_b = b_item.IsActive();
            if (bActive_a == false && bActive_b == false)
            {
                return 0; //A==B
            }
            else
            {
                if (bActive_a == false)
                {
                    return -1; //A<B
                }
                if (bActive_b == false)
                {
                    return 1; //A>B
                }
            }

            if (a_item.coordinate.LocationValue > b_item.coordinate.LocationValue)
            {
                return 1;
            }
            else if (a_item.coordinate.LocationValue < b_item.coordinate.LocationValue)
            {
                return -1;
            }
            return 0;
        }
        

    }

    /// <summary>
    /// An id held as an id-type name plus an integer and written as "Name=value"; an id type at
    /// position 1 of hpdblib's name list with value 12 gives "CountyId=12".
    /// </summary>
    public class IdItme : ListItme
    {
        protected ID_TYPE id_type;

        public IdItme(SntlDB_Node owner)
            : base(owner)
        {
        }
        public override string ToString()
        {
            return hpdblib.GetIdString(this.id_type) + "=" + this.value.ToString();
        }
        /// <summary>
        /// A negative value writes nothing at all, so the field leaves an empty string in the file
        /// text instead of a name with a negative number.
        /// </summary>
        public override string ToHpdbString()
        {
            string sz = "";
            if (this.value >= 0)
            {
                sz += hpdblib.GetIdString(this.id_type);
                sz += "=";
                sz += this.value.ToString();
            }
            return sz;
        }
        /// <summary>
        /// Reads "Name=value", ignoring any text after a second '='. An unknown name leaves both
        /// type and value unchanged. A known name with a non-numeric value still sets the type and
        /// leaves value at 0, because int.TryParse writes 0 on failure.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            string[] str = sz.Split('=');
            if (str.Length >= 2)
            {
                ID_TYPE type = hpdblib.MatchIdTtype(str[0]);
                if (type != ID_TYPE.MaxId)
                {
                    this.id_type = type;
                    int.TryParse(str[1], out this.value);
                }
            }

        }
        public int Value { get { return this.value; } }
        public ID_TYPE IdType { get { return this.id_type; } set { this.id_type = value; } }
    }

    /// <summary>
    /// The service type choice, listed by display name, with a numeric code for each entry.
    /// </summary>
    public class FuncTagItem : ListItme
    {
        public FuncTagItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Service Type";
            // Position 31 of the FuncTagList table is the "Custom 1" entry.
            this.DefaultIndex = 31;
            this.table = FuncTagList.GetParameterTable();
        }
        public override int Compare(ItemClass y)
        {
            return ItemClass.Compare(this, y);
        }

        /// <summary>
        /// Reads the item's file text as an integer, so text that is not a number gives 0.
        /// </summary>
        public int ServiceId
        {
            get
            {
                int id = 0;
                string sz = this.ToHpdbString();
                int.TryParse(sz, out id);
                return id;
            }
        }
    }
    static class FuncTagList
    {
        /// <summary>
        /// The order does not follow the codes, so table position and code are separate numbers;
        /// for example, code "15" sits at position 0.
        /// </summary>
        static ParameterTable[] table =
{
	new ParameterTable("15","Aircraft"),
	new ParameterTable("17","Business"),
	new ParameterTable("37","Corrections"),
	new ParameterTable("29","Emergency Ops"),
	new ParameterTable("4","EMS Dispatch"),
	new ParameterTable("9","EMS-Tac"),
	new ParameterTable("25","EMS-Talk"),
	new ParameterTable("16","Federal"),
	new ParameterTable("3","Fire Dispatch"),
	new ParameterTable("8","Fire-Tac"),
	new ParameterTable("24","Fire-Talk"),
	new ParameterTable("13","Ham"),
	new ParameterTable("12","Hospital"),
	new ParameterTable("11","Interop"),
	new ParameterTable("2","Law Dispatch"),
	new ParameterTable("7","Law Tac"),
	new ParameterTable("23","Law Talk"),
	new ParameterTable("31","Media"),
	new ParameterTable("30","Military"),
	new ParameterTable("1","Multi-Dispatch"),
	new ParameterTable("6","Multi-Tac"),
	new ParameterTable("22","Multi-Talk"),
	new ParameterTable("21","Other"),
	new ParameterTable("14","Public Works"),
	new ParameterTable("20","Railroad"),
	new ParameterTable("32","Schools"),
	new ParameterTable("33","Security"),
	new ParameterTable("26","Transportation"),
	new ParameterTable("34","Utilities"),
	new ParameterTable("216","Racing Officials"),
	new ParameterTable("217","Racing Teams"),
	new ParameterTable("208","Custom 1"),
	new ParameterTable("209","Custom 2"),
	new ParameterTable("210","Custom 3"),
	new ParameterTable("211","Custom 4"),
	new ParameterTable("212","Custom 5"),
	new ParameterTable("213","Custom 6"),
	new ParameterTable("214","Custom 7"),
	new ParameterTable("215","Custom 8"),
    };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    /// <summary>
    /// A fixed-type item. SystemType converts the stored integer straight to SystemTypes and back
    /// without looking anything up in the table.
    /// </summary>
    public class SystemTypeItem : ListItme
    {
        public SystemTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Fixed;
            this.TitleName = "System Type";
            this.DefaultIndex = 0;
            this.table = SystemTypeList.GetParameterTable();
        }

        public SystemTypes SystemType { get { return (SystemTypes)this.value; } set { this.value = (int)value; } }

        public override int Compare(ItemClass y)
        {
            return ItemClass.Compare(this, y);
        }
    }
    static class SystemTypeList
    {
        /// <summary>
        /// Codes are single words without spaces, while display texts can differ from them, as with
        /// "P25X2_TDMA" shown as "P25 X2-TDMA".
        /// </summary>
        static ParameterTable[] table =
        {
            new ParameterTable("Conventional","Conventional"),
            new ParameterTable("P25Standard","P25 Standard"),
            new ParameterTable("P25X2_TDMA","P25 X2-TDMA"),
            new ParameterTable("P25OneFrequency","P25 One Frequency"),
            new ParameterTable("Motorola","Motorola"),
            new ParameterTable("Edacs","EDACS"),
            new ParameterTable("Ltr","LTR"),
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class GroupTypeItem : ListItme
    {
        public GroupTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Type";
            this.DefaultIndex = 0;
            this.table = GroupTypeList.GetParameterTable();
        }

        /// <summary>
        /// Write-only. Choosing a group type only sets the default table position: Site goes to 1
        /// ("Site"), UGroup to 2 ("UnitIds"), and CGroup, TGroup and LGroup to 0 ("Group"). Any
        /// other value leaves DefaultIndex as it was, and the current value is not touched.
        /// </summary>
        public GroupTypes Type
        {
            set
            {
                switch (value)
                {
                    case GroupTypes.CGroup:
                        this.DefaultIndex = 0;
                        break;
                    case GroupTypes.Site:
                        this.DefaultIndex = 1;
                        break;
                    case GroupTypes.TGroup:
                        this.DefaultIndex = 0;
                        break;
                    case GroupTypes.UGroup:
                        this.DefaultIndex = 2;
                        break;
                    case GroupTypes.LGroup:
                        this.DefaultIndex = 0;
                        break;
                }
            }
        }

        public override int Compare(ItemClass y)
        {
            return ItemClass.Compare(this, y);
        }
    }
    static class GroupTypeList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Group","Department"),
            new ParameterTable("Site","Site"),
            new ParameterTable("UnitIds","Unit IDs"),
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }


    /// <summary>
    /// Off sits at position 0 and On at position 1.
    /// </summary>
    static class OnOffList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Off","Off"),
            new ParameterTable("On","On")
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class ModulationItem : ListItme
    {
        public ModulationItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Modulation";
            this.DefaultIndex = 0;
            this.table = ModulationList.GetParameterTable();
        }
    }
    static class ModulationList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("AUTO","Auto"),
            new ParameterTable("AM","AM"),
            new ParameterTable("NFM","NFM"),
            new ParameterTable("FM","FM"),
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    /// <summary>
    /// Holds the same codes as ModulationList without "AM", so positions differ between the two
    /// tables: "NFM" is 2 there and 1 here.
    /// </summary>
    static class ModulationForSignalList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("AUTO","Auto"),
            new ParameterTable("NFM","NFM"),
            new ParameterTable("FM","FM"),
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class AudioTypeItem : ListItme
    {
        public AudioTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Audio Type";
            this.DefaultIndex = 0;
            // Builds a new three-entry table for each instance instead of taking a static list;
            // the codes match TgidAudioTypeList, but the display texts are upper case.
            this.table = new ParameterTable[]{
                        new ParameterTable("ALL","ALL"),
                        new ParameterTable("ANALOG","ANALOG"),
                        new ParameterTable("DIGITAL","DIGITAL")

                };

        }
    }

    public class MotBandTypeItem : ListItme
    {
        public MotBandTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Band Type";
            this.DefaultIndex = 0;
            this.table = MotBandTypeList.GetParameterTable();
        }
        public BandType_Mot BandType { get { return (BandType_Mot)this.value; } set { this.value = (int)value; } }
    }
    static class MotBandTypeList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Standard","Standard"),
            new ParameterTable("Sprinter","Splinter"),
            new ParameterTable("Custom","Custom"),
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }



    public class MotSpacingFrequencyItem : ListItme
    {
        public MotSpacingFrequencyItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Spacing";
            // Position 7 of the spacing table is "25000", shown as "25.000".
            this.DefaultIndex = 7;
            this.table = MotSpacingFrequencyList.GetParameterTable();
        }
        public BandType_Edacs BandType { get { return (BandType_Edacs)this.value; } set { this.value = (int)value; } }
    }
    static class MotSpacingFrequencyList
    {
        /// <summary>
        /// Codes are whole numbers, and each display text is the same number divided by 1000 with
        /// three decimals, for example "6250" shown as "6.250".
        /// </summary>
        static ParameterTable[] table =
        {
            new ParameterTable("5000","5.000"),
            new ParameterTable("6250","6.250"),
            new ParameterTable("10000","10.000"),
            new ParameterTable("12500","12.500"),
            new ParameterTable("15000","15.000"),
            new ParameterTable("18750","18.750"),
            new ParameterTable("20000","20.000"),
            new ParameterTable("25000","25.000"),
            new ParameterTable("30000","30.000"),
            new ParameterTable("31250","31.250"),
            new ParameterTable("35000","35.000"),
            new ParameterTable("37500","37.500"),
            new ParameterTable("40000","40.000"),
            new ParameterTable("43750","43.750"),
            new ParameterTable("45000","45.000"),
            new ParameterTable("50000","50.000"),
            new ParameterTable("55000","55.000"),
            new ParameterTable("56250","56.250"),
            new ParameterTable("60000","60.000"),
            new ParameterTable("62500","62.500"),
            new ParameterTable("65000","65.000"),
            new ParameterTable("68750","68.750"),
            new ParameterTable("70000","70.000"),
            new ParameterTable("75000","75.000"),
            new ParameterTable("80000","80.000"),
            new ParameterTable("81250","81.250"),
            new ParameterTable("85000","85.000"),
            new ParameterTable("87500","87.500"),
            new ParameterTable("90000","90.000"),
            new ParameterTable("93750","93.750"),
            new ParameterTable("95000","95.000"),
            new ParameterTable("100000","100.000"),
        };
    

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }



    public class MotOffsetChannelItme : ListItme
    {
        public MotOffsetChannelItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Offset";
            // Position 1023 of the generated offset table is "0", its middle entry.
            this.DefaultIndex = 1023;
            this.table = MotOffsetChannelList.GetParameterTable();
        }
    }
    static class MotOffsetChannelList
    {
        static ParameterTable[] table;

        /// <summary>
        /// Builds the 2047 entries from -1023 to 1023 on first use and reuses them afterwards.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            List<ParameterTable> BufTable;
            if (table == null)
            {
                BufTable = new List<ParameterTable>();

                string item;
                // The range -1023 to 1023 inclusive gives 2047 entries, each using the same
                // decimal text as both code and display, such as "-5".
                for (int i = -1023; i <= 1023; i++)
                {
                    item = i.ToString();
                    BufTable.Add(new ParameterTable(item, item));
                }
                table = BufTable.ToArray();
            }
            return table;
        }
    }

    /// <summary>
    /// A fleet map block choice whose table length depends on the block number passed in.
    /// </summary>
    public class FleetMapBlockItem : ListItme
    {
        public FleetMapBlockItem(SntlDB_Node owner, int BlockNo)
            : base(owner)
        {
            this.TitleName = "Fleet Map";
            this.DefaultIndex = 0;
            this.value = 0;
            // Block 0 gets 15 entries (codes 0 to E), blocks 2 and 6 get 13 (0 to C), block 4 gets
            // 14 (0 to D), and every other number gets 12 (0 to B). Each code is one hexadecimal
            // digit, and its label is "S-" followed by the decimal value, such as "A" shown as
            // "S-10".
            switch (BlockNo)
            {
                case 0:
                    this.table = FleetMapBlock14List.GetParameterTable();
                    break;
                case 2:
                    this.table = FleetMapBlock12List.GetParameterTable();
                    break;
                case 4:
                    this.table = FleetMapBlock13List.GetParameterTable();
                    break;
                case 6:
                    this.table = FleetMapBlock12List.GetParameterTable();
                    break;
                default:
                    this.table = FleetMapBlockList.GetParameterTable();
                    break;
            }
        }

        public int Value { get { return this.value; } set { this.value = value; } }
    }
    static class FleetMapBlock14List
    {
        static ParameterTable[] table =
        {
            new ParameterTable("0", "S-0"),
            new ParameterTable("1", "S-1"),
            new ParameterTable("2", "S-2"),
            new ParameterTable("3", "S-3"),
            new ParameterTable("4", "S-4"),
            new ParameterTable("5", "S-5"),
            new ParameterTable("6", "S-6"),
            new ParameterTable("7", "S-7"),
            new ParameterTable("8", "S-8"),
            new ParameterTable("9", "S-9"),
            new ParameterTable("A", "S-10"),
            new ParameterTable("B", "S-11"),
            new ParameterTable("C", "S-12"),
             new ParameterTable("D", "S-13"),
             new ParameterTable("E", "S-14"),
    };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
    static class FleetMapBlock13List
    {
        static ParameterTable[] table =
        {
         new ParameterTable("0", "S-0"),
            new ParameterTable("1", "S-1"),
            new ParameterTable("2", "S-2"),
            new ParameterTable("3", "S-3"),
            new ParameterTable("4", "S-4"),
            new ParameterTable("5", "S-5"),
            new ParameterTable("6", "S-6"),
            new ParameterTable("7", "S-7"),
            new ParameterTable("8", "S-8"),
            new ParameterTable("9", "S-9"),
            new ParameterTable("A", "S-10"),
            new ParameterTable("B", "S-11"),
            new ParameterTable("C", "S-12"),
            new ParameterTable("D", "S-13"),
    };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
    static class FleetMapBlock12List
    {
        static ParameterTable[] table =
        {
         new ParameterTable("0", "S-0"),
            new ParameterTable("1", "S-1"),
            new ParameterTable("2", "S-2"),
            new ParameterTable("3", "S-3"),
            new ParameterTable("4", "S-4"),
            new ParameterTable("5", "S-5"),
            new ParameterTable("6", "S-6"),
            new ParameterTable("7", "S-7"),
            new ParameterTable("8", "S-8"),
            new ParameterTable("9", "S-9"),
            new ParameterTable("A", "S-10"),
            new ParameterTable("B", "S-11"),
            new ParameterTable("C", "S-12"),
    };


        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
    static class FleetMapBlockList
    {
        static ParameterTable[] table =
        {
         new ParameterTable("0", "S-0"),
            new ParameterTable("1", "S-1"),
            new ParameterTable("2", "S-2"),
            new ParameterTable("3", "S-3"),
            new ParameterTable("4", "S-4"),
            new ParameterTable("5", "S-5"),
            new ParameterTable("6", "S-6"),
            new ParameterTable("7", "S-7"),
            new ParameterTable("8", "S-8"),
            new ParameterTable("9", "S-9"),
            new ParameterTable("A", "S-10"),
            new ParameterTable("B", "S-11"),
    };


        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class TrunkLcnItme : NumericalItme
    {
        public TrunkLcnItme(SntlDB_Node owner)
            : base(owner)
        {
            // The default and starting value is 0, and the range is 0 to 30 until change_range
            // runs.
            this.TitleName = "LCN";
            this.Default = 0;
            this.value = this.Default;
            this.MaxValue = 30;
            this.MinValue = 0;
        }

        public override bool IsValidated(string sz)
        {
            change_range();
            return base.IsValidated(sz);
        }

        public override bool FromGui(string sz)
        {
            change_range();
            return base.FromGui(sz);
        }
        /// <summary>
        /// Sets MaxValue from the owner's current system type: 20 for Ltr and 30 for every other
        /// type. IsValidated and FromGui call it first, so the limit follows any system type change
        /// made since construction. MinValue stays 0.
        /// </summary>
        void change_range()
        {
            SystemTypes type = this.owner.SystemTypes;
            switch (type)
            {
                case SystemTypes.Ltr:
                    this.MaxValue = 20;
                    break;
                default:
                    this.MaxValue = 30;
                    break;
            }
        }
    }


    public class TgidAudioTypeItem : ListItme
    {
        public TgidAudioTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Audio Type";
            this.DefaultIndex = 0;
            this.table = TgidAudioTypeList.GetParameterTable();
        }

        /// <summary>
        /// The item is active only when the owner is a Motorola system; for every other system type
        /// it reports itself inactive.
        /// </summary>
        public override bool IsActive()
        {
            SystemTypes type = this.owner.SystemTypes;
            return (type == SystemTypes.Motorola);
        }
       
    }
    static class TgidAudioTypeList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("ALL","All"),
            new ParameterTable("ANALOG","Analog"),
            new ParameterTable("DIGITAL","Digital")
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class TgidFormatMotItem : ListItme
    {
        public TgidFormatMotItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Motorola/P25 TGID Format";
            this.DefaultIndex = 0;
            this.table = TgidFormatMotList.GetParameterTable();
        }
        /// <summary>
        /// Value 0 maps to Decimal and any other value to Hex, matching table positions "DEC" 0 and
        /// "HEX" 1. The setter writes only 0 or 1.
        /// </summary>
        public MotTgidFormat TgidFormat
        {
            get
            {
                if (this.value == 0)
                {
                    return MotTgidFormat.Decimal;
                }
                else
                {
                    return MotTgidFormat.Hex;
                }
            }
            set
            {
                if (value == MotTgidFormat.Decimal)
                {
                    this.value = 0;
                }
                else
                {
                    this.value = 1;
                }
            }
        }
    }

    static class TgidFormatMotList
    {
        static ParameterTable[] table =
        {
           new ParameterTable("DEC", "Decimal"),
           new ParameterTable("HEX", "Hexadecimal"),
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class TgidFormatEdaceItem : ListItme
    {
        public TgidFormatEdaceItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "EDACS TGID Format";
            this.DefaultIndex = 0;
            this.table = TgidFormatEdaceList.GetParameterTable();
        }
        /// <summary>
        /// Value 0 maps to Afs and any other value to Dec, matching table positions "AFS" 0 and
        /// "DEC" 1. The setter writes only 0 or 1.
        /// </summary>
        public EdcTgidFormat TgidFormat
        {
            get
            {
                if (this.value == 0)
                {
                    return EdcTgidFormat.Afs;
                }
                else
                {
                    return EdcTgidFormat.Dec;
                }
            }
            set
            {
                if (value == EdcTgidFormat.Afs)
                {
                    this.value = 0;
                }
                else
                {
                    this.value = 1;
                }
            }
        }

    }

    static class TgidFormatEdaceList
    {
        static ParameterTable[] table =
        {
           new ParameterTable("AFS", "AFS Format"),
           new ParameterTable("DEC", "Decimal"),
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class DispUnitIdItem : ListItme
    {
        public DispUnitIdItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Unit ID Display";
            this.DefaultIndex = 0;
            this.table = DispUnitIdList.GetParameterTable();
        }
    }
    static class DispUnitIdList
    {
        /// <summary>
        /// The codes "On" and "On_2" are shown as "Mode 1" and "Mode 2".
        /// </summary>
        static ParameterTable[] table =
        {
		    new ParameterTable("Off", "Off"),
		    new ParameterTable("On", "Mode 1"),
		    new ParameterTable("On_2", "Mode 2")
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }


    /// <summary>
    /// A placeholder item that always shows and writes one fixed text, ignores file and GUI input,
    /// and accepts any text as valid. The short constructor uses an empty title and the text "Off".
    /// </summary>
    public class DummyItem : ItemClass
    {
        string DummyResult = "";
        internal DummyItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "";
            this.DummyResult = "Off";
        }
        internal DummyItem(SntlDB_Node owner, string Title, string Value)
            : base(owner)
        {
            this.TitleName = Title;
            this.DummyResult = Value;
        }
        public override string ToHpdbString()
        {
            return this.DummyResult;
        }
        public override string ToString()
        {
            return this.DummyResult;
        }
        public override void FromHpdb(string sz)
        {
        }
        public override bool FromGui(string sz)
        {
            return true;
        }
        /// <summary>
        /// The width is the length of the fixed text, so "Off" gives 3.
        /// </summary>
        public override int GetWidth()
        {
            int len = this.DummyResult.Length;
            return len;
        }
        public override List<string> GetGuiChoices()
        {
            List<string> items = new List<string>();
            items.Add(this.DummyResult);
            return items;
        }
        public override bool IsValidated(string data)
        {
            return true;
        }
    }


    /// <summary>
    /// Keeps whatever file text it was given and writes it back unchanged. GUI input is ignored and
    /// always reported as accepted.
    /// </summary>
    public class KeepingItem : TextboxItem
    {



        public KeepingItem(SntlDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Input;
        }
        public KeepingItem(SntlDB_Node owner, string Title)
            : base(owner)
        {
            this.ItemType = ItemType.Input;
            this.TitleName = Title;
        }
        public override string ToString()
        {
            return szBuff;
        }
        public override string ToHpdbString()
        {

            return szBuff;
        }
        public override void FromHpdb(string sz)
        {
            this.szBuff = sz;
        }
        public override bool FromGui(string sz)
        {
            return true;
        }

        public override bool IsValidated(string data)
        {
            return true;
        }

    }

    /// <summary>
    /// Reads nothing from the file and always writes an empty string; GUI input and validation both
    /// always succeed.
    /// </summary>
    public class ReserveItem : TextboxItem
    {
        public ReserveItem(SntlDB_Node owner)
            : base(owner)
        {
            this.ItemType = ItemType.Input;
        }
        public override string ToString()
        {
            return "";
        }
        public override string ToHpdbString()
        {

            return "";
        }
        public override void FromHpdb(string sz)
        {
        }
        public override bool FromGui(string sz)
        {
            return true;
        }

        public override bool IsValidated(string data)
        {
            return true;
        }

    }




    public static class hpdblib
    {

        /// <summary>
        /// Each name's position is its ID_TYPE number. GetIdString indexes this array with
        /// (int)type, and MatchIdTtype casts the found position back, so reordering the 14 entries
        /// changes the name written and read for every id.
        /// </summary>
        static string[] id_type_msg ={
            "StateId",
            "CountyId",
            "AgencyId",
            "TrunkId",
            "CGroupId",
            "CFreqId",
            "SiteId",
            "TFreqId",
            "TGroupId",
            "Tid",
            "CountryId",
            "UGroup",
            "Uid",
            "LGroup"
                                     };
        /// <summary>
        /// Numbers outside 0 to 13 give "UndefineId".
        /// </summary>
        public static string GetIdString(ID_TYPE type)
        {
            int i = (int)type;
            if (0 <= i && i < id_type_msg.Length)
            {
                return id_type_msg[i];
            }
            return "UndefineId";
        }

        /// <summary>
        /// Looks for an exact, case-sensitive match of the whole name; "TrunkId" gives position 3.
        /// An unknown name returns ID_TYPE.MaxId, which IdItme.FromHpdb treats as no match.
        /// </summary>
        public static ID_TYPE MatchIdTtype(string sz)
        {
            int idx = 0;
            ID_TYPE id = ID_TYPE.MaxId;
            foreach (string type in id_type_msg)
            {
                if (type == sz)
                {
                    id = (ID_TYPE)idx;
                    break;
                }
                idx++;
            }
            return id;
        }

        /// <summary>
        /// A linear search for the first node whose MyId has the same type and value. It returns
        /// null when nothing matches or the list is empty.
        /// </summary>
        public static T Search<T>(IdItme id, List<T> List) where T : HpDB_Node
        {
            foreach (T v in List)
            {
                if (v.MyId.IdType == id.IdType
                    && v.MyId.Value == id.Value)
                {
                    return v;
                }
            }
            return null;

        }
        /// <summary>
        /// Matches on the id's text form, so id must be exactly "Name=value" as IdItme.ToString
        /// writes it, for example "SiteId=7".
        /// </summary>
        public static T Search<T>(string id, List<T> List) where T : HpDB_Node
        {
            foreach (T v in List)
            {
                if (v.MyId.ToString() == id)
                {
                    return v;
                }
            }
            return null;

        }

        /// <summary>
        /// Gives every file item of Copy the file text of the same item of Source, and returns
        /// Copy.
        /// </summary>
        public static T CopyItems<T>(HpDB_Node Source, T Copy) where T : HpDB_Node
        {
            // Copy must have at least as many FileItems as Source, in the same order. Each value
            // is carried as file text, so it passes through the target item's own FromHpdb
            // parsing.
            for (int i = 0; i < Source.FileItems.Length; i++)
            {
                Copy.FileItems[i].FromHpdb(Source.FileItems[i].ToHpdbString());
            }
            return Copy;
        }

        /// <summary>
        /// Passes an avoid line on to the child of List whose id is Parameter[1], without the ids
        /// before it.
        /// </summary>
        public static void LoadAvoidFile<T>(List<T> List, string CmdTag, List<string> Parameter) where T : HpDB_Node
        {
            // Parameter needs at least two entries, and entry 1 is the child's id text in
            // "Name=value" form. When no child matches, the line is dropped without any error.
            T child = Search(Parameter[1], List);
            if (child != null)
            {
                child.LoadAvoidFile(CmdTag, Parameter.GetRange(1, Parameter.Count - 1));
            }
        }

        /// <summary>
        /// Each node's avoid lines, in list order.
        /// </summary>
        public static void WriteAvoidFile<T>(List<T> List, System.IO.StreamWriter hFile) where T : HpDB_Node
        {
            foreach (T child in List)
            {
                child.WriteAvoidFile(hFile);
            }
        }
    }


    /// <summary>
    /// Root node for one state, holding its counties and systems. It creates child nodes as their
    /// tags arrive in the lines passed to ReadFile.
    /// </summary>
    public class StateDb : HpDB_RootNode
    {
        internal List<CountyDb> CountyList = new List<CountyDb>();
        public List<hpdbSystem> hpdbSystemList = new List<hpdbSystem>();

        internal NameTagItem ShortName;

        /// <summary>
        /// LastCounty starts as a county that is not in CountyList and is replaced on each
        /// CountyInfo line. LastSystem stays null until a Conventional or Trunk line arrives.
        /// </summary>
        CountyDb LastCounty;
        hpdbSystem LastSystem;

        public StateDb(HpDB_Node parent)
            : base(parent)
        {
            ShortName = new NameTagItem(this);

            this.LastCounty = new CountyDb(this);

            CommandTag = "StateInfo";
            NameTag.Title = "State Name";

            // CopyItems walks FileItems by position, so a copy of this node needs the same items
            // in the same order.
            FileItems = new ItemClass[]{
										MyId,
										ParentId,
										NameTag,
                                        ShortName
            };

            this.Sdbn_Level = SDBN_LEVEL.Root;

            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;
            // Among the nodes in this file, only StateDb sets EnableRvAvoid.
            EnableRvAvoid = true;
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);

            // A CountyInfo line creates a new county, adds it to the list and hands the line to
            // it. StateInfo also matches this list but has no case here, so only the base call
            // handles it. The inner break ends the tag search after the first match.
            List<string> NodeTags = GetFileItemTags();
            foreach (string item in NodeTags)
            {
                if (CmdTag == item)
                {
                    switch (CmdTag)
                    {
                        case "CountyInfo":
                            LastCounty = new CountyDb(this);
                            this.CountyList.Add(LastCounty);
                            LastCounty.ReadFile(CmdTag, MyId, ParentId, Parameter);
                            break;
                    }
                    break;
                }
            }

            {
                // Conventional and Trunk lines each start a new system. Any other tag in these
                // lists goes to the most recent system, so such lines must come after their
                // system's start line; any that arrive before the first system are dropped.
                List<string> SystemTags = hpdbConventional.GetFileItemTags();
                SystemTags.AddRange(hpdbTrunk.GetFileItemTags());
                foreach (string item in SystemTags)
                {
                    if (CmdTag == item)
                    {
                        switch (CmdTag)
                        {
                            case "Conventional":
                                LastSystem = new hpdbConventional(this);
                                this.hpdbSystemList.Add(LastSystem);
                                break;
                            case "Trunk":
                                LastSystem = new hpdbTrunk(this);
                                this.hpdbSystemList.Add(LastSystem);
                                break;
                        }
                        if (LastSystem == null)
                        {
                            break;
                        }
                        LastSystem.ReadFile(CmdTag, MyId, ParentId, Parameter);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Returns "StateInfo" plus the county tags; system tags are not in this list because
        /// ReadFile checks them separately.
        /// </summary>
        public static List<string> GetFileItemTags()
        {
            List<string> tags = CountyDb.GetFileItemTags();
            tags.Add("StateInfo");

            return tags;
        }
    }

    /// <summary>
    /// A county node holding only an id, a parent id and a name, filled from CountyInfo lines.
    /// </summary>
    public class CountyDb : HpDB_Node
    {
        public CountyDb(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "CountyInfo";
            NameTag.Title = "County Name";

            FileItems = new ItemClass[]{
										MyId,
										ParentId,
										NameTag };

            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;

        }
        public static List<string> GetFileItemTags()
        {
            List<string> tags = new List<string>();
            tags.Add("CountyInfo");
            return tags;
        }

    }

    /// <summary>
    /// A named node that takes no part in file input or output, since ReadFile and WriteFile do
    /// nothing. GetFileItemTags returns null, not an empty list.
    /// </summary>
    public class DummyNode : HpDB_Node
    {
        public DummyNode(HpDB_Node parent, string title, string name)
            : base(parent)
        {
            CommandTag = "";
            NameTag.Title = title;
            NameTag.FromHpdb(name);

            FileItems = new ItemClass[]{
										MyId,
										ParentId,
										NameTag
									};

            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;

        }
        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
        }

        public override void WriteFile(System.IO.StreamWriter hFile)
        {
        }
        public static List<string> GetFileItemTags()
        {
            return null;
        }

    }

    /// <summary>
    /// A named grouping of states, built in code from its name. Like DummyNode, it ignores ReadFile
    /// and WriteFile and returns null from GetFileItemTags.
    /// </summary>
    public class AreaScope : HpDB_Node
    {
        public List<StateDb> StateList = new List<StateDb>();

        public AreaScope(HpDB_Node parent, string name)
            : base(parent)
        {
            CommandTag = "AreaScope";
            NameTag.Title = "Scope Name";

            FileItems = new ItemClass[]{
										MyId,
										ParentId,
										NameTag
									};
            NameTag.FromHpdb(name);

            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
        }

        public override void WriteFile(System.IO.StreamWriter hFile)
        {
        }
        public static List<string> GetFileItemTags()
        {
            return null;
        }

    }
}
