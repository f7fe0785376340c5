/*
 * Builds an options tab page for one database node, stacking a title label and an editing control
 * for each active editor item from top to bottom. Each add step places its control at the running
 * posY and then moves posY down by the control's height plus a gap, so controls appear in
 * EditorItems order. Text boxes and combo boxes are wrapped in helper objects that load the item's
 * value into the control. Only the text box wrappers are used again, by Refresh. A name tag box
 * renames the node in the tree view once its input is validated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The constraint requires the node type to have a public parameterless constructor; the page
    /// itself only reads EditorItems from the instance it is given.
    /// </summary>
    class fle_GuiTabPage_Options<TParent> : fle_GuiTabPage where TParent : SntlDB_Node, new()
    {
        fleTreeView guiTreeView;
        TParent Parent;

        ItemClass[] GuiItems;
        int itemCount;
        int posX;
        int posY;
        int spaceY;
        List<fle_GuiTextBox> TextBoxs = new List<fle_GuiTextBox>();
        List<fle_GuiCombobox> CombBoxs = new List<fle_GuiCombobox>();

        /// <summary>
        /// クラスコンストラクタ
        /// </summary>
        /// <param name="guiTreeView"></param>
        /// <param name="Parent"></param>
        public fle_GuiTabPage_Options(fleTreeView guiTreeView, TParent Parent)
            : base()
        {
            this.guiTreeView = guiTreeView;
            this.Parent = Parent;

            itemCount = 0;
            // Layout starts 8 pixels from the left and the top. Controls sit 16 pixels to the
            // right of their labels, and a 16-pixel gap follows each control.
            posX = 8;
            posY = 8;
            spaceY = 16;
            GuiItems = Parent.EditorItems;
            foreach (ItemClass GuiItem in GuiItems)
            {
                // Inactive items get no label and no control and leave no gap, because posY is not
                // moved.
                if (GuiItem.IsActive())
                {
                    SetLabel(GuiItem);
                    // Item types missing from this switch still get a title label but no control,
                    // and they still count toward itemCount.
                    switch (GuiItem.ItemType)
                    {
                        case ItemType.Fixed:
                            AppendLabelItem(GuiItem);
                            break;
                        case ItemType.Input:
                            AppendTextItem(GuiItem);
                            break;
                        case ItemType.List:
                        // Checked items take the combo box path, so they also have to be ListItme
                        // instances for the cast in AppendComboBoxItem to give a usable object.
                        case ItemType.Checked:
                            AppendComboBoxItem(GuiItem);
                            break;
                        case ItemType.Button:
                            AppendButtonBoxItem(GuiItem);
                            break;
                    }
                    itemCount++;
                }
            }
        }
        private void SetLabel(ItemClass GuiItem)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(posX, posY);
            label.Text = GuiItem.GetEditorTitle();
            this.Controls.Add(label);
            // Moves down by the label height plus 8 pixels, so the control goes just below its
            // title.
            posY += label.Size.Height + 8;
        }
        private void AppendLabelItem(ItemClass item)
        {
            Label guiItem = new Label();
            guiItem.Location = new Point(posX + 16, posY);
            // The width is about 10 pixels per allowed character. For example, MaxLength 16 gives
            // 160 pixels. No AutoSize: under Mono it leaves out the 3D border and clips the text.
            guiItem.Size = new Size(item.MaxLength * 10, 28);
            guiItem.BorderStyle = BorderStyle.Fixed3D;
            // The text is read once here; Refresh does not update fixed labels.
            guiItem.Text = item.ToString();
            this.Controls.Add(guiItem);
            posY += guiItem.Size.Height + spaceY;
        }
        private void AppendTextItem(ItemClass GuiItem)
        {
            // The as cast leaves guiItem null for anything that is not a TextboxItem, so Input
            // items have to be TextboxItem instances.
            TextboxItem guiItem = GuiItem as TextboxItem;
            TextBox textbox = new TextBox();
            textbox.Location = new Point(posX + 16, posY);

            // Uses the same sizing rule as the label: MaxLength 20 gives a 200-pixel box, and the
            // box accepts at most 20 characters.
            textbox.Size = new Size(guiItem.MaxLength * 10, 28);
            textbox.MaxLength = guiItem.MaxLength;
            /// コントロールをフォームに追加
            this.Controls.Add(textbox);
            /// GUIコントロールに入力イベント追加
            fle_GuiTextBox fleItem = new fle_GuiTextBox(textbox, guiItem);
            /// フォームのダイアログ値を入力する
            fleItem.SetToControl();
            // Text box wrappers are kept so that Refresh can reach them.
            TextBoxs.Add(fleItem);

            /// FavoriteNameは変更したら即座に反映
            if (GuiItem is NameTagItem)
            {
                // Validated fires after the box loses focus and passes validation, so the tree
                // label changes then, not on every keystroke.
                textbox.Validated += EvnetValidated4NameTag;
            }
            posY += textbox.Size.Height + spaceY;
        }
        private void EvnetValidated4NameTag(object sender, EventArgs e)
        {
            // Renames the tree node whose Tag is this page's Parent, using the Parent's NameTag.
            guiTreeView.RenameNode(Parent);
        }

        private void AppendComboBoxItem(ItemClass GuiItem)
        {
            ListItme guiItem = GuiItem as ListItme;
            ComboBox combobox = new ComboBox();
            combobox.Location = new Point(posX + 16, posY);
            combobox.Size = new Size(guiItem.MaxLength * 10, 28);
            /// コントロールをフォームに追加
            this.Controls.Add(combobox);
            /// GUIコントロールに入力イベント追加
            fle_GuiCombobox fleItem = new fle_GuiCombobox(combobox, guiItem);
            /// フォームのダイアログ値を入力する
            fleItem.SetToControl();
            // The combo wrapper is stored, but Refresh does not revisit combo boxes.
            CombBoxs.Add(fleItem);

            posY += combobox.Size.Height + spaceY;
        }

        private void AppendButtonBoxItem(ItemClass GuiItem)
        {

            // Button items have to be ButtonCellItem instances. The wrapper is not stored, so
            // Refresh does not touch buttons.
            ButtonCellItem guiItem = GuiItem as ButtonCellItem;
            Button button = new Button();
            button.Location = new Point(posX + 16, posY);
            button.Size = new Size(guiItem.MaxLength * 10, 28);
            /// コントロールをフォームに追加
            this.Controls.Add(button);

            fle_GuiButton fleItem = new fle_GuiButton(button, guiItem);
            fleItem.SetToControl();

            posY += button.Size.Height + spaceY;
        }

        /// <summary>
        /// Calls the base refresh and then Refresh on each stored text box wrapper, in creation
        /// order. Combo boxes, buttons and fixed labels are not revisited.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            foreach (fle_GuiTextBox fleItem in TextBoxs)
            {
            fleItem.Refresh();
            }
        }
    }
}
