/*
 * Tests the parameters window: uploading from the unit, editing under each row's rules, adding and
 * deleting Modbus devices, and downloading to the unit. The helpers act as a user does. They
 * select tree nodes by key, edit value cells through the grid's editing control, and open the
 * tree's context menu by calling its mouse handler. Values are checked in the grid control and
 * also in frm.ParsInfo, the form's backing data, where pages not on screen can still be read.
 * FileTests uses Open, Select, Edit and AddDevice from here.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

namespace GPRS_Utility.Tests
{
    public class ParametersTests
    {
        /// <summary>
        /// Opens the window through the main menu. It is internal so that FileTests can share it.
        /// </summary>
        internal static frmParameters Open(frmMain main)
        {
            main.MainMenuStrip.Items["MParameters"].PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<frmParameters>().Single();
        }

        /// <summary>
        /// Nodes are found by key name, and child is looked up under root. DoEvents lets the
        /// selection handler fill the grid for the new node before the caller reads it.
        /// </summary>
        internal static TreeNode Select(frmParameters frm, string root, string child = null)
        {
            TreeView tvw = Ui.Get<TreeView>(frm, "tvwSysPars");
            TreeNode node = child == null ? tvw.Nodes[root] : tvw.Nodes[root].Nodes[child];
            tvw.SelectedNode = node;
            Application.DoEvents();
            return node;
        }

        /// <summary>
        /// Selects a device by its position under the "MDevice" node, so indexes shift down after a
        /// device is deleted.
        /// </summary>
        static TreeNode Device(frmParameters frm, int i)
        {
            TreeView tvw = Ui.Get<TreeView>(frm, "tvwSysPars");
            tvw.SelectedNode = tvw.Nodes["MDevice"].Nodes[i];
            Application.DoEvents();
            return tvw.SelectedNode;
        }

        /// <summary>
        /// Edits a value cell as a user does: enters it, begins the edit, types the text or picks
        /// the choice in the editing control, and ends the edit.
        /// </summary>
        internal static string Edit(frmParameters frm, int row, string value)
        {
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvParsTable");
            // Column 1 holds the value and column 0 the label.
            dgv.CurrentCell = dgv[1, row];
            // BeginEdit returns false on a read-only cell, so editing a locked row fails the test
            // here.
            Assert.True(dgv.BeginEdit(true));
            // A combo cell edits through a ComboBox, and the choice is set by item. Any other cell
            // takes the typed text.
            ComboBox choice = dgv.EditingControl as ComboBox;
            if (choice != null)
                choice.SelectedItem = value;
            else
                dgv.EditingControl.Text = value;
            // EndEdit runs the form's validation. The value returned is what the cell holds
            // afterwards, which may differ from the text typed, for example after clamping or a
            // reset.
            Assert.True(dgv.EndEdit());
            return (string)dgv[1, row].Value;
        }

        static bool Editable(frmParameters frm, int row)
        {
            // Editability is read from the value column's ReadOnly flag.
            return !Ui.Get<DataGridView>(frm, "dgvParsTable")[1, row].ReadOnly;
        }

        /// <summary>
        /// Calls the form's mouse-down handler with a right click 2 pixels inside the "MDevice"
        /// node's bounds, as if the user pressed there. The handler prepares the context menu. Item
        /// 0 holds a submenu of module names, and Single fails unless exactly one item has the
        /// given text.
        /// </summary>
        internal static void AddDevice(frmParameters frm, string module)
        {
            TreeView tvw = Ui.Get<TreeView>(frm, "tvwSysPars");
            Rectangle b = tvw.Nodes["MDevice"].Bounds;
            Ui.Call(frm, "tvwSysPars_MouseDown", tvw, new MouseEventArgs(MouseButtons.Right, 1, b.X + 2, b.Y + 2, 0));
            ToolStripMenuItem add = (ToolStripMenuItem)Ui.Get<ContextMenuStrip>(frm, "cMenu").Items[0];
            Assert.True(add.Enabled);
            add.DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == module).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Right-clicks the device's own node, then shows the menu so that its items are laid out
        /// and item 1 has bounds. The form's click handler is then called with a point 2 pixels
        /// inside item 1.
        /// </summary>
        static void DeleteDevice(frmParameters frm, int i)
        {
            TreeView tvw = Ui.Get<TreeView>(frm, "tvwSysPars");
            Rectangle b = tvw.Nodes["MDevice"].Nodes[i].Bounds;
            Ui.Call(frm, "tvwSysPars_MouseDown", tvw, new MouseEventArgs(MouseButtons.Right, 1, b.X + 2, b.Y + 2, 0));
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(frm, "cMenu");
            Assert.True(menu.Items[1].Enabled);
            menu.Show(tvw, b.Location);
            Application.DoEvents();
            Rectangle d = menu.Items[1].Bounds;
            Ui.Call(frm, "cMenu_MouseClick", menu, new MouseEventArgs(MouseButtons.Left, 1, d.X + 2, d.Y + 2, 0));
            menu.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads column 1 of a row from the backing data for the given page and child index. This
        /// works whatever the tree has selected.
        /// </summary>
        static string Grid(frmParameters frm, int p, int c, int row)
        {
            return frm.ParsInfo.GetGridData(p, c, 1, row);
        }

        [Fact]
        public void UploadFillsTheGridAndTheUnitsModbusDevices()
        {
            string report;
            using (new Ui.Dialogs())
            using (frmMain main = Ui.StartFresh())
            {
                var set = new CLSSetting();
                // The name is checked on the Identity page and the id 21 on the RTU page.
                set.set00MachineID("Station-7", 0, 21, out report);
                // Device 0 has a free name and device 1 has a module's name. The tree shows them
                // in slot order, and the rows unlocked differ between the two kinds.
                set.set80ModbusDev(0, "Pump", 0, 9, 100, 200, 300, 400, 4, 4, 2, 0, 64, 0, out report);
                set.set80ModbusDev(1, "8AI-4AO Module", 0, 5, 0, 0, 0, 32, 0, 0, 8, 4, 0, 1, out report);
                set.set81ModbusAIO(1, 0, 0, 3, 3, 0, 1000, out report);
                frmParameters frm = Open(main);

                Select(frm, "General", "Identity");
                DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvParsTable");
                Assert.Equal("Station-7", dgv[1, 0].Value);
                Select(frm, "General", "RTU");
                Assert.Equal("21", dgv[1, 0].Value);

                TreeNode devices = Ui.Get<TreeView>(frm, "tvwSysPars").Nodes["MDevice"];
                Assert.Equal(new[] { "Pump", "8AI-4AO Module" }, devices.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Device(frm, 0);
                // For a free-named device the name and rows 7 and 10 can be edited, but row 8
                // cannot.
                Assert.True(Editable(frm, 0) && Editable(frm, 7) && Editable(frm, 10));
                Assert.False(Editable(frm, 8));
                Assert.Equal("100", dgv[1, 3].Value);
                Device(frm, 1);
                // For a device named after a module, the name row is locked and its label cell is
                // grey.
                Assert.False(Editable(frm, 0));
                Assert.Equal(Color.Gainsboro, dgv[0, 0].Style.BackColor);
                Assert.True(Editable(frm, 1) && Editable(frm, 8) && Editable(frm, 9));
                // The range 3 written by set81ModbusAIO for device 1 shows as "[03] 0/10 V" in row
                // 9.
                Assert.Equal("[03] 0/10 V", dgv[1, 9].Value);
                Assert.Equal("2's Complement", dgv[1, 12].Value);
                Assert.Equal("Parameters read from the unit.", Ui.Status(main));
            }
        }

        [Fact]
        public void EditingKeepsEachRowsRules()
        {
            using (new Ui.Dialogs())
            using (frmMain main = Ui.StartFresh())
            {
                frmParameters frm = Open(main);
                Select(frm, "General", "Identity");
                // A blank name is replaced by "Undefine".
                Assert.Equal("Undefine", Edit(frm, 0, ""));
                // A 26-letter name is cut to its first 20 letters.
                Assert.Equal("ABCDEFGHIJKLMNOPQRST", Edit(frm, 0, "ABCDEFGHIJKLMNOPQRSTUVWXYZ"));
                // The phone row, unlike the name, may stay blank.
                Assert.Equal("", Edit(frm, 1, ""));

                DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvParsTable");
                // Choosing "E-Mail" from the two-item combo also adds a third cell to row 2. That
                // cell shows the backing data's column 2 for the row.
                Assert.Equal("E-Mail", Edit(frm, 2, "E-Mail"));
                Assert.Equal(new object[] { "RTU", "E-Mail" }, ((DataGridViewComboBoxCell)dgv[1, 2]).Items.Cast<object>());
                Assert.Equal("E-Mail", Grid(frm, 0, 0, 2));
                Assert.Equal(3, dgv.Rows[2].Cells.Count);
                Assert.Equal(frm.ParsInfo.GetGridData(0, 0, 2, 2), dgv[2, 2].Value);

                Select(frm, "General", "RTU");
                // 70000 and "abc" each leave the row at "1", while 300 is accepted.
                Assert.Equal("1", Edit(frm, 0, "70000"));
                Assert.Equal("1", Edit(frm, 0, "abc"));
                Assert.Equal("300", Edit(frm, 0, "300"));
                Select(frm, "AI", "AI0");
                // 25.5 leaves AI0's row 1 at "0", while 12.5 is accepted.
                Assert.Equal("0", Edit(frm, 1, "25.5"));
                Assert.Equal("12.5", Edit(frm, 1, "12.5"));

                Select(frm, "General", "EMInfo");
                TextBox pwd = Ui.Get<TextBox>(frm, "txtEMailPwd");
                // The e-mail password is edited in a text box shown over the grid on this page.
                // Its Leave handler copies the text into the backing data, page 0, child 4, row 2.
                Assert.True(pwd.Visible);
                pwd.Text = "secret";
                Ui.Call(frm, "txtEMailPwd_Leave", pwd, EventArgs.Empty);
                Assert.Equal("secret", Grid(frm, 0, 4, 2));
                // Row 6 is bounded by row 5: with row 5 at 500, typing 600 gives 490, which is 10
                // below row 5.
                Edit(frm, 5, "500");
                Assert.Equal("490", Edit(frm, 6, "600"));

                Select(frm, "General", "ReceiverAddr");
                // Addresses are typed into rows 4 and 2. The backing data keeps them in typing
                // order in rows 0 and 1 and leaves rows 2 and 4 blank.
                Edit(frm, 4, "b@example.com");
                Edit(frm, 2, "a@example.com");
                Assert.Equal(new[] { "b@example.com", "a@example.com", "" }, Enumerable.Range(0, 3).Select(r => Grid(frm, 0, 5, r)));
                Assert.Equal("", Grid(frm, 0, 5, 4));
            }
        }

        [Fact]
        public void ModbusDevicesAreAddedRenamedFilledAndDeletedFromTheContextMenu()
        {
            using (new Ui.Dialogs())
            using (frmMain main = Ui.StartFresh())
            {
                frmParameters frm = Open(main);
                DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvParsTable");
                AddDevice(frm, "8AI-4AO Module");
                Device(frm, 0);
                Assert.True(Editable(frm, 1));
                Assert.False(Editable(frm, 6));
                // A module fixes its own counts: row 6 is locked at the 8AI module's 8.
                Assert.Equal("8", dgv[1, 6].Value);
                // The combo's items are read after the cell has been made current.
                dgv.CurrentCell = dgv[1, 8];
                Assert.Equal(new object[] { "Engineering", "2's Complement" }, ((DataGridViewComboBoxCell)dgv[1, 8]).Items.Cast<object>());
                dgv.CurrentCell = dgv[1, 13];
                Assert.Equal(4, ((DataGridViewComboBoxCell)dgv[1, 13]).Items.Count);
                Assert.Equal("[03] 0/10 V", Edit(frm, 9, "[03] 0/10 V"));
                // The edit in the grid shows up in the backing data at page 3, the Modbus device
                // page.
                Assert.Equal("[03] 0/10 V", Grid(frm, 3, 0, 9));

                AddDevice(frm, "new Modbus Device");
                TreeNode generic = Device(frm, 1);
                Assert.True(Editable(frm, 0) && Editable(frm, 7) && Editable(frm, 11));
                Assert.False(Editable(frm, 8) || Editable(frm, 13));
                // Setting a free device's row 6 to 4 fills rows 8 and 9 with defaults. Setting row
                // 10 to 2 fills rows 12 and 13, and setting it to 0 puts both back to "none".
                Edit(frm, 6, "4");
                Assert.Equal(new[] { "16 bits int", "[02] -/+ 10 V" }, new[] { dgv[1, 8].Value, dgv[1, 9].Value });
                Edit(frm, 10, "2");
                Assert.Equal(new[] { "16 bits int", "[03] -/+ 10 V" }, new[] { dgv[1, 12].Value, dgv[1, 13].Value });
                Edit(frm, 10, "0");
                Assert.Equal(new[] { "none", "none" }, new[] { dgv[1, 12].Value, dgv[1, 13].Value });
                Edit(frm, 0, "Tank");
                // Renaming the device in row 0 also renames its tree node.
                Assert.Equal("Tank", generic.Text);

                AddDevice(frm, "16DI-16DO Module");
                AddDevice(frm, "16DI-16DO Module");
                TreeNode devices = Ui.Get<TreeView>(frm, "tvwSysPars").Nodes["MDevice"];
                // Four devices have been added, but the tree holds 3, so the second 16DI-16DO add
                // leaves the count unchanged.
                Assert.Equal(3, devices.Nodes.Count);

                // Deleting device 0 moves the later devices down one slot. Their backing data
                // moves with them, so "Tank" and its row 6 value of 4 are now found at index 0.
                DeleteDevice(frm, 0);
                Assert.Equal(new[] { "Tank", "16DI-16DO Module" }, devices.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Tank", Grid(frm, 3, 0, 0));
                Assert.Equal("4", Grid(frm, 3, 0, 6));
                // The static usage flags after the deletion are expected to read true, true,
                // false.
                Assert.Equal(new[] { true, true, false }, clsPartsInfo.iModbusIsUsed);
            }
        }

        [Fact]
        public void DownloadWritesTheGridToTheUnitAfterOkAndNothingAfterCancel()
        {
            string name, report;
            uint nameId, id, di, dout, ai, ao, dic, doc, aic, aoc, aif, aof;
            // Every message box is answered "Cancel" at first, so the first download's
            // confirmation is refused.
            using (var dialogs = new Ui.Dialogs("Cancel"))
            using (frmMain main = Ui.StartFresh())
            {
                frmParameters frm = Open(main);
                Select(frm, "General", "Identity");
                Edit(frm, 0, "Station-9");
                AddDevice(frm, "new Modbus Device");
                Device(frm, 0);
                Edit(frm, 0, "Tank");
                Edit(frm, 6, "2");

                Ui.Click(frm, "btnDownLoad");
                Assert.True(new CLSGetting().getMachineID(out name, out id, out report));
                // After the cancelled download, the unit still holds its default name.
                Assert.Equal("RTU-01", name);

                // From here on boxes are answered "OK", so the same click now writes to the unit.
                dialogs.Answer = "OK";
                Ui.Click(frm, "btnDownLoad");
                Assert.Equal("Parameters written to the unit.", Ui.Status(main));
                // The form logs one line per command with its result, including the closing
                // "Modbus +END" command.
                string log = Ui.Get<TextBox>(frm, "txtWriteMsg").Text;
                Assert.Contains("MachineID = True", log);
                Assert.Contains("Modbus +END = True", log);
                Assert.True(new CLSGetting().getMachineID(out name, out id, out report));
                Assert.Equal("Station-9", name);
                Assert.True(new CLSGetting().getModbusDev(0, out name, out nameId, out id, out di, out dout, out ai, out ao, out dic, out doc, out aic, out aoc, out aif, out aof, out report));
                Assert.Equal("Tank", name);
                Assert.Equal(2u, aic);

                // The grid and the backing data are both changed, and the upload must overwrite
                // each with what the unit holds.
                Select(frm, "General", "Identity");
                Edit(frm, 0, "Changed");
                frm.ParsInfo.SetGridData(3, 0, 1, 0, "Other");
                Ui.Click(frm, "btnUpLoad");
                Assert.Equal("Station-9", Grid(frm, 0, 0, 0));
                Assert.Equal("Tank", Ui.Get<TreeView>(frm, "tvwSysPars").Nodes["MDevice"].Nodes[0].Text);
                Assert.Equal("[02] -/+ 10 V", frm.ParsInfo.GetGridData(3, 0, 1, 9));

                // An undefined AI data format (255) goes back to the unit as it came.
                new CLSSetting().set80ModbusDev(0, "Tank", 0, 1, 0, 0, 0, 0, 0, 0, 2, 0, 255, 0, out report);
                // Uploading brings the 255 into the grid, and the download after it must write
                // that value back unchanged.
                Ui.Click(frm, "btnUpLoad");
                Ui.Click(frm, "btnDownLoad");
                Assert.True(new CLSGetting().getModbusDev(0, out name, out nameId, out id, out di, out dout, out ai, out ao, out dic, out doc, out aic, out aoc, out aif, out aof, out report));
                Assert.Equal(255u, aif);
            }
        }

        [Fact]
        public void WithoutALoginUploadClosesTheScreenAndDownloadKeepsIt()
        {
            string report;
            using (var dialogs = new Ui.Dialogs())
            using (frmMain main = Ui.StartFresh())
            {
                frmParameters frm = Open(main);
                // The login flag is cleared on the unit, so both buttons meet a unit that is not
                // logged in.
                new CLSSetting().set98IsLoginFlag(0, out report);
                // A refused download keeps the window open and only logs the main window out.
                Ui.Click(frm, "btnDownLoad");
                Assert.True(frm.Visible);
                Assert.Equal("Logged out.", Ui.Status(main));

                // A refused upload closes the window and explains why in a message box.
                Ui.Click(frm, "btnUpLoad");
                Assert.False(frm.Visible);
                Assert.Contains("The unit is not logged in. Log in first.", dialogs.Texts);
            }
        }
    }
}
