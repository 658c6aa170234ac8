/*
 * Builds the ";"-separated text commands that configure a unit over the serial port held by
 * frmMain, each starting with an "@" keyword and ended with a carriage return. Most setters have
 * two modes chosen by IsSaveFile. When it is false, the command is sent through SetCmd, or through
 * SetCmdByte for hex-encoded descriptions, and one reply line is read whose third field must be
 * "OK". When it is true, the command text is stored in a fixed slot of strSaveCmd and the port is
 * not touched. The array keeps its contents between calls, so the last call for a slot wins; the
 * methods in the Modbus Function region and the two test/login commands ignore IsSaveFile and
 * always talk to the port.
 */
using System;
using System.Text;
using System.IO.Ports;



namespace GPRS_Utility
{
    /// <summary>
    /// Holds no port of its own; every exchange goes through the shared frmMain.serialPort1, so
    /// calls from different places share one request/reply stream and must not overlap.
    /// </summary>
    public class CLSSetting
    {
        // property
        private string strSplit=";";
        /// <summary>
        /// Used to split replies; it must stay equal to strSplit so that outgoing fields and
        /// incoming reply fields use the same separator.
        /// </summary>
        private char chrSplit = ';';
        /// <summary>
        /// Appended to every text command before writing; the unit's reply is read back with
        /// ReadLine.
        /// </summary>
        private string strEnd="\r";
        /// <summary>
        /// The same terminator as a byte, placed as the last byte of the hex-encoded buffers built
        /// by the methods ending in U.
        /// </summary>
        private byte cEnd = 13;
        /// <summary>
        /// Each saved command has a fixed slot, so saving a setting twice overwrites it instead of
        /// adding a line. Slots used below: 0 to 3 single settings, 4+phone, 8+counter alarm, 15 to
        /// 18, 19+counter, 25+DI type, 35+DI name, 45+DO name, 55+event text, 72 to 73,
        /// 74+recipient, 94 to 106, 107+DI info, 114+AI condition, 130+Modbus device, and 150
        /// upward for Modbus AI/AO, 32 for each of the 20 device slots.
        /// </summary>
        public string[] strSaveCmd = new string[150 + 20 * 32];
        /// <summary>
        /// When true, setters only record into strSaveCmd and return true with a null report;
        /// callers set it before a batch of calls and clear it to talk to the unit again.
        /// </summary>
        public bool IsSaveFile;

       
        // MethodSend ................................................
        #region Method Send

        private bool SetCmd(string strCmd,out string strReport)
        {
            string[] strReply;

            // Writes the command plus terminator, then blocks in ReadLine until a line arrives or
            // the port's read timeout fires; a timeout or closed port lands in the catch below.
            try
            {
                frmMain.serialPort1.Write(strCmd + strEnd);
                strReport = frmMain.serialPort1.ReadLine();

                // Only field index 2 decides success, e.g. a reply "A;B;OK" returns true and
                // "A;B;ER" returns false; a reply with fewer than three fields throws
                // IndexOutOfRangeException, which the catch turns into false with the exception
                // text as the report.
                strReply = strReport.Split(chrSplit);
                if (strReply[2] == "OK")
                    return true;
                else
                    return false;
            }
            catch (Exception ep)
            {
                // On failure the report carries the exception message instead of a reply line, so
                // callers cannot tell the two apart by type.
                strReport = ep.Message;
                return false;
            }
        }
        /// <summary>
        /// Same exchange and reply rule as SetCmd, but the buffer is written as-is, so the caller
        /// must already have put the terminator byte at its end.
        /// </summary>
        private bool SetCmdByte(byte[] bCmd, out string strReport)
        {
            string[] strReply;

            try
            {
                frmMain.serialPort1.Write(bCmd, 0, bCmd.Length);
                strReport = frmMain.serialPort1.ReadLine();
                
                strReply = strReport.Split(chrSplit);
                if (strReply[2] == "OK")
                    return true;
                else
                    return false;
            }
            catch (Exception ep)
            {
                strReport = ep.Message;
                return false;
            }
        }
        /// <summary>
        /// Writes the debug switch without expecting an OK reply. The report is always null; the
        /// return value only tells whether an exception was raised while writing or reading.
        /// Closing reads what the unit still sends until the read times out, which ends it.
        /// </summary>
        public bool set99Debug(uint iEnb, out string strReport)
        {
            try
            {
                string strTx = "@DEBUG" + strSplit + iEnb.ToString();
                frmMain.serialPort1.Write(strTx + strEnd);

                if (iEnb == 0) // close DEBUG
                {
                    try
                    {
                        do
                        {
                        } while (frmMain.serialPort1.ReadLine() != null);
                    }
                    catch (TimeoutException)
                    {
                    }
                }
                else // open DEBUG
                {
                    // With debug on, the method waits for one reply line; a timeout here is not
                    // caught by the inner handler, so it reaches the outer catch and the method
                    // returns false.
                    do
                    {
                    } while (frmMain.serialPort1.ReadLine() == null);
                }

                strReport = null;
                return true;
            }
            catch
            {
                strReport = null;
                return false;
            }
        }
        /// <summary>
        /// Always sent, even in save mode, since it has no slot in strSaveCmd.
        /// </summary>
        public bool set99MailTest(uint iEnb, out string strReport)
        {
            string strTx = "@TMAIL" + strSplit + iEnb.ToString();
            if (SetCmd(strTx, out strReport)) return true;
            return false;
        }
        /// <summary>
        /// Returns 1 on an OK reply and -1 for anything else, including exceptions; it never stores
        /// to strSaveCmd.
        /// </summary>
        public int set98IsLoginFlag(int iFlag,out string strReport)
        {
            string strTx = "@ISLOGIN" + strSplit + iFlag.ToString();
            if (SetCmd(strTx, out strReport)) return 1;
            return -1;
        }
        public bool set00MachineID(string mName, uint GroupID, uint DeviceID, out string strReport)
        {
            string strTx = "@STAN" + strSplit + mName + strSplit + DeviceID.ToString() ;

            // In save mode nothing is exchanged with the unit, so the report is null and the
            // result is true; every saving setter below follows this pattern.
            if (IsSaveFile)
            {
                strSaveCmd[0] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set01SMSTime(string strYMD, string strHMS, uint iAdjRptTime, out string strReport)
        {
            string strTx;
            // The fourth field is added only when iAdjRptTime equals 1; 0, 2 or any other value
            // sends just date and time, e.g. @TIME;ymd;hms.
            if (iAdjRptTime == 1)
                strTx = "@TIME" + strSplit + strYMD + strSplit + strHMS + strSplit + iAdjRptTime.ToString();
            else
                strTx = "@TIME" + strSplit + strYMD + strSplit + strHMS;

            if (IsSaveFile)
            {
                strSaveCmd[1] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set02SIMNumber(string strSIMNum, out string strReport)
        {
            string strTx = "@SIMNUM" + strSplit + strSIMNum;

            if (IsSaveFile)
            {
                strSaveCmd[2] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set03NewPassword(string strOldPwd, string strNewPwd, out string strReport)
        {
            string strTx = "@PASS" + strSplit + strOldPwd + strSplit + strNewPwd;

            if (IsSaveFile)
            {
                // Slot 3 keeps the whole command text, with the old password included.
                strSaveCmd[3] = strTx;
                
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set04PhoInfo(uint iNo, string strNum, string RptAuthority, out string strReport)
        {
            string strTx;
            int i;
            // RptAuthority is parsed as hexadecimal; a non-hex string throws FormatException here,
            // outside any catch, so it propagates to the caller in both modes.
            uint iRptAuthority = Convert.ToUInt32(RptAuthority, 16);

            // The parameter is reused as the accumulator; in C#, null + "1" gives "1", so clearing
            // it to null starts an empty string.
            RptAuthority = null;
            // Writes the low six bits as '1'/'0', lowest bit first; higher bits are dropped.
            // Example: "2B" is 0x2B = 43, bits 0 to 5 are 1,1,0,1,0,1, so the field becomes
            // "110101".
            for (i = 0; i < 6; i++)
            {
                if ((iRptAuthority & (1 << i)) != 0)
                    RptAuthority += "1";
                else
                    RptAuthority += "0";
            }
            // The phone slot number is glued to the keyword, e.g. iNo 2 gives @PHO2;number;110101.
            strTx = "@PHO" + iNo + strSplit + strNum + strSplit + RptAuthority;

            if (IsSaveFile)
            {
                // iNo 0 to 3 keeps within slots 4 to 7; larger values land in the slots that
                // set08GiftDiffNum uses from 8 upward.
                strSaveCmd[4 + iNo] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set08GiftDiffNum(uint iCounterNum, uint iNum, uint iEnb, out string strReport)
        {
            // The counter number is glued to the keyword, e.g. counter 2, value 500, enabled 1
            // gives @CTALM2;500;1.
            string strTx = "@CTALM" + iCounterNum + strSplit + iNum + strSplit + iEnb;

            if (IsSaveFile)
            {
                strSaveCmd[8 + iCounterNum] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set09AutoReportDay(uint iDay, string strHMD, uint iEnb, out string strReport)
        {            
            // strHMD is inserted unchanged, so the caller is responsible for the format the unit
            // expects.
            string strTx = "@ADAY" + strSplit + iDay + strSplit + strHMD + strSplit + iEnb;

            if (IsSaveFile)
            {
                strSaveCmd[15] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set10Language(uint iLangID, out string strReport)
        {
            string strTx = "@LANG" + strSplit + iLangID;

            if (IsSaveFile)
            {
                strSaveCmd[16] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set11OpenTime(string strTime, uint iEnb, out string strReport)
        {
            string strTx = "@STR" + strSplit + strTime + strSplit + iEnb;

            if (IsSaveFile)
            {
                strSaveCmd[17] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set12BATAlert(uint iPercent, uint iEnb, out string strReport)
        {
            string strTx = "@SETBAT" + strSplit + iPercent + strSplit + iEnb;
            if (IsSaveFile)
            {
                strSaveCmd[18] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                // The negated form gives the same results as the setters above: false only when
                // the exchange fails.
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set13Counters(uint iCh, ulong iVal, out string strReport)
        {
            // iVal is a ulong, so counts beyond the uint range are sent in full decimal, e.g.
            // channel 1 with 5000000000 gives @CN1;5000000000.
            string strTx = "@CN" + iCh + strSplit + iVal;

            if (IsSaveFile)
            {
                // Slots 19 to 24 cover channels 0 to 5; slot 25 begins the DI type entries.
                strSaveCmd[19 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set19DIType(uint iCh, uint iVal, uint iIsDoEnb, uint iDOCh, uint iSec, uint iDIHoldSec, out string strReport)
        {
            // Six fields follow the channel number in a fixed order that the unit parses by
            // position, e.g. @DIS0;1;1;2;5;3.
            string strTx = "@DIS" + iCh + strSplit + iVal + strSplit + iIsDoEnb + strSplit + iDOCh + strSplit + iSec + strSplit + iDIHoldSec;

            if (IsSaveFile)
            {
                strSaveCmd[25 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set29DIDescription(uint iCh, string strDescription, out string strReport)
        {
            string strTx = "@DINE" + iCh + strSplit + strDescription;

            if (IsSaveFile)
            {
                strSaveCmd[35 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set29DIDescriptionU(uint iCh, uint iLang, string strDescription, out string strReport)
        {
            string strTx = "@DINU" + iCh + strSplit;
            int i;
            byte[] btTx;

            // iLang 1 encodes the text as UTF-16 little-endian, two bytes per char; any other
            // value uses ASCII, one byte per char, where characters outside ASCII become '?'.
            if (iLang == 1)
            {
                byte[] Buffer = new byte[strDescription.Length * 2];
                Encoding.Unicode.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                // Size is prefix + two hex digits per byte + one terminator. Example: prefix
                // "@DINU1;" (7 chars) and text "AB" give bytes 41 00 42 00, i.e. 8 hex chars, so 7
                // + 8 + 1 = 16.
                btTx = new byte[strTx.Length + strDescription.Length * 2 * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    // Turns the high nibble into an uppercase hex digit: values below 10 add 48 to
                    // reach '0' to '9', values 10 to 15 add 55 to reach 'A' to 'F'; e.g. 0xB3
                    // gives 11 + 55 = 66 'B', and the next line gives 3 + 48 = 51 '3'.
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);
                }
                // The terminator goes in the last index, right after the final hex digit.
                btTx[strTx.Length + strDescription.Length * 2 * 2] = cEnd;
            }
            else
            {
                // ASCII branch uses the same nibble scheme with one byte per char, e.g. "Hi"
                // becomes 48 69, so the buffer is prefix + "4869" + terminator.
                byte[] Buffer = new byte[strDescription.Length];
                Encoding.ASCII.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                btTx = new byte[strTx.Length + strDescription.Length * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);                    
                }
                btTx[strTx.Length + strDescription.Length * 2] = cEnd;                    
            }
            
            if (IsSaveFile)
            {
                // Save mode stores the readable text, not the hex form, in slot 35 + iCh, the same
                // slot as set29DIDescription, so whichever of the two runs last is kept.
                strSaveCmd[35 + iCh] = strTx + strDescription;
                strReport = null;
                return true;
            }
            else
            {
                // The hex buffer already ends in cEnd, which is why it goes through SetCmdByte
                // rather than SetCmd, which would add strEnd itself.
                if (!SetCmdByte(btTx, out strReport)) return false;
            }
            return true;
        }
        public bool set39DODescription(uint iCh, string strDescription, out string strReport)
        {
            string strTx = "@DONE" + iCh + strSplit + strDescription;

            if (IsSaveFile)
            {
                strSaveCmd[45 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set39DODescriptionU(uint iCh, uint iLang, string strDescription, out string strReport)
        {
            string strTx = "@DONU" + iCh + strSplit;
            int i;
            byte[] btTx;

            if (iLang == 1)
            {
                byte[] Buffer = new byte[strDescription.Length * 2];
                Encoding.Unicode.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                btTx = new byte[strTx.Length + strDescription.Length * 2 * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);
                }
                btTx[strTx.Length + strDescription.Length * 2 * 2] = cEnd;
            }
            else
            {
                byte[] Buffer = new byte[strDescription.Length];
                Encoding.ASCII.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                btTx = new byte[strTx.Length + strDescription.Length * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);
                }
                btTx[strTx.Length + strDescription.Length * 2] = cEnd;
            }
            
            if (IsSaveFile)
            {
                // Shares slot 45 + iCh with set39DODescription and saves the readable text, not
                // the hex buffer.
                strSaveCmd[45 + iCh] = strTx + strDescription;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmdByte(btTx, out strReport)) return false;
            }
            return true;
        }

        public bool set49EventMsg(uint iCh, string strDescription, out string strReport)
        {
            string strTx = "@EVTE" + iCh + strSplit + strDescription;

            if (IsSaveFile)
            {
                strSaveCmd[55 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set49EventMsgU(uint iCh, uint iLang, string strDescription, out string strReport)
        {
            string strTx = "@EVTU" + iCh + strSplit;
            int i;
            byte[] btTx;

            if (iLang == 1)
            {
                byte[] Buffer = new byte[strDescription.Length * 2];
                Encoding.Unicode.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                btTx = new byte[strTx.Length + strDescription.Length * 2 * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);
                }
                btTx[strTx.Length + strDescription.Length * 2 * 2] = cEnd;
            }
            else
            {
                byte[] Buffer = new byte[strDescription.Length];
                Encoding.ASCII.GetBytes(strDescription, 0, strDescription.Length, Buffer, 0);

                btTx = new byte[strTx.Length + strDescription.Length * 2 + 1];
                Encoding.ASCII.GetBytes(strTx, 0, strTx.Length, btTx, 0);
                for (i = 0; i < Buffer.Length; i++)
                {
                    btTx[strTx.Length + i * 2] = (((Buffer[i] & 0xf0) >> 4) < 10) ? (byte)(((Buffer[i] & 0xf0) >> 4) + 48) : (byte)(((Buffer[i] & 0xf0) >> 4) + 55);
                    btTx[strTx.Length + i * 2 + 1] = ((Buffer[i] & 0xf) < 10) ? (byte)((Buffer[i] & 0xf) + 48) : (byte)((Buffer[i] & 0xf) + 55);
                }
                btTx[strTx.Length + strDescription.Length * 2] = cEnd;
            }

            if (IsSaveFile)
            {
                // Shares slot 55 + iCh with set49EventMsg; slots 55 to 71 sit before the single
                // settings at 72 and 73.
                strSaveCmd[55 + iCh] = strTx + strDescription;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmdByte(btTx, out strReport)) return false;
            }
            return true;
        }


        public bool set65Alert05(uint iMin, uint iEnb, out string strReport)
        {
            // Minutes and enable flag are sent as two decimal fields, e.g. @ALERT5;10;1.
            string strTx = "@ALERT5" + strSplit + iMin + strSplit + iEnb;

            if (IsSaveFile)
            {
                strSaveCmd[72] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set72HeaderEvtMsg(uint iTitle, out string strReport)
        {
            string strTx = "@HEVT" + strSplit + iTitle ;

            if (IsSaveFile)
            {
                strSaveCmd[73] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set73Rcpto(int iCh, string strAddr, out string strReport)
        {
            // An empty or null address is replaced by the "(-CLR)" marker, so the unit always
            // receives a non-empty field.
            if (strAddr == "" || strAddr == null) strAddr = "(-CLR)";

            string strTx = "@RCPTO" + iCh + strSplit + strAddr;

            if (IsSaveFile)
            {
                // In save mode the "(-CLR)" and "(+END)" markers leave slot 74 + iCh untouched, so
                // a clearing call keeps any recipient saved earlier, yet true is still returned.
                if (strAddr != "(-CLR)" && strAddr != "(+END)")
                {
                    strSaveCmd[74 + iCh] = strTx;
                }
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set74MailFrom(string strAddr, out string strReport)
        {
            if (strAddr == "" || strAddr == null) strAddr = "(-CLR)";

            string strTx = "@MFROM" + strSplit + strAddr;

            // Unlike set73Rcpto, the "(-CLR)" form is saved here too, so a cleared sender replaces
            // a saved one.
            if (IsSaveFile)
            {
                strSaveCmd[94] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set75MailCharset(string strCharSet, string strEncode, out string strReport)
        {
            string strTx = "@MCSET" + strSplit + strCharSet + strSplit + strEncode;
            if (IsSaveFile)
            {
                strSaveCmd[95] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set76MailSvrIP(string strIP, string strDN, uint iPort, out string strReport)
        {
            // Each empty or null part becomes "(-CLR)" on its own, e.g. an empty IP with name
            // "mail.example" and port 25 gives @SVRIP;(-CLR);mail.example;25.
            if (strIP == "" || strIP == null) strIP = "(-CLR)";
            if (strDN == "" || strDN == null) strDN = "(-CLR)";
                       
            string strTx = "@SVRIP" + strSplit + strIP + strSplit + strDN + strSplit + iPort;

            if (IsSaveFile)
            {
                strSaveCmd[96] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set77GPRS_DNS(string strPDNS, string strSDNS, out string strReport)
        {
            // Only empty strings become "(-CLR)"; a null value stays null and concatenation turns
            // it into an empty field, e.g. null and "" give @DNS;;(-CLR).
            if (strPDNS == "") strPDNS = "(-CLR)";
            if (strSDNS == "") strSDNS = "(-CLR)";
            string strTx = "@DNS" + strSplit + strPDNS + strSplit + strSDNS;

            if (IsSaveFile)
            {
                strSaveCmd[97] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set78GPRS_APN(string strAPN, string strName, string strPwd, out string strReport)
        {
            // All three parts are replaced independently, so clearing only the password still
            // sends the APN and user name.
            if (strAPN == "" || strAPN == null) strAPN = "(-CLR)";
            if (strName == "" || strName == null) strName = "(-CLR)";
            if (strPwd == "" || strPwd == null) strPwd = "(-CLR)";
            string strTx = "@APN" + strSplit + strAPN + strSplit + strName + strSplit + strPwd;

            if (IsSaveFile)
            {
                strSaveCmd[98] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set79IO_ScanTime(uint iScanTm, out string strReport)
        {
            string strTx = "@IOSCAN" + strSplit + iScanTm;

            if (IsSaveFile)
            {
                strSaveCmd[99] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set100Auth_Login(int iAuthType, string strUser, string strPwd, out string strReport)
        {
            // iAuthType is sent as a number even when both user and password are cleared, e.g.
            // @AUTH;1;(-CLR);(-CLR).
            if (strUser == "" || strUser == null) strUser = "(-CLR)";
            if (strPwd == "" || strPwd == null) strPwd = "(-CLR)";
            string strTx = "@AUTH" + strSplit + iAuthType + strSplit + strUser + strSplit + strPwd;

            if (IsSaveFile)
            {
                strSaveCmd[100] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set101RTU_UpdateTime(uint iSendTm, uint iHbeatTm, out string strReport)
        {
            // Two timing values are sent in the order send time, then heartbeat time.
            string strTx = "@RTUTM" + strSplit + iSendTm + strSplit + iHbeatTm;

            if (IsSaveFile)
            {
                strSaveCmd[101] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set102FuntionMode(uint iMode, out string strReport)
        {
            string strTx = "@MODE" + strSplit + iMode;

            if (IsSaveFile)
            {
                strSaveCmd[102] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set82FileSize(uint iAttaSize, uint iEmailSize, out string strReport)
        {
            string strTx = "@SFILE" + strSplit + iAttaSize + strSplit + iEmailSize;

            if (IsSaveFile)
            {
                // Stored in slot 103, between the mode slot 102 and the GPS slot 104.
                strSaveCmd[103] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set104GPS(uint iEnb, out string strReport)
        {
            string strTx = "@GPS" + strSplit + iEnb;

            if (IsSaveFile)
            {
                strSaveCmd[104] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set105EmSubject(string mSubj, out string strReport)
        {

            // mSubj goes in as given; unlike the mail address setters, empty text is not replaced
            // by "(-CLR)".
            string strTx = "@MSUBJ" + strSplit + mSubj;

            if (IsSaveFile)
            {
                strSaveCmd[105] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;

        }
        public bool set106R485Cfg(uint iBaudrate, uint iParity, uint iDataBit, uint iStopBit, out string strReport)
        {
            // The four serial settings are sent as plain numbers, e.g. @ST485;9600;0;8;1; no range
            // check is made here.
            string strTx = "@ST485" + strSplit + iBaudrate + strSplit + iParity + strSplit + iDataBit + strSplit + iStopBit;
            if (IsSaveFile)
            {
                strSaveCmd[106] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set107DIInfo(uint iCh,uint iType,uint iTriHTm,uint iRetHTm,uint iDOCType,uint iDOCh,uint iDOOn, out string strReport)
        {
            string strTx = "@DIINF" + iCh + strSplit + iType + strSplit + iTriHTm + strSplit + iRetHTm + strSplit + iDOCType + strSplit + iDOCh + strSplit + iDOOn ;

            if (IsSaveFile)
            {
                // Channels 0 to 6 fill slots 107 to 113; slot 114 starts the AI condition entries.
                strSaveCmd[107 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        public bool set113AIInfo(uint iCh, uint iCondition, uint iType, uint AIVal, uint iTriHTm, uint iRetHTm, uint iDOCType, uint iDOCh, uint iDOOn, out string strReport)
        {
            string strTx = "@AIINF" + iCh + strSplit + iCondition + strSplit + iType + strSplit + AIVal + strSplit + iTriHTm + strSplit + iRetHTm + strSplit + iDOCType + strSplit + iDOCh + strSplit + iDOOn;

            if (IsSaveFile)
            {
                // The slot follows iCondition, not iCh, so two AI channels with the same condition
                // share one saved slot and the later one replaces the earlier.
                strSaveCmd[114 + iCondition] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (SetCmd(strTx, out strReport)) return true;
            }
            return false;
        }
        #region MODBUS
        public bool set80ModbusDev(int iCh, string strName, uint iNameID, uint iID, uint iDIAddr, uint iDOAddr, uint iAIAddr, uint iAOAddr, uint iDICh, uint iDOCh, uint iAICh, uint iAOCh, uint iAIDformat, uint iAODformat, out string strReport)
        {
            // Fourteen fields follow the device number in a fixed order that the unit parses by
            // position.
            string strTx = "@MDEV" + iCh + strSplit + strName + strSplit + iNameID + strSplit + iID + strSplit + iDIAddr + strSplit + iDOAddr + strSplit + iAIAddr + strSplit + iAOAddr + strSplit + 
                iDICh + strSplit + iDOCh + strSplit + iAICh + strSplit + iAOCh + strSplit + iAIDformat + strSplit + iAODformat;

            if (IsSaveFile)
            {
                // As with recipients, the "(-CLR)" and "(+END)" names do not overwrite a saved
                // device in slot 130 + iCh; iCh 0 to 19 stays within slots 130 to 149.
                if (strName != "(-CLR)" && strName != "(+END)") strSaveCmd[130 + iCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        public bool set81ModbusAIO(int iCh, uint iType, uint iTypeCh, uint iResolution, uint iDotNum, int iMin, int iMax, out string strReport)
        {
            // iMin and iMax are int, so negative limits are written with a minus sign, e.g.
            // @MAIO0;0;2;16;1;-50;150.
            string strTx = "@MAIO" + iCh + strSplit + iType + strSplit + iTypeCh + strSplit + iResolution + strSplit + iDotNum + strSplit + iMin + strSplit + iMax;

            if (IsSaveFile)
            {
                // Each device channel takes 32 slots, 16 per type. Example: iCh 1, iType 1,
                // iTypeCh 3 gives 150 + 32 + 16 + 3 = 201.
                strSaveCmd[150 + iCh * 32 + (iType * 16) + iTypeCh] = strTx;
                strReport = null;
                return true;
            }
            else
            {
                if (!SetCmd(strTx, out strReport)) return false;
            }
            return true;
        }
        #endregion MODBUS
        #endregion

        // MethodRX ....................................................
        #region Method Receive

        #endregion

        // Method_Function .............................................
        #region Modbus Function

        public int setCPIN(string strPIN_PUK,string strNewPIN, out string strReport)
        {
            string strTx;
            string[] strReply;

            try
            {
                // A null strNewPIN sends one value; otherwise both values are sent. The terminator
                // is added here because this method writes the port directly instead of going
                // through SetCmd.
                if (strNewPIN == null) // PIN Enable/Disable
                    strTx = "@CPIN" + strSplit + strPIN_PUK + strEnd;
                else // PIN use PUK to change PIN
                    strTx = "@CPIN" + strSplit + strPIN_PUK + strSplit + strNewPIN + strEnd;

                frmMain.serialPort1.Write(strTx);
                strReport = frmMain.serialPort1.ReadLine();

                strReply = strReport.Split(chrSplit);
                // Three outcomes: 1 for "OK", 0 for "ER", and -1 for any other third field or any
                // exception, including a reply with fewer than three fields.
                if (strReply[2] == "OK")
                    return 1;
                else if (strReply[2] == "ER")
                    return 0;
                else
                    return -1;
            }
            catch (Exception ep)
            {
                strReport = ep.Message;
                return -1;
            }
        }
        /// <summary>
        /// Always sent, whatever IsSaveFile is, with the same "(-CLR)" marker the setters use for
        /// empty values.
        /// </summary>
        public bool DeleteEventRD(out string strReport)
        {
            string strTx = "@RDEVT" + strSplit + "(-CLR)";
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        public bool DeleteAptRD(out string strReport)
        {
            string strTx = "@ARPT" + strSplit + "(-CLR)";
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        public bool setDOControl(int iCh, string strCmd, out string strReport)
        {
            // strCmd is reused to hold the full command, e.g. channel 2 with "1" gives @DOC2;1.
            strCmd = "@DOC" + iCh + strSplit + strCmd;
            if (!SetCmd(strCmd, out strReport)) return false;
            return true;
        }
        /// <summary>
        /// Sends a fixed command with no fields through SetCmd; it has no save slot and ignores
        /// IsSaveFile.
        /// </summary>
        public bool setResetGT530(out string strReport)
        {
            string strTx = "@MRPWQ2M3P6";
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        /// <summary>
        /// Sends a fixed command with no fields, like setResetGT530; the result depends only on the
        /// reply's third field.
        /// </summary>
        public bool setDefaultSettings(out string strReport)
        {
            string strTx = "@MST2HPZU8F";
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        public bool setModbusTimeout(uint iTm, out string strReport)
        {
            // The timeout value is sent as one decimal field, e.g. @MTMOUT;500; it is never stored
            // in strSaveCmd.
            string strTx = "@MTMOUT" + strSplit + iTm;
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        public bool setEmail_ResetTime(uint iTm, out string strReport)
        {
            // Sent directly in the same form as setModbusTimeout, e.g. @MRSTTM;30.
            string strTx = "@MRSTTM" + strSplit + iTm;
            if (!SetCmd(strTx, out strReport)) return false;
            return true;
        }
        #endregion
   



    }
}
