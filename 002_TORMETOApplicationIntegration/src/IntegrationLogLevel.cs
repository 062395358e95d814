/*
 * Bit flags: Detail and ErrorOnly use separate bits, so both can combine.
 */
using System;

namespace TORMETO.ApplicationIntegration
{
    [Flags]
    public enum IntegrationLogLevel
    {
        Default = 0,
        Detail = 0x1,
        ErrorOnly = 0x1000,
    }
}
