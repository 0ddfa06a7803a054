using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CellTEST
{
    public class DevData
    {
        /** @const 工作模式
         */
        public enum DEVMODE : Byte
        {
            /** @const 充电模式
              */
            CHARGE = 0x01,
            /** @const 放电模式
              */
            DISCHARGE = 0x02,
            /** @const 刷新模式
              */
            REFRESH = 0x04,
            /** @const 容量测试模式
              */
            CAPACITYTEST = 0x08,
            /** @const 内阻测试模式
              */
            RESISTANCETEST = 0x10,
        }
        /** @const 电芯状态
             */
        public enum DEVSTATE : Byte
        {
            /** @const 充电模式
              */
            CHARGE = 0x00,
            /** @const 放电模式
              */
            DISCHARGE = 0x01,
            /** @const 完成状态
              */
            COMPLETE = 0x02,
            /** @const 空状态
              */
            EMPTY = 0x03,
            /** @const 暂停状态
              */
            REPAUSE = 0x04,
            /** @const 过温保护
              */
            TEMPROTECT = 0x05,
            /** @const 无数据
              */
            NODATA = 0x07,
        };
        /** @const 界面语言
            */
        public enum LANGUAGE : Byte
        {
            /** @const 中文
              */
            CHINESE = 0x00,
            /** @const 英语
              */
            ENGLISH = 0x01,
            /** @const 俄语
              */
            RUSSIAN = 0x02
        }

        /** @const 启动暂停命令
            */
        public enum DEVICEHANDLE : Byte
        {
            /** @const 通道A启动
              */
            A_START = 0x10,
            /** @const 通道A暂停
              */
            A_PAUSE = 0x01,
            /** @const 通道B启动
              */
            B_START = 0x20,
            /** @const 通道B暂停
             */
            B_PAUSE = 0x02,
            /** @const 通道C启动
             */
            C_START = 0x40,
            /** @const 通道C暂停
               */
            C_PAUSE = 0x04,
            /** @const 通道D启动
              */
            D_START = 0x80,
            /** @const 通道D暂停
              */
            D_PAUSE = 0x08,
        };
        /** @const 描述电芯当前状态
            */
        public struct deviceinfo
        {
            public DEVMODE devicemode;//充电方式
            public DEVSTATE devicestate;
            public float setcurrent;//设定电流
            public float currrent;//实际电流
            public float offlinevoltage;//开路电压
            public float voltage;//工作电压
            public float chargemha;
            public float dischargemha;
            public ushort time;//工作时长
            public float intres;//内阻
            public float power;//功率
            public float chargeenergy;//充电能量
            public float dischargeenergy;//放电能量
            public uint totaltime;//总时间
            public uint datacount;
        };
        /// <summary>
        /// This is a struct, so copying it copies the deviceinfo values, but the Lists and
        /// Dictionaries are references that the copies share.
        /// </summary>
        public struct SysState
        {
            public deviceinfo channel1;
            public deviceinfo channel2;
            public deviceinfo channel3;
            public deviceinfo channel4;
            public List<deviceinfo> channel1databuf;
            public List<deviceinfo> channel2databuf;
            public List<deviceinfo> channel3databuf;
            public List<deviceinfo> channel4databuf;
            public DEVSTATE channelmode;
            public DEVSTATE channe2mode;
            public DEVSTATE channe3mode;
            public DEVSTATE channe4mode;
            public LANGUAGE chineseorenglish;
            public byte selectcurve;
            /// <summary>
            /// The outer key is the interface language and the inner key is the mode or state. Each
            /// gives the text to display.
            /// </summary>
            public Dictionary<LANGUAGE, Dictionary<DEVMODE, string>> languageTmode;
            public Dictionary<LANGUAGE, Dictionary<DEVSTATE, string>> languageTstate;
            public SHOWSTATE showstate;
            public UInt16 showcount;
        };
        public enum SHOWSTATE : Byte
        {
            CHART = 0x00,
            TEXT = 0x01
        };
        //显示设置
        public struct ShowSet
        {
            public string systitle;
            public byte select_X;
            public bool S_AV,S_AI,S_BV, S_BI, S_CV, S_CI, S_DV, S_DI;
            public Color grid, A_V,A_I, B_V, B_I, C_V, C_I, D_V, D_I;
        };
        /// <summary>
        /// Pack = 1 with sequential layout keeps the fields back to back with no padding, so the
        /// struct maps byte for byte onto a serial frame of 75 bytes: a 2-byte header, 7 single
        /// bytes, 16 ushorts in four groups, four uints, 8 more ushorts, and then 2 trailing
        /// bytes. Adding, removing or reordering a field shifts every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ComDataStruct
        {
            public ushort header;
            public Byte mode4;
            public Byte mode3;
            public Byte mode1;
            public Byte mode2;
            public Byte in_dischargeflag;
            public Byte channelstate1;
            public Byte channelstate2;
            /// <summary>
            /// Each group runs in channel order 4, 3, 1, 2, and this order is kept up to the final
            /// two bytes. Reading a group as 1 to 4 swaps channel data.
            /// </summary>
            public ushort setcurrent_4;
            public ushort setcurrent_3;
            public ushort setcurrent_1;
            public ushort setcurrent_2;
            public ushort actcurrent_4;
            public ushort actcurrent_3;
            public ushort actcurrent_1;
            public ushort actcurrent_2;
            public ushort offlinevoltage_4;
            public ushort offlinevoltage_3;
            public ushort offlinevoltage_1;
            public ushort offlinevoltage_2;
            public ushort voltage_4;
            public ushort voltage_3;
            public ushort voltage_1;
            public ushort voltage_2;
            /// <summary>
            /// These four fields are uint, 4 bytes each. All other per-channel values are 2-byte
            /// ushorts.
            /// </summary>
            public uint chargemha_4;
            public uint chargemha_3;
            public uint chargemha_1;
            public uint chargemha_2;
            public ushort channeltime_4;
            public ushort channeltime_3;
            public ushort channeltime_1;
            public ushort channeltime_2;
            public ushort channelintres_4;
            public ushort channelintres_3;
            public ushort channelintres_1;
            public ushort channelintres_2;
            public Byte dischargestate;
            public Byte tailer;
        };

    }
}
