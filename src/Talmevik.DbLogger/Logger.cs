using System;
using Talmevik.Core.Dal;

namespace Talmevik.DbLogger
{
    public enum DBAction
    {
        Insert,
        Update
    }

    /// <summary>
    /// Writes audit rows to the Log table of CoreEntities.
    /// </summary>
    public class Logger
    {
        private static Logger _instance;

        public static Logger Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Logger();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Saves one Log row at once through its own context. The Log table has no module column,
        /// so module is not stored.
        /// </summary>
        public void WriteDBLog(string module, string userName, DBAction action, string description, string objectType, string key)
        {
            using (CoreEntities ctx = new CoreEntities(EFCoreConnectionHelper.Instance.CoreConnectionString))
            {
                Log log = Log.CreateLog(Guid.NewGuid(), DateTime.Now, userName, action.ToString(), objectType, description);
                log.ObjectKey = key;
                ctx.Logs.AddObject(log);
                ctx.SaveChanges();
            }
        }
    }
}
