/*
 * Describes one detail line of a custom estimate: product, warehouse, quantities, unit price, lot
 * data and a set of spare fields, plus the update timestamp that is paired with the line's id for
 * the lock check. Tax and decimal-place settings are exposed as shorts that must match TaxKbn,
 * TaxType or Digit members, and they are kept as internal enums. The lot expiry is exposed as an
 * int and kept as an IntDate. The constructor gives most fields definite starting values so a
 * fresh line can be serialized right away.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// カスタム見積入力（明細用）クラス
    /// </summary>
    [Serializable()]
    public class BEInputKNSD : BusinessEntityBase
    {
        /// <summary>
        /// See伝票明細ID（参照見積伝票を選択したときだけ　見積入力から渡す「トランザクションID」）
        /// </summary>
        /// <remarks>
        /// 登録（複写）はトランザクションIDを'0'を入れてください、KonインターフェースがIDを自動的に連番を付けます。
        /// </remarks>
        public int SyukaId { get; set; }

        /// <summary>
        /// SeeDenpyoNo（参照見積伝票を選択したときだけ　見積入力から渡す「見積伝票番号」）
        /// </summary>
        /// <remarks>
        /// 登録（複写）は見積伝票番号を'0'を入れてください、自動的に連番を付けます。
        /// </remarks>
        public int DenpyoNo { get; set; }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei { get; set; }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2 { get; set; }

        /// <summary>
        /// 税区分プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxKbn ZeiKubunEnum { get; set; }

        /// <summary>
        /// 税区分：0-非課税／1-課税／2-不課税／5-内税
        /// </summary>
        public short ZeiKubun
        {
            // Returns the stored TaxKbn as its numeric code; on a fresh instance this is 0, the
            // enum's default, because the constructor does not set it.
            get
            {
                return (short)this.ZeiKubunEnum;
            }
            set
            {
                // The code is checked against TaxKbn before it is stored; an undefined code throws
                // TormetoIntegratedException with the 税区分 caption, and the previous value is kept.
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税区分"));
                }
            }
        }

        /// <summary>
        /// 税込区分プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 税込区分：0-外税／1-内税／2-非課税
        /// </summary>
        public short ZeikomiKubun
        {
            get
            {
                // Numeric code of the stored TaxType, 0 on a fresh instance.
                return (short)this.ZeikomiKubunEnum;
            }
            set
            {
                // Same guard as ZeiKubun but against TaxType; the two values are stored
                // independently, and nothing here checks that they agree with each other.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
                }
            }
        }

        /// <summary>
        /// 税率：
        /// </summary>
        /// <remarks>
        /// 登録時は税区分が'0'なら'0'を、非課税以外なら'-1'が入れます：
        /// </remarks>
        public decimal ZeiRitsu { get; set; }

        /// <summary>
        /// 単価小数桁プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁：0-小数点以下０桁／1-小数点以下１桁／2-小数点以下２桁／3-小数点以下３桁／4-小数点以下４桁
        /// </summary>
        public short TankaKeta
        {
            get
            {
                // Numeric code of the stored Digit, 0 on a fresh instance.
                return (short)this.TankaKetaEnum;
            }
            set
            {
                // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all check against the same Digit
                // enum, so the four share one set of accepted decimal-place codes. A code outside
                // Digit throws with the property's own caption, and the old value stays.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
                }
            }
        }

        /// <summary>
        /// 数量小数桁プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁：0-小数点以下０桁／1-小数点以下１桁／2-小数点以下２桁／3-小数点以下３桁／4-小数点以下４桁
        /// </summary>
        public short SuryoKeta
        {
            get
            {
                return (short)this.SuryoKetaEnum;
            }
            set
            {
                // Same Digit check as TankaKeta; the message names 数量小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 入数小数桁プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit IrisuKetaEnum { get; set; }

        /// <summary>
        /// 入数小数桁：0-小数点以下０桁／1-小数点以下１桁／2-小数点以下２桁／3-小数点以下３桁／4-小数点以下４桁
        /// </summary>
        public short IrisuKeta
        {
            get
            {
                return (short)this.IrisuKetaEnum;
            }
            set
            {
                // Same Digit check; the message names 入数小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
                }
            }
        }

        /// <summary>
        /// 箱数小数桁プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal Digit HakosuKetaEnum { get; set; }

        /// <summary>
        /// 箱数小数桁：0-小数点以下０桁／1-小数点以下１桁／2-小数点以下２桁／3-小数点以下３桁／4-小数点以下４桁
        /// </summary>
        public short HakosuKeta
        {
            get
            {
                return (short)this.HakosuKetaEnum;
            }
            set
            {
                // Same Digit check; the message names 箱数小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
                }
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode { get; set; }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get; set; }

        /// <summary>
        ///  必要数
        /// </summary>
        /// <remarks>
        ///  入り数×数量＝必要数 です
        /// </remarks>
        public decimal Hitsuyosu { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka { get; set; }

        /// <summary>
        /// 予備（短整数１）
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備（短整数２）
        /// </summary>
        public short YobiShort2 { get; set; }

        /// <summary>
        /// 予備（短整数３）
        /// </summary>
        public short YobiShort3 { get; set; }

        /// <summary>
        /// 予備（整数１）
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備（整数２）
        /// </summary>
        public int YobiInt2 { get; set; }

        /// <summary>
        /// 予備（整数３）
        /// </summary>
        public int YobiInt3 { get; set; }

        /// <summary>
        /// 予備（小数１）
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備（小数２）
        /// </summary>
        public decimal YobiDecimal2 { get; set; }

        /// <summary>
        /// 予備（小数３）
        /// </summary>
        public decimal YobiDecimal3 { get; set; }

        /// <summary>
        /// 予備（文字列１）
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// 予備（文字列２）
        /// </summary>
        public string YobiString2 { get; set; }

        /// <summary>
        /// 予備（文字列３）
        /// </summary>
        public string YobiString3 { get; set; }

        /// <summary>
        /// DB更新日時：見積伝票を変更をしたとき更新日より同じじゃないと更新しない
        /// </summary>
        /// <remarks>
        /// 他と同様にIDと更新日をセットで強制ロックで判断する
        /// </remarks>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// ロットID
        /// </summary>
        public int LotId { get; set; }

        /// <summary>
        /// ロット番号
        /// </summary>
        public string LotNo { get; set; }

        /// <summary>
        /// ロット有効期限
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal IntDate LotYukoKigenIntDate { get; set; }

        /// <summary>
        /// ロット有効期限プロパティ
        /// </summary>
        public int LotYukoKigen
        {
            get
            {
                // Converts the stored IntDate back to its int form.
                return (int)LotYukoKigenIntDate;
            }
            set
            {
                // Unlike the enum-backed properties, an invalid date does not throw. Anything
                // ValidateTool.ValidateIntDate rejects is stored as IntDate.Empty, so the bad
                // input is dropped without an error reaching the caller.
                LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputKNSD()
        {
            // The ids start at 0. SyohinCode is not assigned and stays null, and the six
            // enum-backed properties keep their zero default, so they read back as 0.
            this.SyukaId = 0;
            this.DenpyoNo = 0;
            this.SyohinMei = string.Empty;
            this.SyohinMei2 = string.Empty;
            // ZeiRitsu starts at zero whatever the tax category is.
            this.ZeiRitsu = Decimal.Zero;
            this.SokoCode = string.Empty;
            this.Irisu = Decimal.Zero;
            this.Tani = string.Empty;
            // Hitsuyosu is set to zero on its own; nothing in this class multiplies Irisu by
            // Suryo, so a caller that changes either one must update it too.
            this.Hitsuyosu = Decimal.Zero;
            this.Suryo = Decimal.Zero;
            this.Tanka = Decimal.Zero;
            // Every spare field starts at zero or an empty string, so unused spares serialize with
            // definite values instead of null.
            this.YobiShort1 = 0;
            this.YobiShort2 = 0;
            this.YobiShort3 = 0;
            this.YobiInt1 = 0;
            this.YobiInt2 = 0;
            this.YobiInt3 = 0;
            this.YobiDecimal1 = Decimal.Zero;
            this.YobiDecimal2 = Decimal.Zero;
            this.YobiDecimal3 = Decimal.Zero;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
            // Kosinbi takes the clock time at construction. Because the lock check compares id and
            // update date, a line meant to update an existing record needs that record's own
            // update date copied in over this value.
            this.Kosinbi = DateTime.Now;
            this.LotId = 0;
            this.LotNo = string.Empty;
            // Assigned to the internal IntDate directly, so this default does not pass through the
            // LotYukoKigen validation.
            this.LotYukoKigenIntDate = IntDate.Empty;
        }

    }
}
