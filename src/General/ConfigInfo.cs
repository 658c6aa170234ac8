using System;

namespace GPRS_Utility.General
{
    /// <summary>
    /// The unit's settings as the screens hold them between reads and writes. Fields only: the
    /// screens fill them from the unit (CLSGetting) or from the grid, and send them back
    /// (CLSSetting).
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// The six counters, in channel order.
        /// </summary>
        public class Counter_Info
        {
            public ulong[] lCounters = new ulong[6];
        }

        /// <summary>
        /// One DI input: type (0 disable, 3 NC, 4 NO, 5 counter), hold times, DO channel, DO on
        /// time and DO off condition.
        /// </summary>
        public class DI_Info
        {
            public uint bDIType;
            public uint DIHoldSec;
            public uint DIReturnSec;
            public uint bDOChannel;
            public uint DOOutputSec;
            public uint bControlDOType;
        }

        /// <summary>
        /// The two alarm conditions of the AI input, one entry per condition. The trigger value
        /// is held in hundredths.
        /// </summary>
        public class AI_Info
        {
            public uint[] bAIType = new uint[2];
            public uint[] AITriggerValue = new uint[2];
            public uint[] AIHoldSec = new uint[2];
            public uint[] AIReturnSec = new uint[2];
            public uint[] bDOChannel = new uint[2];
            public uint[] DOOutputSec = new uint[2];
            public uint[] bControlDOType = new uint[2];
        }

        public class Sys_Info
        {
            public string cMachineID = "";
            public uint iGroupID;
            public uint iDeviceID;
            public string cSIMNumber = "";
            public uint iFun_Mode;
            public uint iIOScanTm;
            public uint iEnbGPS;
            public uint iIOSendTm;
            public uint iHeartbeatTm;
            public uint iEMailFileMax;
            public uint iAttaFileMax;
            public uint bARptInterval;
            public uint iEnbAutoRtDay;
            public string cAutoRtTime = "000000";
            public DI_Info[] DIInfo = { new DI_Info(), new DI_Info(), new DI_Info(), new DI_Info(), new DI_Info(), new DI_Info() };
            public AI_Info AIInfo = new AI_Info();
            /// <summary>
            /// Counter alarm step and enable per counter, as the unit last reported or was sent.
            /// </summary>
            public uint[] iGiftDiffNum = new uint[6];
            public uint[] iEnbGiftDiffNum = new uint[6];
        }

        public class Gprs_Parts
        {
            public string cAPN = "";
            public string cUserName = "";
            public string cPwd = "";
            public string cSerDN = "";
            public string cSerIP = "";
            public uint dwSerPort;
            public string cPri_DNS = "";
            public string cSec_DNS = "";
        }

        public class Mail_Msg
        {
            public int authorization;
            public string auth_user = "";
            public string auth_passwd = "";
            public string Subject = "";
            public string from = "";
            public string[] cRecAddr = new string[10];
        }

        /// <summary>
        /// One Modbus device as the unit holds it. The AI/AO entries are per type channel, 16
        /// each; the screens use entry 0.
        /// </summary>
        public class Modbus_Dev
        {
            public string name = "";
            public uint NameID;
            public uint ID;
            public uint DILen;
            public uint DIAddr;
            public uint DOLen;
            public uint DOAddr;
            public uint AILen;
            public uint AIAddr;
            public uint AOLen;
            public uint AOAddr;
            public uint AI_DataFormat;
            public uint AO_DataFormat;
            public uint[] AI_Type = new uint[16];
            public uint[] AI_DotNum = new uint[16];
            public int[] AI_Val_Min = new int[16];
            public int[] AI_Val_Max = new int[16];
            public uint[] AO_Type = new uint[16];
            public uint[] AO_DotNum = new uint[16];
            public int[] AO_Val_Min = new int[16];
            public int[] AO_Val_Max = new int[16];
        }

        public class IO_Info
        {
            public uint iBaud;
            public uint Parity_bit;
            public uint Data_bit;
            public uint Stop_bit;
            public int MDevLen;
            public Modbus_Dev[] MDev = { new Modbus_Dev(), new Modbus_Dev(), new Modbus_Dev() };
        }

        /// <summary>
        /// A Modbus module the program knows: its points and addresses, and the AI/AO data
        /// formats and type codes it offers, the first of each being its default.
        /// </summary>
        public class Modbus_Module
        {
            public string name;
            public uint DILen;
            public uint DIAddr;
            public uint DOLen;
            public uint DOAddr;
            public uint AILen;
            public uint AIAddr;
            public uint AOLen;
            public uint AOAddr;
            public uint[] AI_DataFormat;
            public int AI_DataFormat_Len;
            public uint[] AI_Type;
            public int AI_Type_Len;
            public uint[] AO_DataFormat;
            public int AO_DataFormat_Len;
            public uint[] AO_Type;
            public int AO_Type_Len;
        }

        /// <summary>
        /// One AI/AO type code: decimals, range, and unit (0 mV, 1 V, 2 mA, 3 degrees C).
        /// </summary>
        public class AIO_TypeCode
        {
            public int dotNum;
            public int iMinVal;
            public int iMaxVal;
            public int iUnit;
        }
    }
}
