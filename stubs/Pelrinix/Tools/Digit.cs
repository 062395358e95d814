// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Tools
{
    public enum Digit
    {
        Zero = 0,
        Ichi = 1,
    }
}
