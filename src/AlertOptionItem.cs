/*
 * Pairs an alert tone with an alert volume and moves the pair between display text, tab-separated
 * HPDB text and a dialog. The display form is the tone's text alone when that text is "Off",
 * otherwise "Tone=x / Volume=y". FromGui and IsValidated both remove spaces and split that same
 * form on '=' and '/'. Compare sorts null first, then items for which IsActive is false, then by
 * tone and finally by volume.
 */
using System;

namespace HomePatrol_Sentinel
{
	public class AlertOptionItem : ButtonCellItem
	{

		public AlertToneItem AlertTone;
		public AlertVolumeItem AlertVolume;

		public AlertOptionItem(SntlDB_Node owner)
				: base(owner)
		{
			ItemType = ItemType.Button;
			TitleName = "Channel Alert";
			DefaultIndex = 0;

			AlertTone = new AlertToneItem(owner);
			AlertVolume = new AlertVolumeItem(owner);
		}

		public override string ToString()
		{
			string sz;
			sz = AlertTone.ToString();
			if (sz != "Off")
			{
				// For example, tone "3" with volume "Auto" gives "Tone=3 / Volume=Auto"; the
				// volume is hidden while the tone is Off.
				sz = "Tone=" + sz + " / Volume=" + AlertVolume.ToString();
			}
			return (sz);
		}

		public override string ToGuiString()
		{
			return (ToString());
		}

		public override string ToHpdbString()
		{
            // The tab separator here is the one FromHpdb splits on, so tone must stay first and
            // volume second.
            string sz = AlertTone.ToHpdbString() + "\t" + AlertVolume.ToHpdbString();

			return (sz);
		}

		public override void FromHpdb(string sz)
		{
			string[] buff = sz.Split('\t');
			// With fewer than two fields, both tone and volume keep their current values.
			if (buff.Length >= 2)
			{
				AlertTone.FromHpdb(buff[0]);
				AlertVolume.FromHpdb(buff[1]);
			}
		}

		public override bool FromGui(string sz)
		{
            // Empty input is accepted and changes nothing.
            if (string.IsNullOrEmpty(sz))
            {
                return (true);
            }
			bool ret = false;
			string text = sz.Replace(" ", "");
			string[] buff;
			// Tracing "Tone=3 / Volume=Auto": without spaces it is "Tone=3/Volume=Auto", which
			// splits to ["Tone","3","Volume","Auto"], so the tone is index 1 and the volume is
			// index 3.
			buff = text.Split(new char[] { '=', '/' });
            // "Off" has no '=' or '/', so it arrives as a single element and no volume is read.
            if (buff[0] == "Off")
            {
                AlertTone.FromGui(buff[0]);
                return (true);
            }
			if (buff.Length >= 2)
			{
				ret = AlertTone.FromGui(buff[1]);
                if (ret)
                {
                    // The volume is set only after the tone is accepted; if the volume part is
                    // missing, the current volume is kept.
                    if (buff.Length >= 4)
                    {
                        ret = AlertVolume.FromGui(buff[3]);
                    }
                }
			}
			return (ret);
		}

		public override int GetWidth()
		{
			return (15);
		}

        public override bool IsValidated(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return (true);
            }
            string[] buff;
            string text = data.Replace(" ", "");
            buff = text.Split(new char[] { '=', '/' });
            int len = buff.Length;
            bool ret = true;
            if (len >= 2)
            {
                // Checks the tone and volume as FromGui reads them, without storing them.
                ret = AlertTone.IsValidated(buff[1]) && (len < 4 || AlertVolume.IsValidated(buff[3]));
            }
            return (ret);
        }

		public override string dialogbox(string sz)
		{
			AlertOptionDialogbox dlg = new AlertOptionDialogbox(this);
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return (ToString());
			}
			return (null);
		}

		public override int Compare(ItemClass y)
		{
			// If y is not an AlertOptionItem it becomes null, and this item then sorts after it.
			return (Compare(this, y as AlertOptionItem));
		}

		public static int Compare(AlertOptionItem x, AlertOptionItem y)
		{
			if (x == null)
			{
                if (y == null)
                {
                    return (0);
                }
				return (-1);
			}
      
			if (y == null)
			{
 				return (1);
			}

            bool xActive = x.IsActive();
            bool yActive = y.IsActive();

            if (!xActive && !yActive)
            {
                return (0);
            }
            if (!xActive)
            {
                return (-1);
            }
            if (!yActive)
            {
                return (1);
            }

            int cmp = x.AlertTone.Compare(y.AlertTone);
            if (cmp == 0)
            {
                cmp = x.AlertVolume.Compare(y.AlertVolume);
            }
            return (cmp);
		}
	}
}
