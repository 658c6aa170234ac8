/*
 * Tests the counters window against the unit on the shared port. Each test resets the unit with
 * Ui.StartFresh, opens the window through the main menu, works its controls, and then checks both
 * the screen and what the unit holds, read back through CLSGetting. The reading test writes its
 * values to the unit before Open is called. The window takes its values from the unit and the main
 * window's alarm cache as it opens, so values written later would not show.
 */
using System.Linq;
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

namespace GPRS_Utility.Tests
{
    public class CountersTests
    {
        /// <summary>
        /// Designer names of the six counter boxes in row order. Boxes[i] is filled with 100 + i,
        /// and UnitCounters()[i] must then read 100 + i, so the order here has to match the unit's
        /// counter index.
        /// </summary>
        static readonly string[] Boxes = { "txtCounter1", "txtCounter2", "txtCounter3", "txtCounter4", "txtCounter5", "txtCounter6" };

        /// <summary>
        /// Clicks the menu item, and DoEvents lets its handler create and show the child window.
        /// Single fails if no frmCounters child is open, or if more than one is.
        /// </summary>
        static frmCounters Open(frmMain main)
        {
            main.MainMenuStrip.Items["MCounters"].PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<frmCounters>().Single();
        }

        /// <summary>
        /// Reads a row's digit tiles. It takes the row's control in the group box, then that
        /// control's second child, whose nine controls hold one digit each.
        /// </summary>
        static string Tiles(frmCounters frm, int row)
        {
            GroupBox grp = Ui.Get<GroupBox>(frm, "grpCounter");
            // The tiles are read from index 8 down to 0, so the highest index gives the leftmost
            // digit. Only nine digits fit: a counter of 1234567890 shows as "234567890", and 42
            // shows as "000000042".
            return string.Concat(Enumerable.Range(0, 9).Reverse().Select(i => grp.Controls[row].Controls[1].Controls[i].Text));
        }

        static ulong[] UnitCounters()
        {
            ulong a, b, c, d, e, f;
            string report;
            // A false return fails the test, with the unit's report as the message.
            Assert.True(new CLSGetting().getCounterVal_All(out a, out b, out c, out d, out e, out f, out report), report);
            return new[] { a, b, c, d, e, f };
        }

        [Fact]
        public void ReadShowsTheUnitsCountersInTilesAndBoxesAndDisablesRowsThatDoNotCount()
        {
            string report;
            using (frmMain main = Ui.StartFresh())
            {
                // Counter 0 gets a ten-digit value, to show the tile truncation, and counter 2
                // gets a short one, to show the zero padding.
                new CLSSetting().set13Counters(0, 1234567890, out report);
                new CLSSetting().set13Counters(2, 42, out report);
                // Alarm row 1 is enabled with a step of 9 (index, step, enable), which chkAlarm1
                // and mskAlarmValue1 must then show.
                new CLSSetting().set08GiftDiffNum(1, 9, 1, out report);
                // Logging in again reloads the main window's alarm cache from the unit, as
                // MainTests checks. The window opened next shows that cache.
                Ui.Click(main, "btnLogin");
                frmCounters frm = Open(main);

                Assert.Equal("234567890", Tiles(frm, 0));
                Assert.Equal("1234567890", Ui.Get<MaskedTextBox>(frm, "txtCounter1").Text);
                Assert.Equal("000000042", Tiles(frm, 2));
                Assert.Equal("42", Ui.Get<MaskedTextBox>(frm, "txtCounter3").Text);
                Assert.True(Ui.Get<MaskedTextBox>(frm, "txtCounter3").Enabled);
                // The alarm names are zero-based and the counter box names one-based, so chkAlarm3
                // is on the same row as txtCounter4. The test expects that row to be disabled
                // while row index 2 stays enabled.
                Assert.False(Ui.Get<MaskedTextBox>(frm, "txtCounter4").Enabled);
                Assert.False(Ui.Get<CheckBox>(frm, "chkAlarm3").Enabled);
                Assert.True(Ui.Get<CheckBox>(frm, "chkAlarm1").Checked);
                Assert.Equal("9", Ui.Get<MaskedTextBox>(frm, "mskAlarmValue1").Text.Trim());
                // Row 0's alarm is still at the default from StartFresh, so it is unchecked.
                Assert.False(Ui.Get<CheckBox>(frm, "chkAlarm0").Checked);
                Assert.Equal("Counters read.", Ui.Status(main));
            }
        }

        [Fact]
        public void SetWritesEveryBoxAndABlankBoxAsZero()
        {
            using (frmMain main = Ui.StartFresh())
            {
                frmCounters frm = Open(main);
                for (int i = 0; i < 6; i++) Ui.Get<MaskedTextBox>(frm, Boxes[i]).Text = (100 + i).ToString();
                MaskedTextBox blank = Ui.Get<MaskedTextBox>(frm, "txtCounter2");
                // The second box is blanked, and its Leave handler is called directly to get the
                // blank-to-zero rule. Unit counter 1 then reads 0 while the other five read 100 +
                // i.
                blank.Text = "";
                Ui.Call(frm, "txtCounter_Leave", blank, System.EventArgs.Empty);
                Assert.Equal("0", blank.Text);

                Ui.Click(frm, "btnSet");

                Assert.Equal(new ulong[] { 100, 0, 102, 103, 104, 105 }, UnitCounters());
                Assert.Equal("Counters written.", Ui.Status(main));
            }
        }

        [Fact]
        public void SetAlarmWritesEachRowsStepAndEnable()
        {
            uint step, enable;
            string report;
            using (frmMain main = Ui.StartFresh())
            {
                frmCounters frm = Open(main);
                CheckBox check = Ui.Get<CheckBox>(frm, "chkAlarm2");
                MaskedTextBox box = Ui.Get<MaskedTextBox>(frm, "mskAlarmValue2");
                // Checking an alarm fills its step box with 1.
                check.Checked = true;
                Assert.Equal("1", box.Text.Trim());
                // A step of 0 is turned back into 1 when the box is left, so the smallest step a
                // checked row keeps is 1.
                box.Text = "0";
                Ui.Call(frm, "mskAlarmValue_Leave", box, System.EventArgs.Empty);
                Assert.Equal("1", box.Text.Trim());
                // The click lands 5 pixels from the right edge so that the caret sits after the
                // "1". The Backspace typed next then removes it before "25" goes in.
                Ui.ClickAt(box, box.Width - 5);
                Ui.Type(box, "\b25");
                // Checking and then unchecking row 0 has to leave its step box at 0, and the unit
                // then stores enable 0 for that row.
                Ui.Get<CheckBox>(frm, "chkAlarm0").Checked = true;
                Ui.Get<CheckBox>(frm, "chkAlarm0").Checked = false;
                Assert.Equal("0", Ui.Get<MaskedTextBox>(frm, "mskAlarmValue0").Text.Trim());

                Ui.Click(frm, "btnSetAlarm");

                Assert.True(new CLSGetting().getGiftDiffNum(2, out step, out enable, out report), report);
                Assert.Equal(25u, step);
                Assert.Equal(1u, enable);
                Assert.True(new CLSGetting().getGiftDiffNum(0, out step, out enable, out report), report);
                Assert.Equal(0u, enable);
                Assert.Equal("Counter alarms written.", Ui.Status(main));

                // After a failed read the step boxes are blank: nothing is sent and the screen
                // says why.
                using (var dialogs = new Ui.Dialogs())
                {
                    // ClearInfo blanks the step boxes, which puts the window in the state the
                    // comment above describes.
                    Ui.Call(frm, "ClearInfo");
                    Ui.Click(frm, "btnSetAlarm");
                    Assert.Contains("Type a number in every counter box.", dialogs.Texts);
                }
                // The refusal has to leave the progress bar hidden and the default cursor in
                // place, as it found them.
                Assert.False(main.tspMainProgress.Visible);
                Assert.Equal(Cursors.Default, frm.Cursor);
                // The unit still holds the step of 25 written earlier, so the refused click sent
                // nothing.
                Assert.True(new CLSGetting().getGiftDiffNum(2, out step, out enable, out report), report);
                Assert.Equal(25u, step);
            }
        }

        [Fact]
        public void WithoutALoginTheScreenSaysSoClosesAndTheMainWindowLogsOut()
        {
            string report;
            using (frmMain main = Ui.StartFresh())
            using (var dialogs = new Ui.Dialogs())
            {
                // The login flag is cleared on the unit itself, so the check the window makes
                // while opening fails.
                new CLSSetting().set98IsLoginFlag(0, out report);
                main.MainMenuStrip.Items["MCounters"].PerformClick();
                Application.DoEvents();

                // Only visible children are counted, because the window may remain in MdiChildren
                // after it is refused.
                Assert.Empty(main.MdiChildren.OfType<frmCounters>().Where(f => f.Visible));
                Assert.Contains("The unit is not logged in. Log in first.", dialogs.Texts);
                Assert.Equal("Logged out.", Ui.Status(main));
            }
        }
    }
}
