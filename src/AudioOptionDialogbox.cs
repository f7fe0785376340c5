/*
 * Lets the user pick none, one CTCSS/DCS entry or one NAC entry through three radio buttons beside
 * two drop-down lists filled from the caller's arrays. The constructor preselects a choice from
 * the current text. After OK, Value returns the text of the list whose button is checked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Picks no audio option, a CTCSS/DCS tone or a NAC. Value is the chosen text, "" for none.
    /// </summary>
    public class AudioOptionDialogbox : Form
    {
        private RadioButton NoneButton = new RadioButton();
        private RadioButton ToneButton = new RadioButton();
        private RadioButton NacButton = new RadioButton();
        private ComboBox ToneBox = new ComboBox();
        private ComboBox NacBox = new ComboBox();

        public AudioOptionDialogbox(string sz, string[] CtcssDcs, string[] NacCodes)
        {
            Text = "Audio Option";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 140);
            NoneButton.SetBounds(12, 12, 120, 22);
            NoneButton.Text = "None";
            ToneButton.SetBounds(12, 40, 120, 22);
            ToneButton.Text = "CTCSS/DCS";
            NacButton.SetBounds(12, 68, 120, 22);
            NacButton.Text = "NAC";
            ToneBox.SetBounds(140, 40, 168, 22);
            NacBox.SetBounds(140, 68, 168, 22);
            ToneBox.DropDownStyle = ComboBoxStyle.DropDownList;
            NacBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ToneBox.Items.AddRange(CtcssDcs);
            NacBox.Items.AddRange(NacCodes);
            // Each list starts on its first entry, so Value has text to return even when a button
            // is picked without touching its list.
            ToneBox.SelectedIndex = 0;
            NacBox.SelectedIndex = 0;

            // The current text starts with the chosen entry, e.g. "CTCSS 67.0 L/O=On".
            string[] words = (sz ?? "").Split(' ');
            // Only the first two words are matched, so "CTCSS 67.0 L/O=On" looks up "CTCSS 67.0";
            // text with fewer than two words leaves None checked.
            string current = words.Length >= 2 ? words[0] + " " + words[1] : "";
            NoneButton.Checked = true;
            if (ToneBox.Items.Contains(current))
            {
                ToneBox.SelectedItem = current;
                ToneButton.Checked = true;
            }
            // This is checked after the tone list, so if the same text appeared in both lists the
            // NAC choice would win. Checking a radio button clears the others in the same
            // container.
            if (NacBox.Items.Contains(current))
            {
                NacBox.SelectedItem = current;
                NacButton.Checked = true;
            }

            Button ok = new Button();
            ok.SetBounds(152, 104, 75, 26);
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.SetBounds(233, 104, 75, 26);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { NoneButton, ToneButton, NacButton, ToneBox, NacBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Value
        {
            get
            {
                if (ToneButton.Checked) return ToneBox.Text;
                if (NacButton.Checked) return NacBox.Text;
                return "";
            }
        }
    }
}
