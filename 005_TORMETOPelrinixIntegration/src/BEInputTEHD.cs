/*
 * Holds one detail row of the BEInputTEH detail list: identifiers, the item, tax and decimal-digit
 * settings, quantities and price, the Hachusaki contact fields, received totals, and spare fields.
 * Coded values are kept as internal XmlIgnore enums and exposed as Int16 properties whose setters
 * throw TormetoIntegratedException for codes the enum lacks. The due date is an int that falls
 * back to IntDate.Empty without error when ValidateTool rejects it. The constructor sets most
 * strings to empty and numbers to zero, stamps Kosinbi with the current time, and leaves several
 * enum-backed codes at their zero value.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 手配入力情報明細部 基幹メッセージ用BE
    /// </summary>
    [System.Serializable]
    public class BEInputTEHD : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// 発注ID
        /// </summary>
        public int HachuId
        {
            get;
            set;
        }

        /// <summary>
        /// 手配No枝番
        /// </summary>
        public Int16 TehaiEdaban
        {
            get;
            set;
        }

        /// <summary>
        /// 注文No
        /// </summary>
        public int ChumonNo
        {
            get;
            set;
        }

        /// <summary>
        /// 納期IntDateのEnum
        /// </summary>
        [XmlIgnore]
        internal IntDate NokiIntDate { get; set; }

        /// <summary>
        /// 納期
        /// </summary>
        public int Noki
        {
            get
            {
                // A rejected date was stored as IntDate.Empty, so the getter returns
                // (int)IntDate.Empty, not the number that was set.
                return (int)this.NokiIntDate;
            }
            set
            {
                // Unlike the Int16 code properties, an invalid date does not throw.
                // ValidateTool.ValidateIntDate decides, and on failure IntDate.Empty is stored, so
                // bad input from a message is replaced without any error.
                if (ValidateTool.ValidateIntDate((IntDate)value))
                {
                    this.NokiIntDate = (IntDate)value;
                }
                else
                {
                    this.NokiIntDate = IntDate.Empty;
                }
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            // SyohinCode is not set by the constructor, so it stays null until assigned, while
            // SyohinMei and SyohinMei2 start empty.
            get;
            set;
        }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            get;
            set;
        }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            get;
            set;
        }

        /// <summary>
        /// 税区分
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.TaxKbn ZeiKubunEnum { get; set; }

        /// <summary>
        /// 税区分
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 ZeiKubun
        {
            get
            {
                // The constructor never sets ZeiKubunEnum, so a new row reads 0 here, the default
                // of any enum, whether or not TaxKbn defines 0.
                return (Int16)this.ZeiKubunEnum;
            }
            set
            {
                // Every Int16 code property in this class validates against its enum and throws
                // TormetoIntegratedException for undefined values. Because of this, the order of
                // XML elements does not affect validity.
                if (Enum.IsDefined(typeof(TaxKbn), (int)value))
                {
                    this.ZeiKubunEnum = (TaxKbn)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "税区分"));
                }
            }
        }

        /// <summary>
        /// 税込区分
        /// </summary>
        [XmlIgnore]
        internal TaxType ZeikomiKubunEnum { get; set; }

        /// <summary>
        /// 税込区分
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 ZeikomiKubun
        {
            get
            {
                // Also starts at the enum default, because the constructor does not set it.
                return (Int16)this.ZeikomiKubunEnum;
            }
            set
            {
                // Checked against TaxType alone, independently of the TaxKbn check; no combination
                // of the two codes is checked here.
                if (Enum.IsDefined(typeof(TaxType), (int)value))
                {
                    this.ZeikomiKubunEnum = (TaxType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "税込区分"));
                }
            }
        }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal ZeiRitsu
        {
            // Stored as given, with no range check; the constructor starts it at 0.
            get;
            set;
        }

        /// <summary>
        /// 単価小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit TankaKetaEnum { get; set; }

        /// <summary>
        /// 単価小数桁
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 TankaKeta
        {
            get
            {
                // TankaKeta, SuryoKeta, IrisuKeta and HakosuKeta all validate against the same
                // Digit enum, so any value Digit defines is accepted for each of them.
                return (Int16)this.TankaKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.TankaKetaEnum = (Digit)value;
                }
                else
                {
                    // When the setter throws, TankaKetaEnum keeps its previous value, so a partly
                    // read row still holds the last valid setting.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "単価小数桁"));
                }
            }
        }

        /// <summary>
        /// 数量小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 SuryoKeta
        {
            get
            {
                // Not set by the constructor, so it reads as the Digit default until a value is
                // assigned.
                return (Int16)this.SuryoKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 入数小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit IrisuKetaEnum { get; set; }

        /// <summary>
        /// 入数小数桁
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 IrisuKeta
        {
            get
            {
                // Follows the same Digit pattern as TankaKeta, with its own label in the exception
                // message.
                return (Int16)this.IrisuKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.IrisuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "入数小数桁"));
                }
            }
        }

        /// <summary>
        /// 箱数小数桁Enum
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit HakosuKetaEnum { get; set; }

        /// <summary>
        /// 箱数小数桁
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 HakosuKeta
        {
            get
            {
                // Follows the same Digit pattern; HakosuKetaEnum is not set by the constructor
                // either.
                return (Int16)this.HakosuKetaEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.HakosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "箱数小数桁"));
                }
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get;
            set;
        }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu
        {
            // The quantity and price values are plain decimals. No property here rounds Irisu,
            // Suryo, Hitsuyosu, KoseiSuryo or Tanka to the *Keta settings carried alongside them.
            get;
            set;
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani
        {
            get;
            set;
        }

        /// <summary>
        /// 必要数
        /// </summary>
        public decimal Hitsuyosu
        {
            get;
            set;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo
        {
            get;
            set;
        }

        /// <summary>
        /// 構成数量
        /// </summary>
        public decimal KoseiSuryo
        {
            get;
            set;
        }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先コード
        /// </summary>
        public string HachusakiCode
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先ID
        /// </summary>
        public int AitesakiId
        {
            // AitesakiId and SpotAitesakiId are separate plain ints, and both start at 0; nothing
            // here links one to the other.
            get;
            set;
        }

        /// <summary>
        /// 発注先名称１
        /// </summary>
        public string HachusakiMei1
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先名称２
        /// </summary>
        public string HachusakiMei2
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先住所１
        /// </summary>
        public string Jyusyo1
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先住所２
        /// </summary>
        public string Jyusyo2
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先郵便番号
        /// </summary>
        public string YubinBango
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先ＴＥＬ
        /// </summary>
        public string TelNo
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先ＦＡＸ
        /// </summary>
        public string FAXNo
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先敬称
        /// </summary>
        public string Keisyo
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先メールアドレス
        /// </summary>
        public string MailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 発注先法人番号
        /// </summary>
        public string HachusakiHojinBango
        {
            get;
            set;
        }

        /// <summary>
        /// スポット相手先ＩＤ
        /// </summary>
        public int SpotAitesakiId
        {
            get;
            set;
        }

        /// <summary>
        /// 先方担当者ID
        /// </summary>
        public int SenpoTantosyaId
        {
            get;
            set;
        }

        /// <summary>
        /// 先方担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            get;
            set;
        }

        /// <summary>
        /// 入荷済フラグEnum
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.ArrivedType NyukazumiFlagEnum { get; set; }

        /// <summary>
        /// 入荷済フラグ
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 NyukazumiFlag
        {
            get
            {
                // The constructor assigns DefaultKbn to NyukazumiFlagEnum directly, so a fresh row
                // reads that member's number here without the setter's check having run.
                return (Int16)this.NyukazumiFlagEnum;
            }
            set
            {
                // Any Int16 that ArrivedType does not define throws, quoting the raw number, and
                // NyukazumiFlagEnum keeps its previous value.
                if (Enum.IsDefined(typeof(ArrivedType), (int)value))
                {
                    this.NyukazumiFlagEnum = (ArrivedType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "入荷済フラグ"));
                }
            }
        }

        /// <summary>
        /// 入荷累計
        /// </summary>
        public decimal NyukaRuikei
        {
            // Plain running total with no link to Suryo or NyukazumiFlag in this class.
            get;
            set;
        }

        /// <summary>
        /// 整数項目予備１
        /// </summary>
        public Int16 YobiShort1
        {
            // The Yobi* fields have no behavior here; the constructor zeroes or empties them and
            // they are carried as they are.
            get;
            set;
        }

        /// <summary>
        /// 整数項目予備２
        /// </summary>
        public Int16 YobiShort2
        {
            get;
            set;
        }

        /// <summary>
        /// 整数項目予備３
        /// </summary>
        public Int16 YobiShort3
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備１
        /// </summary>
        public int YobiInt1
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備２
        /// </summary>
        public int YobiInt2
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備３
        /// </summary>
        public int YobiInt3
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備１
        /// </summary>
        public decimal YobiDecimal1
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備２
        /// </summary>
        public decimal YobiDecimal2
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備３
        /// </summary>
        public decimal YobiDecimal3
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備１
        /// </summary>
        public string YobiString1
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備２
        /// </summary>
        public string YobiString2
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備３
        /// </summary>
        public string YobiString3
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi
        {
            // A new row starts with the local DateTime.Now from construction; deserialization
            // replaces it only when the element is present.
            get;
            set;
        }

        #endregion
        #region 処理プロパティ・メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputTEHD()
            : base()
        {
            this.HachuId = 0;
            this.TehaiEdaban = 0;
            this.ChumonNo = 0;
            // Assigned through the internal enum property, so the Noki setter's ValidateTool check
            // does not run for this default.
            this.NokiIntDate = IntDate.Empty;
            this.SyohinMei = string.Empty;
            this.SyohinMei2 = string.Empty;
            this.ZeiRitsu = 0;
            this.SokoCode = string.Empty;
            this.Irisu = 0;
            this.Tani = string.Empty;
            this.Hitsuyosu = 0;
            this.Suryo = 0;
            this.KoseiSuryo = 0;
            this.Tanka = 0;
            // DefaultKbn is the only enum-backed code given an explicit start value; ZeiKubun,
            // ZeikomiKubun and the four digit settings keep the enum default.
            this.NyukazumiFlagEnum = TORMETO.Pelrinix.BusinessEntity.ArrivedType.DefaultKbn;
            this.NyukaRuikei = 0;
            this.HachusakiCode = string.Empty;
            this.AitesakiId = 0;
            this.HachusakiMei1 = string.Empty;
            this.HachusakiMei2 = string.Empty;
            this.Jyusyo1 = string.Empty;
            this.Jyusyo2 = string.Empty;
            this.YubinBango = string.Empty;
            this.TelNo = string.Empty;
            this.FAXNo = string.Empty;
            this.Keisyo = string.Empty;
            this.MailAddress = string.Empty;
            this.HachusakiHojinBango = string.Empty;
            this.SpotAitesakiId = 0;
            this.SenpoTantosyaId = 0;
            this.SenpoTantosyaMei = string.Empty;
            this.YobiShort1 = 0;
            this.YobiShort2 = 0;
            this.YobiShort3 = 0;
            this.YobiInt1 = 0;
            this.YobiInt2 = 0;
            this.YobiInt3 = 0;
            this.YobiDecimal1 = 0;
            this.YobiDecimal2 = 0;
            this.YobiDecimal3 = 0;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
            // Each row built here takes its own DateTime.Now reading, so rows created in a loop
            // can carry slightly different times.
            this.Kosinbi = System.DateTime.Now;
        }

        #endregion
    }
}
