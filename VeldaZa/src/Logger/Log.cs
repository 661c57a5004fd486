using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace VeldaZa.Logger
{
    /// <summary>
    /// The program's log (log4net). Messages logged before Init are dropped.
    /// </summary>
    public static class Log
    {
        private static readonly ILog m_logger = LogManager.GetLogger(typeof(Log));

        public static ILog Logger
        {
            get { return m_logger; }
        }

        /// <summary>
        /// Appends the log to &lt;product name&gt;.log in the program's settings folder, e.g.
        /// Evsanex.log in the Evsanex folder under ApplicationData.
        /// </summary>
        public static void Init()
        {
            string name = System.Windows.Forms.Application.ProductName;
            string folder = Tools.Tools.getSettingsFolderPerApplication(name);

            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();

            FileAppender appender = new FileAppender();
            appender.File = Path.Combine(folder, name + ".log");
            appender.AppendToFile = true;
            appender.Layout = layout;
            appender.ActivateOptions();

            BasicConfigurator.Configure(appender);
        }
    }
}
