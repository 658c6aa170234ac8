/*
 * Saves the parameters grid to a file of unit commands and opens it again. Between the save and
 * the open the test changes the grid and appends a line that is not a command. Opening the file
 * must bring back the saved grid exactly, including the Modbus device list, and leave the unit
 * untouched. The File menu is enabled only while a parameters window is open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

namespace GPRS_Utility.Tests
{
    public class FileTests
    {
        [Fact]
        public void SaveWritesTheGridAsCommandsAndOpenPutsThemBack()
        {
            string file = Path.GetTempFileName();
            string name, report;
            uint id;
            using (new Ui.Dialogs())
            using (frmMain main = Ui.StartFresh())
            {
                frmParameters frm = ParametersTests.Open(main);
                Assert.True(main.MFile.Enabled);
                ParametersTests.Select(frm, "General", "Identity");
                ParametersTests.Edit(frm, 0, "Saved");
                // A blank phone number is saved as the "(-CLR)" marker, not as an empty field, as
                // the "@SIMNUM;(-CLR)" line checked below shows.
                ParametersTests.Edit(frm, 1, "");
                ParametersTests.AddDevice(frm, "new Modbus Device");
                TreeView tvw = Ui.Get<TreeView>(frm, "tvwSysPars");
                tvw.SelectedNode = tvw.Nodes["MDevice"].Nodes[0];
                ParametersTests.Edit(frm, 0, "Tank");
                ParametersTests.Edit(frm, 6, "2");

                main.SaveParameters(file);
                string[] lines = File.ReadAllLines(file);
                // Commands are fields separated by ';' after an '@' keyword. The first line holds
                // the identity name typed above.
                Assert.Equal("@STAN;Saved;16", lines[0]);
                Assert.Contains("@SIMNUM;(-CLR)", lines);
                Assert.Contains(lines, l => l.StartsWith("@MDEV0;Tank;"));

                ParametersTests.Select(frm, "General", "Identity");
                ParametersTests.Edit(frm, 0, "Changed");
                ParametersTests.Edit(frm, 1, "0912345678");
                ParametersTests.AddDevice(frm, "16DI-16DO Module");
                // The appended line does not start with '@'. Opening the file has to pass over it
                // without failing.
                File.AppendAllText(file, "not a command;1;2\r\n");

                main.OpenParameters(file);
                Assert.Equal("Saved", frm.ParsInfo.GetGridData(0, 0, 1, 0));
                Assert.Equal("", frm.ParsInfo.GetGridData(0, 0, 1, 1));
                // Opening replaces the device tree with the saved list, so the 16DI-16DO module
                // added after the save is gone.
                Assert.Equal(new[] { "Tank" }, tvw.Nodes["MDevice"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("2", frm.ParsInfo.GetGridData(3, 0, 1, 6));
                Assert.Equal("[02] -/+ 10 V", frm.ParsInfo.GetGridData(3, 0, 1, 9));
                // The device count in the main window's static info also falls back to the single
                // saved device.
                Assert.Equal(1, frmMain.M_IOInfo.MDevLen);
                // Opening only fills the grid, so the unit's machine ID is still the default
                // "RTU-01".
                Assert.True(new CLSGetting().getMachineID(out name, out id, out report));
                Assert.Equal("RTU-01", name);

                frm.Close();
                Assert.False(main.MFile.Enabled);
            }
            File.Delete(file);
        }
    }
}
