/*
 * Returns price data for one product and one trading partner in read-only form, since create,
 * modify, erase and find-by-condition are all switched off. CreateCondition reads SystemKubun,
 * TorihikisakiCode, SyohinCode and TaniKubun from the query into a BEInputSyohinInfoCondition,
 * rejecting values that do not parse. FindCore requires both codes and calls FindZenkaiTanka on
 * the CPH4100Factory proxy for the SalesManagement application type, or on the CPS4100Factory
 * proxy for any other type. CopyToAPEntity then turns each BESalesPriceRefResult into a
 * BEZenkaiTanka.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得実・前回単価アクセサ。
    /// </summary>
    internal sealed class IntegrateZenkaiTanka : PelrinixAccessor<BESalesPriceRefResult, BEZenkaiTanka, BEInputSyohinInfoCondition, BEZenkaiTankaCondition>
    {
        #region コンストラクタ

        /// <summary>
        /// [前回単価]クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="entityPath">プロジェクトのエンティティのパス（サーバーで使用）</param>
        /// <param name="callerId">呼出画面ID</param>
        public IntegrateZenkaiTanka(string entityPath, string callerId)
            : base(entityPath, callerId) { }

        #endregion

        #region DB操作メソッド

        /// <summary>
        /// 登録をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportCreate
        {
            // This property and the next three return false, so the only override here that
            // reaches a proxy is FindCore.
            get { return false; }
        }

        /// <summary>
        /// 更新をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportModify
        {
            get { return false; }
        }

        /// <summary>
        /// 削除をサポートするかどうかを取得する。
        /// </summary>
        protected override bool SupportErase
        {
            get { return false; }
        }

        /// <summary>
        /// [前回単価]
        /// 条件による取得をサポートしているかどうかを取得する。
        /// </summary>
        protected override bool SupportFindByCondition
        {
            get { return false; }
        }

        #endregion

        #region 検索処理

        /// <summary>
        /// [前回単価]指定された値から最終売上単価を取得する。
        /// </summary>
        /// <param name="beCondition"><see cref="BEInputSyohinInfoCondition"/> インスタンス</param>
        /// <returns><see cref="BESalesPriceRefResult"/> コレクション</returns>
        protected override BusinessEntityResult<List<BESalesPriceRefResult>> FindCore(BEInputSyohinInfoCondition beCondition)
        {

            string cCode = string.Empty;       // 取引先コード
            string sCode = string.Empty;        // 商品コード
            PkbnType tanipKbn = PkbnType.Sonomama;  // 単位区分

            if (beCondition != null)
            {
                cCode = beCondition.TorihikisakiCode;
                sCode = beCondition.SyohinCode;
                // A unit kubun of None sends PkbnType.Sonomama; any other value is passed through as
                // it stands.
                if (beCondition.InputTaniKubun != InputPkbnType.None)
                {
                    // The cast works on the underlying number: the InputPkbnType value becomes the
                    // PkbnType with the same number.
                    tanipKbn = (PkbnType)beCondition.InputTaniKubun;
                }
                else
                {
                    tanipKbn = PkbnType.Sonomama;
                }
            }

            // 得意先もしくは仕入先が設定されていない場合はエラー
            if (string.IsNullOrEmpty(beCondition.TorihikisakiCode))
            {
                // The error names 得意先コード for SalesManagement and 仕入先コード for every other
                // application type, matching the proxy that would have been called below.
                if (beCondition.ApplicationType == PelrinixKanApplicationType.SalesManagement)
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "得意先コード"));
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "仕入先コード"));
                }
            }

            // The product code is checked after the partner code, so a request missing both codes
            // reports only the partner code.
            if (string.IsNullOrEmpty(beCondition.SyohinCode))
            {
                throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "商品コード"));
            }

            // 売管ならば
            if (beCondition.ApplicationType == PelrinixKanApplicationType.SalesManagement)
            {
                // Both proxies take the product code first, then the partner code, then the unit
                // kubun.
                return CPH4100Factory.Create().FindZenkaiTanka(this.CallerId, sCode, cCode, tanipKbn);
            }
            else //発注管理
            {

                return CPS4100Factory.Create().FindZenkaiTanka(this.CallerId, sCode, cCode, tanipKbn);
            }
        }

        #endregion

        #region 汎用プロパティのコピー

        /// <summary>
        /// <see cref="BESalesPriceRefResult"/> の値を <see cref="BEZenkaiTanka"/> にコピーする。
        /// </summary>
        /// <param name="be"><see cref="BESalesPriceRefResult"/> インスタンス</param>
        /// <param name="ap"><see cref="BEZenkaiTanka"/> のインスタンス</param>
        /// <returns><see cref="BEZenkaiTanka"/> のインスタンス</returns>
        protected override BEZenkaiTanka CopyToAPEntity(BESalesPriceRefResult be, BEZenkaiTanka ap)
        {
            // The base copy runs first. Every property below overwrites it, and BEVersion is fixed
            // at 2 for every record.
            BEZenkaiTanka item = base.CopyToAPEntity(be, ap);

            // カスタマイズ

            item.BEVersion = 2;                                 // BEバージョン 最終単価は仕入と同じにする
            // The same field mapping applies whichever proxy produced the result, because this
            // method does not look at the application type.
            item.DenpyoHizukeIntDate = be.Uriagebi;             // 売上日  
            item.Tanka = be.Tanka;                              // 単価
            item.Genka = be.Genka;                              // 原価（税抜）
            item.ZeiRitsu = be.ZeiRitsu;                        // 消費税率
            item.ZeikomiKubunEnum = be.ZeikomiKubun;            // 税込区分
            item.HyojunKakaku = be.HyojunKakaku;                // 標準価格
            item.SyohinMei = be.SyohinMei;                      // 商品名
            item.SyohinMei2 = be.SyohinMei2;                    // 商品名２
            item.BaiTanka = be.BaiTanka;                        // 売上単価
            item.Suryo = be.Suryo;                              // 数量
            item.KikakuKataban = be.KikakuKataban;              // 規格型番
            item.Color = be.Color;                              // 色
            item.Size = be.Size;                                // サイズ
            item.Biko = be.Biko;                                // 備考
            item.SuryoKetaEnum = be.SuryoKeta;                  // 数量小数桁
            item.TankaKetaEnum = be.TankaKeta;                  // 単価小数桁
            item.MasterKubunEnum = be.MasterKubun;              // 商品マスタ区分

            return item;
        }

        /// <summary>
        /// クエリから <see cref="BEInputSyohinInfoCondition"/> を作成する。
        /// </summary>
        /// <param name="query">クエリ</param>
        /// <returns><see cref="BEInputSyohinInfoCondition"/> のインスタンス</returns>
        protected override BEInputSyohinInfoCondition CreateCondition(NameValueCollection query)
        {
            // The base condition is the starting point, and each of the four keys below changes it
            // only when present and non-empty.
            BEInputSyohinInfoCondition returnValue = base.CreateCondition(query);


            // クエリから該当プロパティが参照できる場合は設定する

            if (query["SystemKubun"] != null)
            {
                // システム区分
                string stuKbn = GetString(query, "SystemKubun");
                if (!string.IsNullOrEmpty(stuKbn))
                {
                    int applType;
                    // SystemKubun must be a number that is a defined PelrinixKanApplicationType.
                    // For example, "abc" or an undefined number throws with the raw text in the
                    // message, while an empty value is skipped and ApplicationType keeps the value
                    // the base left.
                    if (int.TryParse(stuKbn, out applType) && Enum.IsDefined(typeof(PelrinixKanApplicationType), applType))
                    {
                        returnValue.ApplicationType = (PelrinixKanApplicationType)applType;
                    }
                    else
                    {
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", stuKbn, "システム区分"));
                    }
                }
            }
            if (query["TorihikisakiCode"] != null)
            {
                // 取引先コード
                string cCode = GetString(query, "TorihikisakiCode");
                // An empty TorihikisakiCode is not stored, so unless the base filled it, FindCore
                // later rejects the request for the missing code.
                if (!string.IsNullOrEmpty(cCode))
                {
                    returnValue.TorihikisakiCode = cCode;
                }
            }
            if (query["SyohinCode"] != null)
            {
                // 商品コード
                string sCode = GetString(query, "SyohinCode");
                // The same applies to SyohinCode: only a non-empty value is stored, and FindCore
                // rejects a condition without it.
                if (!string.IsNullOrEmpty(sCode))
                {
                    returnValue.SyohinCode = sCode;
                }
            }
            if (query["TaniKubun"] != null)
            {
                // 単位区分
                string tKubun = GetString(query, "TaniKubun");
                if (!string.IsNullOrEmpty(tKubun))
                {
                    int tKbn;
                    // The value is checked against PkbnType but stored as the InputPkbnType with
                    // the same number. FindCore turns any value other than None back into PkbnType
                    // by that number.
                    if (int.TryParse(tKubun, out tKbn) && Enum.IsDefined(typeof(PkbnType), tKbn))
                    {
                        returnValue.InputTaniKubun = (InputPkbnType)tKbn;
                    }
                    else
                    {
                        // A non-numeric TaniKubun, or a number that is not a defined PkbnType,
                        // fails here before any proxy is called.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", tKubun, "単位区分"));
                    }
                }
            }

            return returnValue;
        }

        #endregion
    }

}
