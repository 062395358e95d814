// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BESA100Condition : BusinessEntityBase
    {
        public bool IsHachuZansu { get; set; }
        public bool IsJuchuZansu { get; set; }
        public bool IsKariSyukaZansu { get; set; }
        public bool IsKikakuKataban { get; set; }
        public bool IsLotBetsuSyukei { get; set; }
        public KomokuID SelectedSyohinKubun { get; set; }
        public string SokoCode { get; set; }
        public string SyohinCode { get; set; }
        public string SyohinKubun { get; set; }
    }
}
