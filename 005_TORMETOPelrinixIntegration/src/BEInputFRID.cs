/*
 * Holds one detail row of an input record. Several fields come in pairs: an internal, XmlIgnore
 * enum or IntDate property used inside the assembly, and a public short or int property that
 * serializes it. The short setters accept only defined enum values and throw
 * TormetoIntegratedException otherwise. The lot expiry setter instead falls back to IntDate.Empty
 * for an invalid date. The constructor fills the strings with empty values, except SyohinCode, and
 * sets the numbers to zero. It leaves the four Digit properties and SuryoHasuEnum at their type's
 * default.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///　振替情報入力ビューエンティティ(明細)
    /// </summary>
    [Serializable]
    public class BEInputFRID : BusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 振替伝票IDを取得・設定します。
        /// </summary>
        public int HeaderId
        {
            get;
            set;
        }

        /// <summary>
        /// 伝票行連番を取得・設定します。
        /// </summary>
        public int Sequence
        {
            get;
            set;
        }

        /// <summary>
        /// 得意先明細枝番を取得・設定します。
        /// </summary>
        public short Edaban
        {
            get;
            set;
        }

        /// <summary>
        /// 商品コードを取得・設定します。
        /// </summary>
        public string SyohinCode
        {
            get;
            set;
        }

        /// <summary>
        /// 単価小数桁(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal Digit TankaKetaEnum
        {
            // Internal and XmlIgnore: XML carries the short TankaKeta below, while code in the
            // assembly works with the Digit value.
            get;
            set;
        }

        /// <summary>
        /// 単価小数桁を取得・設定します。
        /// </summary>
        public short TankaKeta
        {
            get { return (short)this.TankaKetaEnum; }
            set
            {
                // A short that is not a defined Digit member throws TormetoIntegratedException
                // naming 単価小数桁, and TankaKetaEnum keeps its previous value.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
            }
        }

        /// <summary>
        /// 数量小数桁(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal Digit SuryoKetaEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 数量小数桁を取得・設定します。
        /// </summary>
        public short SuryoKeta
        {
            get { return (short)this.SuryoKetaEnum; }
            set
            {
                // Same check as TankaKeta: an undefined value throws, and the message names 数量小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
            }
        }

        /// <summary>
        /// 商品名を取得・設定します。
        /// </summary>
        public string SyohinMei
        {
            get;
            set;
        }

        /// <summary>
        /// 商品名２を取得・設定します。
        /// </summary>
        public string SyohinMei2
        {
            get;
            set;
        }
        /// <summary>
        /// 規格型番を取得・設定します。
        /// </summary>
        public string KikakuKataban
        {
            get;
            set;
        }
        /// <summary>
        /// カラーを取得・設定します。
        /// </summary>
        public string Color
        {
            get;
            set;
        }
        /// <summary>
        /// サイズを取得・設定します。
        /// </summary>
        public string Size
        {
            get;
            set;
        }
        /// <summary>
        /// 入数を取得・設定します。
        /// </summary>
        public decimal Irisu
        {
            get;
            set;
        }
        /// <summary>
        /// 箱数を取得・設定します。
        /// </summary>
        public decimal Hakosu
        {
            get;
            set;
        }

        /// <summary>
        /// 数量を取得・設定します。
        /// </summary>
        public decimal Suryo
        {
            // Not assigned in the constructor, so it relies on the decimal default of zero, like
            // the other numeric fields set to decimal.Zero.
            get;
            set;
        }

        /// <summary>
        /// 単位を取得・設定します。
        /// </summary>
        public string Tani
        {
            get;
            set;
        }

        /// <summary>
        /// 単価を取得・設定します。
        /// </summary>
        public decimal Tanka
        {
            get;
            set;
        }

        /// <summary>
        /// 金額を取得・設定します。
        /// </summary>
        public decimal Kingaku
        {
            get;
            set;
        }

        /// <summary>
        /// 備考を取得・設定します。
        /// </summary>
        public string Biko
        {
            get;
            set;
        }

        /// <summary>
        /// 予備Shortを取得・設定します。
        /// </summary>
        public short YobiShort1
        {
            // The reserve fields hold no fixed meaning in this type; the constructor sets them all
            // to zero or empty.
            get;
            set;
        }

        /// <summary>
        /// 予備Intを取得・設定します。
        /// </summary>
        public int YobiInt1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備Decimalを取得・設定します。
        /// </summary>
        public decimal YobiDecimal1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String1を取得・設定します。
        /// </summary>
        public string YobiString1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String2を取得・設定します。
        /// </summary>
        public string YobiString2
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String3を取得・設定します。
        /// </summary>
        public string YobiString3
        {
            get;
            set;
        }

        /// <summary>
        /// 入数小数桁(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal Digit IrisuKetaEnum
        {
            get;
            set;
        }
        /// <summary>
        /// 入数小数桁を取得・設定します。
        /// </summary>
        public short IrisuKeta
        {
            get { return (short)this.IrisuKetaEnum; }
            set
            {
                // Validated like the other digit settings; rejected values leave IrisuKetaEnum
                // unchanged and report 入数小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "入数小数桁"));
            }
        }
        /// <summary>
        /// 箱数小数桁(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal Digit HakosuKetaEnum
        {
            get;
            set;
        }
        /// <summary>
        /// 箱数小数桁を取得・設定します。
        /// </summary>
        public short HakosuKeta
        {
            get { return (short)this.HakosuKetaEnum; }
            set
            {
                // Same rule for the box-count digit setting, whose message names 箱数小数桁.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "箱数小数桁"));
            }
        }
        /// <summary>
        /// 数量端数(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal FractionRoundType SuryoHasuEnum
        {
            get;
            set;
        }
        /// <summary>
        /// 数量端数を取得・設定します。
        /// </summary>
        public short SuryoHasu
        {
            get { return (short)this.SuryoHasuEnum; }
            set
            {
                // Checked against FractionRoundType instead of Digit; an undefined value throws
                // with the label 数量端数.
                if (Enum.IsDefined(typeof(FractionRoundType), (int)value))
                {
                    this.SuryoHasuEnum = (FractionRoundType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量端数"));
            }
        }

        /// <summary>
        /// ロットIDを取得・設定します。
        /// </summary>
        public int LotId
        {
            get;
            set;
        }
        /// <summary>
        /// ロットを取得・設定します。
        /// </summary>
        public string LotNo
        {
            get;
            set;
        }
        /// <summary>
        /// ロット有効期限をintDateで取得する．
        /// </summary>
        [XmlIgnore]
        internal IntDate LotYukoKigenIntDate
        {
            // Internal and XmlIgnore; the int LotYukoKigen property is what gets serialized.
            get;
            set;
        }
        /// <summary>
        /// ロット有効期限を取得・設定する．
        /// </summary>
        public int LotYukoKigen
        {
            // The getter casts the stored IntDate back to int. After an invalid assignment it
            // therefore returns the int form of IntDate.Empty, not the value that was given.
            get { return (int)this.LotYukoKigenIntDate; }
            set
            {
                // The int is cast to IntDate and checked by ValidateTool.ValidateIntDate. A
                // rejected date becomes IntDate.Empty without an exception, unlike the short
                // setters above, so the caller gets no error.
                this.LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEInputFRID()
        {
            this.HeaderId = 0;

            this.Sequence = 0;

            this.Edaban = 0;

            this.SyohinMei = string.Empty;

            this.SyohinMei2 = string.Empty;

            this.KikakuKataban = string.Empty;

            this.Color = string.Empty;

            this.Size = string.Empty;

            this.Irisu = decimal.Zero;

            this.Hakosu = decimal.Zero;

            this.Tani = string.Empty;

            this.Tanka = decimal.Zero;

            this.Kingaku = decimal.Zero;

            this.Biko = string.Empty;

            this.YobiShort1 = 0;

            this.YobiInt1 = 0;

            this.YobiDecimal1 = decimal.Zero;

            this.YobiString1 = string.Empty;

            this.YobiString2 = string.Empty;

            this.YobiString3 = string.Empty;

            this.LotId = 0;

            this.LotNo = string.Empty;
            
            // The expiry starts as IntDate.Empty, the same value the LotYukoKigen setter stores
            // for a rejected date.
            this.LotYukoKigenIntDate = IntDate.Empty;

        }
    }
}
