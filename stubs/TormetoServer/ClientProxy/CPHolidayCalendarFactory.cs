// Stand-in for the TORMETO server's holiday calendar client proxy
// (TORMETO.BaseFramework.ClientProxy.CPHolidayCalendarFactory): answers from the server stand-in.
using System.Collections.Generic;

using TORMETO.Server;

namespace TORMETO.BaseFramework.ClientProxy
{
    public static class CPHolidayCalendarFactory
    {
        public static CPHolidayCalendar Create()
        {
            return new CPHolidayCalendar();
        }
    }

    public class CPHolidayCalendar
    {
        public BusinessEntityResult<List<BEHolidayCalendar>> Find(string callerId, BEHolidayCalendarCondition condition)
        {
            return TormetoServer.Current.FindHolidayCalendars(callerId, condition);
        }
    }
}
