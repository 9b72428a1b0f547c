/*
 * Maps one logged exception to a table row, keyed by a fresh Guid and holding the exception's
 * message and stack trace.
 */
namespace RCWebViewDBLibrary.Models
{
    using System;
    using System.Data.Linq.Mapping;

    [Table]
    public class ExceptionLog
    {
        /// <summary>
        /// Lets LINQ to SQL build instances when reading rows back.
        /// </summary>
        public ExceptionLog()
        {
        }

        public ExceptionLog(Exception ex)
        {
            this.Id = Guid.NewGuid();
            this.Message = ex.Message;
            // Null for an exception that was never thrown, as in the test.
            this.StackTrace = ex.StackTrace;
        }

        [Column(IsPrimaryKey = true)]
        public Guid Id { get; set; }

        [Column]
        public string Message { get; set; }

        [Column]
        public string StackTrace { get; set; }
    }
}
