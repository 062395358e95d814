/*
 * Describes one detail row of the unit-price master: a product code, three coded classifications,
 * several decimal prices, audit fields for who and which program registered and updated the row,
 * and spare numeric slots. Each classification is stored as an internal enum and exposed as a
 * public short whose setter accepts only numbers the enum declares, so serialized data carries
 * plain numbers while code in the assembly reads typed values. The constructor gives every
 * property a default: zero prices, empty strings and the current time.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 単位単価マスタの詳細のBusinessEntityです。
    /// </summary>
    [Serializable]
    public class BEMasterTaniTankaDetail : BusinessEntityBase
    {

        #region　プロパティ
        
        #region 商品コード

        /// <summary>
        /// 商品コードを取得/設定する
        /// </summary>        
        public string SyohinCode { get; set; }

        #endregion

        #region 単位区分

        /// <summary>
        /// XmlIgnore属性付きの単位区分を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal PkbnType TaniKubunEnum { get; set; }
        
        /// <summary>
        /// 単位区分を取得/設定するプロパティです。
        /// </summary>
        public short TaniKubun
        {
            // Returns the enum's underlying number, so the constructor default PkbnType.Sonomama
            // reads back as its numeric value, not as a name.
            get
            {
                return ((short)this.TaniKubunEnum);
            }
            set
            {
                // Rejects any number the PkbnType enum does not declare: such a value throws
                // TormetoIntegratedException with the value and the label 単位区分 in its message, and
                // the previous value stays unchanged. Because XML serialization writes this public
                // short and reads it back through this setter, a bad number in incoming data fails
                // here during deserialization.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    this.TaniKubunEnum = (PkbnType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "単位区分")
                    );
                }
            }
        }

        #endregion

        #region 税区分

        /// <summary>
        /// XmlIgnore属性付きの税区分を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal TaxKbn ZeiKubunEnum { get; set; }
        
        /// <summary>
        /// 税区分を取得/設定するプロパティです。
        /// </summary>
        public short ZeiKubun
        {
            get
            {
                return ((short)this.ZeiKubunEnum);
            }
            set
            {
                // Same check as 単位区分 but against TaxKbn; an undeclared number throws and the
                // stored 税区分 stays as it was.
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "税区分")
                    );
                }
            }
        }

        #endregion

        #region 税込区分

        /// <summary>
        /// XmlIgnore属性付きの税込区分を取得/設定するプロパティです。
        /// </summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }
        
        /// <summary>
        /// 税込区分を取得/設定するプロパティです。
        /// </summary>
        public short ZeikomiKubun
        {
            get
            {
                return ((short)this.ZeikomiKubunEnum);
            }
            set
            {
                // Same check against TaxType, with 税込区分 named in the message.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "税込区分")
                    );
                }
            }
        }

        #endregion

        #region 標準価格

        /// <summary>
        /// 標準価格を取得/設定する
        /// </summary>        
        public decimal HyojunKakaku { get; set; }

        #endregion

        #region 原価

        /// <summary>
        /// 原価を取得/設定する
        /// </summary>        
        public decimal Genka { get; set; }

        #endregion

        #region 売価１

        /// <summary>
        /// 売価１を取得/設定する
        /// </summary>        
        public decimal Baika1 { get; set; }

        #endregion

        #region 売価２

        /// <summary>
        /// 売価２を取得/設定する
        /// </summary>        
        public decimal Baika2 { get; set; }


        #endregion

        #region 売価３

        /// <summary>
        /// 売価３を取得/設定する
        /// </summary>        
        public decimal Baika3 { get; set; }

        #endregion

        #region 売価４

        /// <summary>
        /// 売価４を取得/設定する
        /// </summary>        
        public decimal Baika4 { get; set; }

        #endregion

        #region 売価５

        /// <summary>
        /// 売価５を取得/設定する
        /// </summary>        
        public decimal Baika5 { get; set; }

        #endregion

        #region 仕入単価

        /// <summary>
        /// 仕入単価を取得/設定する
        /// </summary>        
        public decimal ShireTanka { get; set; }

        #endregion

        #region 登録者
        /// <summary>
        /// 登録者を取得/設定する
        /// </summary>
        public int TorokuUser { get; set; }
        #endregion

        #region 登録プログラム
        /// <summary>
        /// 登録プログラムを取得/設定する
        /// </summary>
        public string TorokuProgram { get; set; }
        #endregion

        #region 登録日
        /// <summary>
        /// 登録日を取得/設定する
        /// </summary>
        public DateTime Torokubi { get; set; }
        #endregion

        #region 更新者
        /// <summary>
        /// 更新者を取得/設定する
        /// </summary>
        public int KosinUser { get; set; }
        #endregion

        #region 更新プログラム
        /// <summary>
        /// 更新プログラムを取得/設定する
        /// </summary>
        public string KosinProgram { get; set; }
        #endregion

        #region 更新日
        /// <summary>
        /// 更新日を取得/設定する
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion


        #region 予備short1

        /// <summary>
        /// 予備short1を取得/設定する
        /// </summary>        
        public short YobiShort1 { get; set; }

        #endregion

        #region 予備int1

        /// <summary>
        /// 予備int1を取得/設定する
        /// </summary>        
        public int YobiInt1 { get; set; }

        #endregion

        #region 予備decimal1

        /// <summary>
        /// 予備decimal1を取得/設定する
        /// </summary>        
        public decimal YobiDecimal1 { get; set; }

        #endregion
        #endregion

        #region　コンストラクタ

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>        
        public BEMasterTaniTankaDetail()
        {
            // The three classifications below are assigned through their enum properties directly,
            // so no validation runs in the constructor and each default is a declared enum member.
            this.SyohinCode = string.Empty;
            // Defaults are Sonomama for 単位区分, NeutralTax for 税区分 and TaxOut for 税込区分; a caller
            // that sets nothing sends these numbers.
            this.TaniKubunEnum = PkbnType.Sonomama;
            this.ZeiKubunEnum = TaxKbn.NeutralTax;
            this.ZeikomiKubunEnum = TaxType.TaxOut;
            // Prices and spare slots start at zero, and strings start empty rather than null.
            this.HyojunKakaku = decimal.Zero;
            this.Genka = decimal.Zero;
            this.Baika1 = decimal.Zero;
            this.Baika2 = decimal.Zero;
            this.Baika3 = decimal.Zero;
            this.Baika4 = decimal.Zero;
            this.Baika5 = decimal.Zero;
            this.ShireTanka = decimal.Zero;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Registration and update times both come from DateTime.Now in local time, read in two
            // separate calls, so they can differ by a few ticks and reflect when this object was
            // built until a caller overwrites them.
            this.Torokubi = DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = DateTime.Now;
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = decimal.Zero;
        }
        #endregion
    }
}
