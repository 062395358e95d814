using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// Indicates whether TORMETO.Application has processed the underlying data area.
    /// </summary>
    [ComVisible(true)]
    [Guid("3FB7A6DA-E2AD-453F-A54A-59EC64C3B67C")]
    public enum IntegratedStatus
    {
        /// <summary>
        /// TORMETO.Application has succeeded to process the underlying 
        /// data area for opening, reading or writing.
        /// </summary>
        Success = 0,
        /// <summary>
        /// TORMETO.Application has failed.
        /// </summary>
        Failure = 1,
    }
}
