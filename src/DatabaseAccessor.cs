/*
 * Wraps a LINQ to SQL DataContext over a caller-supplied connection behind a small interface for
 * typed tables and saving changes.
 */
namespace RCWebViewDBLibrary.Database_Accessors
{
    using System.Data;
    using System.Data.Linq;

    public interface IDatabaseAccessor
    {
        Table<T> GetTable<T>() where T : class;

        void SubmitChanges();
    }

    /// <summary>
    /// DataContext's inherited GetTable and SubmitChanges satisfy the interface, so no body is
    /// needed.
    /// </summary>
    public class DatabaseAccessor : DataContext, IDatabaseAccessor
    {
        public DatabaseAccessor(IDbConnection connection)
            : base(connection)
        {
        }
    }
}
