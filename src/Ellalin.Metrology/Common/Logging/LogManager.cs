using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Ellalin.Metrology.Common.Logging
{
    /// <summary>
    /// Starts and stops log4net for the program: messages go to the console.
    /// </summary>
    public static class LogManager
    {
        public static void Initialize()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new ConsoleAppender { Layout = layout };
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
        }

        public static void Shutdown()
        {
            log4net.LogManager.Shutdown();
        }
    }
}
