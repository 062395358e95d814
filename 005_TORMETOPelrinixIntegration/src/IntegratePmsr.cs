/*
 * Exposes BEMasterPms business records through the API entity BEMasterShiresakiTanka for search
 * only: create, modify and erase are switched off, and FindCore is the single backend call. Every
 * search pins SystemKubun to 仕入管理 and clears DisplayMitoroku, IsPrintCondition and IsWithHistory
 * before calling FindIntegration. The query parameters SyohinCode and ShiresakiCode, and the
 * richer API condition, are renamed onto the JisyaSyohinCode and Torihikisaki fields of the
 * business condition. IntegratePmst works over the same business types with Tokuisaki in place of
 * Shiresaki, another factory and another SystemKubun.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using PelrinixEntity = TORMETO.Pelrinix.BusinessEntity.BEMasterPms;
using APEntity = TORMETO.Pelrinix.Integration.BEMasterShiresakiTanka;
using PelrinixCondition = TORMETO.Pelrinix.BusinessEntity.BEMasterPmsCondition;
using APCondition = TORMETO.Pelrinix.Integration.BEMasterShiresakiTankaCondition;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスタ:PMSマスタのアダプタ。
    /// </summary>
    internal sealed class IntegratePmsr : PelrinixAccessor<PelrinixEntity, APEntity, PelrinixCondition, APCondition>
    {
        /// <summary>
        /// プログラムＩＤを取得します。
        /// </summary>
        protected override string ProgramId
        {
            // Constant identifier for this adapter; IntegratePmst has its own value over the same
            // business entity.
            get { return "PA_PMSR"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        protected override string SymbolName
        {
            // Constant symbol name handed to the base; it differs from the one in IntegratePmst.
            get { return "BCS1C"; }
        }

        /// <summary>
        /// Createプロパティ提供有無を取得します。
        /// </summary>
        protected override bool SupportCreate
        {
            // Create, modify and erase are all turned off, and this class overrides none of
            // CreateCore, ModifyCore or EraseCore.
            get { return false; }
        }

        /// <summary>
        /// Modifyプロパティ提供有無を取得します。
        /// </summary>
        protected override bool SupportModify
        {
            get { return false; }
        }

        /// <summary>
        /// Eraseプロパティ提供有無を取得します。
        /// </summary>
        protected override bool SupportErase
        {
            get { return false; }
        }


        /// <summary>
        /// Passes both arguments to the base; CallerId, used in FindCore, is inherited from there.
        /// </summary>
        public IntegratePmsr(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 検索メソッドの実体です。
        /// </summary>
        /// <param name="beCondition">業務エンティティの検索条件</param>
        /// <returns>検索結果</returns>
        protected override TORMETO.BaseFramework.BusinessEntityResult<List<PelrinixEntity>> FindCore(TORMETO.Pelrinix.BusinessEntity.BEMasterPmsCondition beCondition)
        {
            // These filters are fixed on every non-null condition and overwrite anything set from
            // the query or the API condition. Pinning SystemKubun to 仕入管理 is what separates this
            // adapter's searches from those of IntegratePmst, which shares BEMasterPms but uses
            // SalesManagement.
            if (beCondition != null)
            {
                beCondition.SystemKubun = TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType.仕入管理;
                beCondition.DisplayMitoroku = false;
                beCondition.IsPrintCondition = false;
                beCondition.IsWithHistory = false;
            }
            // The proxy comes from CPS1C00Factory on each call; a null condition skips the block
            // above and reaches FindIntegration as null.
            return CPS1C00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// 業務ＢＥのプロパティをＡＰＩのプロパティにコピーします。
        /// </summary>
        /// <param name="be">業務ＢＥ</param>
        /// <param name="ap">ＡＰＩオブジェクト</param>
        protected override APEntity CopyToAPEntity(PelrinixEntity be, APEntity ap)
        {
            // The base copy runs first, and the fields below overwrite what it returned.
            APEntity ret = base.CopyToAPEntity(be, ap);
            // The generic Torihikisaki (trading partner) fields surface to API callers as supplier
            // (Shiresaki) fields. The reverse mapping in CopyToPelrinixEntity must stay symmetric.
            ret.ShiresakiCode = be.TorihikisakiCode;
            ret.ShiresakiMei1 = be.TorihikisakiMei1;
            ret.ShiresakiMei2 = be.TorihikisakiMei2;
            // The remaining fields keep their names on both sides, apart from the Enum suffix that
            // MasterKubun, TankaKeta and ShiyoKubun carry on the API side.
            ret.JisyaSyohinCode = be.JisyaSyohinCode;
            ret.SyohinMei = be.SyohinMei;
            ret.MasterKubunEnum = be.MasterKubun;
            ret.TankaKetaEnum = be.TankaKeta;
            ret.ShiyoKubunEnum = be.ShiyoKubun;
            ret.SenpoSyohinCode = be.SenpoSyohinCode;
            ret.Tanka = be.Tanka;
            ret.TorokuUser = be.TorokuUser;
            ret.TorokuProgram = be.TorokuProgram;
            ret.Torokubi = be.Torokubi;
            ret.KosinUser = be.KosinUser;
            ret.KosinProgram = be.KosinProgram;
            ret.Kosinbi = be.Kosinbi;
            // Only the first Yobi field of the short, int and decimal types is mapped, and no
            // string Yobi field is copied.
            ret.YobiShort1 = be.YobiShort1;
            ret.YobiInt1 = be.YobiInt1;
            ret.YobiDecimal1 = be.YobiDecimal1;
            return ret;
        }

        /// <summary>
        /// ＡＰＩのプロパティを業務ＢＥのプロパティにコピーします。
        /// </summary>
        /// <param name="ap">ＡＰＩオブジェクト</param>
        /// <param name="be">業務ＢＥ</param>
        protected override PelrinixEntity CopyToPelrinixEntity(APEntity ap, PelrinixEntity be)
        {
            // Reverse of CopyToAPEntity with the same field set; the Shiresaki values go back into
            // the Torihikisaki fields. Every assignment is unconditional, so API nulls or defaults
            // replace what the base copy wrote.
            PelrinixEntity ret = base.CopyToPelrinixEntity(ap, be);
            ret.TorihikisakiCode = ap.ShiresakiCode;
            ret.TorihikisakiMei1 = ap.ShiresakiMei1;
            ret.TorihikisakiMei2 = ap.ShiresakiMei2;
            ret.JisyaSyohinCode = ap.JisyaSyohinCode;
            ret.SyohinMei = ap.SyohinMei;
            ret.MasterKubun = ap.MasterKubunEnum;
            ret.TankaKeta = ap.TankaKetaEnum;
            ret.ShiyoKubun = ap.ShiyoKubunEnum;
            ret.SenpoSyohinCode = ap.SenpoSyohinCode;
            ret.Tanka = ap.Tanka;
            ret.TorokuUser = ap.TorokuUser;
            ret.TorokuProgram = ap.TorokuProgram;
            ret.Torokubi = ap.Torokubi;
            ret.KosinUser = ap.KosinUser;
            ret.KosinProgram = ap.KosinProgram;
            ret.Kosinbi = ap.Kosinbi;
            ret.YobiShort1 = ap.YobiShort1;
            ret.YobiInt1 = ap.YobiInt1;
            ret.YobiDecimal1 = ap.YobiDecimal1;
            return ret;
        }

        /// <summary>
        /// クエリ文字列から業務ＢＥの検索条件を生成します。
        /// </summary>
        /// <param name="query">HTTP要求に含まれるクエリ文字列</param>
        /// <returns>業務ＢＥの検索条件</returns>
        protected override PelrinixCondition CreateCondition(NameValueCollection query)
        {
            // Builds on the base condition and adds two optional query parameters.
            PelrinixCondition beCondition = base.CreateCondition(query);

            // SyohinCode from the query lands in JisyaSyohinCode; an empty GetString result leaves
            // the base value in place.
            if (query["SyohinCode"] != null)
            {
                string s = GetString(query, "SyohinCode");
                if (!string.IsNullOrEmpty(s))
                {
                    beCondition.JisyaSyohinCode = s;
                }
            }

            // ShiresakiCode is stored in the generic TorihikisakiCode. When both parameters are
            // given, both filters are set independently.
            if (query["ShiresakiCode"] != null)
            {
                string s = GetString(query, "ShiresakiCode");
                if (!string.IsNullOrEmpty(s))
                {
                    beCondition.TorihikisakiCode = s;
                }
            }
            
            return beCondition;
        }

        /// <summary>
        /// 検索条件のAPIオブジェクトのプロパティを、業務ＢＥのプロパティにコピーします。
        /// </summary>
        /// <param name="be">業務ＢＥの検索条件</param>
        /// <param name="ap">検索条件のAPIオブジェクト</param>
        protected override PelrinixCondition CopyToPelrinixCondition(PelrinixCondition be, APCondition ap)
        {
            // The base copy runs first, and each block below overwrites part of its result.
            PelrinixCondition ret = base.CopyToPelrinixCondition(be, ap);

            // Unlike every filter below, DisplayOrder is copied without a check, so OrderTypeEnum
            // from the API condition replaces the base value on every call.
            ret.DisplayOrder = ap.OrderTypeEnum;

            // Each code-like filter is copied only when its Operator is not None, and Single,
            // Collection and Operator move together so the business condition holds a consistent
            // trio.
            if (ap.ShiresakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiCode = ap.ShiresakiCodeCondition.Single;
                ret.TorihikisakiCodeCollection = ap.ShiresakiCodeCondition.Collection;
                ret.TorihikisakiCodeOperator = ap.ShiresakiCodeCondition.Operator;
            }
            // Name filters depend on a non-empty string instead of an operator, so an operator
            // that comes without a name is dropped.
            if (!string.IsNullOrEmpty(ap.ShiresakiMei))
            {
                ret.TorihikisakiMei = ap.ShiresakiMei;
                ret.TorihikisakiMeiOperator = ap.ShiresakiMeiOperator;
            }
            // ShiresakiKubun1 to 5 map one to one onto TorihikisakiKubun1 to 5. If only Kubun3 has
            // an operator, Kubun1, 2, 4 and 5 keep whatever the base copy left.
            if (ap.ShiresakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun1 = ap.ShiresakiKubun1Condition.Single;
                ret.TorihikisakiKubun1Collection = ap.ShiresakiKubun1Condition.Collection;
                ret.TorihikisakiKubun1Operator = ap.ShiresakiKubun1Condition.Operator;
            }
            if (ap.ShiresakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun2 = ap.ShiresakiKubun2Condition.Single;
                ret.TorihikisakiKubun2Collection = ap.ShiresakiKubun2Condition.Collection;
                ret.TorihikisakiKubun2Operator = ap.ShiresakiKubun2Condition.Operator;
            }
            if (ap.ShiresakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun3 = ap.ShiresakiKubun3Condition.Single;
                ret.TorihikisakiKubun3Collection = ap.ShiresakiKubun3Condition.Collection;
                ret.TorihikisakiKubun3Operator = ap.ShiresakiKubun3Condition.Operator;
            }
            if (ap.ShiresakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun4 = ap.ShiresakiKubun4Condition.Single;
                ret.TorihikisakiKubun4Collection = ap.ShiresakiKubun4Condition.Collection;
                ret.TorihikisakiKubun4Operator = ap.ShiresakiKubun4Condition.Operator;
            }
            if (ap.ShiresakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun5 = ap.ShiresakiKubun5Condition.Single;
                ret.TorihikisakiKubun5Collection = ap.ShiresakiKubun5Condition.Collection;
                ret.TorihikisakiKubun5Operator = ap.ShiresakiKubun5Condition.Operator;
            }
            // The product code condition fills the JisyaSyohinCode trio, the same field the
            // SyohinCode query parameter sets in CreateCondition.
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                ret.JisyaSyohinCode = ap.SyohinCodeCondition.Single;
                ret.JisyaSyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                ret.JisyaSyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            // Same non-empty rule as the supplier name: SyohinMeiOperator is copied only together
            // with a SyohinMei.
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                ret.SyohinMei = ap.SyohinMei;
                ret.SyohinMeiOperator = ap.SyohinMeiOperator;
            }
            // SyohinKubun1 to 5 keep their names on both sides and follow the same operator rule
            // as the supplier categories.
            if (ap.SyohinKubun1Condition.Operator != WhereQueryOperator.None)
            {
                ret.SyohinKubun1 = ap.SyohinKubun1Condition.Single;
                ret.SyohinKubun1Collection = ap.SyohinKubun1Condition.Collection;
                ret.SyohinKubun1Operator = ap.SyohinKubun1Condition.Operator;
            }
            if (ap.SyohinKubun2Condition.Operator != WhereQueryOperator.None)
            {
                ret.SyohinKubun2 = ap.SyohinKubun2Condition.Single;
                ret.SyohinKubun2Collection = ap.SyohinKubun2Condition.Collection;
                ret.SyohinKubun2Operator = ap.SyohinKubun2Condition.Operator;
            }
            if (ap.SyohinKubun3Condition.Operator != WhereQueryOperator.None)
            {
                ret.SyohinKubun3 = ap.SyohinKubun3Condition.Single;
                ret.SyohinKubun3Collection = ap.SyohinKubun3Condition.Collection;
                ret.SyohinKubun3Operator = ap.SyohinKubun3Condition.Operator;
            }
            if (ap.SyohinKubun4Condition.Operator != WhereQueryOperator.None)
            {
                ret.SyohinKubun4 = ap.SyohinKubun4Condition.Single;
                ret.SyohinKubun4Collection = ap.SyohinKubun4Condition.Collection;
                ret.SyohinKubun4Operator = ap.SyohinKubun4Condition.Operator;
            }
            if (ap.SyohinKubun5Condition.Operator != WhereQueryOperator.None)
            {
                ret.SyohinKubun5 = ap.SyohinKubun5Condition.Single;
                ret.SyohinKubun5Collection = ap.SyohinKubun5Condition.Collection;
                ret.SyohinKubun5Operator = ap.SyohinKubun5Condition.Operator;
            }
            // Returns the object the base copy produced, with the filters that were set layered on
            // it.
            return ret;
        }
    }
}
