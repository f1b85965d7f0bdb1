using log4net;

namespace Talmevik.Common.Utility
{
    /// <summary>
    /// The shared log4net logger; the calling program may replace it.
    /// </summary>
    public static class LogService
    {
        public static ILog Logger { get; set; } = LogManager.GetLogger(typeof(LogService));
    }
}
