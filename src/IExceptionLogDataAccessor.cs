/*
 * Contract for recording an exception; implementations decide how it is stored.
 */
namespace Reliable.BusinessDomains.ExceptionLogging
{
    public interface IExceptionLogDataAccessor
    {
        void Add(System.Exception ex);
    }
}
