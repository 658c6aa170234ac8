/*
 * Reads settings and status from a device over the shared serial port frmMain.serialPort1, with
 * each method handling one command. A method writes an '@'-prefixed command ended by a carriage
 * return, reads the reply, splits it on the separator and treats field 2 as the status; on "OK" it
 * reads its values from field 3 onward. Values come back through out parameters, strReport holds
 * the raw reply or an exception message, and a bool (an int for getLogin) tells success. Replies
 * are matched to commands only by arrival order, so calls must not overlap on the port. The
 * description readers scan raw bytes up to CR LF, so their text may contain the separator.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;


namespace GPRS_Utility
{
    /// <summary>
    /// Holds no state apart from the separator and terminator fields below. Every method writes to
    /// and reads from the static port on frmMain, so the port has to be open and set up before any
    /// call. Otherwise the write throws, and the catch turns that into a false result with the
    /// exception text in strReport.
    /// </summary>
    public class CLSGetting
    {
        /// <summary>
        /// Used to build commands that take arguments and to rejoin split description fields. It
        /// must stay the same character as chrSplit, which splits replies and is matched in the
        /// byte scans; if they differ, commands and replies use different separators.
        /// </summary>
        public string strSplit = ";";
        public char chrSplit = ';';
        /// <summary>
        /// Appended to every command as its terminator. Replies end differently: ReadLine stops at
        /// the port's NewLine setting, while the byte-scanning description readers stop at a CR LF
        /// pair.
        /// </summary>
        private string strEnd = "\r";

        /// <summary>
        /// Sends the command and hands back the reply line untouched. No field is checked, so any
        /// line that arrives, even one with an error status, gives true. Only a failed write or
        /// read, such as a timeout, gives false, with the exception message in strReport.
        /// </summary>
        public bool getXXX(out string strReport)
        {
            try
            {
                frmMain.serialPort1.Write("@XXX" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                return true;
            }
            catch (Exception ex)
            {
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On an OK reply, field 3 is parsed as an integer and turned into a bool, so any nonzero
        /// value means true ("1" gives true, "0" gives false), and field 4 becomes PINStatus. A
        /// non-OK status or any exception gives false, with bFlag false and PINStatus -1.
        /// </summary>
        public bool getIsLoginFlag(out bool bFlag, out int PINStatus, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ISLOGIN" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                // Fields 0 and 1 are never read. A reply with fewer than three fields makes
                // strs[2] throw IndexOutOfRangeException, and the catch turns that into a false
                // result like any other failure.
                if (strs[2] == "OK")
                {
                    // Convert.ToInt32 throws on non-numeric text such as an empty field, so a
                    // malformed flag also ends in the catch, with both outputs reset.
                    bFlag = Convert.ToBoolean(Convert.ToInt32(strs[3]));
                    PINStatus = Convert.ToInt32(strs[4]);
                    return true;
                }
                bFlag = false;
                PINStatus = -1;
                return false;
            }
            catch (Exception ex)
            {
                strReport = ex.Message;
                bFlag = false;
                PINStatus = -1;
                return false;
            }
        }

        /// <summary>
        /// Unlike the other methods it returns an int: 1 when the device answers OK, -1 when it
        /// answers NO, and -2 for any other status or an exception. iPINErrorCode is read from
        /// field 3 for both OK and NO and is 0 for -2.
        /// </summary>
        public int getLogin(string strPwd, out int iPINErrorCode, out string strReport)
        {
            string[] strs;
            try
            {
                // The password goes into the command as a second field after the separator, e.g.
                // strPwd "abc" sends "@LOGIN;abc" plus CR. It is inserted as is, so a ';' inside
                // it becomes an extra field in the command.
                frmMain.serialPort1.Write("@LOGIN" + strSplit + strPwd + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    // OK and NO replies both carry a code in field 3, so the caller must check the
                    // return value to know which case the code belongs to.
                    iPINErrorCode = Convert.ToInt32(strs[3]);
                    return 1;
                }
                else if (strs[2] == "NO")
                {
                    iPINErrorCode = Convert.ToInt32(strs[3]);
                    return -1;
                }

                // An unrecognised status gives the same -2 and zero code as an exception. The two
                // cases differ only in strReport, which holds the reply line here and the
                // exception message there.
                iPINErrorCode = 0;
                return -2;
            }
            catch (Exception ex) 
            {
                iPINErrorCode = 0;
                strReport = ex.Message;
                return -2;
            }
        }

        /// <summary>
        /// Three outcomes are possible. OK fills the name from field 3 and the ID from field 4. NO
        /// or ER still returns true, with a null name and ID 1. Any other status returns false with
        /// ID 1. Only the exception path sets the ID to 0, so a 0 ID marks a failed exchange.
        /// </summary>
        public bool getMachineID(out string mName, out uint iDeviceID, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STAN" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    mName = strs[3];
                    // Convert.ToUInt32 throws on negative text or on a value above the 32-bit
                    // unsigned range, which sends control to the catch, where the ID becomes 0.
                    iDeviceID = Convert.ToUInt32(strs[4]);
                    return true;
                }
                else if (strs[2] == "NO" || strs[2] == "ER")
                {
                    // Returns true even though no name came back, so callers must test mName for
                    // null to tell an unset name from a real one.
                    mName = null;
                    iDeviceID = 1;
                    return true;
                }
                mName = null;
                iDeviceID = 1;
                return false;
            }
            catch (Exception ex)
            {
                mName = null;
                iDeviceID = 0;
                strReport = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Field 3 is returned as text without parsing, so whatever version string the device sends
        /// is passed through unchanged. A non-OK status or an exception gives null.
        /// </summary>
        public bool getFirmwareVer(out string strVer, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@FVER" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strVer = strs[3];
                    return true;
                }
                strVer = null;
                return false;
            }
            catch (Exception ex)
            {
                strVer = null;
                strReport = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Only strs[3] is taken, so a value that itself contains the separator would be cut at its
        /// first ';'. Non-OK replies and exceptions both give null.
        /// </summary>
        public bool getPassword(out string strPwd, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@PASS" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);

                if (strs[2] == "OK")
                {
                    strPwd = strs[3];
                    return true;
                }
                strPwd = null;
                return false;
            }
            catch (Exception ex)
            {
                strPwd = null;
                strReport = ex.Message;
                return false;
            }
        }

        public bool getCounterVal(uint iCh, out ulong iVal, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@CN" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iVal = Convert.ToUInt64(strs[3]);
                    return true;
                }
              
                iVal = 0;
                return false;
            }
            catch (Exception ex)
            { 
                iVal = 0;
                strReport = ex.Message;
                return false;
            }
        }
        
        /// <summary>
        /// One command returns six counters in fields 3 to 8, in order. If any field fails to
        /// parse, the catch resets all six outputs to 0, so a caller never sees a mix of parsed and
        /// stale values.
        /// </summary>
        public bool getCounterVal_All(out ulong iVal_1, out ulong iVal_2, out ulong iVal_3,
                                                                    out ulong iVal_4, out ulong iVal_5, out ulong iVal_6,
                                                                    out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ACTV" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iVal_1 = Convert.ToUInt64(strs[3]);
                    iVal_2 = Convert.ToUInt64(strs[4]);
                    iVal_3 = Convert.ToUInt64(strs[5]);
                    iVal_4 = Convert.ToUInt64(strs[6]);
                    iVal_5 = Convert.ToUInt64(strs[7]);
                    iVal_6 = Convert.ToUInt64(strs[8]);
                    return true;
                }

                // A non-OK reply clears all six counters with one chained assignment before
                // returning false.
                iVal_1 = iVal_2 = iVal_3 = iVal_4 = iVal_5 = iVal_6 = 0;
                return false;
            }
            catch (Exception ex)
            {
                iVal_1 = iVal_2 = iVal_3 = iVal_4 = iVal_5 = iVal_6 = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The array is created before the try, so even the failure paths return a non-null
        /// eight-element array.
        /// </summary>
        public bool getDIStatus_All(out bool[] bDI, out string strReport)
        {
            bDI = new bool[8];
            int i;
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@DIV" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    for (i = 0; i < 8; i++)
                    {
                        // Field i+3 feeds input i, so input 0 reads field 3 and input 7 reads
                        // field 10; any nonzero integer means on. A reply with fewer than eleven
                        // fields throws part way through the loop.
                        bDI[i] = Convert.ToBoolean(Convert.ToInt32(strs[i + 3]));
                    }
                    return true;
                }
                for (i = 0; i < 8; i++)
                {
                    bDI[i] = false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Clears any inputs already set before the exception hit a later field, so the
                // array is all false after a failure.
                for (i = 0; i < 8; i++)
                {
                    bDI[i] = false;
                }

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is the number text. Field 4 is read as a row of '0'/'1' characters that becomes
        /// a bit mask in RptAuthority. NO or ER still returns true, with a null number and an empty
        /// mask.
        /// </summary>
        public bool getPhoInfo(uint iNo, out string strNum, out uint RptAuthority, out string strReport)
        {
            string[] strs;
            int i;
            try
            {
                frmMain.serialPort1.Write("@PHO" + iNo + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strNum = strs[3];
                    RptAuthority = 0;
                    for (i = 0; i < 6; i++)
                    {
                        // Character i sets bit i, and any character other than '1' leaves its bit
                        // clear. For example, "101001" sets bits 0, 2 and 5, giving 1+4+32 = 37.
                        // Only the first six characters are read; a shorter field makes Substring
                        // throw, so the catch returns false.
                        if (strs[4].Substring(i, 1) == "1")
                        {
                            // The shift binds tighter than the OR, so this ORs in 1 shifted left
                            // by i.
                            RptAuthority = (uint)(RptAuthority | 0x1 << i);
                        }
                    }
                    return true;
                }
                else if (strs[2] == "NO" || strs[2] == "ER")
                {
                    strNum = null;
                    RptAuthority = 0;
                    return true;
                }
                strNum = null;
                RptAuthority = 0;
                return false;
            }
            catch (Exception ex)
            {
                strNum = null;
                RptAuthority = 0;
                strReport = ex.Message;
                return false;
            }
        }

        public bool getGiftDiffNum(uint iCounterNum, out uint iNum, out uint iEnb, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@CTALM" + iCounterNum + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iNum = Convert.ToUInt32(strs[3]);
                    iEnb = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iNum = 0;
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                iNum = 0;
                iEnb = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Both arrays are created before the try, so every path returns two six-element arrays. On
        /// OK, fields 3 to 8 each hold a pair joined by '-'.
        /// </summary>
        public bool getAllGiftDiffNum(out uint[] iNum, out uint[] iEnb, out string strReport)
        {
            iNum = new uint[6];
            iEnb = new uint[6];
            int i;
            string[] strs, strs2;
            try
            {
                frmMain.serialPort1.Write("@ACTALM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    for (i = 0; i <= 5; i++)
                    {
                        // For example, field "150-1" splits into "150" and "1", so iNum[i] is 150
                        // and iEnb[i] is 1. A field without a '-' has no second part, and strs2[1]
                        // throws.
                        strs2 = strs[3 + i].Split('-');
                        iNum[i] = Convert.ToUInt32(strs2[0]);
                        iEnb[i] = Convert.ToUInt32(strs2[1]);
                    }
                    return true;
                }

                for (i = 0; i <= 5; i++)
                {
                    iNum[i] = 0;
                    iEnb[i] = 0;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Resets every slot, including those already filled before a later field failed to
                // parse.
                for (i = 0; i <= 5; i++)
                {
                    iNum[i] = 0;
                    iEnb[i] = 0;
                }

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On OK, field 3 is the day and field 5 the enable value, both parsed as unsigned
        /// integers. Field 4 is kept as text, and failures return "000000" for it.
        /// </summary>
        public bool getAutoReportDay(out uint iDay, out string strHMD, out uint iEnb, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ADAY" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iDay = Convert.ToUInt32(strs[3]);

                    // String.Split never gives null elements, so in practice only an empty field
                    // takes the "000000" branch. A non-empty value passes through as is, whatever
                    // its length.
                    if (strs[4] == null || strs[4] == "")
                        strHMD = "000000";
                    else strHMD = strs[4];
                 
                    iEnb = Convert.ToUInt32(strs[5]);
                    return true;
                }
                iDay = 0;
                strHMD = "000000";
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                iDay = 0;
                strHMD = "000000";
                iEnb = 0;

                strReport = ex.Message;
                return false;
            }
        }

        public bool getBATAlert(out uint iPercent, out uint iEnb, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SETBAT" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iPercent = Convert.ToUInt32(strs[3]);
                    iEnb = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iPercent = 0;
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                iPercent = 0;
                iEnb = 0;

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3, 4 and 5 are parsed as unsigned integers for status, level and millivolts. Any
        /// failure gives 0 for all three, so a 0 voltage can also mean that nothing was read.
        /// </summary>
        public bool getBATInfo(out uint iStatus, out uint iLevel, out uint imV, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@BAT" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iStatus = Convert.ToUInt32(strs[3]);
                    iLevel = Convert.ToUInt32(strs[4]);
                    imV = Convert.ToUInt32(strs[5]);
                    return true;
                }
                iStatus = 0;
                iLevel = 0;
                imV = 0;
                return false;
            }
            catch
                (Exception ex)
            {
                iStatus = 0;
                iLevel = 0;
                imV = 0;

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as an unsigned language number. A non-OK reply and an exception both
        /// give 0, which is indistinguishable from a real 0 except by the return value.
        /// </summary>
        public bool getLanguage(out uint iLangID, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@LANG" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iLangID = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iLangID = 0;
                return false;
            }
            catch (Exception ex)
            {
                iLangID = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The time in field 3 is returned as raw text and not parsed, while field 4 is parsed as
        /// the enable value. A failure gives a null time and 0.
        /// </summary>
        public bool getOpenTime(out string strTime, out uint iEnb, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STR" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strTime = strs[3];
                    iEnb = Convert.ToUInt32(strs[4]);
                    return true;
                }
                strTime = null;
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                strTime = null;
                iEnb = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is the minute count and field 4 the enable value. A non-numeric or negative
        /// field throws, and the catch zeroes both.
        /// </summary>
        public bool getAlert05(out uint iMin, out uint iEnb, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ALERT5" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iMin = Convert.ToUInt32(strs[3]);
                    iEnb = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iMin = 0;
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                iMin = 0;
                iEnb = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns field 3 parsed as an unsigned integer, or 0 with false on any failure.
        /// </summary>
        public bool get72HeaderEvtMsg(out uint iTitle, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@HEVT" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iTitle = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iTitle = 0;
                return false;
            }
            catch
                (Exception ex)
            {
                iTitle = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// NO and ER count as answered: the method returns true with an empty number. Only an
        /// unknown status or an exception returns false, so callers must test for an empty string
        /// to spot a missing SIM number.
        /// </summary>
        public bool getSIMNumber(out string strSIMNum, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SIMNUM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strSIMNum = strs[3];
                    return true;
                }
                else if (strs[2] == "NO" || strs[2] == "ER")
                {
                    strSIMNum = "";
                    return true;
                }
                strSIMNum = "";
                return false;
            }
            catch (Exception ex)
            {
                strSIMNum = "";
                strReport = ex.Message;
                return false ;
            }
        }

        /// <summary>
        /// The channel is appended straight after the command. On OK, fields 3 to 7 give type, DO
        /// enable, DO channel, seconds and DI hold seconds, in that order. All five are 0 on
        /// failure; the catch assigns strReport in the middle of resetting them, which does not
        /// change the outcome.
        /// </summary>
        public bool getDIType(uint iCh, out uint iType, out uint iIsDoEnb, out uint iDOCh, out uint iSec, out uint iDIHoldSec, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@DIS" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iType = Convert.ToUInt32(strs[3]);
                    iIsDoEnb = Convert.ToUInt32(strs[4]);
                    iDOCh = Convert.ToUInt32(strs[5]);
                    iSec = Convert.ToUInt32(strs[6]);
                    iDIHoldSec = Convert.ToUInt32(strs[7]);

                    return true;
                }
                iType = 0;
                iIsDoEnb = 0;
                iDOCh = 0;
                iSec = 0;
                iDIHoldSec = 0;
                return false;
            }
            catch (Exception ex)
            {
                iType = 0;
                iIsDoEnb = 0;
                iDOCh = 0;
                iSec = 0;
                strReport = ex.Message;
                iDIHoldSec = 0;

                return false;
            }
        }

        /// <summary>
        /// Reads the reply byte by byte instead of with ReadLine, so the description after the
        /// status header can contain the separator. The scan records where the header ends, stops
        /// at CR LF, and then cuts the buffer into header and description.
        /// </summary>
        public bool getDIDescription(uint iCh, out string strDescription, out string strReport)
        {
            int c;
            byte[] bResult;
            int i, j;
            string strs;
            string[] strs2;
            int size;
            try
            {
                frmMain.serialPort1.Write("@DINE" + iCh + strEnd);
                // The reply must fit in 200 bytes. A longer one makes the index run past the
                // buffer; the resulting exception lands in the catch, and the method returns
                // false.
                bResult = new byte[200];
                i = 0;                
                j = 0;
                // Every byte is stored before it is tested, so the checks below look back at bytes
                // already in the buffer.
                while ((c = frmMain.serialPort1.ReadByte()) >= 0)
                {
                    bResult[i] = Convert.ToByte(c);
                    // A separator preceded by 0x4F 0x4B (ASCII "OK") marks the status field. j is
                    // set two bytes further on, which assumes the field after "OK;" is one
                    // character followed by its separator.
                    if (c == Convert.ToByte(chrSplit))
                    {
                        if (bResult[i - 1] == 0x4B)
                        {
                            if (bResult[i - 2] == 0x4F)
                            {
                                j = i + 2;
                            }
                        }
                    }
                    // LF preceded by CR ends the reply. Both bytes are zeroed, and i is stepped
                    // back onto the CR, so i becomes the count of bytes before the CR.
                    if (c == 0x0A)
                    {
                        if (bResult[i - 1] == 0x0D)
                        {
                            bResult[i] = 0;
                            bResult[i - 1] = 0;
                            i--;
                            break;
                        }
                    }
                    i++;
                }

                // The header is bytes 0 to j, e.g. "1;2;OK;0;" for the reply above. If "OK;" never
                // appeared, j is still 0 and the header is the whole reply, e.g. "1;2;ER".
                strs = System.Text.Encoding.ASCII.GetString(bResult, 0, j > 0 ? j + 1 : i);
                strs2 = strs.Split(chrSplit);

                if (strs2[2] == "OK")
                {
                    // Example reply "1;2;OK;0;AB" plus CR LF: the ';' at index 6 sets j to 8, the
                    // CR sits at index 11, so i is 11. The description starts at index 9 with size
                    // 11-9 = 2, giving "AB".
                    size = i - (j + 1);
                    strDescription = System.Text.Encoding.ASCII.GetString(bResult, j + 1, size);
                    strReport = strs + strDescription;
                    return true;
                }
                else if (strs2[2] == "ER" || strs2[2] == "NO")
                {
                    strDescription = "";
                    strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);
                    return true;
                }
                // Any other status returns false but still reports the raw reply, so the caller
                // can see what the device sent.
                strDescription = "";
                strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);

                return false;
            }
            catch (Exception ex)
            {
                strDescription = "";
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads an output description by the same byte scan as getDIDescription: "OK;" sets the
        /// header end, CR LF ends the reply, and the bytes between become the description. The
        /// 200-byte buffer limit and the empty-string results for ER and NO are the same as well.
        /// </summary>
        public bool getDODescription(uint iCh, out string strDescription, out string strReport)
        {
            int c;
            byte[] bResult;
            int i, j;
            string strs;
            string[] strs2;
            int size;
            try
            {
                frmMain.serialPort1.Write("@DONE" + iCh + strEnd);
                bResult = new byte[200];
                i = 0;
                j = 0;

                // The loop body matches getDIDescription step for step, so a change to how the
                // reply is framed must be made in both methods and in getEventMsg.
                while ((c = frmMain.serialPort1.ReadByte()) >= 0)
                {     
                    bResult[i] = Convert.ToByte(c);
                    if (c == Convert.ToByte(chrSplit))
                    {
                        if (bResult[i - 1] == 0x4B)
                        {
                            if (bResult[i - 2] == 0x4F)
                            {
                                j = i + 2;
                            }
                        }
                    }
            
                    if (c == 0x0A)
                    {
                        if (bResult[i - 1] == 0x0D)
                        {
                            bResult[i] = 0;
                            bResult[i - 1] = 0;
                            i--;
                            break;
                        }
                    }
                    i++;
                }

                strs = System.Text.Encoding.ASCII.GetString(bResult, 0, j > 0 ? j + 1 : i);
                strs2 = strs.Split(chrSplit);

                if (strs2[2] == "OK")
                {
                    size = i - (j + 1);
                    strDescription = System.Text.Encoding.ASCII.GetString(bResult, j + 1, size);
                    strReport = strs + strDescription;
                    return true;
                }
                else if (strs2[2] == "ER" || strs2[2] == "NO")
                {
                    strDescription = "";
                    strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);
                    return true;
                }
                strDescription = "";
                strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);

                return false;
            }
            catch (Exception ex)
            {
                strDescription = "";
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// This variant reads the reply as one line. Field 3 selects the format: 1 means field 4 is
        /// hex text for a UTF-16 description, and any other value means the description is plain
        /// text in fields 4 onward. NO or ER returns true with both outputs null.
        /// </summary>
        public bool getDIDescriptionU(uint iCh, out string strDescription, out string strReport)
        {
            int i;
            string[] strs;
            int iLang;
            byte hbit, lbit;
            byte[] bResult;
            
            try
            {
                frmMain.serialPort1.Write("@DINU" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iLang = Convert.ToInt32(strs[3]);
                    if (iLang == 1)
                    {
                        // The hex text is copied into a byte array of the same length, and each
                        // pair of characters is then decoded back into the front half of that same
                        // array.
                        bResult = new byte[strs[4].Length];
                        System.Text.Encoding.ASCII.GetBytes(strs[4], 0, strs[4].Length, bResult, 0);
                        for (i = 0; i < strs[4].Length; i += 2) 
                        {
                            // A character below '0'+10 gives its digit value; any other is taken
                            // as an upper-case hex letter, where subtracting 0x37 maps 'A' (0x41)
                            // to 10. For "4F", '4' gives 4 and 'F' gives 15, so the byte is 0x4F.
                            hbit = bResult[i] - 0x30 < 0x0A ? (byte)(bResult[i] - 0x30) : (byte)(bResult[i] - 0x37);
                            lbit = bResult[i + 1] - 0x30 < 0x0A ? (byte)(bResult[i + 1] - 0x30) : (byte)(bResult[i + 1] - 0x37);
                            // The write goes to index i/2, which never passes the read position i,
                            // so no unread character is overwritten. An odd-length field makes
                            // bResult[i+1] run past the end, which throws into the catch.
                            bResult[i/ 2] = (byte)(((hbit << 4)) + lbit);
                        }

                        // Zeroes the now-unused back half of the array, which still holds hex
                        // characters.
                        i = strs[4].Length / 2;
                        for (; i < strs[4].Length; i++)
                        {
                            bResult[i] = 0;
                        }

                        // Decodes the first Length/2 bytes as UTF-16 little-endian. For example,
                        // "41004200" decodes to bytes 41 00 42 00 and gives "AB".
                        strDescription = System.Text.Encoding.Unicode.GetString(bResult, 0, bResult.Length / 2);
                    }
                    else
                    {
                        // Split cut the description at every ';', so fields 4 onward are rejoined
                        // with the separator, e.g. fields "a" and "b" give "a;b". If the reply
                        // ends at field 3, the loop does not run and the description stays null.
                        strDescription = null;
                        for (i = 4; i < strs.Length; i++)
                        {
                            if (i != strs.Length - 1)
                            {
                                strDescription = strDescription + strs[i] + strSplit;
                            }
                            else
                            {
                                strDescription = strDescription + strs[i];
                            }
                        }
                    }
                  
                    return true;
                }
                else if (strs[2] == "ER" || strs[2] == "NO")
                {
                    // Unlike the OK path, ER and NO also null out strReport, so callers see no raw
                    // reply for an unset description.
                    strDescription = null;
                    strReport = null;
                    return true;
                }
                strDescription = null;
                strReport = null;
                return false;
            }
            catch (Exception ex)
            {
                strDescription = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same logic as getDIDescriptionU for an output channel: hex UTF-16 when field 3 is 1,
        /// rejoined plain text otherwise, and null outputs for ER or NO.
        /// </summary>
        public bool getDODescriptionU(uint iCh, out string strDescription, out string strReport)
        {
            int i;
            string[] strs;
            int iLang;
            byte hbit, lbit;
            byte[] bResult;

            try
            {
                frmMain.serialPort1.Write("@DONU" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iLang = Convert.ToInt32(strs[3]);
                    if (iLang == 1)
                    {
                        bResult = new byte[strs[4].Length];
                        System.Text.Encoding.ASCII.GetBytes(strs[4], 0, strs[4].Length, bResult, 0);
                        // The decode writes each byte at i/2, behind the read position. An
                        // odd-length or lower-case hex field breaks it in the same way as the
                        // input variant.
                        for (i = 0; i < strs[4].Length; i += 2)
                        {
                            hbit = bResult[i] - 0x30 < 0x0A ? (byte)(bResult[i] - 0x30) : (byte)(bResult[i] - 0x37);
                            lbit = bResult[i + 1] - 0x30 < 0x0A ? (byte)(bResult[i + 1] - 0x30) : (byte)(bResult[i + 1] - 0x37);
                            bResult[i / 2] = (byte)(((hbit << 4)) + lbit);
                        }

                        i = strs[4].Length / 2;
                        for (; i < strs[4].Length; i++)
                        {
                            bResult[i] = 0;
                        }

                        strDescription = System.Text.Encoding.Unicode.GetString(bResult, 0, bResult.Length / 2);
                    }
                    else
                    {
                        // Rejoins fields 4 onward so a description containing ';' comes back
                        // whole.
                        strDescription = null;
                        for (i = 4; i < strs.Length; i++)
                        {
                            if (i != strs.Length - 1)
                            {
                                strDescription = strDescription + strs[i] + strSplit;
                            }
                            else
                            {
                                strDescription = strDescription + strs[i];
                            }
                        }
                    }

                    return true;
                }
                else if (strs[2] == "ER" || strs[2] == "NO")
                {
                    strDescription = null;
                    strReport = null;
                    return true;
                }
                strDescription = null;
                strReport = null;
                return false;
            }
            catch (Exception ex)
            {
                strDescription = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Uses the same byte scan as getDIDescription, but with a 256-byte buffer, and it returns
        /// null rather than an empty string for ER and NO. Callers that compare with "" must allow
        /// for that difference.
        /// </summary>
        public bool getEventMsg(uint iCh, out string strDescription, out string strReport)
        {
            int c;
            byte[] bResult;
            int i, j;
            string[] strs;
            string strComData;
            int size;
            try
            {
                frmMain.serialPort1.Write("@EVTE" + iCh + strEnd);
                
                bResult = new byte[256];
                i = 0;
                
                j = 0;
                while ((c = frmMain.serialPort1.ReadByte()) >= 0)
                {
               
                    bResult[i] = Convert.ToByte(c);

                    if (c == Convert.ToByte(chrSplit))
                    {
                        if (bResult[i - 1] == 0x4B)
                        {
                            if (bResult[i - 2] == 0x4F)
                            {
                                // As in the other scans, the description is taken to start two
                                // bytes past the separator that follows "OK".
                                j = i + 2;
                            }
                        }
                    }

                    if (c == 0x0A)
                    {
                        if (bResult[i - 1] == 0x0D)
                        {
                            bResult[i] = 0;
                            bResult[i - 1] = 0;
                            i--;
                            break;
                        }
                    }

                    i++;
                }

                strComData = System.Text.Encoding.ASCII.GetString(bResult, 0, j > 0 ? j + 1 : i);
                strs = strComData.Split(chrSplit);

                if (strs[2] == "OK")
                {
                    // The size is the count of bytes from one past j up to the CR, e.g. j 8 and i
                    // 11 give 2 bytes.
                    size = i - (j + 1);
                    strDescription = System.Text.Encoding.ASCII.GetString(bResult, j + 1, size);
                    strReport = strComData + strDescription;
                    return true;
                }
                else if (strs[2] == "ER" || strs[2] == "NO")
                {
                    strDescription = null;
                    strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);
                    return true;
                }
                strDescription = null;
                strReport = System.Text.Encoding.ASCII.GetString(bResult, 0, i);

                return false;
            }
            catch (Exception ex)
            {
                strDescription = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Event text variant that reads a single line: field 3 equal to 1 means field 4 is
        /// hex-encoded UTF-16, otherwise fields 4 onward are rejoined as plain text.
        /// </summary>
        public bool getEventMsgU(uint iCh, out string strDescription, out string strReport)
        {
            int i;
            string[] strs;
            int iLang;
            byte hbit, lbit;
            byte[] bResult;

            try
            {
                frmMain.serialPort1.Write("@EVTU" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iLang = Convert.ToInt32(strs[3]);
                    if (iLang == 1)
                    {
                        bResult = new byte[strs[4].Length];
                        System.Text.Encoding.ASCII.GetBytes(strs[4], 0, strs[4].Length, bResult, 0);
                        for (i = 0; i < strs[4].Length; i += 2)
                        {
                            hbit = bResult[i] - 0x30 < 0x0A ? (byte)(bResult[i] - 0x30) : (byte)(bResult[i] - 0x37);
                            lbit = bResult[i + 1] - 0x30 < 0x0A ? (byte)(bResult[i + 1] - 0x30) : (byte)(bResult[i + 1] - 0x37);
                            // Each pair of hex characters becomes one byte at i/2, e.g. "41" gives
                            // 0x41.
                            bResult[i / 2] = (byte)(((hbit << 4)) + lbit);
                        }

                        i = strs[4].Length / 2;
                        for (; i < strs[4].Length; i++)
                        {
                            bResult[i] = 0;
                        }

                        // Decodes Length/2 bytes as UTF-16, so 2N hex characters give N/2
                        // characters.
                        strDescription = System.Text.Encoding.Unicode.GetString(bResult, 0, bResult.Length / 2);
                    }
                    else
                    {
                        strDescription = null;
                        for (i = 4; i < strs.Length; i++)
                        {
                            if (i != strs.Length - 1)
                            {
                                strDescription = strDescription + strs[i] + strSplit;
                            }
                            else
                            {
                                strDescription = strDescription + strs[i];
                            }
                        }
                    }
                    return true;
                }
                else if (strs[2] == "ER" || strs[2] == "NO")
                {
                    // ER or NO returns true with the marker text "(-CLR)" as the description, and
                    // strReport keeps the raw reply. This differs from the DI and DO variants,
                    // which return null for both.
                    strDescription = "(-CLR)";
                    return true;
                }
                // An unrecognised status nulls both outputs and returns false.
                strDescription = null;
                strReport = null;
                return false;
            }
            catch (Exception ex)
            {
                strDescription = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is the date text and field 4 the time text, both passed through unparsed. A
        /// failure gives null for both.
        /// </summary>
        public bool getSMSTime(out string strYMD, out string strHMS, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@TIME" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strYMD = strs[3];
                    strHMS = strs[4];
                    return true;
                }
                strYMD = null;
                strHMS = null;
                return false;
            }
            catch (Exception ex)
            {
                strYMD = null;
                strHMS = null;
                strReport = ex.Message;
                return false;
            }
        }
      
        /// <summary>
        /// Returns two date and time pairs from fields 3/4 and 5/6 as raw text. Every output is
        /// null if the status is not OK or the exchange throws.
        /// </summary>
        public bool getSMSNextRptTime(out string strYMD1, out string strHMS1, out string strYMD2, out string strHMS2, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@NPTTM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strYMD1 = strs[3];
                    strHMS1 = strs[4];
                    strYMD2 = strs[5];
                    strHMS2 = strs[6];
                    return true;
                }
                strYMD1 = null;
                strHMS1 = null;
                strYMD2 = null;
                strHMS2 = null;
                return false;
            }
            catch (Exception ex)
            {
                strYMD1 = null;
                strHMS1 = null;
                strYMD2 = null;
                strHMS2 = null;
                strReport = ex.Message;
                return false;
            }
        }
        
        /// <summary>
        /// Returns three date and time pairs from fields 3 to 8 in order, unparsed. A reply with
        /// fewer than nine fields throws and nulls all six.
        /// </summary>
        public bool getLOpenTime(out string strYMD1, out string strHMS1, out string strYMD2, out string strHMS2, out string strYMD3, out string strHMS3, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@LSTRTM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strYMD1 = strs[3];
                    strHMS1 = strs[4];
                    strYMD2 = strs[5];
                    strHMS2 = strs[6];
                    strYMD3 = strs[7];
                    strHMS3 = strs[8];
                    return true;
                }
                strYMD1 = null;
                strHMS1 = null;
                strYMD2 = null;
                strHMS2 = null;
                strYMD3 = null;
                strHMS3 = null;
                return false;
            }
            catch (Exception ex)
            {
                strYMD1 = null;
                strHMS1 = null;
                strYMD2 = null;
                strHMS2 = null;
                strYMD3 = null;
                strHMS3 = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// iNum chooses the mode. 0 asks for the record count, which comes back in field 4. Any
        /// other value asks for that record, whose times and values are in fields 4 to 14. The
        /// outputs not used by the chosen mode are set to null or 0.
        /// </summary>
        public bool getAutoRptRD(uint iNum, out uint itotalNum, out string strRptYMD, out string strRptHMS, 
                                                            out string strLtYMD, out string strLtHMS,
                                                            out uint iC1, out uint iC2, out uint iC3, out uint iC4, out uint iC5, out uint iC6,
                                                            out uint iPhoNum, out string strReport) 
        {
            string[] strs;
            try
            {
                // Unlike the channel commands, a separator comes between command and index, e.g.
                // iNum 5 sends "@ARPT;5" plus CR.
                frmMain.serialPort1.Write("@ARPT"+strSplit+iNum+strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    if (iNum == 0)
                    {
                        // Field 3 is skipped in both modes; the count is read from field 4.
                        itotalNum = Convert.ToUInt32(strs[4]);
                        strRptYMD = null;
                        strRptHMS = null;
                        strLtYMD = null;
                        strLtHMS = null;
                        iC1 = 0;
                        iC2 = 0;
                        iC3 = 0;
                        iC4 = 0;
                        iC5 = 0;
                        iC6 = 0;
                        iPhoNum = 0;
                    }
                    else
                    {
                        // In record mode itotalNum is 0, so the count has to come from an earlier
                        // call with iNum 0.
                        itotalNum = 0;
                        strRptYMD = strs[4];
                        strRptHMS = strs[5];
                        strLtYMD = strs[6];
                        strLtHMS = strs[7];

                        // The six counter values are in fields 8 to 13 and the phone number index
                        // in field 14. Any of them failing to parse throws and resets every
                        // output.
                        iC1 = Convert.ToUInt32(strs[8]);
                        iC2 = Convert.ToUInt32(strs[9]);
                        iC3 = Convert.ToUInt32(strs[10]);
                        iC4 = Convert.ToUInt32(strs[11]);
                        iC5 = Convert.ToUInt32(strs[12]);
                        iC6 = Convert.ToUInt32(strs[13]);

                        iPhoNum = Convert.ToUInt32(strs[14]);
                    }
                   
                    return true;
                }
                itotalNum = 0;
                strRptYMD = null;
                strRptHMS = null;
                strLtYMD = null;
                strLtHMS = null;
                iC1 = 0;
                iC2 = 0;
                iC3 = 0;
                iC4 = 0;
                iC5 = 0;
                iC6 = 0;
                iPhoNum = 0;

                return false;
            }
            catch (Exception ex)
            {
                itotalNum = 0;
                strRptYMD = null;
                strRptHMS = null;
                strLtYMD = null;
                strLtHMS = null;
                iC1 = 0;
                iC2 = 0;
                iC3 = 0;
                iC4 = 0;
                iC5 = 0;
                iC6 = 0;
                iPhoNum = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same two modes as getAutoRptRD. iNum 0 returns the count from field 4. Any
        /// other value returns that event record: date and time from fields 4 and 5, then event
        /// number, phone number and option number from fields 6 to 8.
        /// </summary>
        public bool getEventRD(uint iNum, out uint itotalNum, out string strRptYMD, out string strRptHMS,
                                                       out uint iEventNo,  out uint iPhoNum,
                                                       out uint iOptionNum, out string strReport)
        {
            string[] strs;
            try
            {
                // The index goes after a separator, e.g. 3 sends "@RDEVT;3" plus CR.
                frmMain.serialPort1.Write("@RDEVT" + strSplit + iNum + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    if (iNum == 0)
                    {
                        itotalNum = Convert.ToUInt32(strs[4]);
                        strRptYMD = null;
                        strRptHMS = null;
                        iEventNo = 0;
                        iPhoNum = 0;
                        iOptionNum = 0;
                    }
                    else
                    {
                        itotalNum = 0;
                        strRptYMD = strs[4];
                        strRptHMS = strs[5];
                        iEventNo = Convert.ToUInt32(strs[6]);
                        iPhoNum = Convert.ToUInt32(strs[7]);
                        iOptionNum = Convert.ToUInt32(strs[8]);
                    }
                    return true;
                }
                itotalNum = 0;
                strRptYMD = null;
                strRptHMS = null;
                iEventNo = 0;
                iPhoNum = 0;
                iOptionNum = 0;

                return false;
            }
            catch (Exception ex)
            {
                itotalNum = 0;
                strRptYMD = null;
                strRptHMS = null;
                iEventNo = 0;
                iPhoNum = 0;
                iOptionNum = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as a signed integer, so negative strength values pass; any failure
        /// gives 0.
        /// </summary>
        public bool getCSQ(out int iStrength, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SIG" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iStrength = Convert.ToInt32(strs[3]);
                    return true;
                }
                iStrength = 0;
                return false;
            }
            catch (Exception ex)
            {
                iStrength = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On OK, field 3 is a number and field 4 its text. Both the non-OK path and the exception
        /// path give 8 and "Timeout", so a caller cannot tell those two apart from these outputs
        /// alone.
        /// </summary>
        public bool getCSQType(out int iSigType, out string strSigType, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@UREG" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iSigType = Convert.ToInt32(strs[3]);
                    strSigType = strs[4];

                    return true;
                }
                iSigType = 8;
                strSigType = "Timeout";

                return false;
            }
            catch (Exception ex)
            {
                iSigType = 8;
                strSigType = "Timeout";
                strReport = ex.Message;
                return false;
            }
        }

        public bool getRcpto(int iCh, out string strAddr, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@RCPTO" + iCh + strSplit + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strAddr = strs[3];
                    return true;
                }
                else if (strs[2] == "ER")
                {
                    strAddr = "";
                    return true;
                }
                strAddr = "";
                return false;
            }
            catch (Exception ex)
            {
                strAddr = null;
                strReport = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// ER counts as an empty but valid answer. Any other non-OK status gives null with false,
        /// as does an exception.
        /// </summary>
        public bool getMailFrom(out string strAddr, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MFROM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strAddr = strs[3];
                    return true;
                }
                else if (strs[2] == "ER")
                {
                    strAddr = "";
                    return true;
                }
                strAddr = null;
                return false;
            }
            catch (Exception ex)
            {
                strAddr = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3 and 4 are the character set and encoding names, returned as text. A failure
        /// gives null for both.
        /// </summary>
        public bool getMailCharset(out string strCharSet, out string strEncode, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MCSET" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strCharSet = strs[3];
                    strEncode = strs[4];
                    return true;
                }
                strCharSet = null;
                strEncode = null;
                return false;
            }
            catch (Exception ex)
            {
                strCharSet = null;
                strEncode = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On OK, fields 3 and 4 are returned as text and field 5 is parsed as the port. A failure
        /// gives empty strings and port 25.
        /// </summary>
        public bool getMailSvrIP(out string strIP, out string strDN, out uint iPort, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SVRIP" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strIP = strs[3];
                    strDN = strs[4];
                    iPort = Convert.ToUInt32(strs[5]);
                    return true;
                }
                strIP = "";
                strDN = "";
                iPort = 25;
                return false;
            }
            catch (Exception ex)
            {
                strIP = "";
                strDN = "";
                iPort = 25;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3 and 4 are returned as the primary and secondary DNS text. Both fail to empty
        /// strings.
        /// </summary>
        public bool getGPRS_DNS(out string strPDNS, out string strSDNS, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@DNS" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strPDNS = strs[3];
                    strSDNS = strs[4];
                    return true;
                }
                strPDNS = "";
                strSDNS = "";
                return false;
            }
            catch (Exception ex)
            {
                strPDNS = "";
                strSDNS = "";

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3 to 5 are returned as text. A non-OK reply gives empty strings but an exception
        /// gives nulls, so callers must handle both.
        /// </summary>
        public bool getGPRS_APN(out string strAPN, out string strName, out string strPwd, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@APN" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strAPN = strs[3];
                    strName = strs[4];
                    strPwd = strs[5];
                    return true;
                }
                strAPN = "";
                strName = "";
                strPwd = "";
                return false;
            }
            catch (Exception ex)
            {
                strAPN = null;
                strName = null;
                strPwd = null;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as an unsigned scan time, and any failure gives 0.
        /// </summary>
        public bool getIO_ScanTime(out uint iScanTm, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@IOSCAN" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iScanTm = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iScanTm = 0;
                return false;
            }
            catch (Exception ex)
            {
                iScanTm = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is the send time and field 4 the heartbeat time, both unsigned. Both reset to 0
        /// on failure.
        /// </summary>
        public bool getRTU_UpdateTime(out uint iSendTm, out uint iHbeatTm, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@RTUTM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iSendTm = Convert.ToUInt32(strs[3]);
                    iHbeatTm = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iSendTm = 0;
                iHbeatTm = 0;
                return false;
            }
            catch (Exception ex)
            {
                iSendTm = 0; 
                iHbeatTm = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as an unsigned mode number, or 0 with false on failure.
        /// </summary>
        public bool getFuntionMode(out uint iMode, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MODE" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iMode = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iMode = 0;
                return false;
            }
            catch (Exception ex)
            {
                iMode = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as a signed type and fields 4 and 5 are returned as text. All three
        /// reset to 0 or "" on failure.
        /// </summary>
        public bool getAuth_Login(out int iAuthType, out string strUser, out string strPwd, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@AUTH" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iAuthType = Convert.ToInt32(strs[3]);
                    strUser = strs[4];
                    strPwd = strs[5];
                    return true;
                }
                iAuthType = 0;
                strUser = "";
                strPwd = "";
                return false;
            }
            catch (Exception ex)
            {
                iAuthType = 0;
                strUser = "";
                strPwd = "";
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// On OK, field 3 is the name and fields 4 to 15 are twelve unsigned values in parameter
        /// order. ER returns true with every output zero or empty; only an exception gives a null
        /// name.
        /// </summary>
        public bool getModbusDev(int iCh, out string strName, out uint iNameID, out uint iID, out uint iDIAddr, out uint iDOAddr,
                                                 out uint iAIAddr, out uint iAOAddr,
                                                 out uint iDICh, out uint iDOCh, out uint iAICh, out uint iAOCh,
                                                 out uint iAIDformat, out uint iAODformat, out string strReport)
        {
            string[] strs;
            try
            {
                // The channel is followed by a trailing separator, as in getRcpto.
                frmMain.serialPort1.Write("@MDEV" + iCh + strSplit + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strName = strs[3];
                    iNameID = Convert.ToUInt32(strs[4]);
                    iID = Convert.ToUInt32(strs[5]);
                    iDIAddr = Convert.ToUInt32(strs[6]);
                    iDOAddr = Convert.ToUInt32(strs[7]);
                    iAIAddr = Convert.ToUInt32(strs[8]);
                    iAOAddr = Convert.ToUInt32(strs[9]);

                    // Channel counts follow the four addresses, then the two data formats. A reply
                    // shorter than sixteen fields throws at the first missing index.
                    iDICh = Convert.ToUInt32(strs[10]);
                    iDOCh = Convert.ToUInt32(strs[11]);
                    iAICh = Convert.ToUInt32(strs[12]);
                    iAOCh = Convert.ToUInt32(strs[13]);

                    iAIDformat = Convert.ToUInt32(strs[14]);
                    iAODformat = Convert.ToUInt32(strs[15]);

                    return true;
                }
                else if (strs[2] == "ER")
                {
                    strName = "";
                    iNameID = 0;
                    iID = 0;
                    iDIAddr = 0;
                    iDOAddr = 0;
                    iAIAddr = 0;
                    iAOAddr = 0;

                    iDICh = 0;
                    iDOCh = 0;
                    iAICh = 0;
                    iAOCh = 0;

                    iAIDformat = 0;
                    iAODformat = 0;
                    return true;
                }
                strName = "";
                iNameID = 0;
                iID = 0;
                iDIAddr = 0;
                iDOAddr = 0;
                iAIAddr = 0;
                iAOAddr = 0;

                iDICh = 0;
                iDOCh = 0;
                iAICh = 0;
                iAOCh = 0;

                iAIDformat = 0;
                iAODformat = 0;
                return false;
            }
            catch (Exception ex)
            {
                strName = null; 
                iNameID = 0;
                iID = 0;
                iDIAddr = 0;
                iDOAddr = 0;
                iAIAddr = 0;
                iAOAddr = 0;

                iDICh = 0;
                iDOCh = 0;
                iAICh = 0;
                iAOCh = 0;

                iAIDformat = 0;
                iAODformat = 0;
                strReport = ex.Message;
                return false;
            }
        }

        public bool getModbusAIO(int iCh, uint iType, uint iTypeCh,
                                                 out uint iResolution, out uint iDotNum, out int iMin, out int iMax, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MAIO" + iCh + strSplit + iType + strSplit + iTypeCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iType = Convert.ToUInt32(strs[3]);
                    iTypeCh = Convert.ToUInt32(strs[4]);
                    // Fields 5 and 6 are unsigned, while the limits in fields 7 and 8 are parsed
                    // as signed, so negative limits are accepted.
                    iResolution = Convert.ToUInt32(strs[5]);
                    iDotNum = Convert.ToUInt32(strs[6]);
                    iMin = Convert.ToInt32(strs[7]);
                    iMax = Convert.ToInt32(strs[8]);

                    return true;
                }
                else if (strs[2] == "ER")
                {
                    iType = 0;
                    iTypeCh = 0;
                    iResolution = 0;
                    iDotNum = 0;
                    iMin = 0;
                    iMax = 0;
                    return true;
                }
                iType = 0;
                iTypeCh = 0;
                iResolution = 0;
                iDotNum = 0;
                iMin = 0;
                iMax = 0;
                return false;
            }
            catch (Exception ex)
            {
                iType = 0;
                iTypeCh = 0;
                iResolution = 0;
                iDotNum = 0;
                iMin = 0;
                iMax = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3 and 4 are parsed as the two sizes. A failure returns 600 and 1210, not zeros,
        /// so callers get usable values even without a reply.
        /// </summary>
        public bool getFileSize(out uint iAttaSize, out uint iEmailSize, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SFILE" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {

                    iAttaSize = Convert.ToUInt32(strs[3]);
                    iEmailSize = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iAttaSize = 600;
                iEmailSize = 1210;
                return false;
            }
            catch (Exception ex)
            {
                iAttaSize = 600;
                iEmailSize = 1210;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as the enable value, or 0 with false.
        /// </summary>
        public bool getGPS(out uint iEnb, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@GPS" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iEnb = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iEnb = 0;
                return false;
            }
            catch (Exception ex)
            {
                iEnb = 0;
                strReport = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// NO and ER return true with an empty subject. Only an unknown status or an exception
        /// returns false.
        /// </summary>
        public bool getEmSubject(out string mSubj, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MSUBJ" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    mSubj = strs[3];
                    return true;
                }
                else if (strs[2] == "NO" || strs[2] == "ER")
                {
                    mSubj = "";
                    return true;
                }
                mSubj = "";
                return false;
            }
            catch (Exception ex)
            {
                mSubj = "";
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fields 3 to 6 are parsed as unsigned integers. A failure gives 9600, 0, 8 and 1 instead
        /// of zeros, so a caller gets a complete set of values even when no reply was read.
        /// </summary>
        public bool getR485Cfg(out uint iBaudrate, out uint iParity, out uint iDataBit, out uint iStopBit, out string strReport) 
        { 
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ST485" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iBaudrate = Convert.ToUInt32(strs[3]);
                    iParity = Convert.ToUInt32(strs[4]);
                    iDataBit = Convert.ToUInt32(strs[5]);
                    iStopBit = Convert.ToUInt32(strs[6]);

                    return true;
                }
                iBaudrate = 9600;
                iParity = 0;
                iDataBit = 8;
                iStopBit = 1;
                return false;
            }
            catch (Exception ex)
            {
                iBaudrate = 9600;
                iParity = 0;
                iDataBit = 8;
                iStopBit = 1;

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The channel is appended straight after the command. Fields 3 to 8 fill the six outputs
        /// in parameter order, and all become 0 on failure.
        /// </summary>
        public bool getDIInfo(uint iCh, out uint iType, out uint iTriHTm, out uint iRetHTm, out uint iDOCType, out uint iDOCh, out uint iDOOn, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@DIINF" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iType = Convert.ToUInt32(strs[3]);
                    iTriHTm= Convert.ToUInt32(strs[4]);
                    iRetHTm = Convert.ToUInt32(strs[5]);
                    iDOCType= Convert.ToUInt32(strs[6]);
                    iDOCh= Convert.ToUInt32(strs[7]);
                    iDOOn = Convert.ToUInt32(strs[8]);
                    return true;
                }
                iType = 0;
                iTriHTm = 0;
                iRetHTm = 0;
                iDOCType = 0;
                iDOCh = 0;
                iDOOn = 0;
                return false;
            }
            catch (Exception ex) 
            {
                iType = 0;
                iTriHTm = 0;
                iRetHTm = 0;
                iDOCType = 0;
                iDOCh = 0;
                iDOOn = 0;

                strReport = ex.Message;
                return false;
            }
        }

        public bool getAIInfo(uint iCh, uint iCondition, out uint iType, out uint iAIVal, out uint iTriHTm, out uint iRetHTm, out uint iDOCType, out uint iDOCh, out uint iDOOn, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@AIINF" + iCh + strSplit + iCondition + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iType = Convert.ToUInt32(strs[4]);
                    iAIVal = Convert.ToUInt32(strs[5]);
                    iTriHTm = Convert.ToUInt32(strs[6]);
                    iRetHTm = Convert.ToUInt32(strs[7]);
                    iDOCType = Convert.ToUInt32(strs[8]);
                    iDOCh = Convert.ToUInt32(strs[9]);
                    iDOOn = Convert.ToUInt32(strs[10]);
                    return true;
                }
                iType = 0;
                iAIVal = 0;
                iTriHTm = 0;
                iRetHTm = 0;
                iDOCType = 0;
                iDOCh = 0;
                iDOOn = 0;
                return false;
            }
            catch (Exception ex)
            {
                iType = 0;
                iAIVal = 0;
                iTriHTm = 0;
                iRetHTm = 0;
                iDOCType = 0;
                iDOCh = 0;
                iDOOn = 0;

                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads two signed counters from fields 3 and 4. A failure gives -1 for both, which marks
        /// them as not read.
        /// </summary>
        public bool getSPIC(out int iPIN1, out int iPUK1, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@SPIC" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iPIN1 = Convert.ToInt32(strs[3]);
                    iPUK1 = Convert.ToInt32(strs[4]);
                    return true;
                }
                iPIN1 = -1;
                iPUK1 = -1;
                return false;
            }
            catch (Exception ex)
            {
                iPIN1 = -1;
                iPUK1 = -1;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Overload with one out int fewer. It sends a different command and returns field 3 as the
        /// PIN state, or -2 on failure, a different marker from the -1 of the overload above.
        /// </summary>
        public bool getSPIC(out int iPINState, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@ISCPIN" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iPINState = Convert.ToInt32(strs[3]);
                    return true;
                }
                iPINState = -2;
                return false;
            }
            catch (Exception ex)
            {
                iPINState = -2;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is the status and field 4 the free size. A failure gives status 1, not 0, with
        /// size 0.
        /// </summary>
        public bool getSD_Status(out uint iStatus, out uint iFreeSize, out string strReport)
        { 
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STSD" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iStatus = Convert.ToUInt32(strs[3]);
                    iFreeSize = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iStatus = 1;
                iFreeSize = 0;
                return false;
            }
            catch (Exception ex)
            {
                iStatus = 1;
                iFreeSize = 0;
                strReport = ex.Message;
                return false;
            }
        }
        
        /// <summary>
        /// Fields 3 and 4 are parsed as unsigned status and error code, and both are 0 on any
        /// failure.
        /// </summary>
        public bool getGPRS_Status(out uint iStatus, out uint iErrCode, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STGPRS" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iStatus = Convert.ToUInt32(strs[3]);
                    iErrCode = Convert.ToUInt32(strs[4]);
                    return true;
                }
                iStatus = 0;
                iErrCode = 0;
                return false;
            }
            catch (Exception ex)
            {
                iStatus = 0;
                iErrCode = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as the status and field 4 is returned as raw text. A failure gives 0
        /// and an empty string.
        /// </summary>
        public bool getGPS_Status(out uint iStatus, out string strData, out string strReport) 
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STGPS" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iStatus = Convert.ToUInt32(strs[3]);
                    strData = strs[4];
                    return true;
                }
                iStatus = 0;
                strData = "";
                return false;
            }
            catch (Exception ex)
            {
                iStatus = 0;
                strData = "";
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The channel is appended straight after the command. ER returns true with an empty name
        /// and zero values, and any other failure returns the same values with false.
        /// </summary>
        public bool getMdev_Status(int iCh, out string strName, out uint iAddr, out uint iStatus, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@STMDEV" + iCh + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    strName = strs[3];
                    iAddr = Convert.ToUInt32(strs[4]);
                    iStatus = Convert.ToUInt32(strs[5]);
                    return true;
                }
                else if (strs[2] == "ER")
                {
                    strName = "";
                    iAddr=0;
                    iStatus=0;
                    return true;
                }
                strName = "";
                iAddr = 0;
                iStatus = 0;
                return false;
            }
            catch (Exception ex)
            {
                strName = "";
                iAddr = 0;
                iStatus = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The unit writes a point as the decimal separator on every machine, so the values are
        /// parsed with the invariant culture.
        /// </summary>
        public bool getAIVal(out Single AIV_Org, out Single AIV_Cal, out string strReport)
        { 
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@AIV" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    // For example, "12.5" parses as 12.5 whatever the PC's regional settings,
                    // where a culture that uses a comma separator would otherwise misread it.
                    AIV_Org = Convert.ToSingle(strs[3], CultureInfo.InvariantCulture);
                    AIV_Cal = Convert.ToSingle(strs[4], CultureInfo.InvariantCulture);
                    return true;
                }
                AIV_Org = 0;
                AIV_Cal = 0;
                return false;
            }
            catch (Exception ex)
            {
                AIV_Org = 0;
                AIV_Cal = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gain and offset use the same invariant parse as getAIVal, and both are 0 on failure.
        /// </summary>
        public bool getAICal(out Single gain, out Single offset, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@AICAL" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    gain = Convert.ToSingle(strs[3], CultureInfo.InvariantCulture);
                    offset = Convert.ToSingle(strs[4], CultureInfo.InvariantCulture);
                    return true;
                }
                gain = 0;
                offset = 0;
                return false;
            }
            catch (Exception ex)
            {
                gain = 0;
                offset = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as an unsigned timeout, or 0 with false on any failure.
        /// </summary>
        public bool getModbusTimeout(out uint iTm, out string strReport) {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MTMOUT" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iTm = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iTm = 0;
                return false;
            }
            catch (Exception ex)
            {
                iTm = 0;
                strReport = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Field 3 is parsed as an unsigned time. A non-OK status and an exception both give 0,
        /// told apart only by strReport.
        /// </summary>
        public bool getEmail_ResetTime(out uint iTm, out string strReport)
        {
            string[] strs;
            try
            {
                frmMain.serialPort1.Write("@MRSTTM" + strEnd);
                strReport = frmMain.serialPort1.ReadLine();
                strs = strReport.Split(chrSplit);
                if (strs[2] == "OK")
                {
                    iTm = Convert.ToUInt32(strs[3]);
                    return true;
                }
                iTm = 0;
                return false;
            }
            catch (Exception ex)
            {
                iTm = 0;
                strReport = ex.Message;
                return false;
            }
        }

    }
}
