/*
 * Fetches Syohin records for data entry in read-only form, with create, modify, erase and
 * SupportFind switched off. CopyToPelrinixCondition builds a BE.BEInputSyohinInfoCondition from
 * the AP condition and copies the SyohinCode filter and a few single values. It then gives every
 * input setting either the caller's choice or a fixed default. FindCore requires SyohinCode and
 * calls FindSyohinIntegration on the CPH4100Factory proxy. CopyToAPEntity maps each returned
 * record onto BEInputInfoSms, fixing BEVersion at 400 and widening the decimal scale of Suryo and
 * Tanka.
 */
using TORMETO.Pelrinix.ClientProxy;
using System;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using BE = TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    internal sealed class IntegrateInputInfoSms : PelrinixAccessor<BE.BEInputSyohinInfo, BEInputInfoSms, BE.BEInputSyohinInfoCondition, BEInputInfoSmsCondition>
    {
        #region Constructor
        public IntegrateInputInfoSms(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }
        #endregion

        #region SupportCreate/Modify/Erase
        protected override bool SupportCreate { get { return false; } }

        protected override bool SupportModify { get { return false; } }

        protected override bool SupportErase { get { return false; } }

        protected override bool SupportFind { get { return false; } }
        #endregion

        /// <summary>
        /// <b>インテグレーションロジック</b>Findを行うのに、子クラスで必ず実装する関数
        /// <remarks>
        ///  コールバックとして渡したデリゲートを使用して親クラスで実際の処理を実行します。
        ///  子クラスで戻り値を任意のAPエンティティのリストに変換する処理を実装します。
        /// </remarks>
        /// </summary>
        /// <param name="beCondition">BEコンディション</param>
        /// <returns>戻り値</returns>
        protected override BusinessEntityResult<List<BE.BEInputSyohinInfo>> FindCore(BE.BEInputSyohinInfoCondition beCondition)
        {
            // A null condition or an empty SyohinCode throws before the proxy is called.
            if (beCondition == null || string.IsNullOrEmpty(beCondition.SyohinCode))
            {
                // エンドユーザーが使用するAPIだが「使用不可」のため、
                // TormetoIntegratedExceptionが発生した場合は、
                // PCAがログを出力するのみ行います。
                // PCAでGlobalHandlerName="TORMETO.Log.GlobalErrorHandling.GlobalErrorHandler"が設定されているように
                // TormetoIntegratedExceptionがMessageBox表示していないため、
                // 開発者へのエラー表示を行いたい場合は、
                // PCAのPCA.APIに対するエラーハンドラを追加してください
                throw new TormetoIntegratedException("この機能はサポートされていません。");
            }
            return CPH4100Factory.Create().FindSyohinIntegration(this.CallerId, beCondition);
        }
        #region プロパティ・設定

        protected override BEInputInfoSms CopyToAPEntity(BE.BEInputSyohinInfo be, BEInputInfoSms ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            result.BEVersion = 400;
            // BEVersion 400 above is set on every result regardless of the source, and StatusEnum
            // comes from ResultInfo.
            result.StatusEnum = be.ResultInfo;
            result.SyohinCode = be.SyohinCode;
            result.SystemKubunEnum = be.SystemKubun;
            result.MasterKubunEnum = be.MasterKubun;
            result.ZaikoKanriEnum = be.ZaikoKanri;
            result.ZeiKubunEnum = be.ZeiKubun;
            result.ZeikomiKubunEnum = be.ZeikomiKubun;
            result.TankaKetaEnum = be.TankaKeta;
            result.SuryoKetaEnum = be.SuryoKeta;
            result.IrisuKetaEnum = be.IrisuKeta;
            result.HakosuKetaEnum = be.HakosuKeta;
            result.SyohinMei = be.SyohinMei;
            result.SyohinMei2 = be.SyohinMei2;
            result.KikakuKataban = be.KikakuKataban;
            result.Color = be.Color;
            result.Size = be.Size;
            result.SokoCode = be.SokoCode;
            result.Irisu = be.Irisu;
            // Adding and then removing 0.0001M keeps the value but gives the decimal at least four
            // places, because decimal addition keeps the larger scale. For example, 5 becomes
            // 5.0000 and 1.5 becomes 1.5000, while 1.23456 stays as it is.
            result.Suryo = be.Suryo + 0.0001M - 0.0001M;
            result.Tani = be.Tani;
            // Tanka gets the same scale widening; GenTanka, BaiTanka and HyojunKakaku are copied
            // with their own scale.
            result.Tanka = be.Tanka + 0.0001M - 0.0001M;
            result.GenTanka = be.GenTanka;
            result.BaiTanka = be.BaiTanka;
            result.HyojunKakaku = be.HyojunKakaku;
            result.Keisanshiki = be.KeisanShiki;
            result.SyohinKomoku1 = be.SyohinKomoku1;
            result.SyohinKomoku2 = be.SyohinKomoku2;
            result.SyohinKomoku3 = be.SyohinKomoku3;
            result.ShiyoKubunEnum = be.ShiyoKubun;
            // SyohinComment becomes Comment, KeisanShiki became Keisanshiki above, and the two
            // YukoKikan dates go into IntDate fields.
            result.Comment = be.SyohinComment;
            result.ZeiRitsu = be.ZeiRitsu;
            result.SuryoHasuEnum = be.SuryoHasu;
            result.GenkaHasuEnum = be.GenkaHasu;
            result.GenkaSyohizeiHasuEnum = be.GenkaSyohizeiHasu;
            result.YukoKikanKaishiIntDate = be.YukoKikanKaishibi;
            result.YukoKikanSyuryoIntDate = be.YukoKikanSyuryobi;
            result.TaniKubunEnum = be.TaniKubun;
            result.LotKanriEnum = be.LotKanri;
            // ListHyojunKakaku : srcには項目がない

            return result;
        }
        #endregion

        protected override BE.BEInputSyohinInfoCondition CopyToPelrinixCondition(BE.BEInputSyohinInfoCondition be, BEInputInfoSmsCondition ap)
        {
            var result = base.CopyToPelrinixCondition(be, ap);

            // Single value, collection and operator move together so the code filter arrives in
            // one consistent form; with no operator all three keep the base values.
            if (ap.SyohinCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.SyohinCode = ap.SyohinCodeCondition.Single;
                result.SyohinCodeCollection = ap.SyohinCodeCondition.Collection;
                result.SyohinCodeOperator = ap.SyohinCodeCondition.Operator;
            }

            // From here on most settings are always assigned, replacing whatever the base copy put
            // there. Each takes the caller's value when its operator is set, or else the default
            // shown; for ApplicationType that default is 仕入管理.
            if (ap.SystemKubunOperator != WhereQueryOperator.None)
            {
                result.ApplicationType = ap.SystemKubunEnum;
            }
            else
            {
                result.ApplicationType = PelrinixKanApplicationType.仕入管理;
            }

            // TorihikisakiCode, DenpyoHizuke and Suryo are copied only when their operator is set
            // and have no default.
            if (ap.TorihikisakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.TorihikisakiCode = ap.TorihikisakiCodeCondition.Single;
            }

            if (ap.DenpyoHizukeCondition.Operator != WhereQueryOperator.None)
            {
                result.DenpyoHizuke = ap.DenpyoHizukeCondition.Single;
            }

            if (ap.SuryoCondition.Operator != WhereQueryOperator.None)
            {
                result.Suryo = ap.SuryoCondition.Single;
            }

            if (ap.SyohinMeiTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultSyohinMei = ap.SyohinMeiTypeEnum;
            }
            else
            {
                result.InputDefaultSyohinMei = InputDefaultSyohinMei.SYOHIN_MASTER;
            }

            if (ap.TankaTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultTanka = ap.TankaTypeEnum;
            }
            else
            {
                result.InputDefaultTanka = InputDefaultTanka.SYOHIN_MASTER;
            }

            // ZeiKansan and SyohizeiHasu default to DefaultSetting and NoneSpecified.
            if (ap.ZeiKansanOperator != WhereQueryOperator.None)
            {
                result.ZeiKansan = ap.ZeiKansanEnum;
            }
            else
            {
                result.ZeiKansan = ConversionTax.DefaultSetting;
            }

            if (ap.SyohizeiHasuOperator != WhereQueryOperator.None)
            {
                result.SyohizeiHasu = ap.SyohizeiHasuEnum;
            }
            else
            {
                result.SyohizeiHasu = TaxRoundType.NoneSpecified;
            }

            // InputDefaultGenka, InputDefaultShireTanka and InputGenkaHasu default to
            // SYOHIN_MASTER, SHIIRE_TANKA_MASTER and MASTER_SYOHIN.
            if (ap.GenkaTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultGenka = ap.GenkaTypeEnum;
            }
            else
            {
                result.InputDefaultGenka = InputDefaultGenka.SYOHIN_MASTER;
            }

            if (ap.ShireTankaTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultShireTanka = ap.ShireTankaTypeEnum;
            }
            else
            {
                result.InputDefaultShireTanka = InputDefaultShireTanka.SHIIRE_TANKA_MASTER;
            }

            if (ap.GenkaHasuTypeOperator != WhereQueryOperator.None)
            {
                result.InputGenkaHasu = ap.GenkaHasuTypeEnum;
            }
            else
            {
                result.InputGenkaHasu = GenkaHasuType.MASTER_SYOHIN;
            }
            // KingakuHasu defaults to FractionRoundType.NoneSpecified, while the BumonSoko filter
            // below has no default.
            if (ap.KingakuHasuOperator != WhereQueryOperator.None)
            {
                result.KingakuHasu = ap.KingakuHasuEnum;
            }
            else
            {
                result.KingakuHasu = FractionRoundType.NoneSpecified;
            }

            if (ap.BumonSokoCondition.Operator != WhereQueryOperator.None)
            {
                result.BumonSoko = ap.BumonSokoCondition.Single;
            }

            // InputDefaultBaiTanka, TekiyoBaikaNo and BaiTankaKansan default to MASTER_SYOHIN,
            // Baika1 and DefaultSetting.
            if (ap.BaiTankaTypeOperator != WhereQueryOperator.None)
            {
                result.InputDefaultBaiTanka = ap.BaiTankaTypeEnum;
            }
            else
            {
                result.InputDefaultBaiTanka = InputDefaultBaiTanka.MASTER_SYOHIN;
            }
            if (ap.TekiyoBaikaNoOperator != WhereQueryOperator.None)
            {
                result.TekiyoBaikaNo = ap.TekiyoBaikaNoEnum;
            }
            else
            {
                result.TekiyoBaikaNo = RetailNo.Baika1;
            }

            if (ap.KakeritsuOperator != WhereQueryOperator.None)
            {
                result.Kakeritsu = ap.Kakeritsu;
            }
            else
            {
                // Kakeritsu is the one numeric default: 1000 whenever no operator is given.
                result.Kakeritsu = 1000;
            }

            if (ap.BaiTankaKansanOperator != WhereQueryOperator.None)
            {
                result.BaiTankaKansan = ap.BaiTankaKansanEnum;
            }
            else
            {
                result.BaiTankaKansan = ConversionSale.DefaultSetting;
            }
            if (ap.TaniKubunOperator != WhereQueryOperator.None)
            {
                result.InputTaniKubun = ap.TaniKubunEnum;
            }
            else
            {
                // InputTaniKubun defaults to SYOHIN_TANI.
                result.InputTaniKubun = InputPkbnType.SYOHIN_TANI;
            }
            // IsLotShireTanka is false on every condition built here, and no AP field is
            // consulted.
            result.IsLotShireTanka = false;

            return result;
        }
    }
}
