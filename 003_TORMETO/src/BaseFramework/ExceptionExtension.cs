/*
 * Finds a TormetoSessionNotAvailableException, either directly or inside AggregateException
 * wrappers, and reports whether it asks for the application to exit.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Linq;

    public static class ExceptionExtension
    {
        /// <summary>
        /// 業務例外が <see cref="TormetoSessionNotAvailableException" /> による場合、
        /// クライアントサイドで無視すべき根本的な理由により例外が発生している場合、true。
        /// 業務例外以外が発生し、その理由が <see cref="TormetoSessionNotAvailableException" /> に起因しない場合は false。
        /// </summary>
        public static bool ShouldBeIgnored(this Exception e)
        {
            var notAvailable = e.AsTormetoSessionNotAvailableException();
            // When no such exception is found, the result is false.
            return (notAvailable != null ? notAvailable.IsApplicationExited : false);
        }

        /// <summary>
        /// 例外とインナー例外の中から <see cref="TormetoSessionNotAvailableException"/> を取得します。
        /// </summary>
        public static TormetoSessionNotAvailableException AsTormetoSessionNotAvailableException(this Exception e)
        {
            var aggregate = e as AggregateException;
            if (aggregate != null)
            {
                // When the first inner exception is itself an AggregateException, only that one is
                // searched; other inner exceptions are ignored.
                var innerAggregate = aggregate.InnerException as AggregateException;
                if (innerAggregate != null)
                    return innerAggregate.AsTormetoSessionNotAvailableException();

                // Otherwise only direct inner exceptions are checked: Aggregate(IOException,
                // SessionNotAvailable) yields the second, while
                // Aggregate(IOException(SessionNotAvailable)) yields null.
                return aggregate.InnerExceptions.OfType<TormetoSessionNotAvailableException>().FirstOrDefault();
            }

            return e as TormetoSessionNotAvailableException;
        }
    }
}
