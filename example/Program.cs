// Plays the web page's part: no ActiveX container or web browser exists here.
// Each argument name=value sets the control's property, as a page's param or script does;
// each bare name calls the control's method of that name, or reads its property, and prints the result.
using System;
using System.Reflection;
using System.Windows.Forms;
using TwainActiveX;

namespace Example
{
    static class Program
    {
        private const string IID_IDispatch = "{00020400-0000-0000-C000-000000000046}";
        private const string IID_IPersistPropertyBag = "{37D84F60-42CB-11CE-8135-00AA004BB851}";
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x1;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x2;

        [STAThread]
        static int Main(string[] args)
        {
            Form page = new Form();
            UserControl1 ctl = new UserControl1();
            page.Controls.Add(ctl);
            page.Show();

            if (!Safe(ctl, IID_IDispatch, INTERFACESAFE_FOR_UNTRUSTED_CALLER)
                || !Safe(ctl, IID_IPersistPropertyBag, INTERFACESAFE_FOR_UNTRUSTED_DATA))
            {
                Console.Error.WriteLine("The control is not safe for scripting and initialising.");
                return 1;
            }

            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (eq > 0)
                {
                    typeof(UserControl1).GetProperty(arg.Substring(0, eq)).SetValue(ctl, arg.Substring(eq + 1), null);
                    continue;
                }
                MethodInfo method = typeof(UserControl1).GetMethod(arg, Type.EmptyTypes);
                if (method == null)
                    Console.WriteLine(typeof(UserControl1).GetProperty(arg).GetValue(ctl, null));
                else if (method.ReturnType == typeof(void))
                    method.Invoke(ctl, null);
                else
                    Console.WriteLine(method.Invoke(ctl, null));
            }
            page.Close();
            return 0;
        }

        //容器询问控件是否可以安全地脚本化或初始化
        private static bool Safe(IObjectSafety safety, string iid, int option)
        {
            Guid riid = new Guid(iid);
            return safety.SetInterfaceSafetyOptions(ref riid, option, option) == 0;
        }
    }
}
