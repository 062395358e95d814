// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BES6700 : BusinessEntityBase
    {
        public enum DataKubunType
        {
            None,
            Shukkin,
            Nyukin,
            Koza,
        }

        public enum OutputYoshikiType
        {
            NinkaYoshikiSofubutsu,
        }

        public enum OutputYotoType
        {
            SofubutsuYo,
        }

        public DataKubunType DataKubun { get; set; }
        public decimal Furikomi { get; set; }
        public decimal FurikomiKingaku { get; set; }
        public decimal FurikomiTesuryo { get; set; }
        public string FurikomisakiMei { get; set; }
        public bool IsTesuryoSagaku { get; set; }
        public bool IsTohoFutan { get; set; }
        public string ItakuBango { get; set; }
        public string KaisyaKozaCode { get; set; }
        public int KaisyaKozaId { get; set; }
        public int Kensu { get; set; }
        public int KinyuKikanId { get; set; }
        public string KinyukikanCode { get; set; }
        public string KinyukikanKana { get; set; }
        public string KinyukikanMei { get; set; }
        public string KozaBango { get; set; }
        public string MiseBango { get; set; }
        public string ShiharaisakiCode { get; set; }
        public string ShiharaisakiKana { get; set; }
        public string ShiharaisakiMei1 { get; set; }
        public int ShitenId { get; set; }
        public string ShitenKana { get; set; }
        public string ShitenMei { get; set; }
        public RemittanceType SokinHoho { get; set; }
        public decimal Sonota { get; set; }
        public decimal TeigakuRyokin { get; set; }
        public FeePaidType TesuryoFutan { get; set; }
        public ClassificationFees TesuryoKubun { get; set; }
        public decimal TesuryoKyokaigaku { get; set; }
        public DepositType YokinSyumoku { get; set; }
    }
}
