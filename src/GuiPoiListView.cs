/*
 * Shows pf_Poi records in a details-mode ListView, with one column per GUI item of a template
 * record and one row per record. The row whose latitude, longitude and range match a given current
 * record is drawn in blue. SetToControl builds columns and rows, and Renewal rebuilds only the
 * rows. Refresh rewrites every cell of the existing rows from the record stored in each row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    public class GuiPoiListView
    {
        private ListView control;
        private ItemClass[] GuiItems;
        private List<pf_Poi> items;

        public GuiPoiListView(ListView control, List<pf_Poi>items)
        {
            this.control = control;
            this.items= items;
            // A record with no parent exists only to supply column titles and widths, so the
            // columns follow the same GuiItems order as every row.
            pf_Poi dummy = new pf_Poi(null);
            GuiItems = dummy.GuiItems;
        }

        public void SetToControl(pf_Poi Current)
        {
            control.Clear();

            control.View = View.Details;
            // Label editing is on, so the user can edit the first column's text in place.
            control.LabelEdit = true;
            control.AllowColumnReorder =true;
            control.CheckBoxes =false;
            control.FullRowSelect= true;
            control.GridLines = false;
            control.BeginUpdate();

            for (int i = 0; i < GuiItems.Length; i++)
            {
                int width = GuiItems[i].GetWidth() *10;
                control.Columns.Add(GuiItems[i].Title, width);
            }

            for (int i = 0; i < items.Count ; i++)
            {
                ItemClass[] gui = items[i].GuiItems;
                ListViewItem listItem = new ListViewItem(gui[0].ToString());
                for (int j = 1; j < gui.Length; j++)
                {
                    listItem.SubItems.Add(gui[j].ToString());
                }
                listItem.Tag= items[i];
                SetRowColor(listItem, Current);
                control.Items.Add(listItem);
            }
            control.EndUpdate();

        }

        public void Refresh(pf_Poi Current)
        {
            control.BeginUpdate();

            for (int i = 0; i < control.Items.Count; i++)
            {
                ListViewItem listItem = control.Items[i];
                SntlDB_Node c = listItem.Tag as SntlDB_Node;
                ItemClass[] gui = c.GuiItems;

                // Index 0 of SubItems is the row's own text, so this loop covers the first column
                // too. It assumes each row still has as many cells as its record's GuiItems.
                for (int j = 0; j < gui.Length; j++)
                {
                    listItem.SubItems[j].Text = gui[j].ToString();
                }
                SetRowColor(listItem, Current);
            }
            control.EndUpdate();

        }
        public void Renewal(pf_Poi Current)
        {
            control.BeginUpdate();

            // Only Items are cleared, so the columns made by SetToControl stay. This is the path
            // for a changed record count, since Refresh only walks the rows that already exist.
            control.Items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                ItemClass[] gui = items[i].GuiItems;
                ListViewItem listItem = new ListViewItem(gui[0].ToString());
                for (int j = 1; j < gui.Length; j++)
                {
                    listItem.SubItems.Add(gui[j].ToString());
                }
                listItem.Tag = items[i];
                SetRowColor(listItem, Current);
                control.Items.Add(listItem);
            }
            control.EndUpdate();
        }

        private void SetRowColor(ListViewItem item, pf_Poi Current)
        {
            // Reads cells 1 to 3 as latitude, longitude and range, so those GuiItems positions
            // must hold those values; Color.Empty restores the default color.
            string szLatitude = item.SubItems[1].Text;
            string szLongitude = item.SubItems[2].Text;
            string szRange = item.SubItems[3].Text;
            if ((szLatitude == Current.Latitude.ToString())&&
               (szLongitude == Current.Longitude.ToString())&&
               (szRange == Current.Range.ToString()))
            {
                item.ForeColor = Color.Blue;
            }
            else
            {
                item.ForeColor = Color.Empty;
            }
        }

    }
}
