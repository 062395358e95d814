// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    public enum MasterType
    {
        SmsMaster = 0,
        User = 1,
        Undefined = 2,
    }
}
