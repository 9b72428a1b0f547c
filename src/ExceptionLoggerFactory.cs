/*
 * Records exceptions in a database table through a shared database accessor. On each call, the
 * factory wraps its accessor in a new context and logging accessor. Adding an exception turns it
 * into an ExceptionLog row, calls InsertOnSubmit on that table, and then submits changes on the
 * accessor.
 */
namespace Reliable.WebView.DataPersistence.Logs
{
    using System.Linq;
    using global::Reliable.BusinessDomains.ExceptionLogging;
    using RCWebViewDBLibrary.Database_Accessors;
    using RCWebViewDBLibrary.Models;

    public class ExceptionLoggerFactory
    {
        private readonly IDatabaseAccessor databaseAccessor;

        public ExceptionLoggerFactory(IDatabaseAccessor databaseAccessor)
        {
            this.databaseAccessor = databaseAccessor;
        }

        public IExceptionLogDataAccessor GetExceptionLogAccessor()
        {
            // Each call builds a new context and accessor, but they all share the one injected
            // database accessor.
            return new ExceptionLogAccessor(new ExceptionLogContext(this.databaseAccessor));
        }
    }

    public class ExceptionLogAccessor : IExceptionLogDataAccessor
    {
        private readonly ExceptionLogContext databaseContext;

        public ExceptionLogAccessor(ExceptionLogContext databaseContext)
        {
            this.databaseContext = databaseContext;
        }

        public void Add(System.Exception ex)
        {
            this.databaseContext.Add(new ExceptionLog(ex));
            // The context's Add only calls InsertOnSubmit, so this SubmitChanges call is what
            // completes each Add.
            this.databaseContext.SaveChanges();
        }
    }

    public class ExceptionLogContext
    {
        private readonly IDatabaseAccessor databaseAccessor;

        public ExceptionLogContext(IDatabaseAccessor databaseAccessor)
        {
            this.databaseAccessor = databaseAccessor;
        }

        public IQueryable<ExceptionLog> ExceptionLogs
        {
            get
            {
                // The table is fetched from the accessor on every read, so each access returns the
                // accessor's current table.
                return this.databaseAccessor.GetTable<ExceptionLog>();
            }
        }

        public void Add(ExceptionLog log)
        {
            this.databaseAccessor.GetTable<ExceptionLog>().InsertOnSubmit(log);
        }

        public void SaveChanges()
        {
            this.databaseAccessor.SubmitChanges();
        }
    }
}
