/*
 * Shows a small modal dialog that asks for one name and closes with OK only once CheckName accepts
 * the text. Callers can replace ExistNames and the three message ids before showing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks for a name. OK is refused, with its message, for an empty name, a name already taken
    /// (in any case) or a name that cannot be a file name; the messages default to a favorites
    /// list's.
    /// </summary>
    public class NewFaveFileForm : Form
    {
        /// <summary>
        /// Set only when OK is accepted; read by callers after ShowDialog returns OK.
        /// </summary>
        public string NewName;
        /// <summary>
        /// Compared ignoring case. Callers may replace this list or add to it; the constructor
        /// fills it from ExistLists when those are given.
        /// </summary>
        internal List<string> ExistNames = new List<string>();
        internal SntlMsgId NoInputId = SntlMsgId.NoInputedFavoriteListName;
        internal SntlMsgId ExistId = SntlMsgId.ExistFavoriteListName;
        internal SntlMsgId InvalidId = SntlMsgId.InvalidAscii;
        private TextBox NameBox = new TextBox();

        public NewFaveFileForm(string Message)
            : this(null, Message, null)
        {
        }

        public NewFaveFileForm(string DefaultName, string Message, List<pf_FaveList> ExistLists)
        {
            Text = "HomePatrol Sentinel";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 110);
            Label label = new Label();
            label.SetBounds(12, 12, 336, 20);
            label.Text = Message;
            NameBox.SetBounds(12, 38, 336, 22);
            NameBox.Text = DefaultName;
            Button ok = new Button();
            ok.SetBounds(192, 74, 75, 26);
            ok.Text = "OK";
            // OK does not set a DialogResult itself, so a refused name leaves the dialog open.
            // Cancel closes it through its DialogResult.
            ok.Click += delegate { OnOk(); };
            Button cancel = new Button();
            cancel.SetBounds(273, 74, 75, 26);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label, NameBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            if (ExistLists != null)
            {
                foreach (pf_FaveList list in ExistLists) ExistNames.Add(list.UserName.ToString());
            }
        }

        private void OnOk()
        {
            // The three message ids are read when OK is clicked, so changes made after
            // construction take effect.
            SntlMsgId? error = CheckName(NameBox.Text, ExistNames, NoInputId, ExistId, InvalidId);
            if (error.HasValue)
            {
                SentinelMessage.Show(error.Value);
                return;
            }
            NewName = NameBox.Text;
            // Setting DialogResult closes the modal dialog, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The message that refuses Name, or null when it may be used.
        /// </summary>
        internal static SntlMsgId? CheckName(string Name, List<string> ExistNames, SntlMsgId NoInputId, SntlMsgId ExistId, SntlMsgId InvalidId)
        {
            // Null, empty or whitespace-only names count as no input.
            if (string.IsNullOrEmpty(Name) || Name.Trim().Length == 0) return NoInputId;
            // Duplicates are found ignoring case; for example, "POLICE" is refused when "Police"
            // exists.
            if (ExistNames.Contains(Name, StringComparer.OrdinalIgnoreCase)) return ExistId;
            foreach (char c in Name)
            {
                if (c < ' ' || c > '~') return InvalidId;
            }
            // A name made of printable ASCII is still refused if FileLib does not accept it as a
            // file name.
            if (!FileLib.IsValiedFilename(Name)) return InvalidId;
            return null;
        }
    }
}
