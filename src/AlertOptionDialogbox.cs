/*
 * Shows a modal dialog with two drop-down lists, one for the alert's tone and one for its volume.
 * Each list is filled from its item's GUI choices and set to the item's current text. Only OK
 * writes the two selections back into the item through FromGui; Cancel and Escape close the form
 * without touching the item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Edits the tone and volume of a channel alert in place; nothing changes on Cancel.
    /// </summary>
    public class AlertOptionDialogbox : Form
    {
        private AlertOptionItem Item;
        private ComboBox ToneBox = new ComboBox();
        private ComboBox VolumeBox = new ComboBox();

        public AlertOptionDialogbox(AlertOptionItem item)
        {
            Item = item;
            Text = item.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 110);
            AddChoice(item.AlertTone, ToneBox, 12);
            AddChoice(item.AlertVolume, VolumeBox, 40);

            Button ok = new Button();
            ok.SetBounds(92, 74, 75, 26);
            ok.Text = "OK";
            // OK sets DialogResult itself rather than through the button property, so both values
            // are written back before the form closes.
            ok.Click += delegate
            {
                Item.AlertTone.FromGui(ToneBox.Text);
                Item.AlertVolume.FromGui(VolumeBox.Text);
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button();
            cancel.SetBounds(173, 74, 75, 26);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddChoice(ListItme item, ComboBox box, int y)
        {
            Label label = new Label();
            label.SetBounds(12, y + 3, 100, 20);
            label.Text = item.Title;
            box.SetBounds(120, y, 128, 22);
            // DropDownList limits the box to the listed choices, so FromGui only receives text the
            // item offered.
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(item.GetGuiChoices().ToArray());
            box.SelectedItem = item.ToString();
            Controls.Add(label);
            Controls.Add(box);
        }
    }
}
