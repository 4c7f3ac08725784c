// Stand-in for the TWAIN data source manager and its default source, a scanner: a device these
// machines lack. The paper is the image file that the environment variable TWAIN_PAGE names.
// It prints each capability it is given and delivers that image, unconverted, as the scanned page.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace TwainStandIn
{
    //TWAIN's capability identifiers that the source takes
    public static class Cap
    {
        public const ushort ICAP_PIXELTYPE = 0x0101;
        public const ushort CAP_AUTOSCAN = 0x1010;
        public const ushort CAP_DUPLEXENABLED = 0x1013;
        public const ushort ICAP_XRESOLUTION = 0x1118;
        public const ushort ICAP_YRESOLUTION = 0x1119;
        public const ushort ICAP_SUPPORTEDSIZES = 0x1122;
        public const ushort ICAP_THRESHOLD = 0x1123;
        public const ushort ICAP_AUTODISCARDBLANKPAGES = 0x1134;
        public const ushort CAP_DOUBLEFEEDDETECTION = 0x1146;
    }

    public class DataSource
    {
        private readonly string page;

        private DataSource(string page)
        {
            this.page = page;
        }

        //Opens the data source manager and its default source; null when no source is found.
        public static DataSource OpenDefault()
        {
            string page = Environment.GetEnvironmentVariable("TWAIN_PAGE");
            return page == null ? null : new DataSource(page);
        }

        public bool SetCapability(ushort cap, float value)
        {
            foreach (FieldInfo field in typeof(Cap).GetFields())
            {
                if ((ushort)field.GetValue(null) == cap)
                {
                    Console.WriteLine("{0} = {1}", field.Name, value);
                    return true;
                }
            }
            return false;
        }

        //Fails when there is no paper.
        public bool Enable()
        {
            return File.Exists(page);
        }

        public Image Transfer()
        {
            return Image.FromFile(page);
        }

        public void Close()
        {
        }
    }
}
