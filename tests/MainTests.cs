/*
 * Logging in fills the main window's static alarm cache from the unit, and a wrong password is
 * refused with the unit's error code in the status bar.
 */
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

namespace GPRS_Utility.Tests
{
    public class MainTests
    {
        [Fact]
        public void LoginWithThePasswordFillsTheAlarmCacheAndAWrongOneIsRefused()
        {
            string report;
            using (frmMain main = Ui.StartFresh())
            {
                // Alarm row 2 is given step 7 with enable 1 before the login that reads it, so the
                // cache has something distinct to show.
                Assert.True(new CLSSetting().set08GiftDiffNum(2, 7, 1, out report), report);
                Ui.Click(main, "btnLogin");
                Assert.Equal("Logged in.", Ui.Status(main));
                Assert.Equal(7u, frmMain.M_SysInfo.iGiftDiffNum[2]);
                Assert.Equal(1u, frmMain.M_SysInfo.iEnbGiftDiffNum[2]);

                // The unit's password is still "1234" from Ui.Start, so "9999" is refused.
                Ui.Get<TextBox>(main, "txtPassword").Text = "9999";
                Ui.Click(main, "btnLogin");
                Assert.Equal("Wrong password (error code 1).", Ui.Status(main));
            }
        }
    }
}
