using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using GPRS_Utility.General;

namespace GPRS_Utility
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The one serial line to the unit, shared by CLSGetting, CLSSetting and the screens.
        /// Replies end in CR LF. The read timeout must be finite: set99Debug(0) reads until it
        /// runs out.
        /// </summary>
        public static SerialPort serialPort1 = new SerialPort() { NewLine = "\r\n", ReadTimeout = 1000 };

        // Every counter button shows.
        public static bool ALLVersion = true;

        public static ConfigInfo.Sys_Info M_SysInfo = new ConfigInfo.Sys_Info();
        public static ConfigInfo.Gprs_Parts M_GprsParts = new ConfigInfo.Gprs_Parts();
        public static ConfigInfo.Mail_Msg M_MailMsg = new ConfigInfo.Mail_Msg();
        public static ConfigInfo.IO_Info M_IOInfo = new ConfigInfo.IO_Info();

        /// <summary>
        /// The Modbus modules the parameters screen offers. The last entry is the generic template
        /// that FindModbusDevice returns for any name not listed.
        /// </summary>
        public static ConfigInfo.Modbus_Module[] Lannotra_Mdev = new ConfigInfo.Modbus_Module[] {
            new ConfigInfo.Modbus_Module { name = "8AI-4AO Module", AILen = 8, AIAddr = 0, AOLen = 4, AOAddr = 32,
                AI_DataFormat = new uint[] { 0, 1 }, AI_DataFormat_Len = 2, AI_Type = new uint[] { 0, 1, 2, 3, 4, 5, 6 }, AI_Type_Len = 7,
                AO_DataFormat = new uint[] { 0, 1 }, AO_DataFormat_Len = 2, AO_Type = new uint[] { 0, 1, 2, 3 }, AO_Type_Len = 4 },
            new ConfigInfo.Modbus_Module { name = "16DI-16DO Module", DILen = 16, DIAddr = 0, DOLen = 16, DOAddr = 0,
                AI_DataFormat = new uint[] { 0 }, AI_DataFormat_Len = 1, AI_Type = new uint[] { 0 }, AI_Type_Len = 1,
                AO_DataFormat = new uint[] { 0 }, AO_DataFormat_Len = 1, AO_Type = new uint[] { 0 }, AO_Type_Len = 1 },
            new ConfigInfo.Modbus_Module { name = "new Modbus Device",
                AI_DataFormat = new uint[] { 64 }, AI_DataFormat_Len = 1, AI_Type = new uint[] { 2 }, AI_Type_Len = 1,
                AO_DataFormat = new uint[] { 64 }, AO_DataFormat_Len = 1, AO_Type = new uint[] { 3 }, AO_Type_Len = 1 }
        };
        public static int Lannotra_Modbus_Num = Lannotra_Mdev.Length;

        // AI and AO type codes, indexed by code: decimals, minimum, maximum, unit (0 mV, 1 V, 2 mA, 3 C).
        public static ConfigInfo.AIO_TypeCode[] AiTypeCode = new ConfigInfo.AIO_TypeCode[] {
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 0, iMaxVal = 20, iUnit = 2 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 4, iMaxVal = 20, iUnit = 2 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = -10, iMaxVal = 10, iUnit = 1 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 0, iMaxVal = 10, iUnit = 1 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = -5, iMaxVal = 5, iUnit = 1 },
            new ConfigInfo.AIO_TypeCode { dotNum = 1, iMinVal = -500, iMaxVal = 500, iUnit = 0 },
            new ConfigInfo.AIO_TypeCode { dotNum = 1, iMinVal = -50, iMaxVal = 150, iUnit = 3 }
        };
        public static ConfigInfo.AIO_TypeCode[] AoTypeCode = new ConfigInfo.AIO_TypeCode[] {
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 0, iMaxVal = 20, iUnit = 2 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 4, iMaxVal = 20, iUnit = 2 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = 0, iMaxVal = 10, iUnit = 1 },
            new ConfigInfo.AIO_TypeCode { dotNum = 3, iMinVal = -10, iMaxVal = 10, iUnit = 1 }
        };

        public static int SystemEvtNum = 16;
        public static string[] strCurSystemEvt = new string[SystemEvtNum];
        public static string[] strSystemEvtMsg_EN = Enumerable.Range(1, SystemEvtNum).Select(i => "Event " + i).ToArray();
        public static string[] strSystemEvtMsg_CHT = Enumerable.Range(1, SystemEvtNum).Select(i => "事件 " + i).ToArray();
        public static string[] strSystemEvtMsg_CHS = Enumerable.Range(1, SystemEvtNum).Select(i => "事件 " + i).ToArray();

        public string strLanguage = "en";
        public CLSSetting Setting = new CLSSetting();
        public CLSGetting Getting = new CLSGetting();
        private ResourceManager rm;

        public frmMain()
        {
            InitializeComponent();
            rm = new ResourceManager("GPRS_Utility.Properties.Resources", Assembly.GetExecutingAssembly());
            cboPort.Items.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>
        /// Shows text in the status line, in red when state is 0 (a failure).
        /// </summary>
        public void setlblCmdStatus(int state, string text)
        {
            tsplblCmdStatus.ForeColor = state == 0 ? Color.Red : Color.Black;
            tsplblCmdStatus.Text = text;
        }

        /// <summary>
        /// Drops the login on the unit as well, so it asks for the password again.
        /// </summary>
        public void logout()
        {
            string strReport;
            Setting.set98IsLoginFlag(0, out strReport);
            setlblCmdStatus(0, rm.GetString("strLogout"));
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                btnConnect.Text = rm.GetString("strConnect");
                setlblCmdStatus(1, rm.GetString("strDisconnected"));
                return;
            }
            try
            {
                serialPort1.PortName = cboPort.Text;
                serialPort1.Open();
                btnConnect.Text = rm.GetString("strDisconnect");
                setlblCmdStatus(1, rm.GetString("strConnected"));
            }
            catch (Exception ex)
            {
                setlblCmdStatus(0, ex.Message);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            int iErrorCode;
            string strReport;
            int iRet = Getting.getLogin(txtPassword.Text, out iErrorCode, out strReport);
            if (iRet == 1)
            {
                // The counters screen shows the alarm steps from this cache.
                Getting.getAllGiftDiffNum(out M_SysInfo.iGiftDiffNum, out M_SysInfo.iEnbGiftDiffNum, out strReport);
                setlblCmdStatus(1, rm.GetString("strLoginSuccess"));
            }
            else if (iRet == -1)
            {
                setlblCmdStatus(0, string.Format(rm.GetString("strLoginFail"), iErrorCode));
            }
            else
            {
                setlblCmdStatus(0, rm.GetString("strNoAnswer"));
            }
        }

        private void MCounters_Click(object sender, EventArgs e)
        {
            new frmCounters(this) { MdiParent = this }.Show();
        }

        private void MParameters_Click(object sender, EventArgs e)
        {
            new frmParameters(this) { MdiParent = this }.Show();
        }

        private void MFileSave_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                SaveParameters(dlgSave.FileName);
            }
        }

        private void MFileOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                OpenParameters(dlgOpen.FileName);
            }
        }

        /// <summary>
        /// Writes the open parameters screen's grid to a file, one command a line in slot order.
        /// Nothing goes to the unit.
        /// </summary>
        public void SaveParameters(string strFile)
        {
            frmParameters frm = MdiChildren.OfType<frmParameters>().First();
            Array.Clear(frm.Setting.strSaveCmd, 0, frm.Setting.strSaveCmd.Length);
            frm.HMItoRam();
            frm.RamtoMachine(true);
            File.WriteAllLines(strFile, frm.Setting.strSaveCmd.Where(s => s != null));
        }

        /// <summary>
        /// Puts a saved file's commands into the open parameters screen's grid. Nothing goes to
        /// the unit until Download.
        /// </summary>
        public void OpenParameters(string strFile)
        {
            frmParameters frm = MdiChildren.OfType<frmParameters>().First();
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                frm.Encode_Command(strLine);
            }
        }
    }
}
