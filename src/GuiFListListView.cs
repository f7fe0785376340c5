/*
 * Fills a details-mode ListView with one row per pf_FaveList and later updates those rows in
 * place. SetToControl rebuilds columns and rows from the list given to the constructor and stores
 * each list in its row's Tag. Refresh then rewrites three status columns by row index, so the list
 * and the rows must keep the same order and count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    public class GuiFListListView
    {
        private ListView control;
        private List<pf_FaveList> items;

        public GuiFListListView(ListView control, List<pf_FaveList> items)
        {
            this.control = control;
            this.items = items;
        }

        public void SetToControl()
        {
            control.Clear();

            control.View = View.Details;
            control.LabelEdit = false;
            control.AllowColumnReorder = true;
            control.CheckBoxes = false;
            control.FullRowSelect = true;
            control.GridLines = false;
            control.BeginUpdate();

            // A throwaway record with no parent supplies the column titles and width units; widths
            // are units times 10 pixels, or times 5 for the LocCtrl column.
            pf_FaveList SeedData = new pf_FaveList(null);
            control.Columns.Add(SeedData.UserName.Title,
                SeedData.UserName.GetWidth() * 10);
            control.Columns.Add(SeedData.flMonitor.Title,
                SeedData.flMonitor.GetWidth() * 10);
            control.Columns.Add(SeedData.DL_FList.Title,
                SeedData.DL_FList.GetWidth() * 10);
            control.Columns.Add(SeedData.LocCtrl.Title,
                SeedData.LocCtrl.GetWidth() * 5);
            control.Columns.Add("File Size", 100, HorizontalAlignment.Right);

            for (int i = 0; i < items.Count ; i++)
            {
                ListViewItem listItem = new ListViewItem(items[i].UserName.ToGuiString());
                listItem.SubItems.Add(items[i].flMonitor.ToString());
                listItem.SubItems.Add(items[i].DL_FList.ToString());
                listItem.SubItems.Add(items[i].LocCtrl.ToString());
                // Rounds bytes to the nearest kilobyte: 1536 bytes gives (1536 + 512) / 1024 = 2,
                // 1000 bytes gives 1, and anything below 512 gives 0.
                long siz = items[i].GetFileSize() + 0x200;
                siz = siz / 0x400;
                listItem.SubItems.Add(siz.ToString("N0") + " KB");
                listItem.Tag= items[i];
                control.Items.Add(listItem);
            }
            control.EndUpdate();

        }

        /// <summary>
        /// 選択→レシーブモードに移行したこのタイミングでFaveリストを
        /// リフレッシュする。変更がない時も、最終モニター日時は更新されて
        /// いるので、リフレッシュは必要
        /// </summary>
        public void Refresh()
        {
            control.BeginUpdate();

            // Only columns 1 to 3 are refreshed; the name and file size keep what SetToControl
            // wrote, and a cell is reassigned only when its text differs.
            for (int i = 0; i < control.Items.Count; i++)
            {
                ListViewItem listItem = control.Items[i];
                String szCmp;

                szCmp = items[i].flMonitor.ToString();
                if (listItem.SubItems[1].Text != szCmp)
                {
                    listItem.SubItems[1].Text = szCmp;
                }

                szCmp = items[i].DL_FList.ToString();
                if (listItem.SubItems[2].Text != szCmp)
                {
                    listItem.SubItems[2].Text = szCmp;
                }

                szCmp = items[i].LocCtrl.ToString();
                if (listItem.SubItems[3].Text != szCmp)
                {
                    listItem.SubItems[3].Text = szCmp;
                }
            }
            control.EndUpdate();

        }
    }
}
