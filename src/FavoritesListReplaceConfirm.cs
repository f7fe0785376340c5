/*
 * Shows a modal prompt with an editable name box, an all-conflicts check box and three buttons,
 * and returns the choice in DialogResult. Replace and Skip close at once. Rename keeps the form
 * open until OnRename accepts the typed name, stores it in NewName and returns Retry.
 * AllConflictsCheckBox is public so its state can be read after the form closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks what to do with a favorites list whose name is already taken on the other side:
    /// replace (Yes), skip (No) or keep both under a new name (Retry).
    /// </summary>
    public class FavoritesListReplaceConfirm : Form
    {
        public CheckBox AllConflictsCheckBox = new CheckBox();
        public string NewName = "";
        private TextBox NameBox = new TextBox();
        private List<string> ExistNames = new List<string>();

        public FavoritesListReplaceConfirm(bool bFromHp, string UserName, List<pf_FaveList> Lists)
        {
            Text = "HomePatrol Sentinel";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 150);
            // Names of the lists passed in; a renamed list must not match any of them.
            foreach (pf_FaveList list in Lists) ExistNames.Add(list.UserName.ToString());

            Label label = new Label();
            label.SetBounds(12, 12, 396, 34);
            label.Text = "Favorites List \"" + UserName + "\" already exists on "
                + (bFromHp ? "HomePatrol" : "the PC") + ".";
            NameBox.SetBounds(12, 50, 396, 22);
            NameBox.Text = UserName;
            AllConflictsCheckBox.SetBounds(12, 78, 396, 22);
            AllConflictsCheckBox.Text = "Do this for all conflicts";
            Button replace = AddButton("Replace", 171, DialogResult.Yes);
            Button skip = AddButton("Skip", 252, DialogResult.No);
            // DialogResult.None keeps the form open on click, so OnRename decides whether to
            // close.
            Button rename = AddButton("Rename", 333, DialogResult.None);
            rename.Click += delegate { OnRename(); };
            Controls.AddRange(new Control[] { label, NameBox, AllConflictsCheckBox });
            // Escape acts as Skip.
            CancelButton = skip;
        }

        private Button AddButton(string Text, int x, DialogResult Result)
        {
            Button button = new Button();
            button.SetBounds(x, 112, 75, 26);
            button.Text = Text;
            button.DialogResult = Result;
            Controls.Add(button);
            return button;
        }

        private void OnRename()
        {
            SntlMsgId? error = NewFaveFileForm.CheckName(NameBox.Text, ExistNames,
                SntlMsgId.NoInputedFavoriteListName, SntlMsgId.ExistFavoriteListName, SntlMsgId.InvalidAscii);
            // CheckName returns no value when the name passes; otherwise it returns the id of the
            // message to show, chosen from the three ids passed in.
            if (error.HasValue)
            {
                SentinelMessage.Show(error.Value);
                return;
            }
            NewName = NameBox.Text;
            // Setting DialogResult closes the modal form with Retry.
            DialogResult = DialogResult.Retry;
        }
    }
}
