/*
 * Runs one scan. The constructor opens the default data source and records in bFoundDS whether one
 * exists. StartScan passes the caller's settings and enables the source. The Shown handler then
 * transfers the page, saves it as a temporary JPEG and writes its path into the buffer that
 * StartScan allocated. StartScan must therefore run before the form is shown, and only when
 * bFoundDS is true, because ds is null otherwise.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TwainActiveX;
using TwainStandIn;

namespace testdotnettwain
{
    public partial class frmMain : Form
    {
        public bool bFoundDS;
        private DataSource ds;
        private IntPtr lpFileNm;

        //打开 TWAIN 数据源管理器及其默认数据源(扫描仪)
        public frmMain()
        {
            InitializeComponent();
            ds = DataSource.OpenDefault();
            bFoundDS = ds != null;
        }

        //把扫描参数交给数据源并启用它，成功返回 0
        public unsafe int StartScan(CommonDefs.ScanParamStruct* p)
        {
            // Non-short-circuit & sends every capability even after one is refused, so bTaken is
            // true only if all nine were accepted.
            bool bTaken = ds.SetCapability(Cap.ICAP_XRESOLUTION, p->sRes)
                & ds.SetCapability(Cap.ICAP_YRESOLUTION, p->sRes)
                & ds.SetCapability(Cap.ICAP_PIXELTYPE, p->sMode)
                & ds.SetCapability(Cap.CAP_DUPLEXENABLED, p->sSrc)
                & ds.SetCapability(Cap.ICAP_SUPPORTEDSIZES, p->sSize)
                & ds.SetCapability(Cap.ICAP_AUTODISCARDBLANKPAGES, p->sBlankSkip)
                & ds.SetCapability(Cap.CAP_DOUBLEFEEDDETECTION, p->sMultiFeed)
                & ds.SetCapability(Cap.CAP_AUTOSCAN, p->sContinuousScan)
                & ds.SetCapability(Cap.ICAP_THRESHOLD, p->fThreshold);

            CommonDefs.FileNameStruct Nm = new CommonDefs.FileNameStruct();
            Nm.strFileName = string.Empty;
            // The name buffer is allocated and set to an empty string before enabling, so the
            // caller's lpFileNm points at a valid empty name even when 1 is returned.
            lpFileNm = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CommonDefs.FileNameStruct)));
            Marshal.StructureToPtr(Nm, lpFileNm, false);
            p->lpFileNm = lpFileNm;

            if (bTaken && ds.Enable())
                return 0;
            return 1;
        }

        //对话框显示时传输扫描页，存为临时 JPEG 文件
        private void frmMain_Shown(object sender, EventArgs e)
        {
            CommonDefs.FileNameStruct Nm = new CommonDefs.FileNameStruct();
            Nm.strFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            using (Image page = ds.Transfer())
            {
                page.Save(Nm.strFileName, ImageFormat.Jpeg);
            }
            // Overwrites the buffer in place; false is fine here because the inline string holds
            // no pointer that needs freeing.
            Marshal.StructureToPtr(Nm, lpFileNm, false);
            ds.Close();
            this.Close();
        }
    }
}
