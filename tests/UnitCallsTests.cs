/*
 * Calls CLSGetting and CLSSetting directly over the port the main window opened, each test after
 * Ui.StartFresh. The unit is therefore logged in and at its defaults, and the values expected are
 * the ones it reports in that state. Most checks write a setting and read it back. The last one
 * also changes the unit's password through the main window's login.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GPRS_Utility;
using Xunit;

namespace GPRS_Utility.Tests
{
    /// <summary>
    /// The unit's calls that no screen makes, through CLSGetting and CLSSetting over the main
    /// window's port, connected and logged in as the main window does it.
    /// </summary>
    public class UnitCallsTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these helpers start fresh in every test.
        /// </summary>
        readonly CLSGetting get = new CLSGetting();
        readonly CLSSetting set = new CLSSetting();
        /// <summary>
        /// Receives the report of every call and is overwritten by each one.
        /// </summary>
        string r;

        [Fact]
        public void StatusReadingsComeFromTheUnit()
        {
            using (Ui.StartFresh())
            {
                string ver, sigName, gps, name; int sig, sigType; uint a, b, c; float org, cal, gain, offset; bool[] di; ulong count;
                Assert.True(get.getFirmwareVer(out ver, out r)); Assert.Equal("1.00", ver);
                Assert.True(get.getCSQ(out sig, out r)); Assert.Equal(20, sig);
                Assert.True(get.getCSQType(out sigType, out sigName, out r)); Assert.Equal("home", sigName);
                Assert.True(get.getBATInfo(out a, out b, out c, out r)); Assert.Equal(95u, b);
                Assert.True(get.getSD_Status(out a, out b, out r)); Assert.Equal(1024u, b);
                Assert.True(get.getGPRS_Status(out a, out b, out r)); Assert.Equal(1u, a);
                Assert.True(get.getGPS_Status(out a, out gps, out r)); Assert.Equal("", gps);
                // The unit's decimal point reads the same under a comma culture.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as its decimal separator, so reading 4 and 1 here shows that
                // the parsing does not follow the current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Assert.True(get.getAIVal(out org, out cal, out r)); Assert.Equal(4f, org);
                    Assert.True(get.getAICal(out gain, out offset, out r)); Assert.Equal(1f, gain);
                }
                finally
                {
                    // The culture is restored even when an assert fails, so that later code runs
                    // under the usual culture.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                // Of the eight digital inputs, only input 1 reads as on.
                Assert.True(get.getDIStatus_All(out di, out r)); Assert.Equal(new[] { false, true, false, false, false, false, false, false }, di);
                Assert.True(set.set13Counters(1, 88, out r));
                Assert.True(get.getCounterVal(1, out count, out r)); Assert.Equal(88ul, count);
                // getXXX only has to succeed.
                Assert.True(get.getXXX(out r));

                // An unused device slot reports an empty name.
                Assert.True(get.getMdev_Status(0, out name, out a, out b, out r)); Assert.Equal("", name);
                // After device 0 is written with id 7, its status reports that name and id.
                set.set80ModbusDev(0, "Pump", 0, 7, 0, 0, 0, 0, 4, 4, 0, 0, 0, 0, out r);
                Assert.True(get.getMdev_Status(0, out name, out a, out b, out r));
                Assert.Equal("Pump", name); Assert.Equal(7u, a);
                // Saving keeps a slot for the AI/AO of each of the 20 devices.
                set.IsSaveFile = true;
                // With IsSaveFile set, the call has to return true and record its command text in
                // strSaveCmd, here for device index 19.
                Assert.True(set.set81ModbusAIO(19, 1, 15, 0, 3, 0, 1000, out r));
                Assert.Contains("@MAIO19;1;15;0;3;0;1000", set.strSaveCmd);
                set.IsSaveFile = false;

                set.set98IsLoginFlag(0, out r);
                // With the login flag cleared, reads fail and leave their outputs null.
                Assert.False(get.getFirmwareVer(out ver, out r));
                Assert.Null(ver);
            }
        }

        [Fact]
        public void NamesAndEventTextsComeBackWholeInBothForms()
        {
            using (Ui.StartFresh())
            {
                string text;
                Assert.True(set.set29DIDescription(0, "Tank;Level", out r));
                Assert.True(get.getDIDescription(0, out text, out r)); Assert.Equal("Tank;Level", text);
                Assert.True(set.set39DODescription(1, "Valve", out r));
                Assert.True(get.getDODescription(1, out text, out r)); Assert.Equal("Valve", text);
                Assert.True(set.set49EventMsg(3, "Door open", out r));
                Assert.True(get.getEventMsg(3, out text, out r)); Assert.Equal("Door open", text);
                // A slot the unit doesn't hold answers ER: an empty text, not a failure.
                Assert.True(get.getDIDescription(9, out text, out r)); Assert.Equal("", text);
                Assert.True(get.getDODescription(9, out text, out r)); Assert.Equal("", text);
                // An empty event-message slot gives null, where the DI and DO descriptions give
                // "".
                Assert.True(get.getEventMsg(99, out text, out r)); Assert.Null(text);

                // The U forms take an extra argument: 1 with the non-ASCII texts, 0 with the plain
                // "Pump;2". A ';' inside a text comes back whole even though ';' separates command
                // fields.
                Assert.True(set.set29DIDescriptionU(1, 1, "水位計", out r));
                Assert.True(get.getDIDescriptionU(1, out text, out r)); Assert.Equal("水位計", text);
                Assert.True(set.set29DIDescriptionU(2, 0, "Pump;2", out r));
                Assert.True(get.getDIDescriptionU(2, out text, out r)); Assert.Equal("Pump;2", text);
                Assert.True(set.set39DODescriptionU(0, 1, "閥門", out r));
                Assert.True(get.getDODescriptionU(0, out text, out r)); Assert.Equal("閥門", text);
                Assert.True(set.set49EventMsgU(4, 1, "警報", out r));
                Assert.True(get.getEventMsgU(4, out text, out r)); Assert.Equal("警報", text);

                // An unset event slot read through the U form gives "(-CLR)", the marker also used
                // for cleared values in saved files.
                Assert.True(get.getEventMsgU(99, out text, out r)); Assert.Equal("(-CLR)", text);
            }
        }

        [Fact]
        public void AlarmPhoneAndScheduleSettingsAreStoredAndReported()
        {
            using (Ui.StartFresh())
            {
                string s1, s2, s3, s4, s5, s6; uint a, b, c, d, e; uint[] steps, enables;
                // The attribute goes in as the hex text "2B" and comes back as the number 0x2B.
                Assert.True(set.set04PhoInfo(1, "0912345678", "2B", out r));
                Assert.True(get.getPhoInfo(1, out s1, out a, out r));
                Assert.Equal("0912345678", s1); Assert.Equal(0x2Bu, a);
                // An unused phone slot gives null.
                Assert.True(get.getPhoInfo(7, out s1, out a, out r)); Assert.Null(s1);

                Assert.True(set.set08GiftDiffNum(4, 120, 1, out r));
                Assert.True(get.getGiftDiffNum(4, out a, out b, out r)); Assert.Equal(new[] { 120u, 1u }, new[] { a, b });
                // The all-rows read has to agree with the single-row read and leave row 0 at its
                // default enable of 0.
                Assert.True(get.getAllGiftDiffNum(out steps, out enables, out r));
                Assert.Equal(120u, steps[4]); Assert.Equal(1u, enables[4]); Assert.Equal(0u, enables[0]);

                Assert.True(set.set09AutoReportDay(3, "0830", 1, out r));
                Assert.True(get.getAutoReportDay(out a, out s1, out b, out r)); Assert.Equal("0830", s1);
                Assert.True(set.set10Language(2, out r));
                Assert.True(get.getLanguage(out a, out r)); Assert.Equal(2u, a);
                Assert.True(set.set11OpenTime("070000", 1, out r));
                Assert.True(get.getOpenTime(out s1, out a, out r)); Assert.Equal("070000", s1);
                Assert.True(set.set12BATAlert(30, 1, out r));
                Assert.True(get.getBATAlert(out a, out b, out r)); Assert.Equal(30u, a);
                Assert.True(set.set19DIType(2, 4, 1, 1, 10, 5, out r));
                Assert.True(get.getDIType(2, out a, out b, out c, out d, out e, out r)); Assert.Equal(new[] { 4u, 1u, 1u, 10u, 5u }, new[] { a, b, c, d, e });
                Assert.True(set.set65Alert05(15, 1, out r));
                Assert.True(get.getAlert05(out a, out b, out r)); Assert.Equal(15u, a);
                Assert.True(set.set72HeaderEvtMsg(1, out r));
                Assert.True(get.get72HeaderEvtMsg(out a, out r)); Assert.Equal(1u, a);
                Assert.True(set.set75MailCharset("Big5", "QP", out r));
                Assert.True(get.getMailCharset(out s1, out s2, out r)); Assert.Equal("Big5", s1);
                Assert.True(set.set01SMSTime("20261213", "101500", 1, out r));
                Assert.True(get.getSMSTime(out s1, out s2, out r)); Assert.Equal(new[] { "20261213", "101500" }, new[] { s1, s2 });
                // The next-report and last-open values come from the unit's own state, not from
                // anything this test set.
                Assert.True(get.getSMSNextRptTime(out s1, out s2, out s3, out s4, out r)); Assert.Equal("20260102", s3);
                Assert.True(get.getLOpenTime(out s1, out s2, out s3, out s4, out s5, out s6, out r)); Assert.Equal("20260101", s5);
                Assert.True(set.setModbusTimeout(500, out r));
                Assert.True(get.getModbusTimeout(out a, out r)); Assert.Equal(500u, a);
                Assert.True(set.setEmail_ResetTime(12, out r));
                Assert.True(get.getEmail_ResetTime(out a, out r)); Assert.Equal(12u, a);
            }
        }

        [Fact]
        public void RecordsAreCountedReadAndDeleted()
        {
            using (Ui.StartFresh())
            {
                uint total, c1, c2, c3, c4, c5, c6, pho, evt, opt; string d1, t1, d2, t2;
                // Index 0 returns only the record count, and index 1 the first record. After reset
                // the unit holds one report record.
                Assert.True(get.getAutoRptRD(0, out total, out d1, out t1, out d2, out t2, out c1, out c2, out c3, out c4, out c5, out c6, out pho, out r));
                Assert.Equal(1u, total);
                Assert.True(get.getAutoRptRD(1, out total, out d1, out t1, out d2, out t2, out c1, out c2, out c3, out c4, out c5, out c6, out pho, out r));
                Assert.Equal("20260101", d1);
                Assert.True(get.getEventRD(1, out total, out d1, out t1, out evt, out pho, out opt, out r));
                Assert.Equal(1u, evt);

                // After both deletes the counts read 0, and reading record 1 fails.
                Assert.True(set.DeleteAptRD(out r));
                Assert.True(set.DeleteEventRD(out r));
                Assert.True(get.getAutoRptRD(0, out total, out d1, out t1, out d2, out t2, out c1, out c2, out c3, out c4, out c5, out c6, out pho, out r));
                Assert.Equal(0u, total);
                Assert.True(get.getEventRD(0, out total, out d1, out t1, out evt, out pho, out opt, out r));
                Assert.Equal(0u, total);
                Assert.False(get.getEventRD(1, out total, out d1, out t1, out evt, out pho, out opt, out r));
            }
        }

        [Fact]
        public void ControlCommandsAreAnsweredAndDefaultsPutTheSettingsBack()
        {
            using (Ui.StartFresh())
            {
                string name; uint id;
                // These commands only need to be acknowledged.
                Assert.True(set.setDOControl(0, "1", out r));
                Assert.True(set.set99MailTest(1, out r));
                Assert.True(set.set99Debug(1, out r));
                Assert.True(set.set99Debug(0, out r));
                Assert.True(set.setResetGT530(out r));
                // A changed machine ID is put back to "RTU-01" by setDefaultSettings.
                set.set00MachineID("Changed", 0, 3, out r);
                Assert.True(set.setDefaultSettings(out r));
                Assert.True(get.getMachineID(out name, out id, out r));
                Assert.Equal("RTU-01", name);
            }
        }

        [Fact]
        public void SimPinAndPasswordAreCheckedByTheUnit()
        {
            using (frmMain main = Ui.StartFresh())
            {
                int pin, puk, state; string pwd;
                // The two-output form gives the PIN and PUK counts, 3 and 10. The one-output form
                // gives a state, 0.
                Assert.True(get.getSPIC(out pin, out puk, out r)); Assert.Equal(new[] { 3, 10 }, new[] { pin, puk });
                Assert.True(get.getSPIC(out state, out r)); Assert.Equal(0, state);
                // setCPIN returns an int. The test expects 1 for "0000" and 0 for "1111", and with
                // "4321" as the second argument, 1 for "12345678" and 0 for "87654321".
                Assert.Equal(1, set.setCPIN("0000", null, out r));
                Assert.Equal(0, set.setCPIN("1111", null, out r));
                Assert.Equal(1, set.setCPIN("12345678", "4321", out r));
                Assert.Equal(0, set.setCPIN("87654321", "4321", out r));

                Assert.True(get.getPassword(out pwd, out r)); Assert.Equal("1234", pwd);
                // A new password is accepted only with the current one, "1234".
                Assert.False(set.set03NewPassword("0000", "5678", out r));
                Assert.True(set.set03NewPassword("1234", "5678", out r));
                // The main window still sends "1234", so after the change that login fails with
                // error code 1.
                Ui.Click(main, "btnLogin");
                Assert.Equal("Wrong password (error code 1).", Ui.Status(main));
                Ui.Get<TextBox>(main, "txtPassword").Text = "5678";
                Ui.Click(main, "btnLogin");
                Assert.Equal("Logged in.", Ui.Status(main));
                // Resetting puts the password back to "1234". Ui.Start logs in with Ui.Password
                // before StartFresh resets the unit, so a later test needs that password in place.
                Assert.True(set.setDefaultSettings(out r));
            }
        }
    }
}
