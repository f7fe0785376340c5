/*
 * Collects up to three sort keys from combo boxes and check boxes. When OK is pressed, the filled
 * rows become SortRequest entries in row order. CustomComparer then takes those entries and
 * compares two grid rows key by key, using the ItemClass that each cell holds in its Tag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Up to three sort keys, each a column and a direction; the first key counts most.
    /// </summary>
    public class SortDialogBox : Form
    {
        public List<SortRequest> SortConditions = new List<SortRequest>();
        private ComboBox[] Keys = new ComboBox[3];
        private CheckBox[] Ascending = new CheckBox[3];

        public SortDialogBox(List<string> Items)
        {
            Text = "Sort";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 140);
            for (int i = 0; i < Keys.Length; i++)
            {
                Keys[i] = new ComboBox();
                Keys[i].SetBounds(12, 12 + i * 28, 180, 22);
                Keys[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // The blank first entry, selected by default, means no key for this row.
                Keys[i].Items.Add("");
                Keys[i].Items.AddRange(Items.ToArray());
                Keys[i].SelectedIndex = 0;
                Ascending[i] = new CheckBox();
                Ascending[i].SetBounds(200, 12 + i * 28, 90, 22);
                Ascending[i].Text = "Ascending";
                Ascending[i].Checked = true;
                Controls.Add(Keys[i]);
                Controls.Add(Ascending[i]);
            }
            Button ok = new Button();
            ok.SetBounds(132, 104, 75, 26);
            ok.Text = "OK";
            ok.Click += delegate
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    // Blank rows are skipped without closing the gap: with row 1 blank and row 2
                    // set, one condition results, and a column chosen twice gives two conditions.
                    if (Keys[i].Text != "") SortConditions.Add(new SortRequest(Keys[i].Text, Ascending[i].Checked));
                }
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button();
            cancel.SetBounds(213, 104, 75, 26);
            cancel.Text = "Cancel";
            // Cancel closes the dialog and leaves SortConditions as it was.
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>
    /// Orders grid rows by the sort keys in turn, comparing the items the cells show.
    /// </summary>
    public class CustomComparer : IComparer
    {
        private List<SortRequest> Conditions;

        public CustomComparer(List<SortRequest> conditions)
        {
            Conditions = conditions;
        }

        public int Compare(object x, object y)
        {
            DataGridViewRow a = (DataGridViewRow)x;
            DataGridViewRow b = (DataGridViewRow)y;
            foreach (SortRequest sr in Conditions)
            {
                // A Tag that is not an ItemClass gives null here.
                ItemClass item = a.Cells[sr.ColumnIndex].Tag as ItemClass;
                ItemClass other = b.Cells[sr.ColumnIndex].Tag as ItemClass;
                // For a null left item the static ItemClass.Compare is called, so no instance
                // method runs on null.
                int rc = (item == null) ? ItemClass.Compare(item, other) : item.Compare(other);
                // The first key that differs decides, and Descending negates it, so -1 becomes 1;
                // rows equal on every key compare as 0.
                if (rc != 0) return sr.Direction == SortOrder.Descending ? -rc : rc;
            }
            return 0;
        }
    }
}
