using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A page of the favorites list editor. GetFormControl takes what the page's controls hold
    /// back into the node.
    /// </summary>
    public class fle_GuiTabPage : TabPage
    {
        public fle_GuiTabPage()
        {
        }

        public virtual void GetFormControl()
        {
        }
    }

    /// <summary>
    /// Binds a text box to a text item: a checked entry is taken when the box is left.
    /// </summary>
    public class fle_GuiTextBox
    {
        private TextBox control;
        private TextboxItem item;

        public fle_GuiTextBox(TextBox control, TextboxItem item)
        {
            this.control = control;
            this.item = item;
            control.Validating += delegate (object sender, System.ComponentModel.CancelEventArgs e)
            {
                e.Cancel = !item.IsValidated(control.Text);
            };
            control.Validated += delegate { item.FromGui(control.Text); };
        }

        public void SetToControl()
        {
            control.Text = item.ToGuiString();
        }

        public void Refresh()
        {
            SetToControl();
        }
    }

    /// <summary>
    /// Binds a drop-down list to a list item; a choice is taken as soon as it is made.
    /// </summary>
    public class fle_GuiCombobox
    {
        private ComboBox control;
        private ListItme item;

        public fle_GuiCombobox(ComboBox control, ListItme item)
        {
            this.control = control;
            this.item = item;
            control.DropDownStyle = ComboBoxStyle.DropDownList;
            control.SelectionChangeCommitted += delegate { GetFormControl(); };
        }

        public void SetToControl()
        {
            control.Items.Clear();
            control.Items.AddRange(item.GetGuiChoices().ToArray());
            control.SelectedItem = item.ToString();
        }

        public void GetFormControl()
        {
            if (control.SelectedItem != null)
            {
                item.FromGui(control.SelectedItem.ToString());
            }
        }
    }

    /// <summary>
    /// Binds a button to a button item: a click opens the item's dialog.
    /// </summary>
    public class fle_GuiButton
    {
        private Button control;
        private ButtonCellItem item;

        public fle_GuiButton(Button control, ButtonCellItem item)
        {
            this.control = control;
            this.item = item;
            control.Click += delegate
            {
                string sz = item.dialogbox(control.Text);
                if (sz != null)
                {
                    item.FromGui(sz);
                    SetToControl();
                }
            };
        }

        public void SetToControl()
        {
            control.Text = item.ToGuiString();
        }
    }
}
