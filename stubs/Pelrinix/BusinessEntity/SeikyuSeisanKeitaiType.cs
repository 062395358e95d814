// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    public enum SeikyuSeisanKeitaiType
    {
        // 0 is no form, so 005 refuses a 請求形態/精算形態 left unset.
        SeikyusakiTokuisaki = 1,
        ShimeBi,
        Shiresaki,
        Tokuisaki,
    }
}
