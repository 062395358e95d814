// Stand-in for the Pelrinix client proxy factories of the slips (TORMETO.Pelrinix.ClientProxy
// CPH2100 ... CPSF100): each Create() returns a proxy that keeps the slips in the Pelrinix business
// server stand-in, numbers them (per slip category) and totals them when asked. The look-ups for slip
// input (partner and goods information, last unit price) are worked out from the stored masters
// and slips.
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>InputMIT の伝票</summary>
    public class CPH2100 : CPSlipProxy<BEInputMIT, BEInputCondition> { }
    public static class CPH2100Factory { public static CPH2100 Create() { return new CPH2100(); } }

    /// <summary>InputJUC の伝票</summary>
    public class CPH3100 : CPSlipProxy<BEInputJUC, BEInputCondition> { }
    public static class CPH3100Factory { public static CPH3100 Create() { return new CPH3100(); } }

    /// <summary>InputSYK の伝票</summary>
    public class CPH4100 : CPSlipProxy<BEInputSYK, BEInputCondition>
    {
        public BusinessEntityResult<List<BEInputSyohinInfo>> FindSyohinIntegration(string callerId, BEInputSyohinInfoCondition condition)
        {
            return PelrinixServerStandIn.SyohinInfo(callerId, condition);
        }

        public BusinessEntityResult<List<BEInputTokuisakiInfo>> FindTokuisaki(string callerId, BEInputTokuisakiInfoCondition condition)
        {
            return PelrinixServerStandIn.PartnerInfo<BEInputTokuisakiInfo>(callerId, typeof(BEMasterTms), condition.TokuisakiCodeOperator, condition.TokuisakiCode, condition.SyuTantosya, condition.SyuBumon);
        }

        public BusinessEntityResult<List<BESalesPriceRefResult>> FindZenkaiTanka(string callerId, string syohinCode, string torihikisakiCode, PkbnType taniKubun)
        {
            return PelrinixServerStandIn.ZenkaiTanka<BEInputSYK>(callerId, syohinCode, torihikisakiCode);
        }

        public BusinessIntResult GetDenpyoNoIntegration(string callerId, Denku denku, IntDate denpyoHizuke, string tokuisakiCode, string bumonCode, bool updateLastDenpyoNo)
        {
            return PelrinixServerStandIn.GetDenpyoNo<BEInputSYK>(callerId, updateLastDenpyoNo, denku);
        }
    }
    public static class CPH4100Factory { public static CPH4100 Create() { return new CPH4100(); } }

    /// <summary>InputNKN の伝票</summary>
    public class CPH6100 : CPSlipProxy<BEInputNKNBase, BEInputCondition>
    {
        public BusinessIntResult GetDenpyoNoIntegration(string callerId, IntDate denpyoHizuke, string torihikisakiCode, bool updateLastDenpyoNo)
        {
            return GetDenpyoNo(callerId, updateLastDenpyoNo);
        }
    }
    public static class CPH6100Factory { public static CPH6100 Create() { return new CPH6100(); } }

    /// <summary>InputURI の伝票</summary>
    public class CPS2100 : CPSlipProxy<BEInputURI, BEInputCondition>
    {
        public BusinessEntityResult<List<BEInputSyukasakiInfo>> FindSyukasaki(string callerId, BEInputSyukasakiInfoCondition condition)
        {
            return PelrinixServerStandIn.PartnerInfo<BEInputSyukasakiInfo>(callerId, typeof(BEMasterXYms), condition.SyukasakiCodeOperator, condition.SyukasakiCode, condition.SyuTantosya, condition.SyuBumon);
        }
    }
    public static class CPS2100Factory { public static CPS2100 Create() { return new CPS2100(); } }

    /// <summary>InputHAC の伝票</summary>
    public class CPS3100 : CPSlipProxy<BEInputHAC, BEInputCondition> { }
    public static class CPS3100Factory { public static CPS3100 Create() { return new CPS3100(); } }

    /// <summary>InputTEH の伝票</summary>
    public class CPS3500 : CPSlipProxy<BEInputTEHAPI, BEInputCondition> { }
    public static class CPS3500Factory { public static CPS3500 Create() { return new CPS3500(); } }

    /// <summary>InputNYK の伝票</summary>
    public class CPS4100 : CPSlipProxy<BEInputNYK, BEInputCondition>
    {
        public BusinessEntityResult<List<BEInputShiresakiInfo>> FindShiresaki(string callerId, BEInputShiresakiInfoCondition condition)
        {
            return PelrinixServerStandIn.PartnerInfo<BEInputShiresakiInfo>(callerId, typeof(BEMasterRms), condition.ShiresakiCodeOperator, condition.ShiresakiCode, condition.SyuTantosya, condition.SyuBumon);
        }

        public BusinessEntityResult<List<BESalesPriceRefResult>> FindZenkaiTanka(string callerId, string syohinCode, string torihikisakiCode, PkbnType taniKubun)
        {
            return PelrinixServerStandIn.ZenkaiTanka<BEInputNYK>(callerId, syohinCode, torihikisakiCode);
        }

        public BusinessIntResult GetDenpyoNoIntegration(string callerId, Denku denku, IntDate denpyoHizuke, string bumonCode, bool updateLastDenpyoNo)
        {
            return PelrinixServerStandIn.GetDenpyoNo<BEInputNYK>(callerId, updateLastDenpyoNo, denku);
        }
    }
    public static class CPS4100Factory { public static CPS4100 Create() { return new CPS4100(); } }

    /// <summary>InputKNS の伝票</summary>
    public class CPS4400 : CPSlipProxy<BEInputKNS, BEInputCondition> { }
    public static class CPS4400Factory { public static CPS4400 Create() { return new CPS4400(); } }

    /// <summary>InputSKN の伝票</summary>
    public class CPS6100 : CPSlipProxy<BEInputSKNBase, BEInputCondition>
    {
        public BusinessIntResult GetDenpyoNoIntegration(string callerId, IntDate denpyoHizuke, string torihikisakiCode, bool updateLastDenpyoNo)
        {
            return GetDenpyoNo(callerId, updateLastDenpyoNo);
        }
    }
    public static class CPS6100Factory { public static CPS6100 Create() { return new CPS6100(); } }

    /// <summary>InputFRI の伝票</summary>
    public class CPSF100 : CPSlipProxy<BEInputFRI, BEInputCondition> { }
    public static class CPSF100Factory { public static CPSF100 Create() { return new CPSF100(); } }
}
