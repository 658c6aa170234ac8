using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;


namespace GPRS_Utility
{
    public partial class frmParameters : Form
    {
        #region LOCAL VARIABLE
        /// <summary>
        /// Parameter table behind the grid. Every conversion in this form goes through its
        /// GetGridData and SetGridData; the row counts per node and the Modbus slot flags are
        /// static members of clsPartsInfo.
        /// </summary>
        public clsPartsInfo ParsInfo = new clsPartsInfo();
        /// <summary>
        /// Writes configuration groups to the device. Each setXX call returns a success flag and
        /// hands back a reply text, which RamtoMachine logs. Its IsSaveFile flag is set from
        /// RamtoMachine's argument before any write.
        /// </summary>
        public CLSSetting Setting = new CLSSetting();
        /// <summary>
        /// Reads configuration groups from the device into out parameters and answers the login
        /// check made before each transfer. It also supplies chrSplit, the field separator that
        /// Encode_Command splits on.
        /// </summary>
        public CLSGetting Getting = new CLSGetting();

        /// <summary>
        /// cMenu.Items[0] cast to a menu item. Its drop-down lists the Modbus device templates, and
        /// clicking an entry adds a device under the "MDevice" node.
        /// </summary>
        private ToolStripMenuItem tsmiModbusList;

        /// <summary>
        /// This is the index of the Modbus device root among the root nodes.
        /// </summary>
        private int MDevRootIndex = 3;

        // The form with the reference to all of the forms that are supported.
        private frmMain MFrm;
        // The Language's resource.
        private ResourceManager rm;
        //local variable
        private int iLevel,iPIndex, iCIndex;

        /// <summary>
        /// Node last given the blue highlight by tvwSysPars_Leave. tvwSysPars_AfterSelect restores
        /// this node's normal colors when the selection moves.
        /// </summary>
        private TreeNode SelectNode = null;
        #endregion


        #region LOCAL FUNCTIONS

            #region LOAD, SHOWN PROCEDURE

            /// <summary>
            /// The UI culture is set before InitializeComponent because the designer code fetches
            /// every caption and layout through ApplyResources, which looks up the current UI
            /// culture. If the culture were set afterwards, the controls would keep the default
            /// texts. Mf is kept as MFrm to reach the status bar, the progress bar, the menu and
            /// logout.
            /// </summary>
            public frmParameters(frmMain Mf)
            {
                // A language name that CultureInfo does not accept throws here, and the form is
                // not built.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Mf.strLanguage);
                InitializeComponent();
                // Relies on the designer's item order: index 0 is AddMdev and index 1 is DelMdev.
                // tvwSysPars_MouseDown enables and disables the same two indexes.
                tsmiModbusList = (ToolStripMenuItem )cMenu.Items[0];
                tsmiModbusList.DropDownItemClicked +=this.tsmiModbusList_DropDownItemClicked;

                // Load the currently selected language's resources.
                rm = new ResourceManager("GPRS_Utility.Properties.Resources", Assembly.GetExecutingAssembly());

                //
                MFrm = Mf;

            }

            // This method is called before the form is displayed. It is still
            //  possible to alter the contents of the form at this point.
            private void frmParameters_Load(object sender, EventArgs e)
            {
                //Reload the language's resources while the form is loading, 
                //otherwise the default(English) language will be used.
                rm = new ResourceManager("GPRS_Utility.Properties.Resources", Assembly.GetExecutingAssembly());
                // The main form's MFile menu is enabled while this form is loaded;
                // frmParameters_FormClosed turns it off again.
                MFrm.MFile.Enabled = true;
                // Each template name becomes one drop-down entry, in table order.
                // tsmiModbusList_DropDownItemClicked maps the clicked text back with
                // FindModbusDevice, so two templates with the same name both resolve to the first.
                for (int i = 0; i < frmMain.Lannotra_Modbus_Num; i++)
                {
                    tsmiModbusList.DropDownItems.Add(frmMain.Lannotra_Mdev[i].name);
                }
                
               

            }

            private void frmParameters_FormClosed(object sender, FormClosedEventArgs e)
            {
                MFrm.MFile.Enabled = false;
            }
            /// <summary>
            /// Runs an upload as soon as the form is visible, so the grid opens with the device's
            /// current values. The handler ignores its sender and event arguments, so passing null
            /// is enough.
            /// </summary>
            private void frmParameters_Shown(object sender, EventArgs e)
            {
                btnUpLoad_Click(null, null);
            }
            

            #endregion

            #region UPLOAD, DOWNLOAD PROCEDURE

            /// <summary>
            /// Upload: check the login, read every group from the device into the records, render
            /// them into ParsInfo, then report. MachinetoRam and RamtoHMI each drive the progress
            /// bar through their own ranges, and it ends at 100.
            /// </summary>
            private void btnUpLoad_Click(object sender, EventArgs e)
            {
                string strMsg, strRet;
                int iLoginVal;
                bool bSuccess = false;
                strMsg = rm.GetString("strReading");
                MFrm.tsplblCmdStatus.Text = strMsg;
                // DoEvents lets the status label repaint before the serial calls below block the
                // UI thread for the rest of the handler.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                MFrm.tspMainProgress.Visible = true;
                MFrm.tspMainProgress.Value = 0;
                // btnDownLoad_Click makes the same set99Debug(0) call before its login check. The
                // reply text in strRet is not inspected.
                Setting.set99Debug(0u, out strRet);
                bool bLogin = false;
                // Bytes left in the input buffer are dropped so that the login reply is not read
                // together with earlier traffic. When the port is closed nothing is discarded, and
                // the login query is still attempted.
                if (frmMain.serialPort1.IsOpen)
                {
                    frmMain.serialPort1.DiscardInBuffer();
                }
                Getting.getIsLoginFlag(out bLogin, out iLoginVal, out strRet);
                // Without a login the form clears the status bar, logs the main form out and
                // closes itself, so no read is attempted.
                if (!bLogin)
                {
                    this.Cursor = Cursors.Default;
                    strMsg = rm.GetString("strUnLogin");
                    MessageBox.Show(strMsg);
                    MFrm.tspMainProgress.Visible = false;
                    MFrm.tsplblCmdStatus.Text = "";
                    MFrm.logout();
                    Close();
                    return;
                }
                MFrm.tspMainProgress.Value = 10;
                // The read result only chooses the final message. RamtoHMI runs either way, so
                // after a partial failure the grid still shows whatever the records hold.
                bSuccess = MachinetoRam();
                RamtoHMI();
                MFrm.tspMainProgress.Value = 100;
                this.Cursor = Cursors.Default;
                if (bSuccess)
                {
                    strMsg = rm.GetString("strUploadSuccess");
                    // setlblCmdStatus takes 1 with a success text and 0 with a failure text; both
                    // transfer handlers use it this way.
                    MFrm.setlblCmdStatus(1, strMsg);
                }
                else
                {
                    strMsg = rm.GetString("strUploadFail");
                    MFrm.setlblCmdStatus(0, strMsg);
                }
                MessageBox.Show(strMsg);
                MFrm.tspMainProgress.Visible = false;
            }

            /// <summary>
            /// Download: confirm with the user, choose the event-message table for the language,
            /// check the login, parse the grid into the records, then write them to the device.
            /// </summary>
            private void btnDownLoad_Click(object sender, EventArgs e)
            {
                string strMsg, strRet, strTitle;
                DialogResult dlgResult;
                int i;
                int iLoginVal;
                bool bSuccess = false;
                strMsg = rm.GetString("strIsSaveConfigure");
                strTitle = rm.GetString("strSaveConfigureTitle");
                dlgResult = MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                // Cancel returns before any record change or device traffic.
                if (dlgResult == DialogResult.Cancel)
                {
                    return;
                }
                // Copies the system event messages for the current language into strCurSystemEvt,
                // one per event. "en", and any language other than "zh-CHT" and "zh-CHS", use the
                // English table. For example, with strLanguage "zh-CHS" every entry comes from
                // strSystemEvtMsg_CHS.
                for (i = 0; i < frmMain.SystemEvtNum; i++)
                {
                    if (MFrm.strLanguage == "en")
                    {
                        frmMain.strCurSystemEvt[i] = frmMain.strSystemEvtMsg_EN[i];
                    }
                    else if (MFrm.strLanguage == "zh-CHT")
                    {
                        frmMain.strCurSystemEvt[i] = frmMain.strSystemEvtMsg_CHT[i];
                    }
                    else if (MFrm.strLanguage == "zh-CHS")
                    {
                        frmMain.strCurSystemEvt[i] = frmMain.strSystemEvtMsg_CHS[i];
                    }
                    else
                    {
                        frmMain.strCurSystemEvt[i] = frmMain.strSystemEvtMsg_EN[i];
                    }
                }
                this.Cursor = Cursors.WaitCursor;
                strMsg = rm.GetString("strSetting");
                MFrm.tsplblCmdStatus.Text = strMsg;
                Application.DoEvents();
                this.Refresh();
                MFrm.tspMainProgress.Visible = true;
                MFrm.tspMainProgress.Value = 0;
                Setting.set99Debug(0u, out strRet);
                bool bLogin = false;
                if (frmMain.serialPort1.IsOpen)
                {
                    frmMain.serialPort1.DiscardInBuffer();
                }
                Getting.getIsLoginFlag(out bLogin, out iLoginVal, out strRet);
                // When the login check fails, this handler logs out but leaves the form open,
                // unlike btnUpLoad_Click.
                if (!bLogin)
                {
                    this.Cursor = Cursors.Default;
                    strMsg = rm.GetString("strUnLogin");
                    MessageBox.Show(strMsg);
                    MFrm.tspMainProgress.Visible = false;
                    MFrm.tsplblCmdStatus.Text = "";
                    MFrm.logout();
                    return;
                }
                // HMItoRam must run first so the records hold the grid's values. The false
                // argument becomes Setting.IsSaveFile for the whole write.
                HMItoRam();
                bSuccess = RamtoMachine(false);
                MFrm.tspMainProgress.Value = 100;
                this.Cursor = Cursors.Default;
                if (bSuccess)
                {
                    strMsg = rm.GetString("strDownloadSuccess");
                    MFrm.setlblCmdStatus(1, strMsg);
                }
                else
                {
                    strMsg = rm.GetString("strDownloadFail");
                    MFrm.setlblCmdStatus(0, strMsg);
                }
                MessageBox.Show(strMsg);
                MFrm.tspMainProgress.Visible = false;
            }

            /// <summary>
            /// Parses every value cell (column 1) of ParsInfo back into the static records, group
            /// by group in tree order, moving the progress bar from 0 to 10. Numeric cells go
            /// through Convert.ToUInt32 with no catch, so text that is not a non-negative whole
            /// number (an empty cell included) throws to the caller; EndCellEdit's "num" check
            /// keeps edited cells parseable. Choice cells go through the _Str_To_Int converters,
            /// which map unknown text to a default code.
            /// </summary>
            public void HMItoRam()
            {
                int i, iRecp;
                string strTemp;

                MFrm.tspMainProgress.Value = 0;
                frmMain.M_SysInfo.cMachineID = ParsInfo.GetGridData(0, 0, 1, 0);
                // An empty SIM number is sent as "(-CLR)". Encode_Command's @SIMNUM turns that
                // marker back into an empty cell.
                if (ParsInfo.GetGridData(0, 0, 1, 1) == "")
                {
                    frmMain.M_SysInfo.cSIMNumber = "(-CLR)";
                }
                else
                {
                    frmMain.M_SysInfo.cSIMNumber = ParsInfo.GetGridData(0, 0, 1, 1);
                }
                // "RTU" gives 0 and "E-Mail" gives 2. Any other text, including an empty cell,
                // gives 0.
                frmMain.M_SysInfo.iFun_Mode = Fun_Mode_Str_To_Int(ParsInfo.GetGridData(0, 0, 1, 2));
                strTemp = ParsInfo.GetGridData(0, 0, 1, 3);
                frmMain.M_SysInfo.iIOScanTm = Convert.ToUInt32(strTemp);
                strTemp = ParsInfo.GetGridData(0, 0, 1, 4);
                // "Enable" gives 1; every other text gives 0.
                frmMain.M_SysInfo.iEnbGPS = Enb_GPS_Str_To_Int(strTemp);
                MFrm.tspMainProgress.Value = 1;

                //GPRS
                frmMain.M_GprsParts.cAPN = ParsInfo.GetGridData(0, 1, 1, 0);
                frmMain.M_GprsParts.cUserName = ParsInfo.GetGridData(0, 1, 1, 1);
                frmMain.M_GprsParts.cPwd = ParsInfo.GetGridData(0, 1, 1, 2);
                MFrm.tspMainProgress.Value = 2;

                //RTU
                frmMain.M_SysInfo.iDeviceID = Convert.ToUInt32(ParsInfo.GetGridData(0, 2, 1, 0));
                frmMain.M_SysInfo.iIOSendTm = Convert.ToUInt32(ParsInfo.GetGridData(0, 2, 1, 1));
                frmMain.M_SysInfo.iHeartbeatTm = Convert.ToUInt32(ParsInfo.GetGridData(0, 2, 1, 2));
                MFrm.tspMainProgress.Value = 3;

                //Server
                frmMain.M_GprsParts.cSerDN = ParsInfo.GetGridData(0, 3, 1, 0);
                frmMain.M_GprsParts.cSerIP = ParsInfo.GetGridData(0, 3, 1, 1);
                frmMain.M_GprsParts.dwSerPort = Convert.ToUInt32(ParsInfo.GetGridData(0, 3, 1, 2));
                frmMain.M_GprsParts.cPri_DNS = ParsInfo.GetGridData(0, 3, 1, 3);
                frmMain.M_GprsParts.cSec_DNS = ParsInfo.GetGridData(0, 3, 1, 4);
                MFrm.tspMainProgress.Value = 4;

                //E-Mail
                frmMain.M_MailMsg.authorization = (int)EMail_Auth_Str_To_Int(ParsInfo.GetGridData(0, 4, 1, 0));
                frmMain.M_MailMsg.auth_user = ParsInfo.GetGridData(0, 4, 1, 1);
                frmMain.M_MailMsg.auth_passwd = ParsInfo.GetGridData(0, 4, 1, 2);
                frmMain.M_MailMsg.Subject = ParsInfo.GetGridData(0, 4, 1, 3);
                frmMain.M_MailMsg.from = ParsInfo.GetGridData(0, 4, 1, 4);
                // Row 5 is the e-mail size limit and row 6 the attachment limit. EndCellEdit keeps
                // row 6 at least 10 below row 5.
                frmMain.M_SysInfo.iEMailFileMax = Convert.ToUInt32(ParsInfo.GetGridData(0, 4, 1, 5));
                frmMain.M_SysInfo.iAttaFileMax = Convert.ToUInt32(ParsInfo.GetGridData(0, 4, 1, 6));
                frmMain.M_SysInfo.bARptInterval = Convert.ToUInt32(ParsInfo.GetGridData(0, 4, 1, 7));
                // Auto-report by day is always switched on by a download, whatever the device
                // reported on upload.
                frmMain.M_SysInfo.iEnbAutoRtDay = 1;
                // Rows 8 and 9 are hour and minute. Each is padded to two digits and "00" seconds
                // are appended, so 7 and 30 give "073000". RamtoHMI splits the first four
                // characters back into the two rows. A value above 99 prints three digits and
                // shifts that split.
                frmMain.M_SysInfo.cAutoRtTime = Convert.ToUInt32(ParsInfo.GetGridData(0, 4, 1, 8)).ToString("00")
                    + Convert.ToUInt32(ParsInfo.GetGridData(0, 4, 1, 9)).ToString("00") + "00";
                MFrm.tspMainProgress.Value = 5;

                //Receiver E-Mail Address
                iRecp = 0;
                // All ten slots are blanked first, so slots not refilled below are sent by
                // RamtoMachine as empty strings.
                for (i = 0; i < 10; i++)
                {
                    frmMain.M_MailMsg.cRecAddr[i] = "";
                }
                // Non-empty rows are packed to the front in their order. Rows "a", "", "b" give
                // slots "a" and "b", followed by eight empty slots.
                for (i = 0; i < 10; i++)
                {
                    if (ParsInfo.GetGridData(0, 5, 1, i) != "")
                    {
                        frmMain.M_MailMsg.cRecAddr[iRecp] = ParsInfo.GetGridData(0, 5, 1, i);
                        iRecp++;
                    }
                }
                MFrm.tspMainProgress.Value = 6;

                //RS-485
                frmMain.M_IOInfo.iBaud = Convert.ToUInt32(ParsInfo.GetGridData(0, 6, 1, 0));
                frmMain.M_IOInfo.Data_bit = Convert.ToUInt32(ParsInfo.GetGridData(0, 6, 1, 1));
                frmMain.M_IOInfo.Stop_bit = Convert.ToUInt32(ParsInfo.GetGridData(0, 6, 1, 2));
                // "none", "odd" and "even" map to 0, 1 and 2; other text gives 0.
                frmMain.M_IOInfo.Parity_bit = COM_Parity_Str_To_Int(ParsInfo.GetGridData(0, 6, 1, 3));
                MFrm.tspMainProgress.Value = 7;

                //DI
                for (i = 0; i < 6; i++)
                {
                    // Each DI child i holds six rows in this order: type, hold seconds, return
                    // seconds, DO channel, DO output seconds and DO control type. set107DIInfo
                    // takes the control type before the channel.
                    frmMain.M_SysInfo.DIInfo[i].bDIType = DI_Type_Str_To_Int(ParsInfo.GetGridData(1, i, 1, 0));
                    frmMain.M_SysInfo.DIInfo[i].DIHoldSec = Convert.ToUInt32(ParsInfo.GetGridData(1, i, 1, 1));
                    frmMain.M_SysInfo.DIInfo[i].DIReturnSec = Convert.ToUInt32(ParsInfo.GetGridData(1, i, 1, 2));
                    frmMain.M_SysInfo.DIInfo[i].bDOChannel = Convert.ToUInt32(ParsInfo.GetGridData(1, i, 1, 3));
                    frmMain.M_SysInfo.DIInfo[i].DOOutputSec = Convert.ToUInt32(ParsInfo.GetGridData(1, i, 1, 4));
                    frmMain.M_SysInfo.DIInfo[i].bControlDOType = DO_Codition_Str_To_Int(ParsInfo.GetGridData(1, i, 1, 5));
                }
                MFrm.tspMainProgress.Value = 8;

                //AI
                for (i = 0; i < 2; i++)
                {
                    // Both AI channels share the single child under the AI root. Channel i owns
                    // rows i*7 to i*7+6: channel 0 uses rows 0–6 and channel 1 rows 7–13. Each
                    // block is ordered type, trigger, hold, return, DO channel, DO seconds, DO
                    // control.
                    int iBase = i * 7;
                    frmMain.M_SysInfo.AIInfo.bAIType[i] = AI_Type_Str_To_Int(ParsInfo.GetGridData(2, 0, 1, iBase));
                    // The trigger is stored in hundredths, e.g. "12.34" becomes 1234. The cast
                    // truncates, so 12.345 also becomes 1234. The product is taken in decimal: in
                    // double, 0.29 * 100 falls just below 29. RamtoHMI divides by 100 to show it.
                    frmMain.M_SysInfo.AIInfo.AITriggerValue[i] = (uint)((decimal)Convert.ToDouble(ParsInfo.GetGridData(2, 0, 1, iBase + 1)) * 100m);
                    frmMain.M_SysInfo.AIInfo.AIHoldSec[i] = Convert.ToUInt32(ParsInfo.GetGridData(2, 0, 1, iBase + 2));
                    frmMain.M_SysInfo.AIInfo.AIReturnSec[i] = Convert.ToUInt32(ParsInfo.GetGridData(2, 0, 1, iBase + 3));
                    frmMain.M_SysInfo.AIInfo.bDOChannel[i] = Convert.ToUInt32(ParsInfo.GetGridData(2, 0, 1, iBase + 4));
                    frmMain.M_SysInfo.AIInfo.DOOutputSec[i] = Convert.ToUInt32(ParsInfo.GetGridData(2, 0, 1, iBase + 5));
                    frmMain.M_SysInfo.AIInfo.bControlDOType[i] = DO_Codition_Str_To_Int(ParsInfo.GetGridData(2, 0, 1, iBase + 6));
                }
                MFrm.tspMainProgress.Value = 9;

                //Modbus Device
                frmMain.M_IOInfo.MDevLen = 0;
                // Only slots flagged in iModbusIsUsed are counted and copied. MDevLen counts them,
                // but the copy keeps slot index i. RamtoMachine sends MDev[0] to MDev[MDevLen-1],
                // so it relies on the used slots being the lowest ones; the delete handler keeps
                // them so by shifting later slots down.
                for (i = 0; i < 3; i++)
                {
                    if (!clsPartsInfo.iModbusIsUsed[i])
                    {
                        continue;
                    }
                    frmMain.M_IOInfo.MDevLen++;
                    // A device child holds fourteen rows: 0 name, 1 ID, 2 DI length, 3 DI address,
                    // 4 DO length, 5 DO address, 6 AI length, 7 AI address, 8 AI data format, 9 AI
                    // type, 10 AO length, 11 AO address, 12 AO format, 13 AO type.
                    frmMain.M_IOInfo.MDev[i].name = ParsInfo.GetGridData(MDevRootIndex, i, 1, 0);
                    frmMain.M_IOInfo.MDev[i].ID = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 1));
                    frmMain.M_IOInfo.MDev[i].DILen = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 2));
                    frmMain.M_IOInfo.MDev[i].DIAddr = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 3));
                    frmMain.M_IOInfo.MDev[i].DOLen = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 4));
                    frmMain.M_IOInfo.MDev[i].DOAddr = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 5));
                    frmMain.M_IOInfo.MDev[i].AILen = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 6));
                    frmMain.M_IOInfo.MDev[i].AIAddr = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 7));
                    // Format labels map back to codes. "none", shown when the AI length is 0,
                    // falls to the default code 200.
                    frmMain.M_IOInfo.MDev[i].AI_DataFormat = AIO_DataFormat_To_int(ParsInfo.GetGridData(MDevRootIndex, i, 1, 8));
                    // The type label "[NN] ..." is parsed back to NN, which indexes AiTypeCode for
                    // the decimal places and the range. "Undefine" becomes 255 and "none" becomes
                    // 0. A code outside AiTypeCode makes the lookup throw, and the catch zeroes
                    // the type, the decimals and the range together.
                    try
                    {
                        frmMain.M_IOInfo.MDev[i].AI_Type[0] = AIO_TypeCode_To_int(ParsInfo.GetGridData(MDevRootIndex, i, 1, 9));
                        frmMain.M_IOInfo.MDev[i].AI_DotNum[0] = (uint)frmMain.AiTypeCode[frmMain.M_IOInfo.MDev[i].AI_Type[0]].dotNum;
                        // The range is sent in hundredths: a minimum of -10 becomes -1000 and a
                        // maximum of 20.5 becomes 2050. The cast to int truncates anything finer.
                        frmMain.M_IOInfo.MDev[i].AI_Val_Min[0] = (int)(frmMain.AiTypeCode[frmMain.M_IOInfo.MDev[i].AI_Type[0]].iMinVal * 100f);
                        frmMain.M_IOInfo.MDev[i].AI_Val_Max[0] = (int)(frmMain.AiTypeCode[frmMain.M_IOInfo.MDev[i].AI_Type[0]].iMaxVal * 100f);
                    }
                    catch
                    {
                        frmMain.M_IOInfo.MDev[i].AI_Type[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AI_DotNum[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AI_Val_Min[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AI_Val_Max[0] = 0;
                    }
                    frmMain.M_IOInfo.MDev[i].AOLen = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 10));
                    frmMain.M_IOInfo.MDev[i].AOAddr = Convert.ToUInt32(ParsInfo.GetGridData(MDevRootIndex, i, 1, 11));
                    frmMain.M_IOInfo.MDev[i].AO_DataFormat = AIO_DataFormat_To_int(ParsInfo.GetGridData(MDevRootIndex, i, 1, 12));
                    try
                    {
                        // Same steps as the AI block, using AoTypeCode, with the range also
                        // multiplied by 100.
                        frmMain.M_IOInfo.MDev[i].AO_Type[0] = AIO_TypeCode_To_int(ParsInfo.GetGridData(MDevRootIndex, i, 1, 13));
                        frmMain.M_IOInfo.MDev[i].AO_DotNum[0] = (uint)frmMain.AoTypeCode[frmMain.M_IOInfo.MDev[i].AO_Type[0]].dotNum;
                        frmMain.M_IOInfo.MDev[i].AO_Val_Min[0] = frmMain.AoTypeCode[frmMain.M_IOInfo.MDev[i].AO_Type[0]].iMinVal * 100;
                        frmMain.M_IOInfo.MDev[i].AO_Val_Max[0] = frmMain.AoTypeCode[frmMain.M_IOInfo.MDev[i].AO_Type[0]].iMaxVal * 100;
                    }
                    catch
                    {
                        frmMain.M_IOInfo.MDev[i].AO_Type[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AO_DotNum[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AO_Val_Min[0] = 0;
                        frmMain.M_IOInfo.MDev[i].AO_Val_Max[0] = 0;
                    }
                }
                MFrm.tspMainProgress.Value = 10;
            }

            /// <summary>
            /// Writes the records to the device group by group, appends each reply to txtWriteMsg,
            /// and moves the progress bar from 11 to 100. The serial read timeout is raised to
            /// 15000 ms for the run and restored at the end. The result is true only if every write
            /// succeeded. A failure does not stop the later writes.
            /// </summary>
            public bool RamtoMachine(bool IsWritetoFile)
            {
                string strMsg;
                bool bRet = false;
                bool bAll = true;
                int i;
                int iOldTimeout = frmMain.serialPort1.ReadTimeout;
                frmMain.serialPort1.ReadTimeout = 15000;
                MFrm.tspMainProgress.Value = 11;
                // Set before the first write, so every set call in this run sees the same value.
                Setting.IsSaveFile = IsWritetoFile;

                // The send and heartbeat times are first written as 0 and 0, and the real values
                // only near the end. Both intervals are therefore zero on the device while the
                // other groups are written.
                bRet = Setting.set101RTU_UpdateTime(0u, 0u, out strMsg);
                bAll &= bRet;
                // Each log line reads "label = result,reply". The result is the running bAll, so
                // after one failure every later line shows False.
                txtWriteMsg.Text += "IOSendTm(0),iHeartbeatTm(0) = " + bAll + "," + strMsg + "\r\n";

                bRet = Setting.set00MachineID(frmMain.M_SysInfo.cMachineID, frmMain.M_SysInfo.iGroupID, frmMain.M_SysInfo.iDeviceID, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "MachineID = " + bAll + "," + strMsg + "\r\n";

                bRet = Setting.set102FuntionMode(frmMain.M_SysInfo.iFun_Mode, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "Fun_Mode = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 15;

                bRet = Setting.set02SIMNumber(frmMain.M_SysInfo.cSIMNumber, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "SIMNumber = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 17;

                bRet = Setting.set09AutoReportDay(frmMain.M_SysInfo.bARptInterval, frmMain.M_SysInfo.cAutoRtTime, frmMain.M_SysInfo.iEnbAutoRtDay, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "ARptInterval = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 19;

                // From here on each result is ANDed into bRet, so bRet also stays false after a
                // failure. bAll ends the same either way.
                bRet &= Setting.set78GPRS_APN(frmMain.M_GprsParts.cAPN, frmMain.M_GprsParts.cUserName, frmMain.M_GprsParts.cPwd, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "GPRS APN = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 21;

                bRet &= Setting.set82FileSize(frmMain.M_SysInfo.iAttaFileMax, frmMain.M_SysInfo.iEMailFileMax, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "AttaFileMax,EMailFileMax = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 22;

                bRet &= Setting.set76MailSvrIP(frmMain.M_GprsParts.cSerIP, frmMain.M_GprsParts.cSerDN, frmMain.M_GprsParts.dwSerPort, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "ServerIP,DN,Port = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 24;

                bRet &= Setting.set100Auth_Login(frmMain.M_MailMsg.authorization, frmMain.M_MailMsg.auth_user, frmMain.M_MailMsg.auth_passwd, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "Email Authorization = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 26;

                bRet &= Setting.set105EmSubject(frmMain.M_MailMsg.Subject, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "Email Subject = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 28;

                bRet &= Setting.set74MailFrom(frmMain.M_MailMsg.from, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "Email From = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 30;

                bRet &= Setting.set77GPRS_DNS(frmMain.M_GprsParts.cPri_DNS, frmMain.M_GprsParts.cSec_DNS, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "DNS Sever = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 32;

                bRet &= Setting.set106R485Cfg(frmMain.M_IOInfo.iBaud, frmMain.M_IOInfo.Parity_bit, frmMain.M_IOInfo.Data_bit, frmMain.M_IOInfo.Stop_bit, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "RS-485 = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 34;

                // All ten receiver slots are written, empty ones included, so slots no longer used
                // are overwritten with empty text. Each write adds 2 to the progress bar (34 up to
                // 54) and is followed by an 800 ms pause.
                for (i = 0; i < 10; i++)
                {
                    bRet &= Setting.set73Rcpto(i, frmMain.M_MailMsg.cRecAddr[i], out strMsg);
                    bAll &= bRet;
                    txtWriteMsg.Text += "Email Receiver Address = " + bAll + "," + strMsg + "\r\n";
                    MFrm.tspMainProgress.Value += 2;
                    Thread.Sleep(800);
                }
                // Logs the overall state after the receiver writes, together with the reply to the
                // last one.
                txtWriteMsg.Text += "Email Receiver Clear = " + bAll + "," + strMsg + "\r\n";

                // Six DI writes at 3 progress steps each (54 up to 72).
                for (i = 0; i < 6; i++)
                {
                    bRet &= Setting.set107DIInfo((uint)i, frmMain.M_SysInfo.DIInfo[i].bDIType, frmMain.M_SysInfo.DIInfo[i].DIHoldSec,
                        frmMain.M_SysInfo.DIInfo[i].DIReturnSec, frmMain.M_SysInfo.DIInfo[i].bControlDOType,
                        frmMain.M_SysInfo.DIInfo[i].bDOChannel, frmMain.M_SysInfo.DIInfo[i].DOOutputSec, out strMsg);
                    bAll &= bRet;
                    txtWriteMsg.Text += "DI Info = " + bAll + "," + strMsg + "\r\n";
                    MFrm.tspMainProgress.Value += 3;
                }

                // Two AI channel writes at 3 steps each (72 up to 78); the bar is then set to 80.
                for (i = 0; i < 2; i++)
                {
                    bRet &= Setting.set113AIInfo(0u, (uint)i, frmMain.M_SysInfo.AIInfo.bAIType[i], frmMain.M_SysInfo.AIInfo.AITriggerValue[i],
                        frmMain.M_SysInfo.AIInfo.AIHoldSec[i], frmMain.M_SysInfo.AIInfo.AIReturnSec[i],
                        frmMain.M_SysInfo.AIInfo.bControlDOType[i], frmMain.M_SysInfo.AIInfo.bDOChannel[i],
                        frmMain.M_SysInfo.AIInfo.DOOutputSec[i], out strMsg);
                    bAll &= bRet;
                    txtWriteMsg.Text += "AI Info = " + bAll + "," + strMsg + "\r\n";
                    MFrm.tspMainProgress.Value += 3;
                }

                bRet &= Setting.set104GPS(frmMain.M_SysInfo.iEnbGPS, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "GPS = " + bAll + "," + strMsg + "\r\n";

                bRet &= Setting.set79IO_ScanTime(frmMain.M_SysInfo.iIOScanTm, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "IOScanTm = " + bAll + "," + strMsg + "\r\n";
                MFrm.tspMainProgress.Value = 80;

                // Writes the real send and heartbeat intervals in place of the zeros written
                // first.
                bRet = Setting.set101RTU_UpdateTime(frmMain.M_SysInfo.iIOSendTm, frmMain.M_SysInfo.iHeartbeatTm, out strMsg);
                bAll &= bRet;
                txtWriteMsg.Text += "IOSendTm,iHeartbeatTm = " + bAll + "," + strMsg + "\r\n";

                // The device list is rewritten as a sequence: a "(-CLR)" record, one record per
                // device in slots 0 to MDevLen-1, AI and AO type records for devices that have
                // those channels, then an "(+END)" record. The results of the clear and end
                // records go straight into bAll.
                bAll &= Setting.set80ModbusDev(0, "(-CLR)", 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, out strMsg);
                txtWriteMsg.Text += "Modbus Clear = " + bAll + "," + strMsg + "\r\n";

                for (i = 0; i < frmMain.M_IOInfo.MDevLen; i++)
                {
                    // Each device adds 3 progress steps. With three devices and both type loops,
                    // the bar reaches at most 80 + 9 + 3 + 3 = 95 before being set to 100.
                    bRet &= Setting.set80ModbusDev(i, frmMain.M_IOInfo.MDev[i].name, frmMain.M_IOInfo.MDev[i].NameID, frmMain.M_IOInfo.MDev[i].ID,
                        frmMain.M_IOInfo.MDev[i].DIAddr, frmMain.M_IOInfo.MDev[i].DOAddr, frmMain.M_IOInfo.MDev[i].AIAddr, frmMain.M_IOInfo.MDev[i].AOAddr,
                        frmMain.M_IOInfo.MDev[i].DILen, frmMain.M_IOInfo.MDev[i].DOLen, frmMain.M_IOInfo.MDev[i].AILen, frmMain.M_IOInfo.MDev[i].AOLen,
                        frmMain.M_IOInfo.MDev[i].AI_DataFormat, frmMain.M_IOInfo.MDev[i].AO_DataFormat, out strMsg);
                    bAll &= bRet;
                    txtWriteMsg.Text += "Modbus Device = " + bAll + "," + strMsg + "\r\n";
                    MFrm.tspMainProgress.Value += 3;
                }

                for (i = 0; i < frmMain.M_IOInfo.MDevLen; i++)
                {
                    if (frmMain.M_IOInfo.MDev[i].AILen != 0)
                    {
                        // The second argument selects the channel kind, 0 for AI here and 1 for AO
                        // in the next loop. getModbusAIO reads with the same codes, and @MAIO
                        // carries them in its first field. Devices with an AI length of 0 are
                        // skipped.
                        bRet &= Setting.set81ModbusAIO(i, 0u, 0u, frmMain.M_IOInfo.MDev[i].AI_Type[0], frmMain.M_IOInfo.MDev[i].AI_DotNum[0],
                            frmMain.M_IOInfo.MDev[i].AI_Val_Min[0], frmMain.M_IOInfo.MDev[i].AI_Val_Max[0], out strMsg);
                        bAll &= bRet;
                        txtWriteMsg.Text += "Modbus AI = " + bAll + "," + strMsg + "\r\n";
                    }
                    MFrm.tspMainProgress.Value += 1;
                }

                for (i = 0; i < frmMain.M_IOInfo.MDevLen; i++)
                {
                    if (frmMain.M_IOInfo.MDev[i].AOLen != 0)
                    {
                        bRet &= Setting.set81ModbusAIO(i, 1u, 0u, frmMain.M_IOInfo.MDev[i].AO_Type[0], frmMain.M_IOInfo.MDev[i].AO_DotNum[0],
                            frmMain.M_IOInfo.MDev[i].AO_Val_Min[0], frmMain.M_IOInfo.MDev[i].AO_Val_Max[0], out strMsg);
                        bAll &= bRet;
                        txtWriteMsg.Text += "Modbus AI = " + bAll + "," + strMsg + "\r\n";
                    }
                    MFrm.tspMainProgress.Value += 1;
                }

                bAll &= Setting.set80ModbusDev(0, "(+END)", 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u, out strMsg);
                txtWriteMsg.Text += "Modbus +END = " + bAll + "," + strMsg + "\r\n";

                MFrm.tspMainProgress.Value = 100;
                // Restores the timeout that was in force before this run.
                frmMain.serialPort1.ReadTimeout = iOldTimeout;
                return bAll;
            }

            /// <summary>
            /// Reads every group from the device straight into the static records through out
            /// parameters, moving the progress bar from 1 upward. It returns true only if every
            /// read succeeded, and it keeps reading after a failure.
            /// </summary>
            public bool MachinetoRam()
            {
                string strMsg;
                bool bAll = true;
                bool bRet = true;
                int i;

                MFrm.tspMainProgress.Value = 1;
                bAll &= Getting.getMachineID(out frmMain.M_SysInfo.cMachineID, out frmMain.M_SysInfo.iDeviceID, out strMsg);
                MFrm.tspMainProgress.Value = 5;
                bAll &= Getting.getFuntionMode(out frmMain.M_SysInfo.iFun_Mode, out strMsg);
                bAll &= Getting.getRTU_UpdateTime(out frmMain.M_SysInfo.iIOSendTm, out frmMain.M_SysInfo.iHeartbeatTm, out strMsg);
                bAll &= Getting.getSIMNumber(out frmMain.M_SysInfo.cSIMNumber, out strMsg);
                MFrm.tspMainProgress.Value = 10;
                bAll &= Getting.getAutoReportDay(out frmMain.M_SysInfo.bARptInterval, out frmMain.M_SysInfo.cAutoRtTime, out frmMain.M_SysInfo.iEnbAutoRtDay, out strMsg);
                MFrm.tspMainProgress.Value = 15;
                bAll &= Getting.getIO_ScanTime(out frmMain.M_SysInfo.iIOScanTm, out strMsg);
                MFrm.tspMainProgress.Value = 20;
                bAll &= Getting.getGPRS_APN(out frmMain.M_GprsParts.cAPN, out frmMain.M_GprsParts.cUserName, out frmMain.M_GprsParts.cPwd, out strMsg);
                MFrm.tspMainProgress.Value = 25;
                bAll &= Getting.getFileSize(out frmMain.M_SysInfo.iAttaFileMax, out frmMain.M_SysInfo.iEMailFileMax, out strMsg);
                MFrm.tspMainProgress.Value = 30;
                bAll &= Getting.getMailSvrIP(out frmMain.M_GprsParts.cSerIP, out frmMain.M_GprsParts.cSerDN, out frmMain.M_GprsParts.dwSerPort, out strMsg);
                MFrm.tspMainProgress.Value = 35;
                bAll &= Getting.getAuth_Login(out frmMain.M_MailMsg.authorization, out frmMain.M_MailMsg.auth_user, out frmMain.M_MailMsg.auth_passwd, out strMsg);
                MFrm.tspMainProgress.Value = 40;
                bAll &= Getting.getEmSubject(out frmMain.M_MailMsg.Subject, out strMsg);
                MFrm.tspMainProgress.Value = 42;
                bAll &= Getting.getMailFrom(out frmMain.M_MailMsg.from, out strMsg);
                MFrm.tspMainProgress.Value = 45;
                bAll &= Getting.getGPRS_DNS(out frmMain.M_GprsParts.cPri_DNS, out frmMain.M_GprsParts.cSec_DNS, out strMsg);
                MFrm.tspMainProgress.Value = 50;
                bAll &= Getting.getR485Cfg(out frmMain.M_IOInfo.iBaud, out frmMain.M_IOInfo.Parity_bit, out frmMain.M_IOInfo.Data_bit, out frmMain.M_IOInfo.Stop_bit, out strMsg);
                MFrm.tspMainProgress.Value = 50;

                // Ten receiver slots at 2 progress steps each (50 up to 70).
                for (i = 0; i < 10; i++)
                {
                    bRet = Getting.getRcpto(i, out frmMain.M_MailMsg.cRecAddr[i], out strMsg);
                    bAll &= bRet;
                    MFrm.tspMainProgress.Value += 2;
                }

                // Reads up to three device records and stops at the first one with an empty name;
                // MDevLen counts the named devices before it. The unnamed slot has still been
                // overwritten by its read. For example, names "A", "B", "" give MDevLen 2 and stop
                // at slot 2.
                frmMain.M_IOInfo.MDevLen = 0;
                for (i = 0; i < 3; i++)
                {
                    bRet = Getting.getModbusDev(i, out frmMain.M_IOInfo.MDev[i].name, out frmMain.M_IOInfo.MDev[i].NameID, out frmMain.M_IOInfo.MDev[i].ID,
                        out frmMain.M_IOInfo.MDev[i].DIAddr, out frmMain.M_IOInfo.MDev[i].DOAddr, out frmMain.M_IOInfo.MDev[i].AIAddr, out frmMain.M_IOInfo.MDev[i].AOAddr,
                        out frmMain.M_IOInfo.MDev[i].DILen, out frmMain.M_IOInfo.MDev[i].DOLen, out frmMain.M_IOInfo.MDev[i].AILen, out frmMain.M_IOInfo.MDev[i].AOLen,
                        out frmMain.M_IOInfo.MDev[i].AI_DataFormat, out frmMain.M_IOInfo.MDev[i].AO_DataFormat, out strMsg);
                    bAll &= bRet;
                    if (frmMain.M_IOInfo.MDev[i].name == "")
                    {
                        break;
                    }
                    frmMain.M_IOInfo.MDevLen++;
                    MFrm.tspMainProgress.Value += 2;
                }

                // An AI type read is made for each slot up to and including the first unnamed one,
                // because the name test comes after the read. The AO loop below works the same
                // way.
                for (i = 0; i < 3; i++)
                {
                    bRet = Getting.getModbusAIO(i, 0u, 0u, out frmMain.M_IOInfo.MDev[i].AI_Type[0], out frmMain.M_IOInfo.MDev[i].AI_DotNum[0],
                        out frmMain.M_IOInfo.MDev[i].AI_Val_Min[0], out frmMain.M_IOInfo.MDev[i].AI_Val_Max[0], out strMsg);
                    bAll &= bRet;
                    if (frmMain.M_IOInfo.MDev[i].name == "")
                    {
                        break;
                    }
                    MFrm.tspMainProgress.Value += 2;
                }

                for (i = 0; i < 3; i++)
                {
                    bRet = Getting.getModbusAIO(i, 1u, 0u, out frmMain.M_IOInfo.MDev[i].AO_Type[0], out frmMain.M_IOInfo.MDev[i].AO_DotNum[0],
                        out frmMain.M_IOInfo.MDev[i].AO_Val_Min[0], out frmMain.M_IOInfo.MDev[i].AO_Val_Max[0], out strMsg);
                    bAll &= bRet;
                    if (frmMain.M_IOInfo.MDev[i].name == "")
                    {
                        break;
                    }
                    MFrm.tspMainProgress.Value += 2;
                }

                bAll &= Getting.getGPS(out frmMain.M_SysInfo.iEnbGPS, out strMsg);

                // DI and AI details are read for all six inputs and both AI channels, whatever
                // their settings.
                for (i = 0; i < 6; i++)
                {
                    bRet = Getting.getDIInfo((uint)i, out frmMain.M_SysInfo.DIInfo[i].bDIType, out frmMain.M_SysInfo.DIInfo[i].DIHoldSec,
                        out frmMain.M_SysInfo.DIInfo[i].DIReturnSec, out frmMain.M_SysInfo.DIInfo[i].bControlDOType,
                        out frmMain.M_SysInfo.DIInfo[i].bDOChannel, out frmMain.M_SysInfo.DIInfo[i].DOOutputSec, out strMsg);
                    bAll &= bRet;
                }

                for (i = 0; i < 2; i++)
                {
                    bRet = Getting.getAIInfo(0u, (uint)i, out frmMain.M_SysInfo.AIInfo.bAIType[i], out frmMain.M_SysInfo.AIInfo.AITriggerValue[i],
                        out frmMain.M_SysInfo.AIInfo.AIHoldSec[i], out frmMain.M_SysInfo.AIInfo.AIReturnSec[i],
                        out frmMain.M_SysInfo.AIInfo.bControlDOType[i], out frmMain.M_SysInfo.AIInfo.bDOChannel[i],
                        out frmMain.M_SysInfo.AIInfo.DOOutputSec[i], out strMsg);
                    bAll &= bRet;
                }
                return bAll;
            }

            /// <summary>
            /// Turns the static records into text in column 1 of ParsInfo, using the same row
            /// layout HMItoRam reads, and rebuilds the Modbus device nodes and their editable
            /// flags. The progress bar runs from 90 to 100.
            /// </summary>
            public void RamtoHMI()
            {
                int i, j, k;
                string strTemp;
                bool bUndefined = false;

                MFrm.tspMainProgress.Value = 90;
                ParsInfo.SetGridData(0, 0, 1, 0, frmMain.M_SysInfo.cMachineID);
                ParsInfo.SetGridData(0, 0, 1, 1, frmMain.M_SysInfo.cSIMNumber);
                ParsInfo.SetGridData(0, 0, 1, 2, Fun_Mode_Int_To_Str((int)frmMain.M_SysInfo.iFun_Mode));
                ParsInfo.SetGridData(0, 0, 1, 3, frmMain.M_SysInfo.iIOScanTm.ToString());
                ParsInfo.SetGridData(0, 0, 1, 4, Enb_GPS_Int_To_Str((int)frmMain.M_SysInfo.iEnbGPS));
                MFrm.tspMainProgress.Value = 91;

                //GPRS
                ParsInfo.SetGridData(0, 1, 1, 0, frmMain.M_GprsParts.cAPN);
                ParsInfo.SetGridData(0, 1, 1, 1, frmMain.M_GprsParts.cUserName);
                ParsInfo.SetGridData(0, 1, 1, 2, frmMain.M_GprsParts.cPwd);
                MFrm.tspMainProgress.Value = 92;

                //RTU
                ParsInfo.SetGridData(0, 2, 1, 0, frmMain.M_SysInfo.iDeviceID.ToString());
                ParsInfo.SetGridData(0, 2, 1, 1, frmMain.M_SysInfo.iIOSendTm.ToString());
                ParsInfo.SetGridData(0, 2, 1, 2, frmMain.M_SysInfo.iHeartbeatTm.ToString());
                MFrm.tspMainProgress.Value = 93;

                //Server
                ParsInfo.SetGridData(0, 3, 1, 0, frmMain.M_GprsParts.cSerDN);
                ParsInfo.SetGridData(0, 3, 1, 1, frmMain.M_GprsParts.cSerIP);
                ParsInfo.SetGridData(0, 3, 1, 2, frmMain.M_GprsParts.dwSerPort.ToString());
                ParsInfo.SetGridData(0, 3, 1, 3, frmMain.M_GprsParts.cPri_DNS);
                ParsInfo.SetGridData(0, 3, 1, 4, frmMain.M_GprsParts.cSec_DNS);
                MFrm.tspMainProgress.Value = 94;

                //E-Mail
                ParsInfo.SetGridData(0, 4, 1, 0, EMail_Auth_Int_To_Str(frmMain.M_MailMsg.authorization));
                ParsInfo.SetGridData(0, 4, 1, 1, frmMain.M_MailMsg.auth_user);
                ParsInfo.SetGridData(0, 4, 1, 2, frmMain.M_MailMsg.auth_passwd);
                ParsInfo.SetGridData(0, 4, 1, 3, frmMain.M_MailMsg.Subject);
                ParsInfo.SetGridData(0, 4, 1, 4, frmMain.M_MailMsg.from);
                ParsInfo.SetGridData(0, 4, 1, 5, frmMain.M_SysInfo.iEMailFileMax.ToString());
                ParsInfo.SetGridData(0, 4, 1, 6, frmMain.M_SysInfo.iAttaFileMax.ToString());
                ParsInfo.SetGridData(0, 4, 1, 7, frmMain.M_SysInfo.bARptInterval.ToString());
                // cAutoRtTime must hold at least four characters, hour then minute. A shorter
                // value makes Substring throw out of this method.
                ParsInfo.SetGridData(0, 4, 1, 8, frmMain.M_SysInfo.cAutoRtTime.Substring(0, 2));
                ParsInfo.SetGridData(0, 4, 1, 9, frmMain.M_SysInfo.cAutoRtTime.Substring(2, 2));
                MFrm.tspMainProgress.Value = 95;

                //Receiver E-Mail Address
                for (i = 0; i < 10; i++)
                {
                    ParsInfo.SetGridData(0, 5, 1, i, frmMain.M_MailMsg.cRecAddr[i]);
                }
                MFrm.tspMainProgress.Value = 96;

                //RS-485
                ParsInfo.SetGridData(0, 6, 1, 0, frmMain.M_IOInfo.iBaud.ToString());
                ParsInfo.SetGridData(0, 6, 1, 1, frmMain.M_IOInfo.Data_bit.ToString());
                ParsInfo.SetGridData(0, 6, 1, 2, frmMain.M_IOInfo.Stop_bit.ToString());
                // Codes 0, 1 and 2 show as "none", "odd" and "even". Any other code shows "none"
                // and is sent back as 0.
                ParsInfo.SetGridData(0, 6, 1, 3, COM_Parity_Int_To_Str((int)frmMain.M_IOInfo.Parity_bit));
                MFrm.tspMainProgress.Value = 97;

                //DI
                for (i = 0; i < 6; i++)
                {
                    ParsInfo.SetGridData(1, i, 1, 0, DI_Type_Int_To_Str((int)frmMain.M_SysInfo.DIInfo[i].bDIType));
                    ParsInfo.SetGridData(1, i, 1, 1, frmMain.M_SysInfo.DIInfo[i].DIHoldSec.ToString());
                    ParsInfo.SetGridData(1, i, 1, 2, frmMain.M_SysInfo.DIInfo[i].DIReturnSec.ToString());
                    ParsInfo.SetGridData(1, i, 1, 3, frmMain.M_SysInfo.DIInfo[i].bDOChannel.ToString());
                    ParsInfo.SetGridData(1, i, 1, 4, frmMain.M_SysInfo.DIInfo[i].DOOutputSec.ToString());
                    ParsInfo.SetGridData(1, i, 1, 5, DO_Codition_Int_To_Str((int)frmMain.M_SysInfo.DIInfo[i].bControlDOType));
                }
                MFrm.tspMainProgress.Value = 98;

                //AI
                for (i = 0; i < 2; i++)
                {
                    int iBase = i * 7;
                    // Same seven-row block per channel as in HMItoRam.
                    ParsInfo.SetGridData(2, 0, 1, iBase, AI_Type_Int_To_Str((int)frmMain.M_SysInfo.AIInfo.bAIType[i]));
                    // The trigger is stored in hundredths and shown as a decimal: 1234 becomes
                    // "12.34". Both directions use the current culture's number format, so
                    // HMItoRam can parse the text back.
                    ParsInfo.SetGridData(2, 0, 1, iBase + 1, Convert.ToString(frmMain.M_SysInfo.AIInfo.AITriggerValue[i] / 100d));
                    ParsInfo.SetGridData(2, 0, 1, iBase + 2, frmMain.M_SysInfo.AIInfo.AIHoldSec[i].ToString());
                    ParsInfo.SetGridData(2, 0, 1, iBase + 3, frmMain.M_SysInfo.AIInfo.AIReturnSec[i].ToString());
                    ParsInfo.SetGridData(2, 0, 1, iBase + 4, frmMain.M_SysInfo.AIInfo.bDOChannel[i].ToString());
                    ParsInfo.SetGridData(2, 0, 1, iBase + 5, frmMain.M_SysInfo.AIInfo.DOOutputSec[i].ToString());
                    ParsInfo.SetGridData(2, 0, 1, iBase + 6, DO_Codition_Int_To_Str((int)frmMain.M_SysInfo.AIInfo.bControlDOType[i]));
                }
                MFrm.tspMainProgress.Value = 99;

                //Modbus Device
                tvwSysPars.SelectedNode = tvwSysPars.Nodes["MDevice"];
                // Selecting "MDevice" just above raises AfterSelect, which reloads the grid with
                // that root's rows. The root's child nodes are then cleared and rebuilt below from
                // the records.
                tvwSysPars.SelectedNode.Nodes.Clear();
                for (i = 0; i < 3; i++)
                {
                    // Every slot is first marked free, then slots 0 to MDevLen-1 are marked used,
                    // matching the contiguous layout RamtoMachine writes.
                    clsPartsInfo.iModbusIsUsed[i] = false;
                }
                for (i = 0; i < frmMain.M_IOInfo.MDevLen; i++)
                {
                    clsPartsInfo.iModbusIsUsed[i] = true;
                    bUndefined = false;
                    // The editable flags (column 3) of all fourteen rows start at "0". The ID row
                    // is opened below, and the format and type rows are opened for channels the
                    // device has.
                    for (j = 0; j <= 13; j++)
                    {
                        ParsInfo.SetGridData(MDevRootIndex, i, 3, j, "0");
                    }
                    k = FindModbusDevice(frmMain.M_IOInfo.MDev[i].name);
                    // A name that matches nothing resolves to the last template, as does a name
                    // that matches that template. Either way the device counts as undefined, which
                    // opens rows 0–7, 10 and 11: name, ID, lengths and addresses.
                    if (k == frmMain.Lannotra_Modbus_Num - 1)
                    {
                        for (j = 0; j <= 7; j++)
                        {
                            ParsInfo.SetGridData(MDevRootIndex, i, 3, j, "1");
                        }
                        ParsInfo.SetGridData(MDevRootIndex, i, 3, 10, "1");
                        ParsInfo.SetGridData(MDevRootIndex, i, 3, 11, "1");
                        bUndefined = true;
                    }
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 0, frmMain.M_IOInfo.MDev[i].name);
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 1, frmMain.M_IOInfo.MDev[i].ID.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 3, 1, "1");
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 2, frmMain.M_IOInfo.MDev[i].DILen.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 3, frmMain.M_IOInfo.MDev[i].DIAddr.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 4, frmMain.M_IOInfo.MDev[i].DOLen.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 5, frmMain.M_IOInfo.MDev[i].DOAddr.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 6, frmMain.M_IOInfo.MDev[i].AILen.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 7, frmMain.M_IOInfo.MDev[i].AIAddr.ToString());
                    // With no AI channels both AI rows show "none", which HMItoRam turns back into
                    // format 200 and type 0.
                    if (frmMain.M_IOInfo.MDev[i].AILen != 0)
                    {
                        strTemp = AIO_DataFormat_To_Str(frmMain.M_IOInfo.MDev[i].AI_DataFormat);
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 8, strTemp);
                        strTemp = AIO_TypeCode_To_Str("AI", frmMain.M_IOInfo.MDev[i].AI_Type[0]);
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 9, strTemp);
                        if (!bUndefined)
                        {
                            ParsInfo.SetGridData(MDevRootIndex, i, 3, 8, "1");
                            ParsInfo.SetGridData(MDevRootIndex, i, 3, 9, "1");
                        }
                    }
                    else
                    {
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 8, "none");
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 9, "none");
                    }
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 10, frmMain.M_IOInfo.MDev[i].AOLen.ToString());
                    ParsInfo.SetGridData(MDevRootIndex, i, 1, 11, frmMain.M_IOInfo.MDev[i].AOAddr.ToString());
                    if (frmMain.M_IOInfo.MDev[i].AOLen != 0)
                    {
                        strTemp = AIO_DataFormat_To_Str(frmMain.M_IOInfo.MDev[i].AO_DataFormat);
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 12, strTemp);
                        strTemp = AIO_TypeCode_To_Str("AO", frmMain.M_IOInfo.MDev[i].AO_Type[0]);
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 13, strTemp);
                        if (!bUndefined)
                        {
                            ParsInfo.SetGridData(MDevRootIndex, i, 3, 12, "1");
                            ParsInfo.SetGridData(MDevRootIndex, i, 3, 13, "1");
                        }
                    }
                    else
                    {
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 12, "none");
                        ParsInfo.SetGridData(MDevRootIndex, i, 1, 13, "none");
                    }
                    // The child added here gets index i, the same index AfterSelect and the edit
                    // handlers use as this device's ParsInfo child.
                    tvwSysPars.SelectedNode = tvwSysPars.Nodes["MDevice"];
                    tvwSysPars.SelectedNode.Nodes.Add(ParsInfo.GetGridData(MDevRootIndex, i, 1, 0));
                }
                MFrm.tspMainProgress.Value = 100;
            }

            /// <summary>
            /// Applies one command line to ParsInfo. Field 0 is a tag and the other fields are its
            /// values. Each tag fills the rows it names and, when a field is missing or malformed,
            /// writes fixed defaults in its own catch. Exceptions outside those catches, such as a
            /// bad slot number, end the call through the outer catch. Unknown tags fall through the
            /// switch without effect.
            /// </summary>
            public void Encode_Command(string strCmd)
            {
                try
                {
                    string[] strPar;
                    string strTemp;
                    int iNo, iVal, i, k, iIndex, iAIO, iBase;
                    bool bUndefined;

                    // Consecutive separators give empty fields, which still count in the field
                    // positions used below.
                    strPar = strCmd.Split(new char[] { Getting.chrSplit });
                    if (strPar[0] == null)
                    {
                        return;
                    }
                    switch (strPar[0])
                    {
                        // These tags are accepted and change nothing.
                        case "@ALERT5":
                        case "@LANG":
                        case "@SETBAT":
                            break;
                        // Starts a fresh load. It drops all Modbus device nodes, frees every slot,
                        // sets MDevLen to 0 and empties the grid, then takes field 1 as the
                        // machine ID and field 2 as the device ID. If either field is missing, the
                        // machine ID becomes "" and the device ID "1".
                        case "@STAN":
                            try
                            {
                                tvwSysPars.SelectedNode = tvwSysPars.Nodes["MDevice"];
                                tvwSysPars.SelectedNode.Nodes.Clear();
                                for (i = 0; i < 3; i++)
                                {
                                    clsPartsInfo.iModbusIsUsed[i] = false;
                                }
                                frmMain.M_IOInfo.MDevLen = 0;
                                // Row adding is allowed only around Clear, as in AfterSelect, and
                                // switched off again so the grid shows no new-row line.
                                dgvParsTable.AllowUserToAddRows = true;
                                dgvParsTable.Rows.Clear();
                                dgvParsTable.AllowUserToAddRows = false;
                                ParsInfo.SetGridData(0, 0, 1, 0, strPar[1]);
                                ParsInfo.SetGridData(0, 2, 1, 0, strPar[2]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 0, 1, 0, "");
                                ParsInfo.SetGridData(0, 2, 1, 0, "1");
                            }
                            break;
                        // Field 1 is the mode code. A missing or non-numeric field shows the label
                        // for code 0.
                        case "@MODE":
                            try
                            {
                                iVal = Convert.ToInt32(strPar[1]);
                                strTemp = Fun_Mode_Int_To_Str(iVal);
                                ParsInfo.SetGridData(0, 0, 1, 2, strTemp);
                            }
                            catch
                            {
                                strTemp = Fun_Mode_Int_To_Str(0);
                                ParsInfo.SetGridData(0, 0, 1, 2, strTemp);
                            }
                            break;
                        // Field 1 is the send interval and field 2 the heartbeat, written to RTU
                        // rows 1 and 2.
                        case "@RTUTM":
                            try
                            {
                                ParsInfo.SetGridData(0, 2, 1, 1, strPar[1]);
                                ParsInfo.SetGridData(0, 2, 1, 2, strPar[2]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 2, 1, 1, "0");
                                ParsInfo.SetGridData(0, 2, 1, 2, "0");
                            }
                            break;
                        case "@SIMNUM":
                            try
                            {
                                // "(-CLR)" marks an empty value and is shown as an empty cell;
                                // HMItoRam sends it again when the cell is empty.
                                ParsInfo.SetGridData(0, 0, 1, 1, strPar[1] != "(-CLR)" ? strPar[1] : "");
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 0, 1, 1, "");
                            }
                            break;
                        // Field 1 is the report interval. The first four characters of field 2 are
                        // hour and minute, so "073000" gives rows "07" and "30".
                        case "@ADAY":
                            try
                            {
                                ParsInfo.SetGridData(0, 4, 1, 7, strPar[1]);
                                ParsInfo.SetGridData(0, 4, 1, 8, strPar[2].Substring(0, 2));
                                ParsInfo.SetGridData(0, 4, 1, 9, strPar[2].Substring(2, 2));
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 4, 1, 7, "0");
                                ParsInfo.SetGridData(0, 4, 1, 8, "0");
                                ParsInfo.SetGridData(0, 4, 1, 9, "0");
                            }
                            break;
                        // APN, user and password go into GPRS rows 0–2; "(-CLR)" in any of them is
                        // shown as empty.
                        case "@APN":
                            try
                            {
                                ParsInfo.SetGridData(0, 1, 1, 0, strPar[1] != "(-CLR)" ? strPar[1] : "");
                                ParsInfo.SetGridData(0, 1, 1, 1, strPar[2] != "(-CLR)" ? strPar[2] : "");
                                ParsInfo.SetGridData(0, 1, 1, 2, strPar[3] != "(-CLR)" ? strPar[3] : "");
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 1, 1, 0, "");
                                ParsInfo.SetGridData(0, 1, 1, 1, "");
                                ParsInfo.SetGridData(0, 1, 1, 2, "");
                            }
                            break;
                        // The fields come as IP, domain name, port, while the Server rows are
                        // domain name (row 0), IP (row 1) and port (row 2).
                        case "@SVRIP":
                            try
                            {
                                ParsInfo.SetGridData(0, 3, 1, 1, strPar[1] != "(-CLR)" ? strPar[1] : "");
                                ParsInfo.SetGridData(0, 3, 1, 0, strPar[2] != "(-CLR)" ? strPar[2] : "");
                                ParsInfo.SetGridData(0, 3, 1, 2, strPar[3]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 3, 1, 0, "");
                                ParsInfo.SetGridData(0, 3, 1, 1, "");
                                ParsInfo.SetGridData(0, 3, 1, 2, "0");
                            }
                            break;
                        case "@DNS":
                            try
                            {
                                ParsInfo.SetGridData(0, 3, 1, 3, strPar[1] != "(-CLR)" ? strPar[1] : "");
                                ParsInfo.SetGridData(0, 3, 1, 4, strPar[2] != "(-CLR)" ? strPar[2] : "");
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 3, 1, 3, "");
                                ParsInfo.SetGridData(0, 3, 1, 4, "");
                            }
                            break;
                        case "@MFROM":
                            try
                            {
                                ParsInfo.SetGridData(0, 4, 1, 4, strPar[1] != "(-CLR)" ? strPar[1] : "");
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 4, 1, 4, "");
                            }
                            break;
                        // Field 1 is the authorization code; fields 2 and 3 are user and password.
                        // The catch writes fields 2 and 3 as they are, so if one of them is
                        // missing the command ends through the outer catch.
                        case "@AUTH":
                            try
                            {
                                iVal = Convert.ToInt32(strPar[1]);
                                strTemp = EMail_Auth_Int_To_Str(iVal);
                                ParsInfo.SetGridData(0, 4, 1, 0, strTemp);
                                ParsInfo.SetGridData(0, 4, 1, 1, strPar[2] != "(-CLR)" ? strPar[2] : "");
                                ParsInfo.SetGridData(0, 4, 1, 2, strPar[3] != "(-CLR)" ? strPar[3] : "");
                            }
                            catch
                            {
                                strTemp = EMail_Auth_Int_To_Str(0);
                                ParsInfo.SetGridData(0, 4, 1, 0, strTemp);
                                ParsInfo.SetGridData(0, 4, 1, 1, strPar[2]);
                                ParsInfo.SetGridData(0, 4, 1, 2, strPar[3]);
                            }
                            break;
                        // A missing subject falls back to a fixed default text.
                        case "@MSUBJ":
                            try
                            {
                                ParsInfo.SetGridData(0, 4, 1, 3, strPar[1]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 4, 1, 3, "GT-540 I/O Report");
                            }
                            break;
                        case "@IOSCAN":
                            try
                            {
                                ParsInfo.SetGridData(0, 0, 1, 3, strPar[1]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 0, 1, 3, "0");
                            }
                            break;
                        // Field 1 is a GPS code. A missing or non-numeric field shows "Disable".
                        case "@GPS":
                            try
                            {
                                ParsInfo.SetGridData(0, 0, 1, 4, Enb_GPS_Int_To_Str(Convert.ToInt32(strPar[1])));
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 0, 1, 4, Enb_GPS_Int_To_Str(0));
                            }
                            break;
                        // Field 1 is the attachment limit and field 2 the e-mail limit. The
                        // defaults 100 and 110 keep the 10-unit gap that EndCellEdit enforces.
                        case "@SFILE":
                            try
                            {
                                ParsInfo.SetGridData(0, 4, 1, 6, strPar[1]);
                                ParsInfo.SetGridData(0, 4, 1, 5, strPar[2]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 4, 1, 6, "100");
                                ParsInfo.SetGridData(0, 4, 1, 5, "110");
                            }
                            break;
                        // The fields are baud, parity code, data bits and stop bits; the grid rows
                        // are baud 0, data 1, stop 2 and parity 3. The defaults are 9600, 8, 1 and
                        // no parity.
                        case "@ST485":
                            try
                            {
                                ParsInfo.SetGridData(0, 6, 1, 0, strPar[1]);
                                ParsInfo.SetGridData(0, 6, 1, 3, COM_Parity_Int_To_Str(Convert.ToInt32(strPar[2])));
                                ParsInfo.SetGridData(0, 6, 1, 1, strPar[3]);
                                ParsInfo.SetGridData(0, 6, 1, 2, strPar[4]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 6, 1, 0, "9600");
                                ParsInfo.SetGridData(0, 6, 1, 1, "8");
                                ParsInfo.SetGridData(0, 6, 1, 2, "1");
                                ParsInfo.SetGridData(0, 6, 1, 3, COM_Parity_Int_To_Str(0));
                            }
                            break;
                        case "@RCPTO0":
                        case "@RCPTO1":
                        case "@RCPTO2":
                        case "@RCPTO3":
                        case "@RCPTO4":
                        case "@RCPTO5":
                        case "@RCPTO6":
                        case "@RCPTO7":
                        case "@RCPTO8":
                        case "@RCPTO9":
                            // The digit after "@RCPTO" is the slot, 0–9. Slot 0 blanks all ten
                            // rows first, so a list sent from slot 0 upward replaces the old list
                            // instead of merging with it.
                            iNo = Convert.ToInt32(strPar[0].Substring(6));
                            try
                            {
                                if (iNo == 0)
                                {
                                    for (i = 0; i < 10; i++)
                                    {
                                        ParsInfo.SetGridData(0, 5, 1, i, "");
                                    }
                                }
                                // A missing address field leaves this row empty through the catch
                                // below.
                                ParsInfo.SetGridData(0, 5, 1, iNo, strPar[1]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(0, 5, 1, iNo, "");
                            }
                            break;
                        case "@MDEV0":
                        case "@MDEV1":
                        case "@MDEV2":
                            bUndefined = false;
                            // The digit after "@MDEV" is the slot, 0–2. Fields: 1 name, 2 the
                            // value RamtoMachine passes as NameID (not shown here), 3 ID, 4–7 DI,
                            // DO, AI and AO addresses, 8–11 DI, DO, AI and AO lengths, 12 and 13
                            // AI and AO formats. This is the order set80ModbusDev is given.
                            iNo = Convert.ToInt32(strPar[0].Substring(5));
                            try
                            {
                                // The count and the used flag are set before any field is read, so
                                // a malformed record still counts as a device, and the empty catch
                                // leaves its rows part-filled.
                                frmMain.M_IOInfo.MDevLen++;
                                clsPartsInfo.iModbusIsUsed[iNo] = true;
                                for (k = 0; k <= 13; k++)
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 3, k, "0");
                                }
                                // Same editable-flag rules as in RamtoHMI: a name resolving to the
                                // last template opens rows 0–7, 10 and 11.
                                iIndex = FindModbusDevice(strPar[1]);
                                if (iIndex == frmMain.Lannotra_Modbus_Num - 1)
                                {
                                    for (k = 0; k <= 7; k++)
                                    {
                                        ParsInfo.SetGridData(MDevRootIndex, iNo, 3, k, "1");
                                    }
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 10, "1");
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 11, "1");
                                    bUndefined = true;
                                }
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 0, strPar[1]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 1, strPar[3]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 1, "1");
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 2, strPar[8]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 3, strPar[4]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 4, strPar[9]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 5, strPar[5]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 6, strPar[10]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 7, strPar[6]);
                                iVal = Convert.ToInt32(strPar[12]);
                                // An AI length of "0" shows "none" as the format. The AI type row
                                // is filled later by an @MAIO command.
                                if (strPar[10] == "0")
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 8, "none");
                                }
                                else
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 8, AIO_DataFormat_To_Str((uint)iVal));
                                    if (!bUndefined)
                                    {
                                        ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 8, "1");
                                        ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 9, "1");
                                    }
                                }
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 10, strPar[11]);
                                ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 11, strPar[7]);
                                iVal = Convert.ToInt32(strPar[13]);
                                if (strPar[11] == "0")
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 12, "none");
                                }
                                else
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 12, AIO_DataFormat_To_Str((uint)iVal));
                                    if (!bUndefined)
                                    {
                                        ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 12, "1");
                                        ParsInfo.SetGridData(MDevRootIndex, iNo, 3, 13, "1");
                                    }
                                }
                                // The new node is appended, so records must arrive in slot order
                                // for node index and slot to agree; @MDEV1 arriving first would
                                // put slot 1's data under node index 0.
                                tvwSysPars.SelectedNode = tvwSysPars.Nodes["MDevice"];
                                tvwSysPars.SelectedNode.Nodes.Add(ParsInfo.GetGridData(MDevRootIndex, iNo, 1, 0));
                            }
                            catch
                            {
                            }
                            break;
                        // Field 1 picks the channel kind, 0 for AI and 1 for AO. Field 3 is the
                        // type code, shown as its "[NN] ..." label in row 9 or row 13. Other kinds
                        // are ignored.
                        case "@MAIO0":
                        case "@MAIO1":
                        case "@MAIO2":
                            iAIO = Convert.ToInt32(strPar[1]);
                            iNo = Convert.ToInt32(strPar[0].Substring(5));
                            try
                            {
                                if (iAIO == 0)
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 9, AIO_TypeCode_To_Str("AI", Convert.ToUInt32(strPar[3])));
                                }
                                else if (iAIO == 1)
                                {
                                    ParsInfo.SetGridData(MDevRootIndex, iNo, 1, 13, AIO_TypeCode_To_Str("AO", Convert.ToUInt32(strPar[3])));
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "@DIINF0":
                        case "@DIINF1":
                        case "@DIINF2":
                        case "@DIINF3":
                        case "@DIINF4":
                        case "@DIINF5":
                            // The digit after "@DIINF" is the DI child, 0–5. Fields: 1 type, 2
                            // hold, 3 return, 4 DO control type, 5 DO channel, 6 DO seconds.
                            iNo = Convert.ToInt32(strPar[0].Substring(6));
                            try
                            {
                                ParsInfo.SetGridData(1, iNo, 1, 0, DI_Type_Int_To_Str(Convert.ToInt32(strPar[1])));
                                ParsInfo.SetGridData(1, iNo, 1, 1, strPar[2]);
                                ParsInfo.SetGridData(1, iNo, 1, 2, strPar[3]);
                                ParsInfo.SetGridData(1, iNo, 1, 5, DO_Codition_Int_To_Str(Convert.ToInt32(strPar[4])));
                                ParsInfo.SetGridData(1, iNo, 1, 3, strPar[5]);
                                ParsInfo.SetGridData(1, iNo, 1, 4, strPar[6]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(1, iNo, 1, 0, DI_Type_Int_To_Str(0));
                                ParsInfo.SetGridData(1, iNo, 1, 1, "0");
                                ParsInfo.SetGridData(1, iNo, 1, 2, "0");
                                ParsInfo.SetGridData(1, iNo, 1, 5, DO_Codition_Int_To_Str(0));
                                ParsInfo.SetGridData(1, iNo, 1, 3, "0");
                                ParsInfo.SetGridData(1, iNo, 1, 4, "0");
                            }
                            break;
                        // Field 1 is the AI channel, which picks the seven-row block. Field 3 is
                        // the trigger in hundredths, shown divided by 100, so 1234 appears as
                        // "12.34".
                        case "@AIINF0":
                            iNo = Convert.ToInt32(strPar[1]);
                            iBase = iNo * 7;
                            try
                            {
                                ParsInfo.SetGridData(2, 0, 1, iBase, AI_Type_Int_To_Str(Convert.ToInt32(strPar[2])));
                                ParsInfo.SetGridData(2, 0, 1, 1 + iBase, Convert.ToString(Convert.ToInt32(strPar[3]) / 100f));
                                ParsInfo.SetGridData(2, 0, 1, 2 + iBase, strPar[4]);
                                ParsInfo.SetGridData(2, 0, 1, 3 + iBase, strPar[5]);
                                ParsInfo.SetGridData(2, 0, 1, 6 + iBase, DO_Codition_Int_To_Str(Convert.ToInt32(strPar[6])));
                                ParsInfo.SetGridData(2, 0, 1, 4 + iBase, strPar[7]);
                                ParsInfo.SetGridData(2, 0, 1, 5 + iBase, strPar[8]);
                            }
                            catch
                            {
                                ParsInfo.SetGridData(2, 0, 1, iBase, AI_Type_Int_To_Str(0));
                                ParsInfo.SetGridData(2, 0, 1, 1 + iBase, "0.0");
                                ParsInfo.SetGridData(2, 0, 1, 2 + iBase, "0");
                                ParsInfo.SetGridData(2, 0, 1, 3 + iBase, "0");
                                ParsInfo.SetGridData(2, 0, 1, 6 + iBase, DO_Codition_Int_To_Str(0));
                                ParsInfo.SetGridData(2, 0, 1, 4 + iBase, "0");
                                ParsInfo.SetGridData(2, 0, 1, 5 + iBase, "0");
                            }
                            break;
                    }
                }
                catch
                {
                }
            }

            #endregion

            #region CONVERT FUNCTIONS

            /// <summary>
            /// Each converter pair maps between choice labels and device codes and turns unknown
            /// input into a default code or label. Here "RTU" is 0 and "E-Mail" is 2; no label
            /// produces 1.
            /// </summary>
            public uint Fun_Mode_Str_To_Int(string strType)
            {
                if (strType == "RTU")
                {
                    return 0;
                }
                if (strType == "E-Mail")
                {
                    return 2;
                }
                return 0;
            }

            /// <summary>
            /// Inverse of Fun_Mode_Str_To_Int: every code except 2 shows "RTU".
            /// </summary>
            public string Fun_Mode_Int_To_Str(int iType)
            {
                if (iType == 0)
                {
                    return "RTU";
                }
                if (iType == 2)
                {
                    return "E-Mail";
                }
                return "RTU";
            }

            public uint Enb_GPS_Str_To_Int(string strType)
            {
                if (strType == "Disable")
                {
                    return 0;
                }
                if (strType == "Enable")
                {
                    return 1;
                }
                return 0;
            }

            public string Enb_GPS_Int_To_Str(int iType)
            {
                if (iType == 0)
                {
                    return "Disable";
                }
                if (iType == 1)
                {
                    return "Enable";
                }
                return "Disable";
            }

            /// <summary>
            /// "DI NC" is 3, "DI NO" 4 and "DI Counter" 5; "Disable" and any other text give 0. In
            /// the other direction, every code outside 3–5 shows "Disable".
            /// </summary>
            public uint DI_Type_Str_To_Int(string strType)
            {
                if (strType == "DI NC")
                {
                    return 3;
                }
                if (strType == "DI NO")
                {
                    return 4;
                }
                if (strType == "DI Counter")
                {
                    return 5;
                }
                return 0;
            }

            public string DI_Type_Int_To_Str(int iType)
            {
                if (iType == 3)
                {
                    return "DI NC";
                }
                if (iType == 4)
                {
                    return "DI NO";
                }
                if (iType == 5)
                {
                    return "DI Counter";
                }
                return "Disable";
            }

            /// <summary>
            /// "High Alarm" is 1 and "Low Alarm" 2; anything else is 0. Codes other than 1 and 2
            /// show "Disable".
            /// </summary>
            public uint AI_Type_Str_To_Int(string strType)
            {
                if (strType == "High Alarm")
                {
                    return 1;
                }
                if (strType == "Low Alarm")
                {
                    return 2;
                }
                return 0;
            }

            public string AI_Type_Int_To_Str(int iType)
            {
                if (iType == 1)
                {
                    return "High Alarm";
                }
                if (iType == 2)
                {
                    return "Low Alarm";
                }
                return "Disable";
            }

            public string COM_Parity_Int_To_Str(int iType)
            {
                if (iType == 0)
                {
                    return "none";
                }
                if (iType == 1)
                {
                    return "odd";
                }
                if (iType == 2)
                {
                    return "even";
                }
                return "none";
            }

            public uint COM_Parity_Str_To_Int(string strType)
            {
                if (strType == "none")
                {
                    return 0;
                }
                if (strType == "odd")
                {
                    return 1;
                }
                if (strType == "even")
                {
                    return 2;
                }
                return 0;
            }

            /// <summary>
            /// DO conditions used by both DI and AI rows: 1 is "Time", 2 is "Input Status", and
            /// every other code shows "Disable".
            /// </summary>
            public string DO_Codition_Int_To_Str(int iType)
            {
                if (iType == 1)
                {
                    return "Time";
                }
                if (iType == 2)
                {
                    return "Input Status";
                }
                return "Disable";
            }

            public uint DO_Codition_Str_To_Int(string strType)
            {
                if (strType == "Time")
                {
                    return 1;
                }
                if (strType == "Input Status")
                {
                    return 2;
                }
                return 0;
            }

            /// <summary>
            /// 1 is "auth-long"; every other code shows "none", and every other label gives 0.
            /// </summary>
            public string EMail_Auth_Int_To_Str(int iType)
            {
                if (iType == 0)
                {
                    return "none";
                }
                if (iType == 1)
                {
                    return "auth-long";
                }
                return "none";
            }

            public uint EMail_Auth_Str_To_Int(string strType)
            {
                if (strType == "none")
                {
                    return 0;
                }
                if (strType == "auth-long")
                {
                    return 1;
                }
                return 0;
            }

            /// <summary>
            /// Builds the label "[NN] min/max unit" from the AI or AO type table, with NN printed
            /// as at least two digits. A range symmetric about zero is written with "-/+": code 3
            /// from -10 to 10 in unit 1 reads "[03] -/+ 10 V", while code 5 from 4 to 20 in unit 2
            /// reads "[05] 4/20 mA". Code 255 returns "Undefine" without a lookup, and any strType
            /// other than "AI" reads the AO table.
            /// </summary>
            public string AIO_TypeCode_To_Str(string strType, uint iTypeCode)
            {
                if (iTypeCode == 255)
                {
                    return "Undefine";
                }
                float fMin, fMax;
                int iUnit;
                if (strType == "AI")
                {
                    fMin = frmMain.AiTypeCode[iTypeCode].iMinVal;
                    fMax = frmMain.AiTypeCode[iTypeCode].iMaxVal;
                    iUnit = frmMain.AiTypeCode[iTypeCode].iUnit;
                }
                else
                {
                    fMin = frmMain.AoTypeCode[iTypeCode].iMinVal;
                    fMax = frmMain.AoTypeCode[iTypeCode].iMaxVal;
                    iUnit = frmMain.AoTypeCode[iTypeCode].iUnit;
                }
                if (fMin + fMax == 0f)
                {
                    return "[" + iTypeCode.ToString("00") + "] -/+ " + fMax.ToString() + " " + AIO_Unit_To_Str(iUnit);
                }
                return "[" + iTypeCode.ToString("00") + "] " + fMin.ToString() + "/" + fMax.ToString() + " " + AIO_Unit_To_Str(iUnit);
            }

            /// <summary>
            /// Reads the number between the leading "[" and the first "]": "[05] 4/20 mA" gives 5.
            /// "Undefine" gives 255. Text without "]", or with a non-number inside, makes Substring
            /// or the conversion throw, and the catch returns 0.
            /// </summary>
            public uint AIO_TypeCode_To_int(string strType)
            {
                try
                {
                    if (strType == "Undefine")
                    {
                        return 255;
                    }
                    return Convert.ToUInt32(strType.Substring(1, strType.IndexOf(']') - 1));
                }
                catch
                {
                    return 0;
                }
            }

            /// <summary>
            /// Unit codes 0–3 have labels; any other code gives an empty unit.
            /// </summary>
            public string AIO_Unit_To_Str(int iUnit)
            {
                switch (iUnit)
                {
                    case 0:
                        return "mV";
                    case 1:
                        return "V";
                    case 2:
                        return "mA";
                    case 3:
                        return "0C";
                    default:
                        return "";
                }
            }

            /// <summary>
            /// Codes 0, 1, 64, 254 and 255 have labels; every other code shows "none".
            /// AIO_DataFormat_To_int maps "none" and any other unknown text to 200, which shows as
            /// "none" again.
            /// </summary>
            public string AIO_DataFormat_To_Str(uint iDataformat)
            {
                switch (iDataformat)
                {
                    case 0:
                        return "Engineering";
                    case 1:
                        return "2's Complement";
                    case 64:
                        return "16 bits int";
                    case 254:
                        return "Counter";
                    case 255:
                        return "Undefine";
                    default:
                        return "none";
                }
            }

            public uint AIO_DataFormat_To_int(string strDataformat)
            {
                switch (strDataformat)
                {
                    case "Engineering":
                        return 0;
                    case "2's Complement":
                        return 1;
                    case "16 bits int":
                        return 64;
                    case "Counter":
                        return 254;
                    case "Undefine":
                        return 255;
                    default:
                        return 200;
                }
            }

            #endregion

            #region MODBUS DEVICE

            private int FindModbusDevice(string strName)
            {
                // Exact, case-sensitive comparison against each template name in table order; the
                // first match wins.
                for (int i = 0; i < frmMain.Lannotra_Modbus_Num; i++)
                {
                    if (strName == frmMain.Lannotra_Mdev[i].name)
                    {
                        return i;
                    }
                }
                // A name not in the table maps to the last entry, so that entry is the template
                // for any typed or unknown device. Callers test for Lannotra_Modbus_Num - 1 to
                // mean "undefined". An empty table gives -1.
                return frmMain.Lannotra_Modbus_Num - 1;
            }

            /// <summary>
            /// Fills device slot iMdevNo from template iIndex and marks the slot used. It copies
            /// the name, sets the ID to "0", and copies the template's lengths and addresses, plus
            /// its first data format and type when it has AI or AO channels. Unlike RamtoHMI, it
            /// always opens the name and ID rows, and it opens the format and type rows whenever
            /// the template has that channel kind.
            /// </summary>
            private void MDevInfoMaptoParts(int iMdevNo, int iIndex)
            {
                bool bUndefined = false;
                int i;
                clsPartsInfo.iModbusIsUsed[iMdevNo] = true;
                if (iIndex == frmMain.Lannotra_Modbus_Num - 1)
                {
                    bUndefined = true;
                }
                for (i = 0; i <= 13; i++)
                {
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, i, "0");
                }
                // For the last template, rows 0–7, 10 and 11 become editable. Rows 8, 9, 12 and 13
                // stay "0" here, but the AI and AO branches below can open them again.
                if (bUndefined)
                {
                    for (i = 0; i <= 7; i++)
                    {
                        ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, i, "1");
                    }
                    for (i = 8; i <= 9; i++)
                    {
                        ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, i, "0");
                    }
                    for (i = 10; i <= 11; i++)
                    {
                        ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, i, "1");
                    }
                    for (i = 12; i <= 13; i++)
                    {
                        ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, i, "0");
                    }
                }
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 0, frmMain.Lannotra_Mdev[iIndex].name);
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 0, "1");
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 1, "0");
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 1, "1");
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 2, frmMain.Lannotra_Mdev[iIndex].DILen.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 3, frmMain.Lannotra_Mdev[iIndex].DIAddr.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 4, frmMain.Lannotra_Mdev[iIndex].DOLen.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 5, frmMain.Lannotra_Mdev[iIndex].DOAddr.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 6, frmMain.Lannotra_Mdev[iIndex].AILen.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 7, frmMain.Lannotra_Mdev[iIndex].AIAddr.ToString());
                // With no AI channels both AI rows read "none" and stay locked.
                if (frmMain.Lannotra_Mdev[iIndex].AILen == 0)
                {
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 8, "none");
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 9, "none");
                }
                else
                {
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 8, AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[iIndex].AI_DataFormat[0]));
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 8, "1");
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 9, AIO_TypeCode_To_Str("AI", frmMain.Lannotra_Mdev[iIndex].AI_Type[0]));
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 9, "1");
                }
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 10, frmMain.Lannotra_Mdev[iIndex].AOLen.ToString());
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 11, frmMain.Lannotra_Mdev[iIndex].AOAddr.ToString());
                if (frmMain.Lannotra_Mdev[iIndex].AOLen == 0)
                {
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 12, "none");
                    ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 13, "none");
                    return;
                }
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 12, AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[iIndex].AO_DataFormat[0]));
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 12, "1");
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 1, 13, AIO_TypeCode_To_Str("AO", frmMain.Lannotra_Mdev[iIndex].AO_Type[0]));
                ParsInfo.SetGridData(MDevRootIndex, iMdevNo, 3, 13, "1");
            }

            #endregion

            #region MENU STRIP

                /// <summary>
                /// When focus leaves the tree, the selected node is painted with white text on blue
                /// and remembered in SelectNode, so the group being edited stays marked while the
                /// grid has focus.
                /// </summary>
                private void tvwSysPars_Leave(object sender, EventArgs e)
                {
                    if (tvwSysPars.SelectedNode == null)
                    {
                        return;
                    }
                    tvwSysPars.SelectedNode.BackColor = Color.Blue;
                    tvwSysPars.SelectedNode.ForeColor = Color.White;
                    SelectNode = tvwSysPars.SelectedNode;
                }

                /// <summary>
                /// Rebuilds the grid for the newly selected node. The row count comes from
                /// clsPartsInfo.iRootNum for a root, or iChildNum for a child. For each row,
                /// columns 0–2 are copied from ParsInfo. iPIndex and iCIndex are stored for the
                /// edit handlers.
                /// </summary>
                private void tvwSysPars_AfterSelect(object sender, TreeViewEventArgs e)
                {
                    if (SelectNode != null)
                    {
                        SelectNode.BackColor = Color.White;
                        SelectNode.ForeColor = Color.Black;
                    }
                    //----------
                    dgvParsTable.AllowUserToAddRows = true;
                    // Row adding was switched on just above and goes off again at the end. The old
                    // rows are cleared before the null check, so an empty selection leaves an
                    // empty grid.
                    dgvParsTable.Rows.Clear();
                    if (tvwSysPars.SelectedNode == null)
                    {
                        return;
                    }
                    iLevel = tvwSysPars.SelectedNode.Level;
                    int i, j, Row_Num;
                    if (iLevel == 0)
                    {
                        // A root uses child index -1, which selects the root's own rows in
                        // ParsInfo.
                        iPIndex = tvwSysPars.SelectedNode.Index;
                        iCIndex = -1;
                        Row_Num = clsPartsInfo.iRootNum[iPIndex];

                    }
                    else
                    {
                        iPIndex = tvwSysPars.SelectedNode.Parent.Index;
                        iCIndex = tvwSysPars.SelectedNode.Index;
                        Row_Num = clsPartsInfo.iChildNum[iPIndex, iCIndex];

                    }

                    // Rows.Add with a count of 0 throws, so a group with no rows skips it.
                    if (Row_Num != 0)
                    {
                        dgvParsTable.Rows.Add(Row_Num);
                    }


                    for (i = 0; i < Row_Num; i++)
                    {
                        // Only "0" locks a row: the value becomes read-only and the name cell
                        // turns grey. Any other text, an empty one included, leaves the row
                        // editable.
                        if (ParsInfo.GetGridData(iPIndex, iCIndex, 3, i) == "0")
                        {
                            dgvParsTable[1, i].ReadOnly = true;
                            dgvParsTable[0, i].Style.BackColor = Color.Gainsboro;

                        }
                        else
                        {
                            dgvParsTable[1, i].ReadOnly = false;
                            dgvParsTable[0, i].Style.BackColor = Color.White;

                        }
                        
                        for (j = 0; j < 3; j++)
                        {
                            dgvParsTable[j, i].Value = ParsInfo.GetGridData(iPIndex, iCIndex, j, i);
                        }
                    }

                    #region EMail Password
                    int iPwdX = 0;
                    int iPwdY = 0;
                    // On the e-mail node a text box is laid over the value cell of row 2, the
                    // password row, and loaded with its text; txtEMailPwd_Leave copies edits back.
                    if (tvwSysPars.SelectedNode.Name == "EMInfo")
                    {
                        if (Row_Num >= 3)
                        {
                            txtEMailPwd.Enabled = true;
                            txtEMailPwd.AutoSize = false;
                            txtEMailPwd.Size = new Size(dgvParsTable[1, 2].Size.Width - 1, dgvParsTable[1, 2].Size.Height - 1);
                            // X skips column 0 plus two pixels of border. Y counts three row
                            // heights (the header taken as one row, plus rows 0 and 1) plus one
                            // pixel. With 24-pixel rows the box starts 73 pixels below the grid's
                            // top.
                            iPwdX = dgvParsTable.Location.X + dgvParsTable.Columns[0].Width + 1 + 1;
                            iPwdY = dgvParsTable.Location.Y + dgvParsTable.Rows[1].Height * 3 + 1;
                            txtEMailPwd.Location = new Point(iPwdX, iPwdY);
                            txtEMailPwd.Text = dgvParsTable[1, 2].Value.ToString();

                            txtEMailPwd.Visible = true;
                        }
                    }
                    else
                    {
                        // On other nodes the box is hidden and disabled, parked at a fixed small
                        // size and place, and its text is cleared.
                        txtEMailPwd.Visible = false;
                        txtEMailPwd.Enabled = false;
                        txtEMailPwd.Size = new Size(22, 22);
                        txtEMailPwd.Location = new Point(708, 445);
                        txtEMailPwd.Text = "";
                    }
                    #endregion

                    dgvParsTable.AllowUserToAddRows = false;
                }


                /// <summary>
                /// A right-click selects the node under the pointer, which raises AfterSelect. The
                /// Modbus root gets cMenu with only Add enabled, and its children get cMenu with
                /// only Delete enabled. A click on empty space leaves nothing selected.
                /// </summary>
                private void tvwSysPars_MouseDown(object sender, MouseEventArgs e)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        tvwSysPars.SelectedNode = tvwSysPars.GetNodeAt(e.X, e.Y);
                        if (tvwSysPars.SelectedNode == null)
                        {
                            return;
                        }
                        iLevel = tvwSysPars.SelectedNode.Level;
                        if (iLevel == 0)
                        {
                            iPIndex = tvwSysPars.SelectedNode.Index;
                            iCIndex = -1;
                        }
                        else
                        {
                            iPIndex = tvwSysPars.SelectedNode.Parent.Index;
                            iCIndex = tvwSysPars.SelectedNode.Index;
                        }
                        if (iLevel == 0 && iPIndex == MDevRootIndex)
                        {
                            cMenu.Items[0].Enabled = true;
                            cMenu.Items[1].Enabled = false;
                            tvwSysPars.SelectedNode.ContextMenuStrip = this.cMenu;
                        }
                        else if (iLevel == 1 && iPIndex == MDevRootIndex)
                        {
                            cMenu.Items[0].Enabled = false;
                            cMenu.Items[1].Enabled = true;
                            tvwSysPars.SelectedNode.ContextMenuStrip = this.cMenu;
                        }
                    }

                }

                /// <summary>
                /// Adds a Modbus device from the template picked in the drop-down. Add is enabled
                /// only on the "MDevice" root, so the selected node is that root.
                /// </summary>
                private void tsmiModbusList_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
                {

                    

                    
                    int k=0;
                    if (tvwSysPars.SelectedNode == null)
                    {
                        return;
                    }
                    // The limit of three children matches the three slots of iModbusIsUsed and of
                    // the device loops.
                    if (tvwSysPars.SelectedNode.Nodes.Count >= 3)
                    {

                        return;
                    }
                    // The new node's index equals the slot it fills, which is the index
                    // MDevInfoMaptoParts receives below. The slot's rows come from the matching
                    // template, or from the last template for an unknown name.
                    tvwSysPars.SelectedNode.Nodes.Add(e.ClickedItem.Text);

                    k = FindModbusDevice(e.ClickedItem.Text);
                    //verify the modbus device from lannotra_mdev[k]
                    MDevInfoMaptoParts(tvwSysPars.SelectedNode.Nodes.Count-1, k);
                    tvwSysPars.SelectedNode.Expand();
                    
                }

                /// <summary>
                /// Handles Delete on a device node. The slot flags from the deleted index upward
                /// are cleared. When later devices exist, for each later slot i, slot i-1 is marked
                /// used and MoveModbusData(i - 1, i) is called, so the remaining devices occupy
                /// slots 0 to count-2, matching the child indexes left after Remove. Example:
                /// deleting the first of three leaves slots 0 and 1 used and slot 2 free.
                /// </summary>
                private void cMenu_MouseClick(object sender, MouseEventArgs e)
                {
                    int i, j,iCount;
                    ToolStripItem Item = cMenu.GetItemAt(e.X, e.Y);
                    if (Item == null)
                    {
                        return;
                    }
                    if (Item.Name == "DelMdev" && tvwSysPars.SelectedNode != null)
                    {
                        if (tvwSysPars.SelectedNode.NextNode != null)
                        {
                            iCount = tvwSysPars.SelectedNode.Parent.Nodes.Count;
                            j = tvwSysPars.SelectedNode.Index;
                            for (i = j; i < 3; i++)
                            {
                                clsPartsInfo.iModbusIsUsed[i] = false;
                            }
                            for (i = j + 1; i < iCount; i++)
                            {
                                clsPartsInfo.iModbusIsUsed[i - 1] = true;
                                ParsInfo.MoveModbusData(i - 1, i);
                            }
                        }
                        else
                        {
                            j = tvwSysPars.SelectedNode.Index;
                            for (i = j; i < 3; i++)
                            {
                                clsPartsInfo.iModbusIsUsed[i] = false;

                            }
                        }

                        tvwSysPars.SelectedNode.Remove();


                    }
                }

            #endregion
            #region dataGridview Procedure

            private void dgvParsTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                
            }
            private void dgvParsTable_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
            {
                
            }

            /// <summary>
            /// Entering a cell prepares its editor, a combo box or a masked box, before typing
            /// starts.
            /// </summary>
            private void dgvParsTable_CellEnter(object sender, DataGridViewCellEventArgs e)
            {
                
                StartCellEdit(e.ColumnIndex, e.RowIndex);
            }

            /// <summary>
            /// Validation and the group rules run after the grid has committed the edit.
            /// </summary>
            private void dgvParsTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
            {
                
                EndCellEdit(e.ColumnIndex, e.RowIndex);

            }
            private void dgvParsTable_CellLeave(object sender, DataGridViewCellEventArgs e)
            {
            }
            private void dgvParsTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
            {
            }

            /// <summary>
            /// Any click on the grid hides the write log that RamtoMachine fills.
            /// </summary>
            private void dgvParsTable_MouseDown(object sender, MouseEventArgs e)
            {
                txtWriteMsg.Visible = false;
            }

            /// <summary>
            /// Copies the password box back into row 2 of the grid and of ParsInfo, cut to 35
            /// characters, using the indices of the node last selected. It acts only when the grid
            /// has at least two columns and three rows, and swallows any exception.
            /// </summary>
            private void txtEMailPwd_Leave(object sender, EventArgs e)
            {
                try
                {
                    if (dgvParsTable.Columns.Count >= 2 && dgvParsTable.Rows.Count >= 3)
                    {
                        if (txtEMailPwd.Text.Length > 35)
                        {
                            txtEMailPwd.Text = txtEMailPwd.Text.Substring(0, 35);
                        }
                        dgvParsTable[1, 2].Value = txtEMailPwd.Text;
                        ParsInfo.SetGridData(iPIndex, iCIndex, 1, 2, dgvParsTable[1, 2].Value.ToString());
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Combo cell that StartCellEdit currently places in a value cell. EndCellEdit copies
            /// its Value into the edited cell for "cob" rows. A new one is made on every entry into
            /// a "cob" cell.
            /// </summary>
            private DataGridViewComboBoxCell dgvcbc1 = new DataGridViewComboBoxCell();
            /// <summary>
            /// Choice texts for that combo, rebuilt together with it.
            /// </summary>
            private List<string> strItem = new List<string>();
          
            /// <summary>
            /// Validates an edit of a value cell against its row's format and limits, then stores
            /// it in both the grid and ParsInfo. It then applies the group rules: receiver
            /// addresses are packed, the attachment limit is capped, and Modbus rows update the
            /// node name and the AI and AO detail rows. Columns 6 (max) and 7 (min) are converted
            /// for every row, so they must hold whole numbers even for choice rows.
            /// </summary>
            private void EndCellEdit(Int32 ColumnIndex, Int32 RowIndex)
            {
                string strTemp, strFormat;
                Int32 MinVal, MaxVal;
                int j, k;
                UInt32 iAIOLen;
                string strTemp_AI, strTemp_AO;


                if (tvwSysPars.SelectedNode == null)
                {
                    return;
                }
                //Modify Value Column
                if (ColumnIndex != 1)
                {
                    return;
                }
                strFormat = ParsInfo.GetGridData(iPIndex, iCIndex, 4, RowIndex);
                MaxVal = Convert.ToInt32(ParsInfo.GetGridData(iPIndex, iCIndex, 6, RowIndex));
                MinVal = Convert.ToInt32(ParsInfo.GetGridData(iPIndex, iCIndex, 7, RowIndex));
                // For combo rows the choice is taken from dgvcbc1, the combo StartCellEdit placed
                // in this cell.
                if (strFormat == "cob")
                {
                    dgvParsTable[ColumnIndex, RowIndex].Value = dgvcbc1.Value;
                }





                if (dgvParsTable.CurrentCell.Value == null)
                {
                    strTemp = "";
                }
                else
                {
                    strTemp = dgvParsTable.CurrentCell.EditedFormattedValue.ToString();
                }
                // "txt": in a row with a positive minimum, empty text becomes "Undefine". Text
                // longer than the maximum is cut: with a maximum of 8, "ABCDEFGHIJ" is stored as
                // "ABCDEFGH".
                if (strFormat == "txt")
                {
                    //For Modbus Device Name, Auto write "Undefine" if string is null
                    if (MinVal > 0 && strTemp == "")
                    {
                        strTemp = "Undefine";
                    }

                    if (strTemp.Length > MaxVal)
                    {
                        strTemp = strTemp.Substring(0, MaxVal);
                    }
                }
                else if (strFormat == "num")
                {
                    int iTempVal = 0;
                    // "num": text that is not a whole number, or lies outside min–max, is replaced
                    // by the minimum. With limits 1 and 255, "300" and "x" both become "1".
                    if ((!int.TryParse(strTemp, out iTempVal)) || (iTempVal > MaxVal) || (iTempVal < MinVal))
                    {
                        strTemp = MinVal.ToString();
                    }
                }
                else if (strFormat == "flt")
                {
                    float iFltVal = 0f;
                    // "flt": same rule with a float parse, checked against the whole-number
                    // limits.
                    if ((!float.TryParse(strTemp, out iFltVal)) || (iFltVal > MaxVal) || iFltVal < MinVal)
                    {
                        strTemp = MinVal.ToString();
                    }

                }
                // The checked text goes into both the grid and ParsInfo, so HMItoRam later reads
                // exactly what is shown.
                dgvParsTable[ColumnIndex, RowIndex].Value = strTemp;
                ParsInfo.SetGridData(iPIndex, iCIndex, ColumnIndex, RowIndex, strTemp);

                #region Receiver E-Mail Address
                strTemp = "";
                j = -1;
                // Receiver rows are packed after each edit: j marks the first empty row, and each
                // later address moves up into it. Rows "a", "", "", "b" become "a", "b", "", "".
                if (tvwSysPars.SelectedNode.Name == "ReceiverAddr")
                {
                    for (k = 0; k < 10; k++)
                    {
                        strTemp = ParsInfo.GetGridData(iPIndex, iCIndex, 1, k);
                        if (strTemp == "")
                        {
                            if (j == -1)
                            {
                                j = k;
                            }
                        }
                        else
                        {
                            if (j != -1)
                            {
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, j, strTemp);
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, k, "");

                                dgvParsTable[1, j].Value = strTemp;
                                dgvParsTable[1, k].Value = "";

                                j++;
                            }
                        }
                    }
                }

                #endregion

                #region E-Mail Setting

                if (tvwSysPars.SelectedNode.Name == "EMInfo")
                {
                    // Rows 5 and 6 are the e-mail and attachment size limits. The attachment limit
                    // is kept at least 10 below the e-mail limit, so 110 and 120 become 110 and
                    // 100. Both are unsigned, so with an e-mail limit under 10, Mail - 10 wraps to
                    // a large value and no cap applies.
                    if (RowIndex == 5 || RowIndex == 6)
                    {
                        UInt32 Mail;
                        UInt32 Atta;
                        Mail = Convert.ToUInt32(ParsInfo.GetGridData(iPIndex, iCIndex, 1, 5));
                        Atta = Convert.ToUInt32(ParsInfo.GetGridData(iPIndex, iCIndex, 1, 6));
                        if (Atta > (Mail - 10))
                        {
                            Atta = Mail - 10;
                        }
                        ParsInfo.SetGridData(iPIndex, iCIndex, 1, 6, Atta.ToString());


                        dgvParsTable[1, 6].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, 6);



                    }

                }

                #endregion

                #region Modbus Device
                // For a Modbus device child, editing row 0 renames its tree node. Editing the AI
                // length (row 6) or the AO length (row 10) refills the format and type rows two
                // and three rows below it.
                if (tvwSysPars.SelectedNode.Parent.Nodes != null && tvwSysPars.SelectedNode.Parent.Name == "MDevice")
                {
                    if (RowIndex == 0)
                    {
                        tvwSysPars.SelectedNode.Text = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex);
                    }

                    
                    // A nonzero length takes the first format and first type of the last template;
                    // a zero length writes "none" to both rows. Setting the AI length to 4 puts
                    // that template's first AI format in row 8 and its first AI type in row 9.
                    if (RowIndex == 6 || RowIndex == 10)
                    {

                        iAIOLen = Convert.ToUInt32(ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex));
                        k = frmMain.Lannotra_Modbus_Num - 1; //"new Modbus Device"
                        if (iAIOLen != 0)
                        {
                            if (RowIndex == 6)
                            {
                                strTemp_AI = AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[k].AI_DataFormat[0]);
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 2, strTemp_AI);
                                dgvParsTable[1, RowIndex + 2].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 2);

                                strTemp_AI = AIO_TypeCode_To_Str("AI", frmMain.Lannotra_Mdev[k].AI_Type[0]);
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 3, strTemp_AI);
                                dgvParsTable[1, RowIndex + 3].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 3);
                            }
                            else
                            {
                                strTemp_AO = AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[k].AO_DataFormat[0]);
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 2, strTemp_AO);
                                dgvParsTable[1, RowIndex + 2].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 2);

                                strTemp_AO = AIO_TypeCode_To_Str("AO", frmMain.Lannotra_Mdev[k].AO_Type[0]);
                                ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 3, strTemp_AO);
                                dgvParsTable[1, RowIndex + 3].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 3);
                            }
                        }
                        else
                        {

                            ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 2, "none");
                            dgvParsTable[1, RowIndex + 2].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 2);

                            ParsInfo.SetGridData(iPIndex, iCIndex, 1, RowIndex + 3, "none");
                            dgvParsTable[1, RowIndex + 3].Value = ParsInfo.GetGridData(iPIndex, iCIndex, 1, RowIndex + 3);
                        }




                    }

                }
                #endregion 
                return;


            }


            /// <summary>
            /// Prepares editing of a value cell on entry. The indices come from the selected node
            /// itself rather than from iPIndex and iCIndex, and rows whose column 3 is "0" get no
            /// editor. "cob" rows have their cell replaced by a combo cell whose choices depend on
            /// the column 5 kind; "msk" rows get a masked text box laid over the cell. Other
            /// formats are edited in the plain text cell.
            /// </summary>
            private void StartCellEdit(Int32 ColumnIndex, Int32 RowIndex)
            {
                string strTemp, strFormat, strName;
                int k;
                int iNodeLevel, iParent, iChild;

                if (tvwSysPars.SelectedNode == null)
                {
                    return;
                }
                //Modify Value Column
                if (ColumnIndex != 1)
                {
                    return;
                }
                iNodeLevel = tvwSysPars.SelectedNode.Level;
                if (iNodeLevel == 0)
                {
                    iParent = tvwSysPars.SelectedNode.Index;
                    iChild = -1;
                }
                else
                {
                    iParent = tvwSysPars.SelectedNode.Parent.Index;
                    iChild = tvwSysPars.SelectedNode.Index;
                }

                if (ParsInfo.GetGridData(iParent, iChild, 3, RowIndex) == "0")
                {
                    return;
                }

                strFormat = ParsInfo.GetGridData(iParent, iChild, 4, RowIndex);
                if (strFormat == "cob")
                {
                    //Add combobox in dgvparstable's cell
                    dgvcbc1 = new DataGridViewComboBoxCell();
                    strItem = new List<string>();
                    // The current text is kept so that it can be set as the new combo's value.
                    strTemp = ParsInfo.GetGridData(iParent, iChild, 1, RowIndex);
                    dgvParsTable[ColumnIndex, RowIndex] = dgvcbc1;
                    // Mono's cell collection inserts the combo before the old cell instead of
                    // replacing it: drop the old cell and make the combo current again, without
                    // running this method a second time.
                    if (dgvParsTable.Rows[RowIndex].Cells.Count > dgvParsTable.Columns.Count)
                    {
                        dgvParsTable.Rows[RowIndex].Cells.RemoveAt(ColumnIndex + 1);
                        dgvParsTable.CellEnter -= dgvParsTable_CellEnter;
                        dgvParsTable.CurrentCell = dgvcbc1;
                        dgvParsTable.CellEnter += dgvParsTable_CellEnter;
                    }

                    //obtain how item should be
                    strFormat = ParsInfo.GetGridData(iParent, iChild, 5, RowIndex);
                    // Fixed choice lists: "mod" modes, "ahy" authorization, "gps", "doc" DO
                    // conditions, "aic" AI alarm types, "dit" DI types and "pty" parity. They use
                    // the same labels the converter methods accept.
                    if (strFormat == "mod")
                    {

                        strItem.Add("RTU");

                        strItem.Add("E-Mail");
                    }
                    else if (strFormat == "ahy")
                    {

                        strItem.Add("none");

                        strItem.Add("auth-long");
                    }
                    else if (strFormat == "gps")
                    {

                        strItem.Add("Enable");

                        strItem.Add("Disable");
                    }
                    else if (strFormat == "doc")
                    {
                        strItem.Add("Disable");
                        strItem.Add("Time");

                        strItem.Add("Input Status");
                    }
                    else if (strFormat == "aic")
                    {

                        strItem.Add("Disable");

                        strItem.Add("High Alarm");


                        strItem.Add("Low Alarm");

                    }
                    else if (strFormat == "dit")
                    {

                        strItem.Add("Disable");

                        strItem.Add("DI NO");

                        strItem.Add("DI NC");

                        strItem.Add("DI Counter");

                    }
                    else if (strFormat == "pty")
                    {

                        strItem.Add("none");

                        strItem.Add("odd");

                        strItem.Add("even");

                    }

                    else if (strFormat == "aif")
                    {
                        // Device-specific lists read the device name from row 0 of the value
                        // column and offer the matching template's AI or AO formats or types. An
                        // unknown name offers those of the last template.
                        strName = dgvParsTable[ColumnIndex, 0].Value.ToString();
                        k = FindModbusDevice(strName);
                        for (int l = 0; l < frmMain.Lannotra_Mdev[k].AI_DataFormat_Len; l++)
                        {
                            strItem.Add(AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[k].AI_DataFormat[l]));
                        }
                    }
                    else if (strFormat == "ait")
                    {
                        strName = dgvParsTable[ColumnIndex, 0].Value.ToString();
                        k = FindModbusDevice(strName);
                        for (int l = 0; l < frmMain.Lannotra_Mdev[k].AI_Type_Len; l++)
                        {
                            strItem.Add(AIO_TypeCode_To_Str("AI", frmMain.Lannotra_Mdev[k].AI_Type[l]));
                        }
                    }

                    else if (strFormat == "aof")
                    {
                        strName = dgvParsTable[ColumnIndex, 0].Value.ToString();
                        k = FindModbusDevice(strName);
                        for (int l = 0; l < frmMain.Lannotra_Mdev[k].AO_DataFormat_Len; l++)
                        {
                            strItem.Add(AIO_DataFormat_To_Str(frmMain.Lannotra_Mdev[k].AO_DataFormat[l]));
                        }
                    }
                    else if (strFormat == "aot")
                    {
                        strName = dgvParsTable[ColumnIndex, 0].Value.ToString();
                        k = FindModbusDevice(strName);
                        for (int l = 0; l < frmMain.Lannotra_Mdev[k].AO_Type_Len; l++)
                        {
                            strItem.Add(AIO_TypeCode_To_Str("AO", frmMain.Lannotra_Mdev[k].AO_Type[l]));
                        }
                    }

                    dgvcbc1.Items.AddRange(strItem.ToArray());

                    dgvcbc1.Value = strTemp;
                }
                else if (strFormat == "msk")
                {
                    //datagridview textbox cell create a tempory sub-textbox for masked text editing
                    ClsMskTxt Msktxt1;
                    // The masked box is bound to this cell and placed over it, with the header
                    // taken as one row height (Y = row height × (RowIndex + 1)). It gets the mask
                    // "99:99": two digit positions, a colon and two more.
                    Msktxt1 = new ClsMskTxt(dgvParsTable[ColumnIndex, RowIndex]);
                    Msktxt1.Text = dgvParsTable[ColumnIndex, RowIndex].Value.ToString();
                    Msktxt1.Location = new Point(1 + dgvParsTable.Columns[0].Width, dgvParsTable.Rows[0].Height * (RowIndex + 1));
                    Msktxt1.Size = new Size(1 + dgvParsTable.Columns[1].Width, dgvParsTable.Rows[RowIndex].Height - 2);
                    Msktxt1.Mask = "99:99";
                    Msktxt1.Leave += new EventHandler(ClsMskTxt_Leave);
                    this.dgvParsTable.Controls.Add(Msktxt1);
                    Msktxt1.BringToFront();
                    Msktxt1.TabStop = false;
                    Msktxt1.Focus();
                    Msktxt1.Show();
                }
            }

            /// <summary>
            /// When the masked box loses focus, its text is written into the cell (briefly unlocked
            /// for this) and into ParsInfo for the node last selected, and the box is disposed.
            /// </summary>
            private void ClsMskTxt_Leave(object sender, EventArgs e)
            {
                ClsMskTxt Msktxt2 = (ClsMskTxt)sender;
                Msktxt2.cell.ReadOnly = false;
                Msktxt2.cell.Value = Msktxt2.Text;
                Msktxt2.cell.ReadOnly = true;
                ParsInfo.SetGridData(iPIndex, iCIndex, 1, Msktxt2.cell.RowIndex, Msktxt2.Text);

                Msktxt2.Dispose();


            }
        

            #endregion

       #endregion

  }
}
