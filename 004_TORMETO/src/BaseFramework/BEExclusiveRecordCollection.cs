/*
 * A serializable list of BEExclusiveRecord items that adds no members of its own.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class BEExclusiveRecordCollection : List<BEExclusiveRecord>
    {

    }
}
