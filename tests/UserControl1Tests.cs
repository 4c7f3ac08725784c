/*
 * Checks the control as a script host sees it: its IObjectSafety answers, how scan settings are
 * normalised or reset, SetParam, and a full scan through getFilePath. The Scan helper points
 * TWAIN_PAGE, which DataSource.OpenDefault reads, at a page image and captures Console output,
 * where the source prints each capability it accepts as name = value.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TwainActiveX;
using Xunit;

namespace TwainActiveX.Tests
{
    public class UserControl1Tests
    {
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);

        /// <summary>
        /// Queries one IID and returns the options reported as enabled, passing the HRESULT out
        /// through rslt; supported options are ignored.
        /// </summary>
        private static int Enabled(IObjectSafety safety, string iid, out int rslt)
        {
            Guid riid = new Guid(iid);
            int supported = 0, enabled = 0;
            rslt = safety.GetInterfaceSafetyOptions(ref riid, ref supported, ref enabled);
            return enabled;
        }

        [Fact]
        public void AnswersTheScriptHostsSafetyQueries()
        {
            IObjectSafety safety = new UserControl1();
            int rslt;
            // IDispatch, the IID the example program checks, reports 1, safe for untrusted
            // callers, and so does the next IID.
            Assert.Equal(1, Enabled(safety, "{00020400-0000-0000-C000-000000000046}", out rslt));
            Assert.Equal(S_OK, rslt);
            Assert.Equal(1, Enabled(safety, "{A6EF9860-C720-11D0-9337-00A0C90DCAA9}", out rslt));
            Assert.Equal(S_OK, rslt);
            // IPersistPropertyBag reports 2, safe for untrusted data; an IID the control does not
            // answer for gives E_NOINTERFACE.
            Assert.Equal(2, Enabled(safety, "{37D84F60-42CB-11CE-8135-00AA004BB851}", out rslt));
            Assert.Equal(S_OK, rslt);
            Enabled(safety, "{00000000-0000-0000-C000-000000000046}", out rslt);
            Assert.Equal(E_NOINTERFACE, rslt);

            Guid iid = new Guid("{00020400-0000-0000-C000-000000000046}");
            // Enabling caller safety on IDispatch succeeds, but asking for data safety on that IID
            // fails with E_FAIL.
            Assert.Equal(S_OK, safety.SetInterfaceSafetyOptions(ref iid, 1, 1));
            Assert.Equal(E_FAIL, safety.SetInterfaceSafetyOptions(ref iid, 2, 2));
        }

        [Fact]
        public void ScanSettingsReadBackNormalisedOrDefault()
        {
            UserControl1 ctl = new UserControl1();
            // Valid values read back trimmed and in a fixed case: " 600 " becomes "600", "a4"
            // becomes "A4", and every switch becomes "enable".
            ctl.res = " 600 "; ctl.mode = "Gray"; ctl.src = "DUPLEX"; ctl.size = "a4";
            ctl.blankpageskip = "Enable"; ctl.multifeed = "enable"; ctl.continuousscan = "ENABLE"; ctl.threshold = "-5";
            Assert.Equal(new[] { "600", "gray", "duplex", "A4", "enable", "enable", "enable", "-5" },
                new[] { ctl.res, ctl.mode, ctl.src, ctl.size, ctl.blankpageskip, ctl.multifeed, ctl.continuousscan, ctl.threshold });

            // Rejected values fall back to defaults instead of keeping the earlier valid ones, so
            // 123 gives 300 and a threshold of 9 gives 0.
            ctl.res = "123"; ctl.mode = "sepia"; ctl.src = "back"; ctl.size = "zz";
            ctl.blankpageskip = "x"; ctl.multifeed = "x"; ctl.continuousscan = "x"; ctl.threshold = "9";
            Assert.Equal(new[] { "300", "color", "front", "auto", "disable", "disable", "disable", "0" },
                new[] { ctl.res, ctl.mode, ctl.src, ctl.size, ctl.blankpageskip, ctl.multifeed, ctl.continuousscan, ctl.threshold });

            ctl.res = "150"; ctl.mode = "lineart"; ctl.src = "duplex"; ctl.size = "businesscard";
            ctl.blankpageskip = "enable"; ctl.multifeed = "enable"; ctl.continuousscan = "enable"; ctl.threshold = "3";
            // An empty string resets each setting to its default, even after a valid value was
            // set.
            ctl.res = ""; ctl.mode = ""; ctl.src = ""; ctl.size = "";
            ctl.blankpageskip = ""; ctl.multifeed = ""; ctl.continuousscan = ""; ctl.threshold = "";
            Assert.Equal(new[] { "300", "color", "front", "auto", "disable", "disable", "disable", "0" },
                new[] { ctl.res, ctl.mode, ctl.src, ctl.size, ctl.blankpageskip, ctl.multifeed, ctl.continuousscan, ctl.threshold });
        }

        [Fact]
        public void SetParamSetsTheScanPropertyOfThatName()
        {
            UserControl1 ctl = new UserControl1();
            ctl.SetParam("mode", "gray");
            ctl.SetParam("res", "600");
            Assert.Equal("gray", ctl.mode);
            Assert.Equal("600", ctl.res);
        }

        /// <summary>
        /// Hosts the control on a shown form, applies the settings and returns getFilePath's result
        /// with stdout redirected into output.
        /// </summary>
        private static string Scan(string page, Action<UserControl1> settings, StringWriter output)
        {
            Environment.SetEnvironmentVariable("TWAIN_PAGE", page);
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            using (Form form = new Form())
            {
                UserControl1 ctl = new UserControl1();
                form.Controls.Add(ctl);
                form.Show();
                settings(ctl);
                try
                {
                    return ctl.getFilePath();
                }
                finally
                {
                    // Restoring stdout and clearing TWAIN_PAGE in finally keeps later tests from
                    // finding a source or writing into output, even if getFilePath throws.
                    Console.SetOut(stdout);
                    Environment.SetEnvironmentVariable("TWAIN_PAGE", null);
                }
            }
        }

        [Fact]
        public void GetFilePathScansThePageIntoAJpegFile()
        {
            string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // A blank 240 by 160 PNG serves as the page, so the result must differ from it in
            // format but match it in size.
            using (Bitmap bmp = new Bitmap(240, 160))
            {
                bmp.Save(page, ImageFormat.Png);
            }
            StringWriter output = new StringWriter();
            string path = Scan(page, ctl => { ctl.res = "150"; ctl.mode = "gray"; ctl.src = "duplex"; }, output);

            Assert.True(File.Exists(path), path);
            using (Image scanned = Image.FromFile(path))
            {
                Assert.Equal(ImageFormat.Jpeg, scanned.RawFormat);
                Assert.Equal(new Size(240, 160), scanned.Size);
            }
            // gray reaches the source as pixel type 1 and duplex as 1, and 150 is set on both
            // resolutions.
            Assert.Contains("ICAP_XRESOLUTION = 150", output.ToString());
            Assert.Contains("ICAP_YRESOLUTION = 150", output.ToString());
            Assert.Contains("ICAP_PIXELTYPE = 1", output.ToString());
            Assert.Contains("CAP_DUPLEXENABLED = 1", output.ToString());
        }

        [Fact]
        public void GetFilePathIsEmptyWithoutASourceOrPaper()
        {
            // With no TWAIN_PAGE, OpenDefault returns null; with a missing file, Enable fails. The
            // test expects an empty path either way.
            Assert.Equal("", Scan(null, ctl => { }, new StringWriter()));
            Assert.Equal("", Scan("/nonexistent/page.png", ctl => { }, new StringWriter()));
        }
    }
}
