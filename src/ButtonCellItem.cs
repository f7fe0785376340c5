/*
 * Defines the grid cells for a channel's tone or NAC audio option, which are edited through a
 * pop-up dialog rather than typed in place. AudioOptionItem holds at most one meaningful choice at
 * a time: a CTCSS/DCS tone (with an optional tone lockout flag) or a P25 NAC code. It converts
 * that choice to and from the file text form ("TONE=...,T-L/O=..." or "NAC=...") and the GUI text
 * form. It also orders items for sorting. dclvAudioOptionItem adds the "None" convention used by
 * the discovery log viewer and builds folder names. dclvAudioModeConvItem is a read-only cell that
 * shows "Analog" or "Digital", derived from a linked dclvAudioOptionItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Base for cells whose value comes from a dialog; the default dialogbox returns null, which
    /// callers receive as "no new value".
    /// </summary>
    public class ButtonCellItem : TextboxItem
    {
        public ButtonCellItem(SntlDB_Node owner) : base( owner )
        {
            ItemType = ItemType.Button;
        }
        //
        public virtual string dialogbox(string sz) { return null; }
    }
    //
    public class AudioOptionItem : ButtonCellItem
    {
        // 
        protected CtcssDcsItem Tone;
        /// <summary>
        /// Only written or shown when Tone is set; FromGui never creates it.
        /// </summary>
        protected CheckBoxItem TLockout;
        /// <summary>
        /// Used only when Tone is null; a Tone always takes priority in output, folder names and
        /// comparison.
        /// </summary>
        protected P25NacItem NacCode;
        //
        static string[] CtcssDcss;
        /// <summary>
        /// Shared by every instance and filled on the first dialogbox call, so the choice tables
        /// are read only once per run.
        /// </summary>
        static string[] NacCodes;
        //
        public AudioOptionItem(SntlDB_Node owner) : base(owner)
        {
            ItemType = ItemType.Button;
            TitleName = "Audio Option";
            // 
            Tone = null;
            TLockout = null;
            NacCode = null;
        }
        //
        public override string ToHpdbString()
        {
            string sz = "";
            // Tone wins over NAC: with both set, only "TONE=..." is written. A lockout adds
            // ",T-L/O=...", e.g. "TONE=67.0,T-L/O=OFF".
            if (Tone != null)
            {
                sz = "TONE=" + Tone.ToHpdbString();
                if (TLockout != null)
                {
                    sz += ",T-L/O=" + TLockout.ToHpdbString();
                }
            }
            else if (NacCode != null)
            {
                sz = "NAC=" + NacCode.ToHpdbString();
            }
            return sz;
        }
        //
        public override string ToString()
        {
            string sz = "";
            // Same priority as ToHpdbString, but joins the lockout as " L/O=" and uses the
            // sub-items' display text.
            if (Tone != null)
            {
                sz = Tone.ToString();
                if (TLockout != null)
                {
                    sz += " L/O=" + TLockout.ToString();
                }
            }
            else if (NacCode != null)
            {
                sz = NacCode.ToString();
            }
            return sz;
        }
        //
        public override string ToGuiString()
        {
            // The grid shows the same text ToString builds; FromGui parses that text back.
            return ToString();
        }
        // "TONE=67.0,T-L/O=OFF"
        public override void FromHpdb(string sz)
        {
            // Cleared first, so a key absent from the text leaves its part null rather than
            // keeping an old value.
            Tone = null;
            TLockout = null;
            NacCode = null;
            //
            string[] items;
            string[] values;
            // "TONE=67.0,T-L/O=OFF" becomes "TONE=67.0" and "T-L/O=OFF", and each piece is then
            // split on '='.
            items = sz.Split(',');
            foreach (string s in items)
            {
                values = s.Split('=');
                // Pieces without '=' are skipped, so "" or "None" leave all three parts null.
                if (values.Length >= 2)
                {
                    // Unknown keys are ignored; a repeated key replaces the part built from its
                    // earlier occurrence.
                    switch (values[0])
                    {
                        case "TONE":
                            Tone = new CtcssDcsItem(owner);
                            Tone.FromHpdb(values[1]);
                            break;
                        case "T-L/O":
                            // The lockout defaults to false before the file value is applied.
                            TLockout = new CheckBoxItem(owner,"T-L/O", false);
                            TLockout.FromHpdb(values[1]);
                          break;
                        case "NAC":
                            NacCode = new P25NacItem(owner);
                            NacCode.FromHpdb(values[1]);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        //
        public override bool FromGui(string sz)
        {
            bool b = false;
            // Reset before parsing, so text that fails to parse leaves no option set.
            Tone = null;
            TLockout = null;
            NacCode = null;
            //
            if (string.IsNullOrEmpty(sz))
            {
                // if GUI string is "" then just return true and assume it will be "None" after it has finished to set the values
                b = true;
            }
            else
            {
                //
                string[] items;
                string sz1;
                // Only the first two space-separated tokens are used. For "CTCSS 67.0 L/O=OFF",
                // sz1 is "CTCSS 67.0" and TLockout stays null.
                items = sz.Split(' ');
                // A single token such as "CTCSS" falls through and returns false.
                if (items.Length >= 2)
                {
                    sz1 = items[0] + " " + items[1];
                    switch (items[0])
                    {
                        case "CTCSS":       // CTCSS
                        case "DCS":         // DCS
                        case "CTCSS/DCS":   // CTCSS/DCS
                            Tone = new CtcssDcsItem(owner);
                            b = Tone.FromGui(sz1);
                            break;
                        case "NAC":
                            NacCode = new P25NacItem(owner);
                            b = NacCode.FromGui(sz1);
                            break;
                        // An unrecognised first word returns false with all parts null.
                        default:
                            break;
                    }
                }
            }
            return b;
        }
        //
        public override int GetWidth()
        {
            // Fixed column width in characters, independent of the current value.
            return 15;
        }
        //
        public override bool IsValidated( string data)
        {
            // Any text is accepted here; parsing problems only show up through FromGui's result.
            return true;
        }
        //
        public override string dialogbox(string sz)
        {
            // The display lists are built lazily from the parameter tables and then reused by
            // every later dialog.
            if ( CtcssDcss == null)
            {
                CtcssDcss = ChoicesList(CtcssDcsList.GetParameterTable());
            }
            if (NacCodes == null)
            {
                NacCodes = ChoicesList(P25NacList.GetParameterTable());
            }
            // pop up dialogbox
            AudioOptionDialogbox dialog = new AudioOptionDialogbox(sz, CtcssDcss, NacCodes);
            //
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // OK returns the dialog's text, and cancel returns null, so callers can tell "no
                // change" from an empty value.
                return dialog.Value;
            }
            //
            return null;
        }
        //
        private string[] ChoicesList(ParameterTable[] table)
        {
            // Keeps table order, so the dialog's choices match the parameter table row for row.
            List<string> list = new List<string>();
            //
            foreach (ParameterTable item in table)
            {
                list.Add(item.szDisp);
            }
            return list.ToArray();        
        }
        //
        public override int Compare(ItemClass y)
        {
            // A y that is not an AudioOptionItem becomes null, so this item sorts after it
            // (returns 1).
            return Compare(this, y as AudioOptionItem);
        }
        //
        public static int Compare(AudioOptionItem x, AudioOptionItem y)
        {
            // at first process null value
            if ((x == null) && (y == null))
            {
                // if both are null, they are the same
                return 0;
            }
            if (x == null)
            {
                // -1 means smaller
                return -1;
            }
            if (y == null)
            {
                // +1 means larger
                return 1;
            }
            //
            // get activity
            bool f1 = x.IsActive();
            // Inactive items sort before active ones, and two inactive items are equal whatever
            // their values.
            bool f2 = y.IsActive();
            // check activity of two
            if (!f1 && !f2)
            {
                // both are not active
                return 0;
            }
            if (!f1)
            {
                // x is not active
                return -1;
            }
            if (!f2)
            {
                // y is not active
                return 1;
            }
            //
            if (((x.Tone == null) && (x.NacCode == null)) && ((y.Tone == null) && (y.NacCode == null)))
            {
                // both are null so they also are same
                return 0;
            }
            //
            if ((x.Tone == null) && (x.NacCode == null))
            {
                // only x is null so it is smaller
                return -1;
            }
            if ((y.Tone == null) && (y.NacCode == null))
            {
                // otherwise y is smaller
                return 1;
            }
            //
            if ((x.Tone != null) && (y.Tone != null))
            {
                // From here, items with no tone and no NAC already sort first; two tones are
                // ordered by the tone item's own Compare.
                return x.Tone.Compare(y.Tone);
            }
            // A tone sorts before a NAC: x has a tone and y has only a NAC, so the result is -1.
            if (x.Tone != null)
            {
                return -1;
            }
            if (y.Tone != null)
            {
                return 1;
            }
            //
            if ((x.NacCode != null) && (y.NacCode != null))
            {
                return x.NacCode.Compare(y.NacCode);
            }
            if (x.NacCode != null)
            {
                return -1;
            }
            if (y.NacCode != null)
            {
                return 1;
            }
            //
            // this should not reach here but just in case
            //
            return string.Compare(x.ToString(), y.ToString());                        
        }
        //
    }
    //
    // audio option for discovery log viewer
    //
    public class dclvAudioOptionItem : AudioOptionItem
    {
        //
        public dclvAudioOptionItem(SntlDB_Node owner) : base(owner)
        {
            // Title for the discovery log column, which covers tone and NAC.
            TitleName = "CTCSS/DCS/NAC";
        }
        //
        public override string ToString()
        {
            string sz;
            // An item with no tone and no NAC shows "None" instead of the base class's empty text.
            if (Tone == null && NacCode == null)
            {
                sz = "None";
            }
            else
            {
                sz = base.ToString();
            }
            return sz;
        }
        //
        public override string ToHpdbString()
        {
            string sz = base.ToHpdbString();
            // The base class returns "" when nothing is set; writing "None" keeps the file field
            // non-empty, and FromHpdb maps it back.
            if (string.IsNullOrEmpty(sz))
            {
                sz = "None";
            }
            return sz;
        }
        //
        public String ToFolderName()
        {
            string sz;
            // Uses the same tone-before-NAC priority as ToHpdbString, with "None" when neither
            // part is set.
            if (Tone != null)
            {
                sz = Tone.ToFolderName();
            }
            else if (NacCode != null)
            {
                sz = NacCode.ToFolderName();
            }
            else
            {
                sz = "None";
            }
            //
            return sz;
        }
        //
        public override void FromHpdb(string sz)
        {
            // "None" is turned back into "", so the base parser leaves all three parts null.
            if (sz == "None")
            {
                sz = "";
            }
            base.FromHpdb(sz);
        }
        //
        public override bool FromGui(string sz)
        {
            // The "None" shown by ToString means no tone and no NAC, as in FromHpdb.
            return base.FromGui(sz == "None" ? "" : sz);
        }
        //
        public bool IsAnalog()
        {
            // Also true when neither a tone nor a NAC is set, so an empty option counts as analog.
            return NacCode == null;
        }   
    }
    //
    //
    //
    public class dclvAudioModeConvItem : TextboxItem
    {
        /// <summary>
        /// Index 0 is shown for analog and index 1 for digital.
        /// </summary>
        private static string[] szDisp = { "Analog", "Digital" };

        /// <summary>
        /// Keeps a reference to the live option item, so the displayed mode follows later changes
        /// to it.
        /// </summary>
        private dclvAudioOptionItem AudioOption;  
        //
        public dclvAudioModeConvItem(SntlDB_Node owner, dclvAudioOptionItem AudioOption) : base(owner)
        {
            this.AudioOption = AudioOption;
            Title = "Audio Type";
        }
        //
        //
        public override string ToString()
        {
            string sz = null;
            // Computed on every call from AudioOption; this cell stores no value of its own.
            if (AudioOption.IsAnalog())
            {
                sz = szDisp[0];
            }
            else
            {
                sz = szDisp[1];
            }
            return sz;
        }
        //
        public override string ToGuiString()
        {
            return ToString();
        }
        //
        public override string ToHpdbString()
        {
            return szBuff;
        }
        // no file
        public override void FromHpdb(string sz)
        {

        }
        //
        public override bool FromGui(string sz)
        {
            // GUI edits are ignored and always reported as success, since the value is derived.
            return true;
        }
        //
        public override int GetWidth()
        {
            // Width is the longer label: Max(6, 7) = 7.
            return Math.Max(szDisp[0].Length, szDisp[1].Length);
        }
        //
        public override bool IsValidated(string data)
        {
            return true;
        }
    }
}
