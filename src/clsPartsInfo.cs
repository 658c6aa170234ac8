/*
 * Keeps a set of configuration parameters as static string tables and gives cell access to them by
 * a top-level index (PIndex 0 to 3) and a sub-table index (CIndex). Each table row has eight
 * columns: a label, a current value, a range hint, a type tag and further fields. Creating an
 * instance fills the shared row-count table iChildNum from the array sizes. GetGridData and
 * SetGridData then map (PIndex, CIndex, column, row) to one cell, and MoveModbusData copies one
 * PIndex 3 block over another. All tables and counts are static, so every instance reads and
 * writes the same data, and each construction rewrites the counts.
 */
using System;

namespace GPRS_Utility
{
    public class clsPartsInfo
    {
        // meta-data of modbus list -- index array
        public static int[] iRootNum = new int[16];
        /// <summary>
        /// Row counts indexed [PIndex, CIndex], filled by the constructor; for example [0,4]
        /// becomes 10 and [3,2] becomes 14, while any slot the constructor does not touch stays 0.
        /// </summary>
        public static int[,] iChildNum = new int[16, 16];

        /// <summary>
        /// Three flags, the same count as the blocks in strChildList_Pi3; nothing in this class
        /// reads or sets them.
        /// </summary>
        public static bool[] iModbusIsUsed = new bool[3];

        /// <summary>
        /// Cells per row in every table; the constructor divides total array lengths by it to get
        /// row counts, and MoveModbusData uses it as the inner loop bound, so it must match the
        /// second dimension of every table.
        /// </summary>
        private int
            Column_Number = 8;

        /// <summary>
        /// Root lists, one per PIndex 0 to 3, each with two rows of the same eight-column shape as
        /// the child tables; GetGridData reads them when CIndex is negative.
        /// </summary>
        private static string[,] strRootList_0 = new string[,] {
            { "P0-1", "1", "example1", "1", "txt", "non",  "255", "0" },
            { "P0-2", "2", "example2", "1", "txt", "non",  "255", "0" }
        };

        private static string[,] strRootList_1 = new string[,] {
            { "P1-1", "1", "example1", "1", "txt", "non",  "255", "0" },
            { "P1-2", "2", "example2", "1", "txt", "non",  "255", "0" }
        };

        private static string[,] strRootList_2 = new string[,] {
            { "P2-1", "1", "example1", "1", "txt", "non",  "255", "0" },
            { "P2-2", "2", "example2", "1", "txt", "non",  "255", "0" }
        };

        private static string[,] strRootList_3 = new string[,] {
            { "P3-1", "1", "example1", "1", "txt", "non",  "255", "0" },
            { "P3-2", "2", "example2", "1", "txt", "non",  "255", "0" }
        };

        /// <summary>
        /// PIndex 0 child tables, one separate 2D array per CIndex 0 to 6, with 5, 3, 3, 5, 10, 10
        /// and 4 rows. In every shown row, column 3 is "1", and column 5 is "non" unless column 4
        /// is "cob". Where column 2 gives a range such as "110~2500", columns 6 and 7 hold the same
        /// two bounds, upper first.
        /// </summary>
        private static string[,] strChildList_Pi0_0 = new string[5,8] {
            {"Machine Name"			                    ,"GT-540-OEM1"                       ,"1~20 Char."       ,"1"  ,"txt","non", "20"   , "1"}, // 0
            {"SIM Card Number"	                       ,""	                              ,"0~20 Char."      ,"1"  ,"txt","non", "20"   , "0"},
            {"Mode"		                               ,"RTU"		                     ,""		          ,"1"  ,"cob","mod", "255"  , "0"},
            {"Data Logger Period(sec)"	                ,"0"	                               ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
            {"Enable GPS"		                         ,"0"		                     ,""		          ,"1"  ,"cob","gps", "1"    , "0"}
        };

        private static string[,] strChildList_Pi0_1 = new string[3,8] {
            {"GPRS APN"			                       ,"internal"			               ,"0~31 Char."      ,"1"  ,"txt","non", "31"	 , "0"}, // 0
            {"GPRS User Name"		                    ,"guest"	                         ,"0~31 Char."      ,"1"  ,"txt","non", "31"   , "0"},
            {"GPRS User Password"						           ,"guest"							                  ,"0~31 Char."		  ,"1"  ,"txt","non", "31"   , "0"}
        };

        private static string[,] strChildList_Pi0_2 = new string[3,8] {
            {"Machine ID"			                       ,"16"			                     ,"1~65535"         ,"1"  ,"num","non", "65535", "1"}, // 0
            {"Data Update Period(sec)"	         ,"0"	                              ,"0~999999"        ,"1"  ,"num","non", "999999", "0"},
            {"Heartbeat Period(sec)"						         ,"0"	                              ,"0~999999"        ,"1"  ,"num","non", "999999", "0"}
        };

        private static string[,] strChildList_Pi0_3 = new string[5,8] {
            {"Server Domain Name"		            ,"msa.hinet.net"	                 ,"0~31"            ,"1"  ,"txt","non", "31"   , "0"}, // 0
            {"Server IP"			                      ,"168.95.4.211"			               ,""			           ,"1"  ,"txt","non", "15"   , "0"},
            {"Server Port"			                     ,"25"			                      ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
            {"Primary DNS"			                    ,"168.95.1.1"			               ,""			           ,"1"  ,"txt","non", "15"   , "0"},
            {"Second DNS"						                     ,""                          ,""                  ,"1"  ,"txt","non", "15"   , "0"}
        };

        private static string[,] strChildList_Pi0_4 = new string[10,8] {
            {"E-mail Authority"		                   ,"none"			                    ,""			          ,"1"  ,"cob","ahy", "255"  , "0"}, // 0
            {"Server User Name"		                  ,""	                               ,"0~35 char."      ,"1"  ,"txt","non", "35"   , "0"},
            {"Server User Password"						          ,""	                               ,"0~35 char."      ,"1"  ,"txt","non", "35"   , "0"},
            {"E-mail Subject"		                     ,"GT-540 I/O Report"		             ,"0~128 char."     ,"1"  ,"txt","non", "128"  , "0"},
            {"E-mail From"		                        ,"sender@device.example"		       ,"1~51 char."      ,"1"  ,"txt","non", "51"   , "1"},
            {"Max. size of one E-mail file(KB)"	         ,"1300"	                          ,"110~2500"        ,"1"  ,"num","non", "2500" , "110"},
            {"Max. sizeof one attached file(KB)"	        ,"600"	                           ,"100~1200"        ,"1"  ,"num","non", "1200" , "100"},
            {"Report Period(min)"	                       ,"0"	                              ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
            {"Report Base Time(hour)"		                 ,"0"		                           ,"0~23"            ,"1"  ,"num","non", "23"   , "0"},
            {"Report Base Time(min)"		                  ,"0"		                           ,"0~59"            ,"1"  ,"num","non", "59"   , "0"}
        };

        private static string[,] strChildList_Pi0_5 = new string[10,8] {
            {"E-mail addr. 1"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"}, // 0
            {"E-mail addr. 2"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 3"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 4"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 5"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 6"		                       ,""			                        ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 7"						                       ,""                          ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 8"						                       ,""                          ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 9"						                       ,""                          ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"},
            {"E-mail addr. 10"					                      ,""                          ,"0~51 char."        ,"1"  ,"txt","non", "51"   , "0"}
        };

        private static string[,] strChildList_Pi0_6 = new string[4,8] {
            {"Baudrate"			                       ,"9600"			                    ,""			            ,"1"  ,"num","non", "115200"	, "0"}, // 0
            {"Data Bit"			                       ,"8"			                          ,""			            ,"1"  ,"num","non", "8"		, "0"},
            {"Stop Bit"						                       ,"1"			                          ,""			            ,"1"  ,"num","non", "2"		, "0"},
            {"Parity Bit"			                      ,"none"			                      ,""			            ,"1"  ,"cob","pty", "0"		, "0"}
        };

        /// <summary>
        /// PIndex 1 uses one 3D array instead of separate tables: the first index is CIndex (six
        /// blocks), then row (six per block), then column; all six blocks start with identical
        /// contents.
        /// </summary>
        private static string[,,] strChildList_Pi1 = new string[6, 6, 8] {
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 0
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            },
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 1
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            },
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 2
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            },
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 3
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            },
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 4
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            },
            {
                {"Type"			                                  ,"Disable"			             ,""			        ,"1"  ,"cob","dit", "0", "0"}, // 5
                {"Triggered Hold Time(sec)"		                  ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			                  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                              ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			                      ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			                      ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "0", "0"}
            }
        };

        /// <summary>
        /// PIndex 2 has a single block (CIndex 0 only) of 14 rows; row 7 starts a second group with
        /// the same seven labels as rows 0 to 6, so the two groups differ only by their first
        /// label.
        /// </summary>
        private static string[,,] strChildList_Pi2 = new string[1, 14, 8] {
            {
                {"Condition 1"		                  ,"Disable"			             ,""			        ,"1"  ,"cob","aic", "0", "0"}, // 0
                {"Alarm Value(mA)"			          ,"0"			                     ,"0~20"            ,"1"  ,"flt","non", "20", "0"},
                {"Triggered Hold Time(sec)"		      ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                  ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			          ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			          ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "1", "0"},
                {"Condition 2"		                  ,"Disable"			             ,""			        ,"1"  ,"cob","aic", "0", "0"}, // 1
                {"Alarm Value(mA)"			          ,"0"			                     ,"0~20"            ,"1"  ,"flt","non", "20", "0"},
                {"Triggered Hold Time(sec)"		      ,"0"		                         ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"Return Hold Time(sec)"			  ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Channel"		                  ,"0"		                         ,"0~1"             ,"1"  ,"num","non", "1", "0"},
                {"DO On Time(sec)"			          ,"0"			                     ,"0~65535"         ,"1"  ,"num","non", "65535", "0"},
                {"DO Off Condition"			          ,"Time"			                 ,""			    ,"1"  ,"cob","doc", "1", "0"}
            }
        };

        /// <summary>
        /// PIndex 3 holds three blocks of 14 rows, one per CIndex; they differ only in the default
        /// name in row 0, column 1. MoveModbusData copies whole blocks within this array.
        /// </summary>
        private static string[,,] strChildList_Pi3 = new string[3, 14, 8] {
            {
                {"Device Name"			    ,"modbus01"			,"1~23 char."  ,"1"  ,"txt","non", "23"   , "1"}, // 0
                {"Device Address"			,"0"				,"0~255"       ,"1"  ,"num","non", "255"  , "0"},
                {"DI Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"DO Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Format"			    ,"0"			    ,""            ,"1"  ,"cob","aif", "255"  , "0"},
                {"AI Type"			        ,"0"			,""            ,"1"  ,"cob","ait", "255"  , "0"},
                {"AO Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AO Format"			    ,"0"			,""            ,"1"  ,"cob","aof", "255"  , "0"},
                {"AO Type"			        ,"0"			,""            ,"1"  ,"cob","aot", "255"  , "0"}
            },
            {
                {"Device Name"			    ,"modbus02"			,"1~23 char."  ,"1"  ,"txt","non", "23"   , "1"}, // 1
                {"Device Address"			,"0"				,"0~255"       ,"1"  ,"num","non", "255"  , "0"},
                {"DI Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"DO Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Format"			    ,"0"			    ,""            ,"1"  ,"cob","aif", "255"  , "0"},
                {"AI Type"			        ,"0"			,""            ,"1"  ,"cob","ait", "255"  , "0"},
                {"AO Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AO Format"			    ,"0"			,""            ,"1"  ,"cob","aof", "255"  , "0"},
                {"AO Type"			        ,"0"			,""            ,"1"  ,"cob","aot", "255"  , "0"}
            },
            {
                {"Device Name"			    ,"modbus03"			,"1~23 char."  ,"1"  ,"txt","non", "23"   , "1"}, // 2
                {"Device Address"			,"0"				,"0~255"       ,"1"  ,"num","non", "255"  , "0"},
                {"DI Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"DO Channels"			    ,"0"				,"0~32"        ,"1"  ,"num","non", "32"   , "0"},
                {"DO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AI Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AI Format"			    ,"0"			    ,""            ,"1"  ,"cob","aif", "255"  , "0"},
                {"AI Type"			        ,"0"			,""            ,"1"  ,"cob","ait", "255"  , "0"},
                {"AO Channels"			    ,"0"				,"0~16"        ,"1"  ,"num","non", "16"   , "0"},
                {"AO Address"			    ,"0"				,"0~65535"     ,"1"  ,"num","non", "65535", "0"},
                {"AO Format"			    ,"0"			,""            ,"1"  ,"cob","aof", "255"  , "0"},
                {"AO Type"			        ,"0"			,""            ,"1"  ,"cob","aot", "255"  , "0"}
            }
        };

        /// <summary>
        /// Fills the static row counts from the array sizes; since the fields are static, any later
        /// construction writes the same values again, and this also resets the root counts to zero.
        /// </summary>
        public clsPartsInfo()
        {
            // set array size
            iRootNum[0] = 0;
            // Only root entries 0 to 3 are written, matching the four root lists.
            iRootNum[1] = 0;
            iRootNum[2] = 0;
            iRootNum[3] = 0;
            // Length of a 2D array counts all cells, so dividing by the column count gives rows: 5
            // rows x 8 columns = 40, and 40 / 8 = 5.
            iChildNum[0, 0] = strChildList_Pi0_0.Length / Column_Number; // total number of rows for table 0
            iChildNum[0, 1] = strChildList_Pi0_1.Length / Column_Number;
            iChildNum[0, 2] = strChildList_Pi0_2.Length / Column_Number;
            iChildNum[0, 3] = strChildList_Pi0_3.Length / Column_Number;
            iChildNum[0, 4] = strChildList_Pi0_4.Length / Column_Number;
            iChildNum[0, 5] = strChildList_Pi0_5.Length / Column_Number;
            iChildNum[0, 6] = strChildList_Pi0_6.Length / Column_Number;
            // All six PIndex 1 blocks have the same row count, so each slot gets the same value.
            for (int i = 0; i < 6; i++)
            {
                // Length is 6 x 6 x 8 = 288; dividing by the 6 blocks and then by 8 columns leaves
                // 6 rows per block.
                iChildNum[1, i] = strChildList_Pi1.Length / 6 / Column_Number;
            }
            for (int i = 0; i < 1; i++)
            {
                // One block: 1 x 14 x 8 = 112, and 112 / 1 / 8 = 14 rows.
                iChildNum[2, i] = strChildList_Pi2.Length / 1 / Column_Number;
            }
            for (int i = 0; i < 3; i++)
            {
                // Three blocks: 3 x 14 x 8 = 336, and 336 / 3 / 8 = 14 rows for each of
                // iChildNum[3,0] to [3,2].
                iChildNum[3, i] = strChildList_Pi3.Length / 3 / Column_Number;
            }
        }

        /// <summary>
        /// Returns one cell. A negative CIndex selects the PIndex root list; otherwise CIndex
        /// selects a child table or block. The arguments come as column then row, but the arrays
        /// are indexed [row, column]. An unknown PIndex or CIndex gives an empty string, while a
        /// row or column outside the table throws IndexOutOfRangeException. Example: GetGridData(3,
        /// 1, 1, 0) reads strChildList_Pi3[1, 0, 1], which is "modbus02" by default.
        /// </summary>
        public String GetGridData(int PIndex, int CIndex, int column, int row)
        {
            // Starts empty so that a PIndex 0 call with a CIndex above 6 falls through the
            // if-chain and returns "".
            String strTemp = "";
            // Any negative CIndex, not just -1, means the root list.
            if (CIndex < 0)
            {
                // A PIndex outside 0 to 3 matches no case, leaves the switch and reaches the final
                // return of "".
                switch (PIndex)
                {
                    case 0:
                        return strRootList_0[row, column];
                    case 1:
                        return strRootList_1[row, column];
                    case 2:
                        return strRootList_2[row, column];
                    case 3:
                        return strRootList_3[row, column];
                }
            }
            else
            {
                // Each PIndex 1 to 3 case checks the upper bound of CIndex against the first
                // dimension of its 3D array; CIndex is already known to be non-negative here.
                switch (PIndex)
                {
                    case 0:
                        // PIndex 0 tables are separate arrays of different row counts, so each
                        // CIndex needs its own branch instead of one indexed access.
                        if (CIndex == 0)
                        {
                            strTemp = strChildList_Pi0_0[row, column];
                        }
                        else if (CIndex == 1)
                        {
                            strTemp = strChildList_Pi0_1[row, column];
                        }
                        else if (CIndex == 2)
                        {
                            strTemp = strChildList_Pi0_2[row, column];
                        }
                        else if (CIndex == 3)
                        {
                            strTemp = strChildList_Pi0_3[row, column];
                        }
                        else if (CIndex == 4)
                        {
                            strTemp = strChildList_Pi0_4[row, column];
                        }
                        else if (CIndex == 5)
                        {
                            strTemp = strChildList_Pi0_5[row, column];
                        }
                        else if (CIndex == 6)
                        {
                            strTemp = strChildList_Pi0_6[row, column];
                        }
                        // Returns "" when CIndex matched none of 0 to 6.
                        return strTemp;
                    case 1:
                        // break leaves the switch and reaches the final empty-string return, so
                        // CIndex 6 or more reads nothing instead of throwing.
                        if (CIndex >= 6)
                            break;
                        // CIndex is the block, then row, then column; a row of 6 or more throws
                        // here, since each block has six rows.
                        return strChildList_Pi1[CIndex, row, column];
                    case 2:
                        if (CIndex >= 1)
                            break;
                        return strChildList_Pi2[CIndex, row, column];
                    case 3:
                        if (CIndex >= 3)
                            break;
                        return strChildList_Pi3[CIndex, row, column];
                }
            }
            // Reached for an unknown PIndex or an out-of-range CIndex in cases 1 to 3.
            return "";
        }
        /// <summary>
        /// Mirror of GetGridData with the same argument order and the same [row, column] indexing,
        /// writing strData into the shared static table so every instance sees the change.
        /// Out-of-range PIndex or CIndex values do nothing, and a row or column outside the table
        /// throws.
        /// </summary>
        public void SetGridData(int PIndex, int CIndex, int column, int row, String strData)
        {
            // As in GetGridData, any negative CIndex selects the root list.
            if (CIndex < 0)
            {
                // Root writes cover only PIndex 0 and 1; a call with PIndex 2 or 3 and a negative
                // CIndex leaves strRootList_2 and strRootList_3 unchanged.
                switch (PIndex)
                {
                    case 0:
                        strRootList_0[row, column] = strData;
                        break;
                    case 1:
                        strRootList_1[row, column] = strData;
                        break;
                }
            }
            else
            {
                // Same table selection as GetGridData: separate arrays for PIndex 0, and bounded
                // block indexes for PIndex 1 to 3.
                switch (PIndex)
                {
                    case 0:
                        if (CIndex == 0)
                            strChildList_Pi0_0[row, column] = strData;
                        else if (CIndex == 1)
                        {
                            strChildList_Pi0_1[row, column] = strData;
                        }
                        else if (CIndex == 2)
                        {
                            strChildList_Pi0_2[row, column] = strData;
                        }
                        else if (CIndex == 3)
                        {
                            strChildList_Pi0_3[row, column] = strData;
                        }
                        else if (CIndex == 4)
                        {
                            strChildList_Pi0_4[row, column] = strData;
                        }
                        else if (CIndex == 5)
                        {
                            strChildList_Pi0_5[row, column] = strData;
                        }
                        else if (CIndex == 6)
                        {
                            strChildList_Pi0_6[row, column] = strData;
                        }
                        // A PIndex 0 call with CIndex above 6 matches no branch and writes
                        // nothing.
                        break;
                    case 1:
                        // Each bound equals the block count of its array (6, 1 and 3), so any
                        // larger CIndex is skipped silently instead of throwing.
                        if (CIndex >= 6)
                            break;
                        strChildList_Pi1[CIndex, row, column] = strData;
                        break;
                    case 2:
                        if (CIndex >= 1)
                            break;
                        strChildList_Pi2[CIndex, row, column] = strData;
                        break;
                    case 3:
                        if (CIndex >= 3)
                            break;
                        strChildList_Pi3[CIndex, row, column] = strData;
                        break;
                }
            }
        }
        /// <summary>
        /// Overwrites every cell of PIndex 3 block iTarget with block iSource, leaving the source
        /// as it was. Example: MoveModbusData(0, 1) copies all 14 rows of block 1 into block 0, so
        /// both then show the name "modbus02". Passing the same index twice copies a block onto
        /// itself with no change.
        /// </summary>
        public void MoveModbusData(int iTarget, int iSource)
        {
            int i = 0, j = 0;
            // The row count comes from iChildNum[3, iSource], which the constructor sets to 14
            // only for sources 0 to 2. Other sources up to 15 have a count of 0 and copy nothing,
            // and 16 or more throws when iChildNum is indexed.
            for (i = 0; i < iChildNum[3, iSource]; i++)
            {
                for (j = 0; j < Column_Number; j++)
                {
                    // When rows are copied, an iTarget outside 0 to 2 throws
                    // IndexOutOfRangeException on the first assignment. Cells are string
                    // references, and strings are immutable, so a later SetGridData on one block
                    // does not change the other.
                    strChildList_Pi3[iTarget, i, j] = strChildList_Pi3[iSource, i, j];
                }
            }
        }
    }    
}
