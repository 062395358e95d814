// Stand-in for the TORMETO server's exclusive record client proxy
// (TORMETO.BaseFramework.ClientProxy.CPExclusiveRecordFactory): answers from the server stand-in.
using System.Collections.Generic;

using TORMETO.Server;

namespace TORMETO.BaseFramework.ClientProxy
{
    public static class CPExclusiveRecordFactory
    {
        public static CPExclusiveRecord Create()
        {
            return new CPExclusiveRecord();
        }
    }

    public class CPExclusiveRecord
    {
        public BusinessResult BatchUnlock(string callerId, List<BEExclusiveRecord> records)
        {
            return TormetoServer.Current.BatchUnlock(callerId, records);
        }
    }
}
