// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    public enum EmsId
    {
        None = 0,
        Tokuisaki_Kubun1 = 1,
        ShiresakiKubun = 11,
        SyohinKubun = 21,
        SyohinKubun2 = 22,
        SyohinKubun3 = 23,
        SyohinKubun4 = 24,
        SyohinKubun5 = 25,
        Soko = 31,
        Tekiyou = 41,
        Mitsumori = 51,
        IrineiSenkei = 59,
    }
}
