/*
 * Exposes BEMasterPms business records through the API entity BEMasterTokuisakiTanka for search
 * only, with create, modify and erase turned off. FindCore pins SystemKubun to SalesManagement,
 * clears three flags and calls FindIntegration through CPH1C00Factory. Query parameters and API
 * conditions are moved onto the business condition, with the Tokuisaki fields renamed to the
 * generic Torihikisaki ones. Apart from the Tokuisaki names, the factory, the SystemKubun value
 * and its constants, it follows IntegratePmsr line for line, so a change to one usually needs the
 * same change in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.Pelrinix.BusinessEntity;
using PelrinixEntity = TORMETO.Pelrinix.BusinessEntity.BEMasterPms;
using APEntity = TORMETO.Pelrinix.Integration.BEMasterTokuisakiTanka;
using PelrinixCondition = TORMETO.Pelrinix.BusinessEntity.BEMasterPmsCondition;
using APCondition = TORMETO.Pelrinix.Integration.BEMasterTokuisakiTankaCondition;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスタ:PMSマスタのアダプタ。
    /// </summary>
    internal sealed class IntegratePmst : PelrinixAccessor<PelrinixEntity,APEntity,PelrinixCondition,APCondition>
    {
        /// <summary>
        /// プログラムＩＤを取得します。
        /// </summary>
        protected override string ProgramId
        {
            // Constant identifier for this adapter, distinct from the IntegratePmsr value over the
            // same entity.
            get { return "PA_PMST"; }
        }

        /// <summary>
        /// シンボル名を取得します。
        /// </summary>
        protected override string SymbolName
        {
            // Constant symbol name handed to the base accessor.
            get { return "BCH1C"; }
        }

        /// <summary>
        /// Createプロパティ提供有無を取得します。
        /// </summary>
        protected override bool SupportCreate
        {
            // With these three flags false, this class overrides none of CreateCore, ModifyCore or
            // EraseCore; only search is implemented here.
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
        /// Passes both arguments to the base, which provides the CallerId used in FindCore.
        /// </summary>
        public IntegratePmst(string entityPath, string callerId)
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
            // Every non-null condition has these four values forced, whatever the query or API
            // condition supplied. SystemKubun is set to SalesManagement here and to 仕入管理 in
            // IntegratePmsr, which is what sets the two adapters' searches over BEMasterPms apart.
            if (beCondition != null)
            {
                beCondition.SystemKubun = TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType.SalesManagement;
                beCondition.DisplayMitoroku = false;
                beCondition.IsPrintCondition = false;
                beCondition.IsWithHistory = false;
            }
            // The proxy comes from CPH1C00Factory, a new one on each call; a null condition skips
            // the block above and is passed on as null.
            return CPH1C00Factory.Create().FindIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// 業務ＢＥのプロパティをＡＰＩのプロパティにコピーします。
        /// </summary>
        /// <param name="be">業務ＢＥ</param>
        /// <param name="ap">ＡＰＩオブジェクト</param>
        protected override APEntity CopyToAPEntity(PelrinixEntity be, APEntity ap)
        {
            // The base copy runs first, and the assignments below overwrite what it returned.
            APEntity ret = base.CopyToAPEntity(be, ap);
            // The generic Torihikisaki fields surface here as customer (Tokuisaki) fields. The
            // reverse mapping in CopyToPelrinixEntity must stay symmetric.
            ret.TokuisakiCode = be.TorihikisakiCode;
            ret.TokuisakiMei1 = be.TorihikisakiMei1;
            ret.TokuisakiMei2 = be.TorihikisakiMei2;
            // From here on the names match on both sides, except that MasterKubun, TankaKeta and
            // ShiyoKubun gain an Enum suffix on the API side.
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
            // Only the first Yobi field of the short, int and decimal types is mapped; no string
            // Yobi field is copied.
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
            // Reverse of CopyToAPEntity over the same fields, with the Tokuisaki values going back
            // into the Torihikisaki fields. Nothing is checked first, so a null or default on the
            // API object overwrites the base copy.
            PelrinixEntity ret = base.CopyToPelrinixEntity(ap, be);
            ret.TorihikisakiCode = ap.TokuisakiCode;
            ret.TorihikisakiMei1 = ap.TokuisakiMei1;
            ret.TorihikisakiMei2 = ap.TokuisakiMei2;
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
            // Starts from the base condition and adds the two optional query parameters below.
            PelrinixCondition beCondition = base.CreateCondition(query);

            // SyohinCode from the query is stored as JisyaSyohinCode; when GetString returns an
            // empty string the base value stays.
            if (query["SyohinCode"] != null)
            {
                string s = GetString(query, "SyohinCode");
                if (!string.IsNullOrEmpty(s))
                {
                    beCondition.JisyaSyohinCode = s;
                }
            }

            // TokuisakiCode goes to the generic TorihikisakiCode; for example, TokuisakiCode=C01
            // sets TorihikisakiCode to C01, and SyohinCode can be given alongside it.
            if (query["TokuisakiCode"] != null)
            {
                string s = GetString(query, "TokuisakiCode");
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
            // The base copy runs first, and each block below replaces part of its result.
            PelrinixCondition ret = base.CopyToPelrinixCondition(be, ap);

            // Copied without any check, so OrderTypeEnum from the API condition always decides
            // DisplayOrder, unlike the filters that follow.
            ret.DisplayOrder = ap.OrderTypeEnum;

            // Code-like filters are copied only when their Operator is not None, and the value,
            // collection and operator are written together so they stay in step.
            if (ap.TokuisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiCode = ap.TokuisakiCodeCondition.Single;
                ret.TorihikisakiCodeCollection = ap.TokuisakiCodeCondition.Collection;
                ret.TorihikisakiCodeOperator = ap.TokuisakiCodeCondition.Operator;
            }
            // The name filter depends on a non-empty TokuisakiMei, so TokuisakiMeiOperator alone
            // has no effect.
            if (!string.IsNullOrEmpty(ap.TokuisakiMei))
            {
                ret.TorihikisakiMei = ap.TokuisakiMei;
                ret.TorihikisakiMeiOperator = ap.TokuisakiMeiOperator;
            }
            // TokuisakiKubun1 to 5 map one to one onto TorihikisakiKubun1 to 5; a category without
            // an operator keeps its value from the base copy.
            if (ap.TokuisakiKubun1Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun1 = ap.TokuisakiKubun1Condition.Single;
                ret.TorihikisakiKubun1Collection = ap.TokuisakiKubun1Condition.Collection;
                ret.TorihikisakiKubun1Operator = ap.TokuisakiKubun1Condition.Operator;
            }
            if (ap.TokuisakiKubun2Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun2 = ap.TokuisakiKubun2Condition.Single;
                ret.TorihikisakiKubun2Collection = ap.TokuisakiKubun2Condition.Collection;
                ret.TorihikisakiKubun2Operator = ap.TokuisakiKubun2Condition.Operator;
            }
            if (ap.TokuisakiKubun3Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun3 = ap.TokuisakiKubun3Condition.Single;
                ret.TorihikisakiKubun3Collection = ap.TokuisakiKubun3Condition.Collection;
                ret.TorihikisakiKubun3Operator = ap.TokuisakiKubun3Condition.Operator;
            }
            if (ap.TokuisakiKubun4Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun4 = ap.TokuisakiKubun4Condition.Single;
                ret.TorihikisakiKubun4Collection = ap.TokuisakiKubun4Condition.Collection;
                ret.TorihikisakiKubun4Operator = ap.TokuisakiKubun4Condition.Operator;
            }
            if (ap.TokuisakiKubun5Condition.Operator != WhereQueryOperator.None)
            {
                ret.TorihikisakiKubun5 = ap.TokuisakiKubun5Condition.Single;
                ret.TorihikisakiKubun5Collection = ap.TokuisakiKubun5Condition.Collection;
                ret.TorihikisakiKubun5Operator = ap.TokuisakiKubun5Condition.Operator;
            }
            // Fills the JisyaSyohinCode trio, the same field the SyohinCode query parameter
            // targets in CreateCondition.
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                ret.JisyaSyohinCode = ap.SyohinCodeCondition.Single;
                ret.JisyaSyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                ret.JisyaSyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }
            // As with TokuisakiMei, the product name operator is copied only together with a
            // non-empty SyohinMei.
            if (!string.IsNullOrEmpty(ap.SyohinMei))
            {
                ret.SyohinMei = ap.SyohinMei;
                ret.SyohinMeiOperator = ap.SyohinMeiOperator;
            }
            // SyohinKubun1 to 5 keep their names on both sides and follow the same operator rule
            // as the customer categories.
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
            // Returns the object from the base copy, with every filter that was set layered on it.
            return ret;
        }
    }
}
