using System;
using System.Text;
using System.Windows.Forms;
using log4net.Config;

namespace Updater
{
    static class Program
    {
        // код программы (ed, eden, vw, vwen, fwcs, fwen), владелец лицензии и язык программы
        public static string ParentAppCode { get; private set; }
        public static string LicenseOwner { get; private set; }
        public static string Language { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            XmlConfigurator.Configure();

            ParentAppCode = Config.ParentCodeApplication;
            LicenseOwner = "";

            // MelteDor передаёт один аргумент в Base64: "cd=<код> lo=<владелец|trial-N|trial-en-N|free>"
            if (args.Length > 0) {
                string arguments = Encoding.UTF8.GetString(Convert.FromBase64String(args[0]));
                int owner = arguments.IndexOf(" lo=");
                ParentAppCode = arguments.Substring(3, owner - 3);
                LicenseOwner = arguments.Substring(owner + 4);
            }

            // английские редакции имеют код с окончанием "en"
            Language = ParentAppCode.EndsWith("en") ? "en" : "cs";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FMain());
        }
    }
}
