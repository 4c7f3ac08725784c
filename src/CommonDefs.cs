/*
 * Defines fixed memory layouts shared by the control and the scanning form: seven short settings
 * and a float threshold, plus a pointer to a separately allocated file name buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace TwainActiveX
{
    public class CommonDefs
    {
        public const int MAX_PATH = 260;

        //扫描参数，以指针传给 frmMain.StartScan
        [StructLayout(LayoutKind.Sequential)]
        public struct ScanParamStruct
        {
            public short sRes;
            public short sMode;
            public short sSrc;
            public short sSize;
            public short sBlankSkip;
            public short sMultiFeed;
            public short sContinuousScan;
            public float fThreshold;
            public IntPtr lpFileNm;
        }

        //扫描文件名，由 lpFileNm 指向
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileNameStruct
        {
            /// <summary>
            /// Holds 260 UTF-16 characters inline, so the struct has a fixed size that AllocHGlobal
            /// can reserve.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string strFileName;
        }
    }
}
