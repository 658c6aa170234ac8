/*
 * Shows and edits six device counters, each as a row of nine digit labels plus an editable box,
 * and six alert rows, each a checkbox plus a step value. Handlers find controls by position inside
 * grpCounter. Children 0–5 are the counter panels, where child 1 is the digit strip and child 2
 * the box. Children 6–11 are the alert panels, where child 0 is the checkbox and child 2 the step
 * box. Changing the designer's Controls.Add order therefore breaks every lookup. Reading counters,
 * writing counters and writing alerts each check the device login first, and counter values pass
 * through the static CounterInfo.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Threading;
using GPRS_Utility.General;

namespace GPRS_Utility
{
    public partial class frmCounters : Form
    {
        /// <summary>
        /// Command object for writes to the device. Its IsSaveFile flag is cleared before each
        /// write batch.
        /// </summary>
        public CLSSetting Setting = new CLSSetting();
        /// <summary>
        /// Command object for reads from the device, including the login flag.
        /// </summary>
        public CLSGetting Getting = new CLSGetting();
        /// <summary>
        /// Static, so every instance of this form shares the last counters that were read or parsed
        /// for writing. Index k matches counter row k.
        /// </summary>
        public static ConfigInfo.Counter_Info CounterInfo = new ConfigInfo.Counter_Info();
        
        /// <summary>
        /// Main form that owns the status label, the progress bar, the language and logout.
        /// </summary>
        frmMain MFrm;
        /// <summary>
        /// Stays null until frmCounters_Load runs. Every status message is looked up through it.
        /// </summary>
        ResourceManager rm;
        public frmCounters(frmMain Mf)
        {
            // Set before InitializeComponent, because ApplyResources there loads the localized
            // texts and layout for the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Mf.strLanguage);
            InitializeComponent();
            MFrm = Mf;
            // When frmMain.ALLVersion is false, btnRead is given a fixed size of 436 by 45.
            if (!frmMain.ALLVersion) btnRead.Size = new System.Drawing.Size(436, 45);
        }
           
        private void frmCounters_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so rm already exists when the automatic read in
            // frmCounters_Shown looks up strings.
            rm = new System.Resources.ResourceManager("GPRS_Utility.Properties.Resources", Assembly.GetExecutingAssembly());//建構子傳入Resource(.resx)檔的路徑的字串
        }

        private void frmCounters_Shown(object sender, EventArgs e)
        {
            // Reads the device as soon as the form appears, with null sender and arguments, which
            // btnRead_Click never uses.
            btnRead_Click(null, null);
        }

        #region "程式碼"
        /// <summary>
        /// Writes iVal's last nine decimal digits into the row's digit labels. Label index 0 gets
        /// the ones digit. For 1234 the labels 0..8 become 4,3,2,1,0,0,0,0,0. Digits above the
        /// ninth are dropped.
        /// </summary>
        private void ShowLED(int iNo, ulong iVal)
        {
            Label LblControl;
            ulong iTemp = iVal;
            ulong iResult;
            for (int i = 0; i <= 8; i++)
            {
                // Row iNo's panel, then child 1 (the digit strip), then label i.
                LblControl = (Label)grpCounter.Controls[iNo].Controls[1].Controls[i];
                iResult = iTemp % 10;
                iTemp = iTemp / 10;
                LblControl.Text = iResult.ToString();
            }
        }

        /// <summary>
        /// Resets all six rows before a read, so values from an earlier read never stay on screen
        /// if this one fails.
        /// </summary>
        private void ClearInfo()
        {
            for (int i = 0; i <= 5; i++)
            {
                int j;
                Label labLabel;                
                MaskedTextBox mskMaskedTextBox;
                mskMaskedTextBox = (MaskedTextBox)grpCounter.Controls[i].Controls[2];
                // Emptying the box fires its TextChanged handler, which redraws the row as zero.
                mskMaskedTextBox.Text = "";
                for (j = 0; j <= 8; j++)
                {
                    labLabel = (Label)grpCounter.Controls[i].Controls[1].Controls[j];
                    labLabel.Text = "0";
                }
                CheckBox chkBox;
                chkBox = (CheckBox)grpCounter.Controls[i + 6].Controls[0];
                // If the box was checked, this fires chkAlarm_CheckedChanged, which disables the
                // step box and sets it to "0". The next line then blanks it.
                chkBox.Checked = false;
                grpCounter.Controls[i + 6].Controls[2].Text = "";
            }
        }
        #endregion

        //讀取批次計數器的值
        private void btnRead_Click(object sender, EventArgs e)
        {
            string strTemp;
            int iResult;
            bool bState = true, bState2 = true;

            ClearInfo();            

            // Reads the DI type of each channel and all six counters. On success it also fills the
            // alert rows from frmMain.M_SysInfo.
            strTemp = rm.GetString("strReading");
            MFrm.setlblCmdStatus(1, strTemp);
            // Lets the status text repaint, since the device calls below run on the UI thread.
            Application.DoEvents();

            Cursor = Cursors.WaitCursor;

            MFrm.tspMainProgress.Value = 0;
            MFrm.tspMainProgress.Visible = true;           

            MFrm.tspMainProgress.Value = 30;

            #region "Login"
            // All three device handlers open with this set99Debug(0) call followed by
            // getIsLoginFlag.
            Setting.set99Debug(0, out strTemp);
            MFrm.tspMainProgress.Value = 60;
            bool bLogin = false;
            Getting.getIsLoginFlag(out bLogin, out iResult, out strTemp);
            if (!bLogin)
            {
                Cursor = Cursors.Default;
                strTemp = rm.GetString("strUnLogin");
                MessageBox.Show(strTemp);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                // The form closes and the main form logs out. The return stops any device access
                // after that.
                this.Close();
                MFrm.logout();
                return;
            }
            #endregion

            // Re-enables every counter box and alert checkbox first, because an earlier read may
            // have disabled some. The loop below turns off only rows whose gsType is not 5.
            txtCounter1.Enabled = txtCounter2.Enabled = txtCounter3.Enabled = true;
            txtCounter4.Enabled = txtCounter5.Enabled = txtCounter6.Enabled = true;
            chkAlarm0.Enabled = chkAlarm1.Enabled = chkAlarm2.Enabled = true;
            chkAlarm3.Enabled = chkAlarm4.Enabled = chkAlarm5.Enabled = true;
            for (uint i = 0; i <= 5; i++)
            {
                uint gsType, iProperty, iPin, backup, iRepeatFilter, change;
                // bState2 is ANDed with itself, so one failed getDIInfo keeps it false for the
                // later channels as well.
                bState2 &= Getting.getDIInfo(i, out gsType, out iProperty, out iPin, out backup, out iRepeatFilter, out change, out strTemp);
                bState &= bState2;
                MFrm.tspMainProgress.Value += 2;

                // Only channels whose gsType is 5 keep their counter box and alert checkbox
                // enabled.
                if (i == 0 && gsType != 5)
                {
                    txtCounter1.Enabled = chkAlarm0.Enabled = false;
                }
                if (i == 1 && gsType != 5)
                {
                    txtCounter2.Enabled = chkAlarm1.Enabled = false;
                }
                if (i == 2 && gsType != 5)
                {
                    txtCounter3.Enabled = chkAlarm2.Enabled = false;
                }
                if (i == 3 && gsType != 5)
                {
                    txtCounter4.Enabled = chkAlarm3.Enabled = false;
                }
                if (i == 4 && gsType != 5)
                {
                    txtCounter5.Enabled = chkAlarm4.Enabled = false;
                }
                if (i == 5 && gsType != 5)
                {
                    txtCounter6.Enabled = chkAlarm5.Enabled = false;
                } 
            }
            // Because bState already includes the DI reads, a failed getDIInfo marks the whole
            // read as failed even when the counter values arrive.
            bState &= Getting.getCounterVal_All(out CounterInfo.lCounters[0], out CounterInfo.lCounters[1], out CounterInfo.lCounters[2], out CounterInfo.lCounters[3], out CounterInfo.lCounters[4], out CounterInfo.lCounters[5], out strTemp);            
            if (bState)
            {
                strTemp = rm.GetString("strReadCounterSuccess");
                MFrm.setlblCmdStatus(1, strTemp);
                // Each Text assignment fires that box's TextChanged handler, which redraws the
                // row's digits.
                txtCounter1.Text = Convert.ToString(CounterInfo.lCounters[0]);
                txtCounter2.Text = Convert.ToString(CounterInfo.lCounters[1]);
                txtCounter3.Text = Convert.ToString(CounterInfo.lCounters[2]);
                txtCounter4.Text = Convert.ToString(CounterInfo.lCounters[3]);
                txtCounter5.Text = Convert.ToString(CounterInfo.lCounters[4]);
                txtCounter6.Text = Convert.ToString(CounterInfo.lCounters[5]);
                txtCounter1.ForeColor = txtCounter2.ForeColor = txtCounter3.ForeColor = txtCounter4.ForeColor = txtCounter5.ForeColor = txtCounter6.ForeColor = Color.Black;

                CheckBox chkBox;
                MaskedTextBox mskMaskedTextBox;
                int i;
                for (i = 0; i <= 5; i++)
                {
                    chkBox = (CheckBox)grpCounter.Controls[i + 6].Controls[0];
                    mskMaskedTextBox = (MaskedTextBox)grpCounter.Controls[i + 6].Controls[2];

                    // Setting Checked fires chkAlarm_CheckedChanged, which writes "1" or "0" into
                    // the step box. The next line must run after it to replace that with the
                    // cached step value. Both values come from frmMain.M_SysInfo, not from the
                    // device.
                    chkBox.Checked = Convert.ToBoolean(frmMain.M_SysInfo.iEnbGiftDiffNum[i]);
                    mskMaskedTextBox.Text = frmMain.M_SysInfo.iGiftDiffNum[i].ToString();
                }
            }
            else
            {
                strTemp = rm.GetString("strReadCounterFail");
                MFrm.setlblCmdStatus(0, strTemp);
                // On failure the boxes stay blank from ClearInfo, and red marks them.
                txtCounter1.ForeColor = txtCounter2.ForeColor = txtCounter3.ForeColor = txtCounter4.ForeColor = txtCounter5.ForeColor = txtCounter6.ForeColor = Color.Red;
            }
            MFrm.tspMainProgress.Value = 90;
            for (int i = 0; i <= 5; i++)
            {
                // Runs on both outcomes. Because out arguments are always assigned, after a failed
                // read the digits show whatever getCounterVal_All wrote.
                ShowLED(i, CounterInfo.lCounters[i]);
                MFrm.tspMainProgress.Value += 1;
            }

            MFrm.tspMainProgress.Value = 100;
            MFrm.tspMainProgress.Visible = false;
            Cursor = Cursors.Default;
        }

        private void txtCounter1_TextChanged(object sender, EventArgs e)
        {
            // An empty box, for example after ClearInfo, shows as zero rather than being parsed.
            if (txtCounter1.Text != "")
                ShowLED(0, Convert.ToUInt64(txtCounter1.Text));
            else
                ShowLED(0, 0);
        }

        private void txtCounter2_TextChanged(object sender, EventArgs e)
        {
            if (txtCounter2.Text != "")
                ShowLED(1, Convert.ToUInt64(txtCounter2.Text));
            else
                ShowLED(1, 0);
        }

        private void txtCounter3_TextChanged(object sender, EventArgs e)
        {
            if (txtCounter3.Text != "")
                ShowLED(2, Convert.ToUInt64(txtCounter3.Text));
            else
                ShowLED(2, 0);
        }

        private void txtCounter4_TextChanged(object sender, EventArgs e)
        {
            if (txtCounter4.Text != "")
                ShowLED(3, Convert.ToUInt64(txtCounter4.Text));
            else
                ShowLED(3, 0);
        }

        private void txtCounter5_TextChanged(object sender, EventArgs e)
        {
            if (txtCounter5.Text != "")
                ShowLED(4, Convert.ToUInt64(txtCounter5.Text));
            else
                ShowLED(4, 0);
        }

        private void txtCounter6_TextChanged(object sender, EventArgs e)
        {
            if (txtCounter6.Text != "")
                ShowLED(5, Convert.ToUInt64(txtCounter6.Text));
            else
                ShowLED(5, 0);
        }
                
        /// <summary>
        /// Parses all six boxes first, then writes each counter separately with set13Counters. A
        /// row that fails turns its box red, and any failure turns the overall status into a
        /// failure message.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            string strTemp;
            bool bState = false;
            bool bState1 = true;
            int iResult;            
            strTemp = rm.GetString("strSetting");
            MFrm.setlblCmdStatus(1, strTemp);
            Application.DoEvents();

            Cursor = Cursors.WaitCursor;

            MFrm.tspMainProgress.Value = 0;
            MFrm.tspMainProgress.Visible = true;
            Setting.IsSaveFile = false;
            MFrm.tspMainProgress.Value = 10;
            
            #region "Login"
            Setting.set99Debug(0, out strTemp);
            MFrm.tspMainProgress.Value = 20;
            bool bLogin = false;
            Getting.getIsLoginFlag(out bLogin, out iResult, out strTemp);
            if (!bLogin)
            {
                Cursor = Cursors.Default;
                strTemp = rm.GetString("strUnLogin");
                MessageBox.Show(strTemp);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                this.Close();
                MFrm.logout();
                return;
            }
            #endregion

            try
            {
                // All six rows are parsed and later written, including rows that btnRead_Click
                // disabled. If one box fails to parse, the entries before it in CounterInfo
                // already hold the new values.
                CounterInfo.lCounters[0] = Convert.ToUInt64(txtCounter1.Text);
                CounterInfo.lCounters[1] = Convert.ToUInt64(txtCounter2.Text);
                CounterInfo.lCounters[2] = Convert.ToUInt64(txtCounter3.Text);
                CounterInfo.lCounters[3] = Convert.ToUInt64(txtCounter4.Text);
                CounterInfo.lCounters[4] = Convert.ToUInt64(txtCounter5.Text);
                CounterInfo.lCounters[5] = Convert.ToUInt64(txtCounter6.Text);
            }
            catch
            {
                MFrm.tspMainProgress.Value = 100;
                MFrm.tspMainProgress.Visible = false;
                Cursor = Cursors.Default;
                strTemp = rm.GetString("strInputCounterNum");
                MFrm.setlblCmdStatus(1, strTemp);
                MessageBox.Show(strTemp);
                return;
            }
            MFrm.tspMainProgress.Value = 30;
            // Each row is colored by its own result, while bState1 collects the overall result.
            // Progress moves in steps of 10, from 30 to 80.
            if ((bState = Setting.set13Counters(0, CounterInfo.lCounters[0],out strTemp)))
            {
                txtCounter1.ForeColor = Color.Black;
            }
            else
                txtCounter1.ForeColor = Color.Red;
            bState1 &= bState;
            ShowLED(0, CounterInfo.lCounters[0]);

            MFrm.tspMainProgress.Value = 40;
            if ((bState = Setting.set13Counters(1, CounterInfo.lCounters[1], out strTemp)))
            {
                txtCounter2.ForeColor = Color.Black;
            }
            else
                txtCounter2.ForeColor = Color.Red;
            bState1 &= bState;
            ShowLED(1, CounterInfo.lCounters[1]);

            MFrm.tspMainProgress.Value = 50;
            if ((bState = Setting.set13Counters(2, CounterInfo.lCounters[2], out strTemp)))
            {
                txtCounter3.ForeColor = Color.Black;
            }
            else
                txtCounter3.ForeColor = Color.Red;
            bState1 &= bState;
            ShowLED(2, CounterInfo.lCounters[2]);

            MFrm.tspMainProgress.Value = 60;
            if ((bState = Setting.set13Counters(3, CounterInfo.lCounters[3], out strTemp)))
            {
                txtCounter4.ForeColor = Color.Black;
            }
            else
                txtCounter4.ForeColor = Color.Red;
            bState1 &= bState;
            ShowLED(3, CounterInfo.lCounters[3]);

            MFrm.tspMainProgress.Value = 70;
            if ((bState = Setting.set13Counters(4, CounterInfo.lCounters[4], out strTemp)))
            {
                txtCounter5.ForeColor = Color.Black;
            }
            else
                txtCounter5.ForeColor = Color.Red;
            bState1 &= bState;
            ShowLED(4, CounterInfo.lCounters[4]);

            MFrm.tspMainProgress.Value = 80;
            if ((bState = Setting.set13Counters(5, CounterInfo.lCounters[5], out strTemp)))
            {
                txtCounter6.ForeColor = Color.Black;
            }
            else
                txtCounter6.ForeColor = Color.Red;
            ShowLED(5, CounterInfo.lCounters[5]);
            bState1 &= bState;

            MFrm.tspMainProgress.Value = 90;
            if (bState1)
            {
                strTemp = rm.GetString("strSetCounterSuccess"); //設定成功
                MFrm.setlblCmdStatus(1, strTemp);
            }
            else
            {
                strTemp = rm.GetString("strSetCounterFail");
                MFrm.setlblCmdStatus(0, strTemp);
            }
            MFrm.tspMainProgress.Value = 100;
            MFrm.tspMainProgress.Visible = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shared by all six alert checkboxes. The sender's name is matched against child 0 of
        /// panels 6–11 to find its step box.
        /// </summary>
        private void chkAlarm_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            CheckBox chkBox = (CheckBox)sender;//找出是哪個控制項觸發

            for (i = 6; i <= 11; i++)
            {
                if (grpCounter.Controls[i].Controls[0].Name == chkBox.Name)
                    break;
            }
            // An unmatched name leaves i at 12 after the loop.
            if (i >= 12) return;//找不到相同的名稱

            if (chkBox.Checked)
            {
                // Checking a box enables its step box with a default of 1. Unchecking disables it
                // and sets 0, which btnSetAlarm_Click then sends as the step.
                grpCounter.Controls[i].Controls[2].Enabled = true;
                grpCounter.Controls[i].Controls[2].Text = "1";
            }
            else
            {
                grpCounter.Controls[i].Controls[2].Enabled = false;
                grpCounter.Controls[i].Controls[2].Text = "0";
            }
        }

        //設限制最小值為1
        private void mskAlarmValue_Leave(object sender, EventArgs e)
        {
            int i;
            MaskedTextBox mskBox = (MaskedTextBox)sender;//找出是哪個控制項觸發

            for (i = 6; i <= 11; i++)
            {
                if (grpCounter.Controls[i].Controls[2].Name == mskBox.Name)
                    break;
            }
            if (i >= 12) return;//找不到相同的名稱


            // Only an empty step or the exact text "0" is raised to 1.
            if (mskBox.Text == "" || mskBox.Text == "0")
                mskBox.Text = "1";
        }

        //寫入計數器差異值/啟動旗標
        private void btnSetAlarm_Click(object sender, EventArgs e)
        {
            string strTemp;
            int i;
            int iResult;
            bool bState = false;
            bool bState1 = true;
            strTemp = rm.GetString("strSetting");
            MFrm.setlblCmdStatus(1, strTemp);
            Application.DoEvents();

            Cursor = Cursors.WaitCursor;

            MFrm.tspMainProgress.Value = 0;
            MFrm.tspMainProgress.Visible = true;
            Setting.IsSaveFile = false;
            MFrm.tspMainProgress.Value = 10;

            #region "Login"
            Setting.set99Debug(0, out strTemp);
            MFrm.tspMainProgress.Value = 20;
            bool bLogin = false;
            Getting.getIsLoginFlag(out bLogin, out iResult, out strTemp);
            if (!bLogin)
            {
                Cursor = Cursors.Default;
                strTemp = rm.GetString("strUnLogin");
                MessageBox.Show(strTemp);
                MFrm.tspMainProgress.Visible = false;
                MFrm.tsplblCmdStatus.Text = "";
                this.Close();
                MFrm.logout();
                return;
            }
            #endregion

            // Copies the screen into frmMain.M_SysInfo before any write, so the cache changes even
            // if the device rejects a value. btnRead_Click later shows these cached values.
            // Convert.ToUInt32 of Checked gives 1 or 0. A step box that is not a number (blank
            // after a failed read) sends nothing, as in btnSet_Click.
            try
            {
                for (i = 0; i <= 5; i++)
                {
                    CheckBox chkBox;
                    chkBox = (CheckBox)grpCounter.Controls[i + 6].Controls[0];
                    frmMain.M_SysInfo.iEnbGiftDiffNum[i] = Convert.ToUInt32(chkBox.Checked);
                    frmMain.M_SysInfo.iGiftDiffNum[i] = Convert.ToUInt32(grpCounter.Controls[i + 6].Controls[2].Text);
                }
            }
            catch
            {
                MFrm.tspMainProgress.Value = 100;
                MFrm.tspMainProgress.Visible = false;
                Cursor = Cursors.Default;
                strTemp = rm.GetString("strInputCounterNum");
                MFrm.setlblCmdStatus(1, strTemp);
                MessageBox.Show(strTemp);
                return;
            }

            MFrm.tspMainProgress.Value = 30;
            for (i = 0; i <= 5; i++)
            {
                // The step value and the enable flag for alert i go to the device in one
                // set08GiftDiffNum call. The checkbox turns red when that call fails. Progress
                // rises by 10 per alert, from 30 to 90.
                if ((bState = Setting.set08GiftDiffNum((uint)i, frmMain.M_SysInfo.iGiftDiffNum[i], frmMain.M_SysInfo.iEnbGiftDiffNum[i], out strTemp)))
                {
                    grpCounter.Controls[6 + i].Controls[0].ForeColor = Color.Black;
                   
                }
                else
                    grpCounter.Controls[6 + i].Controls[0].ForeColor = Color.Red;
                bState1 &= bState;
                MFrm.tspMainProgress.Value += 10;
            }

            if (bState1)
            {
                strTemp = rm.GetString("strSetGiftSuccess"); //設定成功
                MFrm.setlblCmdStatus(1, strTemp);
            }
            else
            {
                strTemp = rm.GetString("strSetGiftFail");
                MFrm.setlblCmdStatus(0, strTemp);
            }
            MFrm.tspMainProgress.Value = 100;
            MFrm.tspMainProgress.Visible = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shared by all six counter boxes. The sender's name is matched against child 2 of panels
        /// 0–5.
        /// </summary>
        private void txtCounter_Leave(object sender, EventArgs e)
        {
            int i;
            MaskedTextBox mskBox = (MaskedTextBox)sender;//找出是哪個控制項觸發

            for (i = 0; i <= 5; i++)
            {
                if (grpCounter.Controls[i].Controls[2].Name == mskBox.Name)
                    break;
            }
            if (i > 6) return;//找不到相同的名稱

            // A box left empty becomes "0". That text fires TextChanged, which redraws the digits,
            // and it lets btnSet_Click parse the box.
            if (mskBox.Text == "")
                mskBox.Text = "0";
        }
        
    }
}
