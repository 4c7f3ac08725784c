/*
 * Exposes scanner settings as string properties to a script host and runs a scan when the first
 * button is clicked or getFilePath is called. Each string setter trims and validates its input and
 * stores a numeric code in a private field; each getter turns the code back into a name. Before a
 * scan, TransParam copies all the codes into structParam, which is pinned and passed by pointer to
 * frmMain.StartScan. The file name produced by the scan is read back through that struct's
 * lpFileNm pointer into ScannedFileName. The two IObjectSafety methods answer the host's queries
 * using the _fSafeForScripting and _fSafeForInitializing flags.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace TwainActiveX
{
    [Guid("701D407E-770C-4DB5-B490-F99F40FBC179")]
    public partial class UserControl1 : System.Windows.Forms.UserControl, IObjectSafety
    {
        //对象安全性
        #region "ObjectSafety GUIDs"
        private const string _IID_IDispatch = "{00020400-0000-0000-C000-000000000046}";
        private const string _IID_IDispatchEx = "{A6EF9860-C720-11D0-9337-00A0C90DCAA9}";
        private const string _IID_IPersistStorage = "{0000010A-0000-0000-C000-000000000046}";
        private const string _IID_IPersistStream = "{00000109-0000-0000-C000-000000000046}";
        private const string _IID_IPersistPropertyBag = "{37D84F60-42CB-11CE-8135-00AA004BB851}";
        #endregion
        #region "ObjectSafety Constants & Vars"
        /// <summary>
        /// These are bit flags, so the value reported as supported by GetInterfaceSafetyOptions is
        /// 1 | 2 = 3.
        /// </summary>
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x1;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x2;
        /// <summary>
        /// HRESULT codes returned through the COM interface; E_FAIL and E_NOINTERFACE are negative
        /// when held in an int, which is why unchecked is needed.
        /// </summary>
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_NOINTERFACE = unchecked((int)0x80004002); 
        #endregion

        /// <summary>
        /// SetRes keeps only these four values; any other number falls back to SRES_300.
        /// </summary>
        public const short SRES_150 = 150;
        public const short SRES_200 = 200;
        public const short SRES_300 = 300;
        public const short SRES_600 = 600;
        public const short MODE_LINEART = 0;
        public const short MODE_GRAY = 1;
        public const short MODE_COLOR = 2;
        public const short SOURCE_FRONT = 0;
        public const short SOURCE_DUPLEX = 1;
        /// <summary>
        /// The codes are not contiguous (B6 is 7, A3 is 11, A6 is 13, BusinessCard is 53), so
        /// SetPaperSize and GetPaperSize map each one by name instead of by range.
        /// </summary>
        public const short PAPER_SIZE_AUTO = 0;
        public const short PAPER_SIZE_A4 = 1;
        public const short PAPER_SIZE_B5 = 2;
        public const short PAPER_SIZE_LETTER = 3;
        public const short PAPER_SIZE_LEGAL = 4;
        public const short PAPER_SIZE_A5 = 5;
        public const short PAPER_SIZE_B6 = 7;
        public const short PAPER_SIZE_A3 = 11;
        public const short PAPER_SIZE_A6 = 13;
        public const short PAPER_SIZE_BusinessCard = 53;
        /// <summary>
        /// Blank page skip uses -1 and -2 rather than 1 and 0; GetBlankSkip treats anything other
        /// than -1 as disabled.
        /// </summary>
        public const short BLANK_PAGE_SKIP_ENABLE = -1;
        public const short BLANK_PAGE_SKIP_DISABLE = -2;
        public const short MULTIFEED_ENABLE = 2;
        public const short MULTIFEED_DISABLE = 0;
        public const short CONTINUOUS_SCAN_ENABLE = 1;
        public const short CONTINUOUS_SCAN_DISABLE = 0;
        /// <summary>
        /// Eleven levels spaced 25.5 apart (255 / 10). SetThreshold maps index n in -5..5 to 127.5
        /// + n * 25.5; for example, -2 gives 127.5 - 51 = 76.5, which is THIN2.
        /// </summary>
        public const float THRESHOLD_LEVEL_THIN5 = 0f;
        public const float THRESHOLD_LEVEL_THIN4 = 25.5f;
        public const float THRESHOLD_LEVEL_THIN3 = 51f;
        public const float THRESHOLD_LEVEL_THIN2 = 76.5f;
        public const float THRESHOLD_LEVEL_THIN1 = 102f;
        public const float THRESHOLD_LEVEL_NORMAL = 127.5f;
        public const float THRESHOLD_LEVEL_DEEP1 = 153f;
        public const float THRESHOLD_LEVEL_DEEP2 = 178.5f;
        public const float THRESHOLD_LEVEL_DEEP3 = 204f;
        public const float THRESHOLD_LEVEL_DEEP4 = 229.5f;
        public const float THRESHOLD_LEVEL_DEEP5 = 255f;

        private string _s1;
        /// <summary>
        /// Set by button1_Click after a successful scan and returned by getFilePath, which clears
        /// it before each attempt.
        /// </summary>
        private string ScannedFileName;
        /// <summary>
        /// Rebuilt by TransParam before every scan. It is a field of a class instance, so it must
        /// be pinned with fixed before its address can be passed to StartScan.
        /// </summary>
        private CommonDefs.ScanParamStruct structParam;
        /// <summary>
        /// These four fields start at 0, which equals SOURCE_FRONT, PAPER_SIZE_AUTO,
        /// MULTIFEED_DISABLE and CONTINUOUS_SCAN_DISABLE, the same defaults their setters use for
        /// null or empty input.
        /// </summary>
        private short _Source;
        private short _Size;
        private short _MultiFeed;
        private short _ContinuousScan;

        /// <summary>
        /// Both IObjectSafety methods read these flags; nothing in this class changes them after
        /// initialisation.
        /// </summary>
        private bool _fSafeForScripting = true;//对象安全性
        private bool _fSafeForInitializing = true;

        /// <summary>
        /// These initial values match the fallbacks the matching setters use for null or empty
        /// input.
        /// </summary>
        private short _Resolution = SRES_300;
        private short _Mode = MODE_COLOR;
        private short _BlankSkip = BLANK_PAGE_SKIP_DISABLE;
        private float _Threshold = THRESHOLD_LEVEL_NORMAL;

        public UserControl1()
        {
            InitializeComponent();
        }

#region "ObjectSafety Implementation"
        /// <summary>
        /// 检索接口(IUnknown可能)最初建立时的安全设置。
        /// 三个可能的值返回:
        /// INTERFACESAFE_FOR_UNTRUSTED_CALLER
        ///  For initializing and scripting when the interface is safe with respect to malicious callers
        /// INTERFACESAFE_FOR_UNTRUSTED_DATA
        ///  For initializing an scripting when calls are made with data
        /// that is loaded from the previously saved data.
        /// 如果要启用两个安全选项，则返回逻辑或(INTERFACESAFE_FOR_UNTRUSTED_CALLER或INTERFACESAFE_FOR_UNTRUSTED_DATA)
        /// 这取决于使用IObjectSafety .IIDGuid检索的安全选项来组合这两个值
        /// Script Host(wscript.exe、cscript.exe、w3wp.exe或iexplorer.exe)使用此函数来确定组件是否支持脚本编写和/或初始化。
        /// </summary>
        ///<param name = "riid">The riid.</param>
        ///<param name = "pdwSupportedOptions">The PDW supported options.</param>
        ///<param name = "pdwEnabledOptions">The PDW enabled options.</param>
        public int GetInterfaceSafetyOptions(ref Guid riid, ref int pdwSupportedOptions, ref int pdwEnabledOptions)
        {
            int rtnval = E_FAIL;
            // Format "B" gives the braced form, and upper-casing it makes it match the upper-case
            // constants above, so the switch compares strings exactly.
            string strGUID = riid.ToString("B").ToUpperInvariant();
            // Assigned before the switch, so both bits are reported as supported even when the IID
            // is unknown and E_NOINTERFACE is returned.
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    {
                        rtnval = S_OK;
                        // Cleared first, so the result is 0 when _fSafeForScripting is false;
                        // otherwise only the caller bit is reported, never the data bit.
                        pdwEnabledOptions = 0;
                        if (_fSafeForScripting)
                            pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER;
                        break;
                    }

                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    {
                        rtnval = S_OK;
                        pdwEnabledOptions = 0;
                        if (_fSafeForInitializing)
                            pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_DATA;
                        break;
                    }

                // Unknown IIDs leave pdwEnabledOptions as the caller passed it.
                default:
                    {
                        rtnval = E_NOINTERFACE;
                        break;
                    }
            }
            return rtnval;
        }// End Function


        /// <summary>
        /// 设置安全性设置。
        /// 由脚本主机调用
        /// </summary>
        /// <param name="riid">The riid.</param>
        /// <param name="dwOptionSetMask">The dw option set mask.</param>
        /// <param name="dwEnabledOptions">The dw enabled options.</param>
        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // E_FAIL remains the result when a known IID is asked for options that don't match the
            // single allowed bit; nothing is stored on any path.
            int rtnval = E_FAIL;
            string strGUID = riid.ToString("B").ToUpperInvariant();
            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    {
                        // Only the masked request is compared. For example, mask 1 with options 1
                        // gives 1 and S_OK, while mask 3 with options 3 gives 3, and a mask of 0
                        // gives 0; both of those return E_FAIL.
                        if ((((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_CALLER) && _fSafeForScripting))
                            rtnval = S_OK;
                        break;
                    }

                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    {
                        // Same rule as above, except that the one accepted bit is
                        // INTERFACESAFE_FOR_UNTRUSTED_DATA and the check uses
                        // _fSafeForInitializing.
                        if ((((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_DATA) && _fSafeForInitializing))
                            rtnval = S_OK;
                        break;
                    }

                default:
                    {
                        rtnval = E_NOINTERFACE;
                        break;
                    }

            }
            return rtnval;
        } // End Function
#endregion

        //调用一个方法
        public int InvokeMethod(string args)
        {
            return 0;
        }

        public void Initialize()
        {
        }//End Initialize

        public void SetParam(string paramName, string value)
        {
            // The name is looked up among this class's public properties through reflection with a
            // case-sensitive match. For example, SetParam("mode", "gray") runs the mode setter, so
            // the same trimming and fallback rules apply.
            GetType().GetProperty(paramName).SetValue(this, value, null);
        }

        public void SetParam(string className, string paramName, object value)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A new form is created for each click and disposed on every path below; bFoundDS
            // gates the whole scan.
            testdotnettwain.frmMain frm = new testdotnettwain.frmMain();
            if (frm.bFoundDS == true)
            {
                // Must run before the fixed block so that the pinned struct holds the current
                // settings.
                TransParam();

                unsafe
                {
                    // Pinning keeps structParam at a fixed address for as long as StartScan and
                    // the later read of lpFileNm use the pointer.
                    fixed (CommonDefs.ScanParamStruct* pointer = &structParam)
                    {
                        // Only a result of 0 leads to the dialog and the file-name read; any other
                        // result skips straight to Dispose, and ScannedFileName keeps its earlier
                        // value.
                        int nRslt = frm.StartScan(pointer);
                        if (nRslt == 0)
                        {
                            // ShowDialog blocks until the form closes, so lpFileNm is read only
                            // after the form's work has finished.
                            frm.ShowDialog();

                            // Copies the unmanaged FileNameStruct that lpFileNm points to into a
                            // managed value and takes its strFileName.
                            CommonDefs.FileNameStruct Nm = (CommonDefs.FileNameStruct)Marshal.PtrToStructure(pointer->lpFileNm, typeof(CommonDefs.FileNameStruct));
                            this.ScannedFileName = Nm.strFileName;
                            frm.Dispose();
                            return;
                        }
                    }
                }
            }
            frm.Dispose();
        }

        public string s1
        {
            get { return (_s1); }

            set
            {
                _s1 = value;
            }
        }

        public void showMessage()
        {
            // Shows whatever was last assigned through the s1 property.
            MessageBox.Show(_s1);
        }

        public void GetFilePath1()
        {
            MessageBox.Show("eew");
        }

        public string getFilePath()
        {
            // Cleared first so that a scan that never reaches the file-name read returns an empty
            // string instead of a previous result.
            this.ScannedFileName = string.Empty;
            // PerformClick raises the Click event synchronously, so the value below is read after
            // button1_Click has returned.
            button1.PerformClick();
            return ScannedFileName;

        }


        private void TransParam()
        {
            // A new struct resets every member, and each member the scan uses is then copied from
            // its backing field.
            structParam = new CommonDefs.ScanParamStruct();
            structParam.sRes = _Resolution;
            structParam.sMode = _Mode;
            structParam.sSrc = _Source;
            structParam.sSize = _Size;
            structParam.sBlankSkip = _BlankSkip;
            structParam.sMultiFeed = _MultiFeed;
            structParam.sContinuousScan = _ContinuousScan;
            structParam.fThreshold = _Threshold;
        }

        public string res
        {
            get
            {
                return this._Resolution.ToString();
            }

            set
            {
                // Null and "" reset to the default. A string of spaces is not caught here; it
                // becomes "" after Trim, fails TryParse, and ends up at SRES_300 anyway.
                if (value == null || value.Equals(""))
                {
                    _Resolution = SRES_300;
                    return;
                }
                // For example, "600" parses and is kept, "450" parses but SetRes replaces it with
                // 300, and "abc" fails TryParse and gives 300.
                SetRes(short.TryParse(value.Trim(), out short sRes) ? sRes : SRES_300);
            }
        }

        public string mode
        {
            get
            {
                return GetMode();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _Mode = MODE_COLOR;
                    return;
                }
                // A string of spaces trims to "", matches neither name in SetMode, and so selects
                // color.
                SetMode(value.Trim());
            }
        }

        public string src
        {
            get
            {
                return GetSource();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _Source = SOURCE_FRONT;
                    return;
                }
                SetSource(value.Trim());
            }
        }

        public string size
        {
            get
            {
                // Returns upper-case names for the A and B sizes; SetPaperSize lower-cases its
                // input, so these names can be set back unchanged.
                return GetPaperSize();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _Size = PAPER_SIZE_AUTO;
                    return;
                }
                SetPaperSize(value.Trim());
            }
        }

        public string blankpageskip
        {
            get
            {
                return GetBlankSkip();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _BlankSkip = BLANK_PAGE_SKIP_DISABLE;
                    return;
                }
                // Only "enable", in any case, turns skipping on; any other non-empty text turns it
                // off.
                SetBlankSkip(value.Trim());
            }
        }

        public string multifeed
        {
            get
            {
                return GetMultiFeed();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _MultiFeed = MULTIFEED_DISABLE;
                    return;
                }
                SetMultiFeed(value.Trim());
            }
        }

        public string continuousscan
        {
            get
            {
                return GetContinuousScan();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _ContinuousScan = CONTINUOUS_SCAN_DISABLE;
                    return;
                }
                // Same rule as blankpageskip: any text other than "enable" disables continuous
                // scanning.
                SetContinuousScan(value.Trim());
            }
        }

        public string threshold
        {
            get
            {
                return GetThreshold().ToString();
            }

            set
            {
                if (value == null || value.Equals(""))
                {
                    _Threshold = THRESHOLD_LEVEL_NORMAL;
                    return;
                }
                // The input is an index from -5 to 5, not a raw level. For example, "3" gives
                // DEEP3 (204), and text that fails to parse becomes 0, which gives NORMAL (127.5).
                SetThreshold(short.TryParse(value.Trim(), out short sThr) ? sThr : (short)0);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void SetRes(short sRes)
        {
            switch (sRes)
            {
                case SRES_150:
                case SRES_200:
                case SRES_300:
                case SRES_600:
                    // Each accepted value is stored as given, while every other short becomes
                    // SRES_300, so _Resolution always holds one of the four constants.
                    _Resolution = sRes;
                    return;
                default:
                    _Resolution = SRES_300;
                    return;
            }
        }

        private void SetMode(string sMode)
        {
            // ToLower makes the match case-insensitive, so "Gray" and "GRAY" both select gray;
            // text that matches neither name selects color.
            if ("lineart".Equals(sMode.ToLower()))
                _Mode = MODE_LINEART;
            else if ("gray".Equals(sMode.ToLower()))
                _Mode = MODE_GRAY;
            else
                _Mode = MODE_COLOR;
        }

        private string GetMode()
        {
            switch (_Mode)
            {
                case MODE_LINEART:
                    return "lineart";
                case MODE_GRAY:
                    return "gray";
                default:
                    // MODE_COLOR and any other stored value both read back as "color".
                    return "color";
            }
        }

        private void SetSource(string sSrc)
        {
            if ("duplex".Equals(sSrc.ToLower()))
                _Source = SOURCE_DUPLEX;
            else
                _Source = SOURCE_FRONT;
        }

        private string GetSource()
        {
            switch (_Source)
            {
                case SOURCE_DUPLEX:
                    return "duplex";
                default:
                    return "front";
            }
        }

        private void SetPaperSize(string sSize)
        {
            // Each branch compares the lower-cased input with one name, and text that matches none
            // of them gives PAPER_SIZE_AUTO; for example, "Letter" gives 3.
            if ("a4".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_A4;
            else if ("a5".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_A5;
            else if ("a6".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_A6;
            else if ("b5".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_B5;
            else if ("b6".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_B6;
            else if ("businesscard".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_BusinessCard;
            else if ("letter".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_LETTER;
            else if ("legal".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_LEGAL;
            else if ("a3".Equals(sSize.ToLower()))
                _Size = PAPER_SIZE_A3;
            else
                _Size = PAPER_SIZE_AUTO;
        }

        private string GetPaperSize()
        {
            switch (_Size)
            {
                // Any code not listed here reads back as "auto", which SetPaperSize maps back to
                // PAPER_SIZE_AUTO.
                case PAPER_SIZE_A4:
                    return "A4";
                case PAPER_SIZE_A5:
                    return "A5";
                case PAPER_SIZE_A6:
                    return "A6";
                case PAPER_SIZE_B5:
                    return "B5";
                case PAPER_SIZE_B6:
                    return "B6";
                case PAPER_SIZE_LETTER:
                    return "letter";
                case PAPER_SIZE_LEGAL:
                    return "legal";
                case PAPER_SIZE_BusinessCard:
                    return "businesscard";
                case PAPER_SIZE_A3:
                    return "A3";
                default:
                    return "auto";
            }
        }

        private void SetBlankSkip(string sBlankSkip)
        {
            // Case-insensitive: "Enable" gives -1, and "on" gives -2.
            if ("enable".Equals(sBlankSkip.ToLower()))
                _BlankSkip = BLANK_PAGE_SKIP_ENABLE;
            else
                _BlankSkip = BLANK_PAGE_SKIP_DISABLE;
        }

        private string GetBlankSkip()
        {
            switch (_BlankSkip)
            {
                case BLANK_PAGE_SKIP_ENABLE:
                    return "enable";
                default:
                    return "disable";
            }
        }

        private void SetMultiFeed(string sMultiFeed)
        {
            // Enabled is stored as 2 rather than 1, and GetMultiFeed checks for that value.
            if ("enable".Equals(sMultiFeed.ToLower()))
                _MultiFeed = MULTIFEED_ENABLE;
            else
                _MultiFeed = MULTIFEED_DISABLE;
        }

        private string GetMultiFeed()
        {
            switch (_MultiFeed)
            {
                case MULTIFEED_ENABLE:
                    return "enable";
                default:
                    return "disable";
            }
        }

        private void SetContinuousScan(string sContinuousScan)
        {
            if ("enable".Equals(sContinuousScan.ToLower()))
                _ContinuousScan = CONTINUOUS_SCAN_ENABLE;
            else
                _ContinuousScan = CONTINUOUS_SCAN_DISABLE;
        }

        private string GetContinuousScan()
        {
            switch (_ContinuousScan)
            {
                case CONTINUOUS_SCAN_ENABLE:
                    return "enable";
                default:
                    return "disable";
            }
        }

        private void SetThreshold(short sThr)
        {
            // Values outside -5..5 reset to NORMAL before the switch, so the switch only ever sees
            // the eleven listed cases.
            if (sThr < -5 || sThr > 5)
            {
                _Threshold = THRESHOLD_LEVEL_NORMAL;
                return;
            }
            switch (sThr)
            {
                case -5:
                    _Threshold = THRESHOLD_LEVEL_THIN5;
                    return;
                case -4:
                    _Threshold = THRESHOLD_LEVEL_THIN4;
                    return;
                case -3:
                    _Threshold = THRESHOLD_LEVEL_THIN3;
                    return;
                case -2:
                    _Threshold = THRESHOLD_LEVEL_THIN2;
                    return;
                case -1:
                    _Threshold = THRESHOLD_LEVEL_THIN1;
                    return;
                case 0:
                    _Threshold = THRESHOLD_LEVEL_NORMAL;
                    return;
                case 1:
                    _Threshold = THRESHOLD_LEVEL_DEEP1;
                    return;
                case 2:
                    _Threshold = THRESHOLD_LEVEL_DEEP2;
                    return;
                case 3:
                    _Threshold = THRESHOLD_LEVEL_DEEP3;
                    return;
                case 4:
                    _Threshold = THRESHOLD_LEVEL_DEEP4;
                    return;
                case 5:
                    _Threshold = THRESHOLD_LEVEL_DEEP5;
                    return;
                default:
                    return;
            }
        }

        private short GetThreshold()
        {
            // Exact float equality works because _Threshold is only ever assigned one of the
            // THRESHOLD_LEVEL constants. NORMAL has no branch of its own; it falls through to the
            // final 0.
            if (_Threshold == THRESHOLD_LEVEL_THIN5)
                return -5;
            else if (_Threshold == THRESHOLD_LEVEL_THIN4)
                return -4;
            else if (_Threshold == THRESHOLD_LEVEL_THIN3)
                return -3;
            else if (_Threshold == THRESHOLD_LEVEL_THIN2)
                return -2;
            else if (_Threshold == THRESHOLD_LEVEL_THIN1)
                return -1;
            else if (_Threshold == THRESHOLD_LEVEL_DEEP1)
                return 1;
            else if (_Threshold == THRESHOLD_LEVEL_DEEP2)
                return 2;
            else if (_Threshold == THRESHOLD_LEVEL_DEEP3)
                return 3;
            else if (_Threshold == THRESHOLD_LEVEL_DEEP4)
                return 4;
            else if (_Threshold == THRESHOLD_LEVEL_DEEP5)
                return 5;
            else
                return 0;
        }
    }
}
