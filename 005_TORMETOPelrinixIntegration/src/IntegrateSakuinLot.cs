/*
 * Serves read-only lot lookups: create, modify and erase are switched off, and FindCore refuses to
 * search until both SyohinCode and SokoCode are present. Those codes come either from the query
 * string in CreateCondition or from the caller's structured filters in CopyToPelrinixCondition.
 * That method also folds LotNo and YukoKigen filters into From/To ranges and records each one in
 * SakuinKoumokus. Rows from the CPSakuinFactory proxy are mapped to API lots, and
 * CopyToPelrinixEntity maps the same nine fields back.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// Type arguments follow the same order as in IntegrateLot: business row, API lot, business
    /// condition, API condition.
    /// </summary>
    internal sealed class IntegrateSakuinLot : PelrinixAccessor<BESakuinLms, BESakuinLot, BESakuinCondition, BESakuinLotCondition>
    {
        //-------- Create
        protected override bool SupportCreate => false;

        //-------- Modify
        protected override bool SupportModify => false;

        //-------- Erase
        protected override bool SupportErase => false;

        public IntegrateSakuinLot(string entityPath, string callerId) : base(entityPath, callerId) { }

        //-------- protected method
        protected override BusinessEntityResult<List<BESakuinLms>> FindCore(BESakuinCondition beCondition)
        {
            // Both codes are required and are checked in this order, so a request missing both
            // reports only SyohinCode. The exception message names the missing field by its label.
            // A present code is then passed to CheckLength, with a limit of 13 for SyohinCode and
            // 6 for SokoCode, before any proxy call.
            if (string.IsNullOrEmpty(beCondition.SyohinCode))
            {
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "商品コード"));
            }
            EntityValidator.CheckLength(beCondition.SyohinCode, 13, "商品コード", beCondition.SyohinCode);

            if (string.IsNullOrEmpty(beCondition.SokoCode))
            {
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "倉庫コード"));
            }
            EntityValidator.CheckLength(beCondition.SokoCode, 6, "倉庫コード", beCondition.SokoCode);

            // Reached only with both codes present; the rest of the condition is sent as built.
            return CPSakuinFactory.Create().FindLmsIntegration(CallerId, beCondition);
        }

        /// <summary>
        /// BEVersion is fixed at 1 on output. YukoKigen, SaisyuNyukabi and SuryoKeta gain IntDate
        /// or Enum suffixes on the API side.
        /// </summary>
        protected override BESakuinLot CopyToAPEntity(BESakuinLms be, BESakuinLot ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            result.BEVersion = 1;

            result.LotId = be.LotId;
            result.LotNo = be.LotNo;
            result.YukoKigenIntDate = be.YukoKigen;
            result.GenZaikosu = be.GenZaikosu;
            result.JuchuZansu = be.JuchuZansu;
            result.YukoZaikosu = be.YukoZaikosu;
            result.KariSyukaZansu = be.KariSyukaZansu;
            result.SaisyuNyukabiIntDate = be.SaisyuNyukabi;
            result.SuryoKetaEnum = be.SuryoKeta;

            return result;
        }

        /// <summary>
        /// Reverses CopyToAPEntity for the same nine fields but, unlike IntegrateLot, does not set
        /// BEVersion itself.
        /// </summary>
        protected override BESakuinLms CopyToPelrinixEntity(BESakuinLot ap, BESakuinLms be)
        {
            BESakuinLms result = base.CopyToPelrinixEntity(ap, be);

            // ロットNo,有効期限,現在庫数,受注残数,有効在庫数,仮出荷残数,最終入荷日,数量桁
            result.LotId = ap.LotId;
            result.LotNo = ap.LotNo;
            result.YukoKigen = ap.YukoKigenIntDate;
            result.GenZaikosu = ap.GenZaikosu;
            result.JuchuZansu = ap.JuchuZansu;
            result.YukoZaikosu = ap.YukoZaikosu;
            result.KariSyukaZansu = ap.KariSyukaZansu;
            result.SaisyuNyukabi = ap.SaisyuNyukabiIntDate;
            result.SuryoKeta = ap.SuryoKetaEnum;

            return result;
        }

        /// <summary>
        /// An absent or empty query value leaves the field as the base condition had it, and
        /// FindCore then rejects the search if the field is still empty.
        /// </summary>
        protected override BESakuinCondition CreateCondition(NameValueCollection query)
        {
            var result = base.CreateCondition(query);

            if (query["SyohinCode"] != null)
            {
                var work = PelrinixAccessorCore.GetString(query, "SyohinCode");
                if (!string.IsNullOrEmpty(work))
                {
                    result.SyohinCode = work;
                }
            }

            if (query["SokoCode"] != null)
            {
                var work = PelrinixAccessorCore.GetString(query, "SokoCode");
                if (!string.IsNullOrEmpty(work))
                {
                    result.SokoCode = work;
                }
            }

            return result;
        }

        /// <summary>
        /// Active filters overwrite what the base copy put in result. SyohinCode and SokoCode take
        /// only Single and need it non-empty, so a filter on either code that carries only a
        /// collection is dropped.
        /// </summary>
        protected override BESakuinCondition CopyToPelrinixCondition(BESakuinCondition be, BESakuinLotCondition ap)
        {
            var result = base.CopyToPelrinixCondition(be, ap);

            var lotJyoken4List = new List<KomokuID_Cond>();

            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None && !string.IsNullOrEmpty(ap.SyohinCodeCondition.Single))
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
            }

            if (ap.SokoCodeCondition.Operator != WhereQueryOperator.None && !string.IsNullOrEmpty(ap.SokoCodeCondition.Single))
            {
                result.SokoCode = ap.SokoCodeCondition.Single;
            }

            // Each flag is copied only when its operator is active. WithoutYukoZaikoNashiEnum goes
            // to LotJyoken1, and WithoutYukoKigenGireEnum goes to LotJyoken2.
            if (ap.WithoutProhibitionOperator != WhereQueryOperator.None)
            {
                result.ProhibitionMaster = ap.WithoutProhibitionEnum;
            }

            if (ap.WithoutYukoZaikoNashiOperator != WhereQueryOperator.None)
            {
                result.LotJyoken1 = ap.WithoutYukoZaikoNashiEnum;
            }

            if (ap.WithoutYukoKigenGireOperator != WhereQueryOperator.None)
            {
                result.LotJyoken2 = ap.WithoutYukoKigenGireEnum;

                // KijunbiCondition is read only here: its Single becomes YukoKikanDate when the
                // WithoutYukoKigenGire flag is active and On, and it is ignored otherwise.
                if (ap.WithoutYukoKigenGireEnum == OnOffType.On)
                {
                    result.YukoKikanDate = ap.KijunbiCondition.Single;
                }
            }

            if (ap.SakuinKankeiOperator != WhereQueryOperator.None)
            {
                result.SakuinKankei = ap.SakuinKankeiEnum;
            }

            // A lone Single gives LotNoFrom = LotNoTo = Single, and a From or To that is given
            // replaces it. An active LotNo filter adds its entry to lotJyoken4List even when all
            // its values are empty.
            if (ap.LotNoCondition.Operator != WhereQueryOperator.None)
            {
                // 検索開始、検索終了 
                if (!string.IsNullOrEmpty(ap.LotNoCondition.Single) && string.IsNullOrEmpty(ap.LotNoCondition.From) && string.IsNullOrEmpty(ap.LotNoCondition.To))
                {
                    result.LotNoFrom = ap.LotNoCondition.Single;
                    result.LotNoTo = ap.LotNoCondition.Single;
                }
                if (!string.IsNullOrEmpty(ap.LotNoCondition.From))
                {
                    result.LotNoFrom = ap.LotNoCondition.From;
                }
                if (!string.IsNullOrEmpty(ap.LotNoCondition.To))
                {
                    result.LotNoTo = ap.LotNoCondition.To;
                }

                lotJyoken4List.Add(KomokuID_Cond.Lms_Lot_SuryoKeta + 2 /* ロットＮＯは linkName を加算した値 */);
            }

            // Same range rule as LotNo, tested against IntDate.Empty, filling FromDate and ToDate.
            if (ap.YukoKigenCondition.Operator != WhereQueryOperator.None)
            {
                if (ap.YukoKigenCondition.Single != IntDate.Empty && ap.YukoKigenCondition.From == IntDate.Empty && ap.YukoKigenCondition.To == IntDate.Empty)
                {
                    result.FromDate = ap.YukoKigenCondition.Single;
                    result.ToDate = ap.YukoKigenCondition.Single;
                }

                if (ap.YukoKigenCondition.From != IntDate.Empty)
                {
                    result.FromDate = ap.YukoKigenCondition.From;
                }

                if (ap.YukoKigenCondition.To != IntDate.Empty)
                {
                    result.ToDate = ap.YukoKigenCondition.To;
                }

                lotJyoken4List.Add(KomokuID_Cond.Lms_Lot_SuryoKeta + 4 /* 有効期限は linkName を加算した値 */);
            }

            // Assigned every time, so SakuinKoumokus is an empty list when neither filter is
            // active. When both are active, the LotNo entry comes before the YukoKigen one.
            result.SakuinKoumokus = lotJyoken4List;

            return result;
        }
    }
}
