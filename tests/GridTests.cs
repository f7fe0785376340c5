/*
 * Drives a fleGridView bound to the conventional discovery sessions on a shown form. It appends,
 * moves, pastes, sorts, saves and deletes rows, and checks that text typed in a cell is validated
 * before it reaches a session. Both tests start from SessionGrid, which clears the sessions first,
 * so the rows and the list begin empty and stay in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The conventional discovery sessions, emptied, in a grid on a shown form.
        /// </summary>
        static fleGridView<DiscoveryRoot, dcvr_Conventional> SessionGrid(Form form, out DataGridView view)
        {
            DiscoveryRoot root = DiscoveryDb.Current;
            root.Clear();
            view = new DataGridView();
            form.Controls.Add(view);
            form.Show();
            // The grid is given root.ConventionalList itself, so grid edits change the list the
            // asserts read. SetToControl builds the columns, with Discovery Name first.
            fleGridView<DiscoveryRoot, dcvr_Conventional> grid =
                new fleGridView<DiscoveryRoot, dcvr_Conventional>(view, null, root, root.ConventionalList, true);
            grid.SetToControl();
            return grid;
        }

        [Fact]
        public void GridEditsSessionsInPlace()
        {
            using (new Scratch())
            {
                DiscoveryRoot root = DiscoveryDb.Current;
                Form form = new Form();
                DataGridView view;
                fleGridView<DiscoveryRoot, dcvr_Conventional> grid = SessionGrid(form, out view);
                Assert.Equal("Discovery Name", view.Columns[0].Name);
                Assert.IsType<DataGridViewComboBoxColumn>(view.Columns["Modulation"]);

                // Appended sessions get default names numbered in order with four digits, and the
                // root is marked modified.
                grid.Append(new dcvr_Conventional(), true);
                grid.Append(new dcvr_Conventional(), true);
                Assert.Equal(new[] { "Session 0001", "Session 0002" }, root.ConventionalList.Select(s => s.NameTag.ToString()));
                Assert.True(root.bModified);

                view.CurrentCell = view.Rows[0].Cells[0];
                // SlideDown on the current top row swaps it with the row below.
                grid.SlideDown();
                Assert.Equal("Session 0001", root.ConventionalList[1].NameTag.ToString());

                view.CurrentCell = view.Rows[1].Cells[0];
                // Pasting starts at the current row. The first pasted line overwrites row 1 and
                // the second becomes a new row 2. Frequencies are stored in Hz (156.000000 becomes
                // 156000000) and shown with six decimals.
                grid.Paste("Air\t118.000000\t136.975000\tAM\r\nMarine\t156.000000\t157.425000\tFM\r\n");
                Assert.Equal(3, root.ConventionalList.Count);
                Assert.Equal("AM", root.ConventionalList[1].Modulation.ToString());
                Assert.Equal(156000000u, root.ConventionalList[2].Lower.Value);
                Assert.Equal("157.425000", view.Rows[2].Cells[2].Value);
                // A paste holding an out-of-range frequency throws, and row 1 keeps its earlier
                // values.
                Assert.Throws<ApplicationException>(() => grid.Paste("Bad\t600.000000"));
                Assert.Equal("Air", root.ConventionalList[1].NameTag.ToString());

                Database.DiscoveryDatabase.Save();
                SortRequest byLower = new SortRequest("Lower", false);
                byLower.SetupColumnIndex(view);
                // With the false flag, rows come out from highest Lower to lowest: 156, 118, then
                // 0. Refresh carries the view order into the list, and the saved file lists the
                // names in its third field from the third line on.
                view.Sort(new CustomComparer(new List<SortRequest> { byLower }));
                grid.Refresh();
                Assert.Equal(new[] { "Marine", "Air", "Session 0002" }, root.ConventionalList.Select(s => s.NameTag.ToString()));
                Database.DiscoveryDatabase.Save();
                Assert.Equal(new[] { "Marine", "Air", "Session 0002" },
                    File.ReadAllLines(SntlFile.GetDiscoveryFileName()).Skip(2).Select(l => l.Split('\t')[2]));

                // Delete removes both the list entry and its row.
                grid.Delete(0);
                Assert.Equal(new[] { "Air", "Session 0002" }, root.ConventionalList.Select(s => s.NameTag.ToString()));
                Assert.Equal(2, view.Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void TypedCellTextIsCheckedByItsItem()
        {
            using (new Scratch())
            {
                DiscoveryRoot root = DiscoveryDb.Current;
                Form form = new Form();
                DataGridView view;
                fleGridView<DiscoveryRoot, dcvr_Conventional> grid = SessionGrid(form, out view);
                grid.Append(new dcvr_Conventional(), true);

                int messages = 0;
                Timer closer = Scratch.AnswerDialogs(box => { messages++; box.Close(); });
                view.CurrentCell = view.Rows[0].Cells["Lower"];
                // 600 is out of range, so EndEdit fails and one message box appears, which the
                // timer closes. The cell stays in edit mode even across Refresh, with Lower still
                // 0. Then 150.5 commits as 150500000 Hz.
                view.BeginEdit(true);
                view.EditingControl.Text = "600";
                Assert.False(view.EndEdit());
                Assert.True(view.IsCurrentCellInEditMode);
                grid.Refresh();
                Assert.True(view.IsCurrentCellInEditMode);
                Assert.Equal(1, messages);
                Assert.Equal(0u, root.ConventionalList[0].Lower.Value);
                view.EditingControl.Text = "150.5";
                Assert.True(view.EndEdit());
                Assert.Equal(150500000u, root.ConventionalList[0].Lower.Value);
                closer.Stop();
                form.Close();
            }
        }
    }
}
