/*
 * Holds one set of search conditions: what to match and which operator to use, plus sort order and
 * direction. It is a serializable business entity that callers fill in property by property and
 * then check with Validate. Code, number, date and decimal fields each hand their state to a
 * condition object built in the constructor. The public Single, From and To properties only read
 * and write that object. Free-text fields and enum flags are stored here, each with an internal
 * operator that the first assignment moves from None to Like or Equal. Enum-backed properties
 * throw on undefined numbers at once, while Validate gathers every other problem into one
 * multi-line message that GetInvalidMessage returns afterwards.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using BeProp = TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// クラス        : BEInputSYKCondition
    /// クラス概要    : 得意先受注入力画面明細検索保存条件クラス
    /// 作成日        : 2012/10/05
    /// 備考          : 
    /// 更新履歴      :  2012/10/05   新規作成
    /// </summary>
    [Serializable]
    public class BEInputSYKCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールドの定義

        /// <summary>
        /// 伝票ＩＤ
        /// </summary>
        private DenIdCondition m_IdCondition;

        /// <summary>
        /// 伝区.Enumプロパティ格納
        /// </summary>
        private BeProp.Denku m_DenkuEnum;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator DenkuOperator;

        /// <summary>
        /// 売上日
        /// </summary>
        private IntDateCondition m_UriagebiCondition;

        /// <summary>
        /// 伝票No.
        /// </summary>
        private DennoCondition m_DenpyoNoCondition;

        /// <summary>
        /// 得意先コード
        /// </summary>
        private StringCondition m_TokuisakiCodeCondition;

        /// <summary>
        /// 得意先名
        /// </summary>
        [XmlIgnore]
        private string m_TokuisakiMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiMeiOperator;

        /// <summary>
        /// 得意先法人番号
        /// </summary>
        [XmlIgnore]
        private string m_TokuisakiHojinBango = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TokuisakiHojinBangoOperator;

        /// <summary>
        /// 商品コード
        /// </summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>
        /// 商品名
        /// </summary>
        [XmlIgnore]
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品名２
        /// </summary>
        [XmlIgnore]
        private string m_SyohinMei2 = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyohinMei2Operator;

        /// <summary>
        /// 伝票No2
        /// </summary>
        [XmlIgnore]
        private string m_DenpyoNo2 = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator DenpyoNo2Operator;

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        private StringCondition m_ProCodeCondition;

        /// <summary>
        /// プロジェクト名
        /// </summary>
        [XmlIgnore]
        private string m_ProMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;

        /// <summary>
        /// 担当者名
        /// </summary>
        [XmlIgnore]
        private string m_SenpoTantosyaMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SenpoTantosyaMeiOperator;

        /// <summary>
        /// 担当者コード
        /// </summary>
        private StringCondition m_TantosyaCodeCondition;

        /// <summary>
        /// 部門コード
        /// </summary>
        private StringCondition m_BumonCodeCondition;

        /// <summary>
        /// 摘要コード
        /// </summary>
        private StringCondition m_TekiyoCodeCondition;

        /// <summary>
        /// 摘要
        /// </summary>
        [XmlIgnore]
        private string m_Tekiyo = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator TekiyoOperator;

        /// <summary>
        /// 規格型番
        /// </summary>
        [XmlIgnore]
        private string m_KikakuKataban = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;

        /// <summary>
        /// 色
        /// </summary>
        [XmlIgnore]
        private string m_Color = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;

        /// <summary>
        /// サイズ
        /// </summary>
        [XmlIgnore]
        private string m_Size = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;

        /// <summary>
        /// 備考
        /// </summary>
        [XmlIgnore]
        private string m_Biko = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator BikoOperator;

        /// <summary>
        /// フセン伝票のみ.Enumプロパティ格納
        /// </summary>
        private BeProp.OnOffType m_FusenCommentFlag;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator FusenCommentFlagOperator;

        /// <summary>
        /// 承認フラグ.Enumプロパティ格納
        /// </summary>
        private BEInputCondition.SearchAppType m_SyoninFlag;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SyoninFlagOperator;

        /// <summary>
        /// 更新者
        /// </summary>
        private int m_KosinUser;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KosinUserOperator;

        /// <summary>
        /// 入力期間
        /// </summary>
        private DateTimeCondition m_KosinbiCondition;

        /// <summary>
        /// 降順（True）
        /// </summary>
        private bool direction;

        /// <summary>
        /// 請求日
        /// </summary>
        private IntDateCondition m_SeikyubiCondition;

        /// <summary>
        /// 区分1コード
        /// </summary>
        private StringCondition m_TokuisakiKubun1Condition;

        /// <summary>
        /// 区分2コード
        /// </summary>
        private StringCondition m_TokuisakiKubun2Condition;

        /// <summary>
        /// 区分3コード
        /// </summary>
        private StringCondition m_TokuisakiKubun3Condition;

        /// <summary>
        /// 区分4コード
        /// </summary>
        private StringCondition m_TokuisakiKubun4Condition;

        /// <summary>
        /// 区分5コード
        /// </summary>
        private StringCondition m_TokuisakiKubun5Condition;

        /// <summary>
        /// 請求先コード
        /// </summary>
        private StringCondition m_SeikyusakiCodeCondition;

        /// <summary>
        /// 請求先名
        /// </summary>
        [XmlIgnore]
        private string m_SeikyusakiMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeikyusakiMeiOperator;

        /// <summary>
        /// 請求先法人番号
        /// </summary>
        [XmlIgnore]
        private string m_SeikyusakiHojinBango = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeikyusakiHojinBangoOperator;

        /// <summary>
        /// 見積№
        /// </summary>
        private DennoCondition m_MitsumoriNoCondition;

        /// <summary>
        /// 受注№
        /// </summary>
        private DennoCondition m_JuchuNoCondition;

        /// <summary>
        /// 直送先コード
        /// </summary>
        private StringCondition m_ChokusosakiCodeCondition;

        /// <summary>
        /// 直送先名
        /// </summary>
        [XmlIgnore]
        private string m_ChokusosakiMei = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiMeiOperator;

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        [XmlIgnore]
        private string m_ChokusosakiHojinBango = string.Empty;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ChokusosakiHojinBangoOperator;

        /// <summary>
        /// 倉庫コード
        /// </summary>
        private StringCondition m_SokoCodeCondition;

        /// <summary>
        /// 区.Enumプロパティ格納
        /// </summary>
        private BeProp.Ku m_KuEnum;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KuOperator;

        /// <summary>
        /// 入数
        /// </summary>
        private DecimalCondition m_IrisuCondition;

        /// <summary>
        /// 箱数
        /// </summary>
        private DecimalCondition m_HakosuCondition;

        /// <summary>
        /// 数量
        /// </summary>
        private DecimalCondition m_SuryoCondition;

        /// <summary>
        /// 単価
        /// </summary>
        private DecimalCondition m_TankaCondition;

        /// <summary>
        /// 原単価
        /// </summary>
        private DecimalCondition m_GenTankaCondition;

        /// <summary>
        /// 売単価
        /// </summary>
        private DecimalCondition m_BaiTankaCondition;

        /// <summary>
        /// 金額
        /// </summary>
        private DecimalCondition m_KingakuCondition;

        /// <summary>
        /// 原価
        /// </summary>
        private DecimalCondition m_GenkaCondition;

        /// <summary>
        /// 売価金額
        /// </summary>
        private DecimalCondition m_BaikaKingakuCondition;

        /// <summary>
        /// 商品項目1
        /// </summary>
        private DecimalCondition m_SyohinKomoku1Condition;

        /// <summary>
        /// 商品項目2
        /// </summary>
        private DecimalCondition m_SyohinKomoku2Condition;

        /// <summary>
        /// 商品項目3
        /// </summary>
        private DecimalCondition m_SyohinKomoku3Condition;

        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        private DecimalCondition m_UriageKomoku1Condition;

        /// <summary>
        /// 売上／仕入2
        /// </summary>
        private DecimalCondition m_UriageKomoku2Condition;

        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        private DecimalCondition m_UriageKomoku3Condition;

        /// <summary>
        /// 入金済みフラグ .Enumプロパティ格納用
        /// </summary>
        private BEInputCondition.SearchPaidType m_NyukinzumiFlagEnum;

        /// <summary>
        /// 演算子
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator NyukinzumiFlagOperator;

        /// <summary>
        /// 回収（または支払）予定日
        /// </summary>
        private IntDateCondition m_KaisyuYoteibiCondition;

        /// <summary>
        /// 税率（％）
        /// </summary>
        private DecimalCondition m_ZeiRitsuCondition;

        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        private BeProp.OnOffType m_TaniKubunFlag;

        /// <summary>
        /// ロットＮｏ
        /// </summary>
        private StringCondition m_LotNoCondition;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [XmlIgnore]
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region プロパティ定義

        /// <summary>
        /// 伝票ＩＤ
        /// </summary>
        [XmlIgnore]
        internal DenIdCondition IdCondition
        {
            // Hands internal callers the DenIdCondition itself, the object built in the
            // constructor with bounds 1 and int.MaxValue. XmlIgnore keeps it out of XML.
            // XmlSerializer only writes public read-write properties, so this condition travels as
            // Id, IdFrom and IdTo.
            get { return this.m_IdCondition; }
        }

        /// <summary>
        /// 伝票ＩＤ
        /// </summary>
        public int Id
        {
            get
            {
                // Reads the single-value slot of the shared DenIdCondition. Id, IdFrom and IdTo
                // all read and write that one object, so the condition decides how a single value
                // and a range combine, not this class.
                return this.m_IdCondition.Single;
            }
            set
            {
                // Writes through with no check of its own. Whatever the condition object makes of
                // a value outside the constructor's bounds reaches the caller only when Validate
                // runs and collects its message.
                this.m_IdCondition.Single = value;
            }
        }

        /// <summary>
        /// 伝票ＩＤ
        /// </summary>
        public int IdFrom
        {
            get
            {
                // Lower end of the ID range, kept on the same object as Id and IdTo.
                return this.m_IdCondition.From;
            }
            set
            {
                // Stored without comparing it to IdTo; any from-to ordering check belongs to the
                // condition's own Validate.
                this.m_IdCondition.From = value;
            }
        }

        /// <summary>
        /// 伝票ＩＤ
        /// </summary>
        public int IdTo
        {
            get
            {
                // Upper end of the ID range on the same DenIdCondition.
                return this.m_IdCondition.To;
            }
            set
            {
                // As with IdFrom, nothing here rejects a value; a problem surfaces only through
                // Validate.
                this.m_IdCondition.To = value;
            }
        }

        /// <summary>
        /// 伝区.Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BeProp.Denku DenkuEnum
        {
            get
            {
                // Returns the raw stored enum. Before any assignment this is the enum's zero
                // value.
                return this.m_DenkuEnum;
            }
            // Private, so outside code can reach it only through Denku, which rejects undefined
            // numbers before they get here.
            private set
            {
                this.m_DenkuEnum = value;
                // Switches the operator to Equal only while it is still None. An operator chosen
                // earlier by internal code therefore survives later value changes, and nothing in
                // this class puts it back to None.
                if (this.DenkuOperator == WhereQueryOperator.None)
                {
                    this.DenkuOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 伝区
        /// </summary>
        public short Denku
        {
            get
            {
                // Casts the enum back to short for the public, serializable form, so a number
                // accepted by the setter reads back unchanged.
                return (short)this.DenkuEnum;
            }
            set
            {
                // The short is widened to int and checked against the members declared on Denku. A
                // number that matches none of them skips the assignment, leaving value and
                // operator as they were, and throws instead.
                if (Enum.IsDefined(typeof(BeProp.Denku), (int)value))
                {
                    this.DenkuEnum = (BeProp.Denku)value;
                }
                else
                {
                    // Raised at assignment time rather than collected by Validate, so a bad number
                    // stops the caller at once. The message embeds the rejected number and the
                    // label 伝区.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "伝区"));
                }
            }
        }

        /// <summary>
        /// 売上日
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition UriagebiCondition
        {
            // The IntDateCondition made with label 売上日. Internal callers use it directly, while
            // XML carries it as the three int properties below.
            get { return this.m_UriagebiCondition; }
        }

        /// <summary>
        /// 売上日
        /// </summary>
        public int Uriagebi
        {
            get
            {
                // Reads Single_Int, so the public surface treats the sales date as an int rather
                // than a DateTime; any conversion happens inside IntDateCondition.
                return this.m_UriagebiCondition.Single_Int;
            }
            set
            {
                // No check here. The condition's own Validate, called from this class's Validate,
                // decides whether the value is an acceptable date.
                this.m_UriagebiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 売上日
        /// </summary>
        public int UriagebiFrom
        {
            get
            {
                // Lower end of the sales-date range as an int, on the same condition as Uriagebi.
                return this.m_UriagebiCondition.From_Int;
            }
            set
            {
                // Stored as given; ordering against UriagebiTo is left to the condition object.
                this.m_UriagebiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 売上日
        /// </summary>
        public int UriagebiTo
        {
            get
            {
                // Upper end of the sales-date range as an int.
                return this.m_UriagebiCondition.To_Int;
            }
            set
            {
                // Stored as given, like the other range ends.
                this.m_UriagebiCondition.To_Int = value;
            }
        }

        /// <summary>
        /// 伝票No.
        /// </summary>
        [XmlIgnore]
        internal DennoCondition DenpyoNoCondition
        {
            // The DennoCondition labelled 伝票No. Unlike DenpyoNo2, which is free text matched with
            // Like, this slip number is held as int values on a condition object.
            get { return this.m_DenpyoNoCondition; }
        }

        /// <summary>
        /// 伝票No.
        /// </summary>
        public int DenpyoNo
        {
            get
            {
                // Single slot of the slip-number condition.
                return this.m_DenpyoNoCondition.Single;
            }
            set
            {
                // Writes through unchecked; Validate later asks the condition for any problem.
                this.m_DenpyoNoCondition.Single = value;
            }
        }

        /// <summary>
        /// 伝票No.
        /// </summary>
        public int DenpyoNoFrom
        {
            get
            {
                // From end of the slip-number range.
                return this.m_DenpyoNoCondition.From;
            }
            set
            {
                // Stored without comparison to DenpyoNoTo.
                this.m_DenpyoNoCondition.From = value;
            }
        }

        /// <summary>
        /// 伝票No.
        /// </summary>
        public int DenpyoNoTo
        {
            get
            {
                // To end of the slip-number range.
                return this.m_DenpyoNoCondition.To;
            }
            set
            {
                // Stored as given; a reversed range is for the condition's Validate to report, if
                // it does.
                this.m_DenpyoNoCondition.To = value;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition
        {
            // StringCondition created with 13 and label 得意先コード. Validate asks it to check the
            // code, and its message is appended if that fails.
            get { return this.m_TokuisakiCodeCondition; }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCode
        {
            get
            {
                // Single code value as held on the condition object.
                return this.m_TokuisakiCodeCondition.Single;
            }
            set
            {
                // Assigned as passed. Unlike the free-text name properties, no trimming or null
                // replacement happens in this class, so any normalisation is the
                // StringCondition's.
                this.m_TokuisakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCodeFrom
        {
            get
            {
                // From end of a customer-code range.
                return this.m_TokuisakiCodeCondition.From;
            }
            set
            {
                // Stored without checking against the To end.
                this.m_TokuisakiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 得意先コード
        /// </summary>
        public string TokuisakiCodeTo
        {
            get
            {
                // To end of a customer-code range.
                return this.m_TokuisakiCodeCondition.To;
            }
            set
            {
                // Stored unchecked; range problems come back only through Validate.
                this.m_TokuisakiCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 得意先名
        /// </summary>
        public string TokuisakiMei
        {
            get
            {
                // Coalesces to empty, so callers never receive null even if the field held null.
                return this.m_TokuisakiMei ?? string.Empty;
            }
            set
            {
                // Null becomes empty and only trailing whitespace is removed. For example, two
                // spaces, ABC and a full-width space are stored as the two spaces and ABC: TrimEnd
                // also strips the full-width space, while the leading spaces stay.
                this.m_TokuisakiMei = (value ?? string.Empty).TrimEnd();
                // Any assignment, even of null or an empty string, turns a None operator into
                // Like, and an operator set earlier is kept. XmlSerializer assigns public
                // properties when reading, so a document containing this element also sets Like
                // through this setter.
                if (this.TokuisakiMeiOperator == WhereQueryOperator.None)
                {
                    this.TokuisakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 得意先法人番号
        /// </summary>
        public string TokuisakiHojinBango
        {
            get
            {
                // Never returns null, as with the name getters.
                return this.m_TokuisakiHojinBango ?? string.Empty;
            }
            set
            {
                // Same normalisation as TokuisakiMei: null becomes empty and trailing whitespace
                // is cut.
                this.m_TokuisakiHojinBango = (value ?? string.Empty).TrimEnd();
                // Matched with Like once assigned. Validate passes 13 as the limit for this value,
                // not the 16 used for names.
                if (this.TokuisakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    this.TokuisakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinCodeCondition
        {
            // StringCondition for the product code, built with 13 and label 商品コード.
            get { return this.m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode
        {
            get
            {
                // Single product code read from the condition object.
                return this.m_SyohinCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed, unlike the product-name properties.
                this.m_SyohinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCodeFrom
        {
            get
            {
                // From end of a product-code range.
                return this.m_SyohinCodeCondition.From;
            }
            set
            {
                // Stored as given; ordering against SyohinCodeTo is not checked here.
                this.m_SyohinCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCodeTo
        {
            get
            {
                // To end of a product-code range.
                return this.m_SyohinCodeCondition.To;
            }
            set
            {
                // Stored as given, like the From end.
                this.m_SyohinCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            get
            {
                // Never returns null.
                return this.m_SyohinMei ?? string.Empty;
            }
            set
            {
                // Normalised like the other free-text fields before storing: null to empty,
                // trailing whitespace trimmed.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks this value under label 商品名 with limit 16.
                if (this.SyohinMeiOperator == WhereQueryOperator.None)
                {
                    this.SyohinMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            get
            {
                // Never returns null.
                return this.m_SyohinMei2 ?? string.Empty;
            }
            set
            {
                // Same null and trailing-whitespace handling as SyohinMei.
                this.m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                // Own operator, independent of SyohinMeiOperator, so the two name fields can carry
                // different operators.
                if (this.SyohinMei2Operator == WhereQueryOperator.None)
                {
                    this.SyohinMei2Operator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 伝票No2
        /// </summary>
        public string DenpyoNo2
        {
            get
            {
                // Never returns null.
                return this.m_DenpyoNo2 ?? string.Empty;
            }
            set
            {
                // Text form of a slip number, trimmed at the end like the names; it shares nothing
                // with the int DenpyoNoCondition.
                this.m_DenpyoNo2 = (value ?? string.Empty).TrimEnd();
                // Defaults to Like, so this slip-number text is matched as a pattern where the int
                // DenpyoNo properties go through a condition object.
                if (this.DenpyoNo2Operator == WhereQueryOperator.None)
                {
                    this.DenpyoNo2Operator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            // StringCondition for the project code, built with 16, longer than the 13 used for
            // customer and product codes.
            get { return this.m_ProCodeCondition; }
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCode
        {
            get
            {
                // Single project code from the condition object.
                return this.m_ProCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed, as with the other code properties.
                this.m_ProCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCodeFrom
        {
            get
            {
                // From end of a project-code range.
                return this.m_ProCodeCondition.From;
            }
            set
            {
                // Stored without checking against ProCodeTo.
                this.m_ProCodeCondition.From = value;
            }
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCodeTo
        {
            get
            {
                // To end of a project-code range.
                return this.m_ProCodeCondition.To;
            }
            set
            {
                // Stored as given; Validate reports range problems via the condition.
                this.m_ProCodeCondition.To = value;
            }
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            get
            {
                // Never returns null.
                return this.m_ProMei ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_ProMei = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks it under プロジェクト名 with limit 16.
                if (this.ProMeiOperator == WhereQueryOperator.None)
                {
                    this.ProMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            get
            {
                // Never returns null.
                return this.m_SenpoTantosyaMei ?? string.Empty;
            }
            set
            {
                // Same normalisation as the other names before storing.
                this.m_SenpoTantosyaMei = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate does not use ValidateString for this field but
                // BEInputCondition.ValidateSenpoTantosyaMei, and passes no length from this class.
                if (this.SenpoTantosyaMeiOperator == WhereQueryOperator.None)
                {
                    this.SenpoTantosyaMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TantosyaCodeCondition
        {
            // StringCondition for the staff code, built with 13 and label 担当者コード.
            get { return this.m_TantosyaCodeCondition; }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode
        {
            get
            {
                // Single staff code from the condition object.
                return this.m_TantosyaCodeCondition.Single;
            }
            set
            {
                // Assigned as passed; the name SenpoTantosyaMei is a separate free-text condition
                // with its own operator.
                this.m_TantosyaCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCodeFrom
        {
            get
            {
                // From end of a staff-code range.
                return this.m_TantosyaCodeCondition.From;
            }
            set
            {
                // Stored without comparison to the To end.
                this.m_TantosyaCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCodeTo
        {
            get
            {
                // To end of a staff-code range.
                return this.m_TantosyaCodeCondition.To;
            }
            set
            {
                // Stored as given.
                this.m_TantosyaCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition BumonCodeCondition
        {
            // StringCondition for the department code, built with 6 and label 部門コード.
            get { return this.m_BumonCodeCondition; }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get
            {
                // Single department code from the condition object.
                return this.m_BumonCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed; checking is deferred to Validate.
                this.m_BumonCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCodeFrom
        {
            get
            {
                // From end of a department-code range.
                return this.m_BumonCodeCondition.From;
            }
            set
            {
                // Stored without checking it against BumonCodeTo.
                this.m_BumonCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCodeTo
        {
            get
            {
                // To end of a department-code range.
                return this.m_BumonCodeCondition.To;
            }
            set
            {
                // Stored as given.
                this.m_BumonCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TekiyoCodeCondition
        {
            // StringCondition for the summary code, built with 6 and label 摘要コード.
            get { return this.m_TekiyoCodeCondition; }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode
        {
            get
            {
                // Single summary code from the condition object.
                return this.m_TekiyoCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed, unlike the Tekiyo text below.
                this.m_TekiyoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCodeFrom
        {
            get
            {
                // From end of a summary-code range.
                return this.m_TekiyoCodeCondition.From;
            }
            set
            {
                // Stored unchecked.
                this.m_TekiyoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCodeTo
        {
            get
            {
                // To end of a summary-code range.
                return this.m_TekiyoCodeCondition.To;
            }
            set
            {
                // Stored unchecked.
                this.m_TekiyoCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo
        {
            get
            {
                // Never returns null.
                return this.m_Tekiyo ?? string.Empty;
            }
            set
            {
                // Null to empty and trailing whitespace trimmed before storing.
                this.m_Tekiyo = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate reports this field under the label 摘要名 rather than 摘要.
                if (this.TekiyoOperator == WhereQueryOperator.None)
                {
                    this.TekiyoOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 規格型番
        /// </summary>
        public string KikakuKataban
        {
            get
            {
                // Never returns null.
                return this.m_KikakuKataban ?? string.Empty;
            }
            set
            {
                // Same normalisation as the other free-text fields.
                this.m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks it with limit 16 under 規格・型番.
                if (this.KikakuKatabanOperator == WhereQueryOperator.None)
                {
                    this.KikakuKatabanOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 色
        /// </summary>
        public string Color
        {
            get
            {
                // Never returns null.
                return this.m_Color ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_Color = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate gives this field the limit 7, shorter than the names.
                if (this.ColorOperator == WhereQueryOperator.None)
                {
                    this.ColorOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            get
            {
                // Never returns null.
                return this.m_Size ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_Size = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate gives this field the limit 5, the shortest of the
                // free-text checks.
                if (this.SizeOperator == WhereQueryOperator.None)
                {
                    this.SizeOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public string Biko
        {
            get
            {
                // Never returns null.
                return this.m_Biko ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_Biko = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks it with limit 16 under 備考.
                if (this.BikoOperator == WhereQueryOperator.None)
                {
                    this.BikoOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// フセン伝票のみ.Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BeProp.OnOffType FusenCommentFlagEnum
        {
            get
            {
                // Raw stored flag; before any assignment it is the enum's zero value.
                return this.m_FusenCommentFlag;
            }
            // Private; reached only through FusenCommentFlag, which rejects undefined numbers
            // first.
            private set
            {
                this.m_FusenCommentFlag = value;
                // Equal, not Like, because this is an enum value. It changes only while the
                // operator is still None, so an earlier choice is kept.
                if (this.FusenCommentFlagOperator == WhereQueryOperator.None)
                {
                    this.FusenCommentFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        public short FusenCommentFlag
        {
            get
            {
                // Casts back to short for the public, serializable form.
                return (short)this.FusenCommentFlagEnum;
            }
            set
            {
                // Widened to int and checked against the members declared on OnOffType. An
                // undefined number leaves value and operator untouched and throws.
                if (Enum.IsDefined(typeof(BeProp.OnOffType), (int)value))
                {
                    this.FusenCommentFlagEnum = (BeProp.OnOffType)value;
                }
                else
                {
                    // Thrown at assignment time; Validate does not re-check this flag. The message
                    // carries the number and the label フセン伝票のみ.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
            }
        }

        /// <summary>
        /// 承認フラグ.Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchAppType SyoninFlagEnum
        {
            get
            {
                // Raw stored approval selection.
                return this.m_SyoninFlag;
            }
            // Private; reached only through SyoninFlag after its membership check.
            private set
            {
                this.m_SyoninFlag = value;
                // Equal once a value is set, unless internal code had already chosen an operator.
                if (this.SyoninFlagOperator == WhereQueryOperator.None)
                {
                    this.SyoninFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 承認フラグ
        /// </summary>
        public short SyoninFlag
        {
            get
            {
                // Casts back to short for the public form.
                return (short)this.SyoninFlagEnum;
            }
            set
            {
                // Checked against the members declared on BEInputCondition.SearchAppType, the enum
                // type shared with that other condition class.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchAppType), (int)value))
                {
                    this.SyoninFlagEnum = (BEInputCondition.SearchAppType)value;
                }
                else
                {
                    // The label in this message, 出力する承認区分の選択, differs from the field's doc
                    // comment, so callers see that wording for a bad number.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }

        /// <summary>
        /// 更新者
        /// </summary>
        public int KosinUser
        {
            get
            {
                // Plain int with no condition object; the value stands alone with its operator.
                return this.m_KosinUser;
            }
            set
            {
                // No range or membership check, here or in Validate, so any int is accepted.
                this.m_KosinUser = value;
                // Even 0 switches the operator to Equal, so assigning 0 is not the same as never
                // assigning.
                if (this.KosinUserOperator == WhereQueryOperator.None)
                {
                    this.KosinUserOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 入力期間
        /// </summary>
        [XmlIgnore]
        internal DateTimeCondition KosinbiCondition
        {
            // DateTimeCondition labelled 入力期間. Publicly only From and To exist, so this period can
            // be set as a range but not as a single date.
            get { return this.m_KosinbiCondition; }
        }

        /// <summary>
        /// 入力期間
        /// </summary>
        public DateTime KosinbiFrom
        {
            get
            {
                // Start of the input period as a DateTime, unlike the int-based date conditions.
                return this.m_KosinbiCondition.From;
            }
            set
            {
                // Stored unchecked; Validate asks the condition about it.
                this.m_KosinbiCondition.From = value;
            }
        }

        /// <summary>
        /// 入力期間
        /// </summary>
        public DateTime KosinbiTo
        {
            get
            {
                // End of the input period.
                return this.m_KosinbiCondition.To;
            }
            set
            {
                // Stored as given; ordering against KosinbiFrom is the condition's concern.
                this.m_KosinbiCondition.To = value;
            }
        }

        /// <summary>
        /// 表示順.Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchOrderType OrderTypeEnum
        {
            // Auto-property with an internal setter, so internal code can set any member,
            // including ones OrderType would refuse. The constructor starts it at Uriagebi.
            get;
            set;
        }

        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            get
            {
                // Casts the current order back to short for the public, serializable form.
                return (short)this.OrderTypeEnum;
            }
            set
            {
                // Starts at Undefined so that a number naming no member falls through to the
                // whitelist below and is rejected, since Undefined is not in that list.
                BEInputCondition.SearchOrderType itemValue = BEInputCondition.SearchOrderType.Undefined;
                // Widened to int and checked for membership; only then is the number trusted as an
                // enum value.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchOrderType), (int)value))
                {
                    itemValue = (BEInputCondition.SearchOrderType)value;
                }

                // Only these four orders are accepted. A defined member outside them throws just
                // like an undefined number.
                if (itemValue == BEInputCondition.SearchOrderType.Uriagebi ||
                    itemValue == BEInputCondition.SearchOrderType.DenpyoNo ||
                    itemValue == BEInputCondition.SearchOrderType.Tokuisaki ||
                    itemValue == BEInputCondition.SearchOrderType.SyohinCode)
                {
                    // Casting value again yields the same member as itemValue. No operator is
                    // touched, as ordering has no companion operator field.
                    this.OrderTypeEnum = (BEInputCondition.SearchOrderType)value;
                }
                else
                {
                    // Thrown at assignment time with the label 表示順; OrderTypeEnum keeps its
                    // previous value.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }

        /// <summary>
        /// 降順（True）
        /// </summary>
        public bool Direction
        {
            get
            {
                // The constructor starts this at true.
                return this.direction;
            }
            set
            {
                // No check and no operator; either bool is accepted.
                this.direction = value;
            }
        }

        /// <summary>
        /// 請求日
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition SeikyubiCondition
        {
            // IntDateCondition labelled 請求日, shaped like the sales-date condition.
            get { return this.m_SeikyubiCondition; }
        }

        /// <summary>
        /// 請求日
        /// </summary>
        public int Seikyubi
        {
            get
            {
                // Single billing date as an int.
                return this.m_SeikyubiCondition.Single_Int;
            }
            set
            {
                // Stored unchecked; Validate asks the condition about it.
                this.m_SeikyubiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 請求日
        /// </summary>
        public int SeikyubiFrom
        {
            get
            {
                // From end of the billing-date range.
                return this.m_SeikyubiCondition.From_Int;
            }
            set
            {
                // Stored unchecked.
                this.m_SeikyubiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 請求日
        /// </summary>
        public int SeikyubiTo
        {
            get
            {
                // To end of the billing-date range.
                return this.m_SeikyubiCondition.To_Int;
            }
            set
            {
                // Stored unchecked.
                this.m_SeikyubiCondition.To_Int = value;
            }
        }

        /// <summary>
        /// 区分1コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun1Condition
        {
            // StringCondition built with 6 and label 区分1コード; the five class-code conditions are
            // identical apart from their labels.
            get { return this.m_TokuisakiKubun1Condition; }
        }

        /// <summary>
        /// 区分1コード
        /// </summary>
        public string TokuisakiKubun1
        {
            get
            {
                // Single value for class code 1.
                return this.m_TokuisakiKubun1Condition.Single;
            }
            set
            {
                // Assigned untrimmed, as with the other codes.
                this.m_TokuisakiKubun1Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分1コード
        /// </summary>
        public string TokuisakiKubun1From
        {
            get
            {
                // From end for class code 1.
                return this.m_TokuisakiKubun1Condition.From;
            }
            set
            {
                // Stored as given.
                this.m_TokuisakiKubun1Condition.From = value;
            }
        }

        /// <summary>
        /// 区分1コード
        /// </summary>
        public string TokuisakiKubun1To
        {
            get
            {
                // To end for class code 1.
                return this.m_TokuisakiKubun1Condition.To;
            }
            set
            {
                // Stored as given.
                this.m_TokuisakiKubun1Condition.To = value;
            }
        }

        /// <summary>
        /// 区分2コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun2Condition
        {
            // StringCondition built with 6 and label 区分2コード.
            get { return this.m_TokuisakiKubun2Condition; }
        }

        /// <summary>
        /// 区分2コード
        /// </summary>
        public string TokuisakiKubun2
        {
            get
            {
                // Single value for class code 2.
                return this.m_TokuisakiKubun2Condition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_TokuisakiKubun2Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分2コード
        /// </summary>
        public string TokuisakiKubun2From
        {
            get
            {
                // From end for class code 2.
                return this.m_TokuisakiKubun2Condition.From;
            }
            set
            {
                this.m_TokuisakiKubun2Condition.From = value;
            }
        }

        /// <summary>
        /// 区分2コード
        /// </summary>
        public string TokuisakiKubun2To
        {
            get
            {
                // To end for class code 2.
                return this.m_TokuisakiKubun2Condition.To;
            }
            set
            {
                this.m_TokuisakiKubun2Condition.To = value;
            }
        }

        /// <summary>
        /// 区分3コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun3Condition
        {
            // StringCondition built with 6 and label 区分3コード.
            get { return this.m_TokuisakiKubun3Condition; }
        }

        /// <summary>
        /// 区分3コード
        /// </summary>
        public string TokuisakiKubun3
        {
            get
            {
                // Single value for class code 3.
                return this.m_TokuisakiKubun3Condition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_TokuisakiKubun3Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分3コード
        /// </summary>
        public string TokuisakiKubun3From
        {
            get
            {
                // From end for class code 3.
                return this.m_TokuisakiKubun3Condition.From;
            }
            set
            {
                this.m_TokuisakiKubun3Condition.From = value;
            }
        }

        /// <summary>
        /// 区分3コード
        /// </summary>
        public string TokuisakiKubun3To
        {
            get
            {
                // To end for class code 3.
                return this.m_TokuisakiKubun3Condition.To;
            }
            set
            {
                this.m_TokuisakiKubun3Condition.To = value;
            }
        }

        /// <summary>
        /// 区分4コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun4Condition
        {
            // StringCondition built with 6 and label 区分4コード.
            get { return this.m_TokuisakiKubun4Condition; }
        }

        /// <summary>
        /// 区分4コード
        /// </summary>
        public string TokuisakiKubun4
        {
            get
            {
                // Single value for class code 4.
                return this.m_TokuisakiKubun4Condition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_TokuisakiKubun4Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分4コード
        /// </summary>
        public string TokuisakiKubun4From
        {
            get
            {
                // From end for class code 4.
                return this.m_TokuisakiKubun4Condition.From;
            }
            set
            {
                this.m_TokuisakiKubun4Condition.From = value;
            }
        }

        /// <summary>
        /// 区分4コード
        /// </summary>
        public string TokuisakiKubun4To
        {
            get
            {
                // To end for class code 4.
                return this.m_TokuisakiKubun4Condition.To;
            }
            set
            {
                this.m_TokuisakiKubun4Condition.To = value;
            }
        }

        /// <summary>
        /// 区分5コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubun5Condition
        {
            // StringCondition built with 6 and label 区分5コード.
            get { return this.m_TokuisakiKubun5Condition; }
        }

        /// <summary>
        /// 区分5コード
        /// </summary>
        public string TokuisakiKubun5
        {
            get
            {
                // Single value for class code 5.
                return this.m_TokuisakiKubun5Condition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_TokuisakiKubun5Condition.Single = value;
            }
        }

        /// <summary>
        /// 区分5コード
        /// </summary>
        public string TokuisakiKubun5From
        {
            get
            {
                // From end for class code 5.
                return this.m_TokuisakiKubun5Condition.From;
            }
            set
            {
                this.m_TokuisakiKubun5Condition.From = value;
            }
        }

        /// <summary>
        /// 区分5コード
        /// </summary>
        public string TokuisakiKubun5To
        {
            get
            {
                // To end for class code 5.
                return this.m_TokuisakiKubun5Condition.To;
            }
            set
            {
                this.m_TokuisakiKubun5Condition.To = value;
            }
        }
        /// <summary>
        /// 請求先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SeikyusakiCodeCondition
        {
            // StringCondition for the billing-party code, built with 13 and label 請求先コード.
            get { return this.m_SeikyusakiCodeCondition; }
        }

        /// <summary>
        /// 請求先コード
        /// </summary>
        public string SeikyusakiCode
        {
            get
            {
                // Single billing-party code.
                return this.m_SeikyusakiCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_SeikyusakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 請求先コード
        /// </summary>
        public string SeikyusakiCodeFrom
        {
            get
            {
                // From end of the billing-party code range.
                return this.m_SeikyusakiCodeCondition.From;
            }
            set
            {
                // Stored unchecked.
                this.m_SeikyusakiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 請求先コード
        /// </summary>
        public string SeikyusakiCodeTo
        {
            get
            {
                // To end of the billing-party code range.
                return this.m_SeikyusakiCodeCondition.To;
            }
            set
            {
                // Stored unchecked.
                this.m_SeikyusakiCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 請求先名
        /// </summary>
        public string SeikyusakiMei
        {
            get
            {
                // Never returns null.
                return this.m_SeikyusakiMei ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_SeikyusakiMei = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks it with limit 16 under 請求先名.
                if (this.SeikyusakiMeiOperator == WhereQueryOperator.None)
                {
                    this.SeikyusakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 請求先法人番号
        /// </summary>
        public string SeikyusakiHojinBango
        {
            get
            {
                // Never returns null.
                return this.m_SeikyusakiHojinBango ?? string.Empty;
            }
            set
            {
                // Same normalisation as the names.
                this.m_SeikyusakiHojinBango = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate passes 13 as the limit, as for the other 法人番号 fields.
                if (this.SeikyusakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    this.SeikyusakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        [XmlIgnore]
        internal DennoCondition MitsumoriNoCondition
        {
            // DennoCondition whose label 見積No or 受注No is the same one given to JuchuNoCondition,
            // so a message from either names the pair.
            get { return this.m_MitsumoriNoCondition; }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNo
        {
            get
            {
                // Single estimate number.
                return this.m_MitsumoriNoCondition.Single;
            }
            set
            {
                // Validate refuses the pair when both this condition's Operator and
                // JuchuNoCondition's are other than None. Whether assigning here changes that
                // Operator is up to DennoCondition.
                this.m_MitsumoriNoCondition.Single = value;
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNoFrom
        {
            get
            {
                // From end of the estimate-number range.
                return this.m_MitsumoriNoCondition.From;
            }
            set
            {
                // Stored unchecked.
                this.m_MitsumoriNoCondition.From = value;
            }
        }

        /// <summary>
        /// 見積№
        /// </summary>
        public int MitsumoriNoTo
        {
            get
            {
                // To end of the estimate-number range.
                return this.m_MitsumoriNoCondition.To;
            }
            set
            {
                // Stored unchecked.
                this.m_MitsumoriNoCondition.To = value;
            }
        }

        /// <summary>
        /// 受注№
        /// </summary>
        [XmlIgnore]
        internal DennoCondition JuchuNoCondition
        {
            // DennoCondition for the order number, mutually exclusive with MitsumoriNoCondition at
            // Validate time.
            get { return this.m_JuchuNoCondition; }
        }

        /// <summary>
        /// 受注№
        /// </summary>
        public int JuchuNo
        {
            get
            {
                // Single order number.
                return this.m_JuchuNoCondition.Single;
            }
            set
            {
                // Writes through; the exclusion with the estimate number is checked only at the
                // end of Validate.
                this.m_JuchuNoCondition.Single = value;
            }
        }

        /// <summary>
        /// 受注№
        /// </summary>
        public int JuchuNoFrom
        {
            get
            {
                // From end of the order-number range.
                return this.m_JuchuNoCondition.From;
            }
            set
            {
                // Stored unchecked.
                this.m_JuchuNoCondition.From = value;
            }
        }

        /// <summary>
        /// 受注№
        /// </summary>
        public int JuchuNoTo
        {
            get
            {
                // To end of the order-number range.
                return this.m_JuchuNoCondition.To;
            }
            set
            {
                // Stored unchecked.
                this.m_JuchuNoCondition.To = value;
            }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition ChokusosakiCodeCondition
        {
            // StringCondition for the direct-shipping code, built with 13 and label 直送先コード.
            get { return this.m_ChokusosakiCodeCondition; }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCode
        {
            get
            {
                // Single direct-shipping code.
                return this.m_ChokusosakiCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_ChokusosakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCodeFrom
        {
            get
            {
                // From end of the direct-shipping code range.
                return this.m_ChokusosakiCodeCondition.From;
            }
            set
            {
                this.m_ChokusosakiCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 直送先コード
        /// </summary>
        public string ChokusosakiCodeTo
        {
            get
            {
                // To end of the direct-shipping code range.
                return this.m_ChokusosakiCodeCondition.To;
            }
            set
            {
                this.m_ChokusosakiCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 直送先名
        /// </summary>
        public string ChokusosakiMei
        {
            get
            {
                // Never returns null.
                return this.m_ChokusosakiMei ?? string.Empty;
            }
            set
            {
                // Null to empty, trailing whitespace trimmed.
                this.m_ChokusosakiMei = (value ?? string.Empty).TrimEnd();
                // Like by default. Validate checks it with limit 16 under 直送先名.
                if (this.ChokusosakiMeiOperator == WhereQueryOperator.None)
                {
                    this.ChokusosakiMeiOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 直送先法人番号
        /// </summary>
        public string ChokusosakiHojinBango
        {
            get
            {
                // Never returns null.
                return this.m_ChokusosakiHojinBango ?? string.Empty;
            }
            set
            {
                // Same normalisation as the names.
                this.m_ChokusosakiHojinBango = (value ?? string.Empty).TrimEnd();
                // Like by default; limit 13 in Validate.
                if (this.ChokusosakiHojinBangoOperator == WhereQueryOperator.None)
                {
                    this.ChokusosakiHojinBangoOperator = WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        [XmlIgnore]
        internal StringCondition SokoCodeCondition
        {
            // StringCondition for the warehouse code, built with 6 and label 倉庫コード.
            get { return this.m_SokoCodeCondition; }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get
            {
                // Single warehouse code.
                return this.m_SokoCodeCondition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_SokoCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCodeFrom
        {
            get
            {
                // From end of the warehouse code range.
                return this.m_SokoCodeCondition.From;
            }
            set
            {
                this.m_SokoCodeCondition.From = value;
            }
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCodeTo
        {
            get
            {
                // To end of the warehouse code range.
                return this.m_SokoCodeCondition.To;
            }
            set
            {
                this.m_SokoCodeCondition.To = value;
            }
        }

        /// <summary>
        /// 区.Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BeProp.Ku KuEnum
        {
            get
            {
                // Raw stored 区 value; before any assignment it is the enum's zero value.
                return this.m_KuEnum;
            }
            // Private; reached only through Ku after its membership check.
            private set
            {
                this.m_KuEnum = value;
                // Equal once set, unless internal code had already picked an operator.
                if (this.KuOperator == WhereQueryOperator.None)
                {
                    this.KuOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 区
        /// </summary>
        public short Ku
        {
            get
            {
                // Casts back to short for the public form.
                return (short)this.KuEnum;
            }
            set
            {
                // Widened to int and checked against the members declared on Ku. An undefined
                // number throws and leaves value and operator unchanged.
                if (Enum.IsDefined(typeof(BeProp.Ku), (int)value))
                {
                    this.KuEnum = (BeProp.Ku)value;
                }
                else
                {
                    // Thrown at assignment time with the label 区; Validate does not re-check it.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "区"));
                }
            }
        }

        /// <summary>
        /// 入数
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition IrisuCondition
        {
            // DecimalCondition for 入数 with bounds zero to 99999.9999, so unlike 箱数 it has no
            // negative range.
            get { return this.m_IrisuCondition; }
        }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu
        {
            get
            {
                // Single 入数 value.
                return this.m_IrisuCondition.Single;
            }
            set
            {
                // Stored as given; the bounds apply only when Validate asks the condition.
                this.m_IrisuCondition.Single = value;
            }
        }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal IrisuFrom
        {
            get
            {
                // From end of the 入数 range.
                return this.m_IrisuCondition.From;
            }
            set
            {
                this.m_IrisuCondition.From = value;
            }
        }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal IrisuTo
        {
            get
            {
                // To end of the 入数 range.
                return this.m_IrisuCondition.To;
            }
            set
            {
                this.m_IrisuCondition.To = value;
            }
        }

        /// <summary>
        /// 箱数
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition HakosuCondition
        {
            // DecimalCondition for 箱数 with bounds -99999.9999 to 99999.9999.
            get { return this.m_HakosuCondition; }
        }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal Hakosu
        {
            get
            {
                // Single 箱数 value.
                return this.m_HakosuCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_HakosuCondition.Single = value;
            }
        }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal HakosuFrom
        {
            get
            {
                // From end of the 箱数 range.
                return this.m_HakosuCondition.From;
            }
            set
            {
                this.m_HakosuCondition.From = value;
            }
        }

        /// <summary>
        /// 箱数
        /// </summary>
        public decimal HakosuTo
        {
            get
            {
                // To end of the 箱数 range.
                return this.m_HakosuCondition.To;
            }
            set
            {
                this.m_HakosuCondition.To = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SuryoCondition
        {
            // DecimalCondition for 数量 with bounds -9999999.9999 to 9999999.9999.
            get { return this.m_SuryoCondition; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Suryo
        {
            get
            {
                // Single 数量 value.
                return this.m_SuryoCondition.Single;
            }
            set
            {
                // Stored as given; Validate reports out-of-range values via the condition.
                this.m_SuryoCondition.Single = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal SuryoFrom
        {
            get
            {
                // From end of the 数量 range.
                return this.m_SuryoCondition.From;
            }
            set
            {
                this.m_SuryoCondition.From = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal SuryoTo
        {
            get
            {
                // To end of the 数量 range.
                return this.m_SuryoCondition.To;
            }
            set
            {
                this.m_SuryoCondition.To = value;
            }
        }

        /// <summary>
        /// 単価
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition TankaCondition
        {
            // DecimalCondition for 単価 with bounds -999999999.9999 to 999999999.9999.
            get { return this.m_TankaCondition; }
        }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal Tanka
        {
            get
            {
                // Single 単価 value.
                return this.m_TankaCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_TankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal TankaFrom
        {
            get
            {
                // From end of the 単価 range.
                return this.m_TankaCondition.From;
            }
            set
            {
                this.m_TankaCondition.From = value;
            }
        }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal TankaTo
        {
            get
            {
                // To end of the 単価 range.
                return this.m_TankaCondition.To;
            }
            set
            {
                this.m_TankaCondition.To = value;
            }
        }

        /// <summary>
        /// 原単価
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenTankaCondition
        {
            // DecimalCondition with bounds zero to 999999999.9999 and the label 原価, the same label
            // the constructor gives GenkaCondition, so their Validate messages read alike.
            get { return this.m_GenTankaCondition; }
        }

        /// <summary>
        /// 原単価
        /// </summary>
        public decimal GenTanka
        {
            get
            {
                // Single 原単価 value.
                return this.m_GenTankaCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_GenTankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 原単価
        /// </summary>
        public decimal GenTankaFrom
        {
            get
            {
                // From end of the 原単価 range.
                return this.m_GenTankaCondition.From;
            }
            set
            {
                this.m_GenTankaCondition.From = value;
            }
        }

        /// <summary>
        /// 原単価
        /// </summary>
        public decimal GenTankaTo
        {
            get
            {
                // To end of the 原単価 range.
                return this.m_GenTankaCondition.To;
            }
            set
            {
                this.m_GenTankaCondition.To = value;
            }
        }

        /// <summary>
        /// 売単価
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaiTankaCondition
        {
            // DecimalCondition for 売単価, symmetric around zero like 単価.
            get { return this.m_BaiTankaCondition; }
        }

        /// <summary>
        /// 売単価
        /// </summary>
        public decimal BaiTanka
        {
            get
            {
                // Single 売単価 value.
                return this.m_BaiTankaCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_BaiTankaCondition.Single = value;
            }
        }

        /// <summary>
        /// 売単価
        /// </summary>
        public decimal BaiTankaFrom
        {
            get
            {
                // From end of the 売単価 range.
                return this.m_BaiTankaCondition.From;
            }
            set
            {
                this.m_BaiTankaCondition.From = value;
            }
        }

        /// <summary>
        /// 売単価
        /// </summary>
        public decimal BaiTankaTo
        {
            get
            {
                // To end of the 売単価 range.
                return this.m_BaiTankaCondition.To;
            }
            set
            {
                this.m_BaiTankaCondition.To = value;
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition KingakuCondition
        {
            // DecimalCondition for 金額 with whole-number bounds -9999999999 to 9999999999; the
            // literals carry no fraction digits.
            get { return this.m_KingakuCondition; }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal Kingaku
        {
            get
            {
                // Single 金額 value.
                return this.m_KingakuCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_KingakuCondition.Single = value;
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal KingakuFrom
        {
            get
            {
                // From end of the 金額 range.
                return this.m_KingakuCondition.From;
            }
            set
            {
                this.m_KingakuCondition.From = value;
            }
        }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal KingakuTo
        {
            get
            {
                // To end of the 金額 range.
                return this.m_KingakuCondition.To;
            }
            set
            {
                this.m_KingakuCondition.To = value;
            }
        }

        /// <summary>
        /// 原価
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition GenkaCondition
        {
            // DecimalCondition for 原価 with the same whole-number bounds as 金額.
            get { return this.m_GenkaCondition; }
        }

        /// <summary>
        /// 原価
        /// </summary>
        public decimal Genka
        {
            get
            {
                // Single 原価 value.
                return this.m_GenkaCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_GenkaCondition.Single = value;
            }
        }

        /// <summary>
        /// 原価
        /// </summary>
        public decimal GenkaFrom
        {
            get
            {
                // From end of the 原価 range.
                return this.m_GenkaCondition.From;
            }
            set
            {
                this.m_GenkaCondition.From = value;
            }
        }

        /// <summary>
        /// 原価
        /// </summary>
        public decimal GenkaTo
        {
            get
            {
                // To end of the 原価 range.
                return this.m_GenkaCondition.To;
            }
            set
            {
                this.m_GenkaCondition.To = value;
            }
        }

        /// <summary>
        /// 売価金額
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition BaikaKingakuCondition
        {
            // DecimalCondition for 売価金額 with the same whole-number bounds as 金額.
            get { return this.m_BaikaKingakuCondition; }
        }

        /// <summary>
        /// 売価金額
        /// </summary>
        public decimal BaikaKingaku
        {
            get
            {
                // Single 売価金額 value.
                return this.m_BaikaKingakuCondition.Single;
            }
            set
            {
                // Stored as given.
                this.m_BaikaKingakuCondition.Single = value;
            }
        }

        /// <summary>
        /// 売価金額
        /// </summary>
        public decimal BaikaKingakuFrom
        {
            get
            {
                // From end of the 売価金額 range.
                return this.m_BaikaKingakuCondition.From;
            }
            set
            {
                this.m_BaikaKingakuCondition.From = value;
            }
        }

        /// <summary>
        /// 売価金額
        /// </summary>
        public decimal BaikaKingakuTo
        {
            get
            {
                // To end of the 売価金額 range.
                return this.m_BaikaKingakuCondition.To;
            }
            set
            {
                this.m_BaikaKingakuCondition.To = value;
            }
        }

        /// <summary>
        /// 商品項目1
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku1Condition
        {
            // DecimalCondition with bounds ±9999999999.9999, four fraction digits wider than the
            // amount bounds; the three 商品項目 conditions share these bounds.
            get { return this.m_SyohinKomoku1Condition; }
        }

        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1
        {
            get
            {
                // Single value for 商品項目1.
                return this.m_SyohinKomoku1Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_SyohinKomoku1Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1From
        {
            get
            {
                // From end for 商品項目1.
                return this.m_SyohinKomoku1Condition.From;
            }
            set
            {
                this.m_SyohinKomoku1Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目1
        /// </summary>
        public decimal SyohinKomoku1To
        {
            get
            {
                // To end for 商品項目1.
                return this.m_SyohinKomoku1Condition.To;
            }
            set
            {
                this.m_SyohinKomoku1Condition.To = value;
            }
        }

        /// <summary>
        /// 商品項目2
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku2Condition
        {
            // DecimalCondition for 商品項目2, same bounds as 商品項目1.
            get { return this.m_SyohinKomoku2Condition; }
        }

        /// <summary>
        /// 商品項目
        /// </summary>
        public decimal SyohinKomoku2
        {
            get
            {
                // Single value for 商品項目2.
                return this.m_SyohinKomoku2Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_SyohinKomoku2Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal SyohinKomoku2From
        {
            get
            {
                // From end for 商品項目2.
                return this.m_SyohinKomoku2Condition.From;
            }
            set
            {
                this.m_SyohinKomoku2Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目2
        /// </summary>
        public decimal SyohinKomoku2To
        {
            get
            {
                // To end for 商品項目2.
                return this.m_SyohinKomoku2Condition.To;
            }
            set
            {
                this.m_SyohinKomoku2Condition.To = value;
            }
        }

        /// <summary>
        /// 商品項目3
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition SyohinKomoku3Condition
        {
            // DecimalCondition for 商品項目3, same bounds as the other two.
            get { return this.m_SyohinKomoku3Condition; }
        }

        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3
        {
            get
            {
                // Single value for 商品項目3.
                return this.m_SyohinKomoku3Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_SyohinKomoku3Condition.Single = value;
            }
        }

        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3From
        {
            get
            {
                // From end for 商品項目3.
                return this.m_SyohinKomoku3Condition.From;
            }
            set
            {
                this.m_SyohinKomoku3Condition.From = value;
            }
        }

        /// <summary>
        /// 商品項目3
        /// </summary>
        public decimal SyohinKomoku3To
        {
            get
            {
                // To end for 商品項目3.
                return this.m_SyohinKomoku3Condition.To;
            }
            set
            {
                this.m_SyohinKomoku3Condition.To = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku1Condition
        {
            // DecimalCondition with bounds ±9999999999.9999, shared by the three 売上／仕入項目
            // conditions.
            get { return this.m_UriageKomoku1Condition; }
        }

        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        public decimal UriageKomoku1
        {
            get
            {
                // Single value for 売上／仕入項目1.
                return this.m_UriageKomoku1Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_UriageKomoku1Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        public decimal UriageKomoku1From
        {
            get
            {
                // From end for 売上／仕入項目1.
                return this.m_UriageKomoku1Condition.From;
            }
            set
            {
                this.m_UriageKomoku1Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        public decimal UriageKomoku1To
        {
            get
            {
                // To end for 売上／仕入項目1.
                return this.m_UriageKomoku1Condition.To;
            }
            set
            {
                this.m_UriageKomoku1Condition.To = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku2Condition
        {
            // DecimalCondition for 売上／仕入項目2.
            get { return this.m_UriageKomoku2Condition; }
        }

        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        public decimal UriageKomoku2
        {
            get
            {
                // Single value for 売上／仕入項目2.
                return this.m_UriageKomoku2Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_UriageKomoku2Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        public decimal UriageKomoku2From
        {
            get
            {
                // From end for 売上／仕入項目2.
                return this.m_UriageKomoku2Condition.From;
            }
            set
            {
                this.m_UriageKomoku2Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        public decimal UriageKomoku2To
        {
            get
            {
                // To end for 売上／仕入項目2.
                return this.m_UriageKomoku2Condition.To;
            }
            set
            {
                this.m_UriageKomoku2Condition.To = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition UriageKomoku3Condition
        {
            // DecimalCondition for 売上／仕入項目3.
            get { return this.m_UriageKomoku3Condition; }
        }

        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        public decimal UriageKomoku3
        {
            get
            {
                // Single value for 売上／仕入項目3.
                return this.m_UriageKomoku3Condition.Single;
            }
            set
            {
                // Stored as given.
                this.m_UriageKomoku3Condition.Single = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        public decimal UriageKomoku3From
        {
            get
            {
                // From end for 売上／仕入項目3.
                return this.m_UriageKomoku3Condition.From;
            }
            set
            {
                this.m_UriageKomoku3Condition.From = value;
            }
        }

        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        public decimal UriageKomoku3To
        {
            get
            {
                // To end for 売上／仕入項目3.
                return this.m_UriageKomoku3Condition.To;
            }
            set
            {
                this.m_UriageKomoku3Condition.To = value;
            }
        }

        /// <summary>
        /// 入金済みフラグ .Enumプロパティ
        /// </summary>
        [XmlIgnore]
        internal BEInputCondition.SearchPaidType NyukinzumiFlagEnum
        {
            get
            {
                // Raw stored paid-state selection.
                return this.m_NyukinzumiFlagEnum;
            }
            // Private; reached only through NyukinzumiFlag after its membership check.
            private set
            {
                this.m_NyukinzumiFlagEnum = value;
                // Equal once set, unless an operator was already chosen.
                if (this.NyukinzumiFlagOperator == WhereQueryOperator.None)
                {
                    this.NyukinzumiFlagOperator = WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 入金済みフラグ
        /// </summary>
        public short NyukinzumiFlag
        {
            get
            {
                // Casts back to short for the public form.
                return (short)this.NyukinzumiFlagEnum;
            }
            set
            {
                // Checked against the members declared on BEInputCondition.SearchPaidType.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchPaidType), (int)value))
                {
                    this.NyukinzumiFlagEnum = (BEInputCondition.SearchPaidType)value;
                }
                else
                {
                    // Thrown at assignment time with the label 入金済フラグ; the stored value stays as
                    // it was.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "入金済フラグ"));
                }
            }
        }

        /// <summary>
        /// 回収（または支払）予定日
        /// </summary>
        [XmlIgnore]
        internal IntDateCondition KaisyuYoteibiCondition
        {
            // IntDateCondition labelled 回収（支払）予定日, int-based like the sales and billing dates.
            get { return this.m_KaisyuYoteibiCondition; }
        }

        /// <summary>
        /// 回収（または支払）予定日
        /// </summary>
        public int KaisyuYoteibi
        {
            get
            {
                // Single scheduled date as an int.
                return this.m_KaisyuYoteibiCondition.Single_Int;
            }
            set
            {
                // Stored unchecked; Validate asks the condition about it.
                this.m_KaisyuYoteibiCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 回収（または支払）予定日
        /// </summary>
        public int KaisyuYoteibiFrom
        {
            get
            {
                // From end of the scheduled-date range.
                return this.m_KaisyuYoteibiCondition.From_Int;
            }
            set
            {
                // Stored unchecked.
                this.m_KaisyuYoteibiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 回収（または支払）予定日
        /// </summary>
        public int KaisyuYoteibiTo
        {
            get
            {
                // To end of the scheduled-date range.
                return this.m_KaisyuYoteibiCondition.To_Int;
            }
            set
            {
                // Stored unchecked.
                this.m_KaisyuYoteibiCondition.To_Int = value;
            }
        }
        /// <summary>
        /// 税率（％）
        /// </summary>
        [XmlIgnore]
        internal DecimalCondition ZeiRitsuCondition
        {
            // DecimalCondition for the tax rate with bounds -99.9 to 99.9.
            get { return this.m_ZeiRitsuCondition; }
        }

        /// <summary>
        /// 税率（％）
        /// </summary>
        public decimal ZeiRitsu
        {
            get
            {
                // Only a single value is exposed publicly for the tax rate; no From or To property
                // exists, so ranges can be set only through the condition object.
                return this.m_ZeiRitsuCondition.Single;
            }
            set
            {
                // Stored as given; Validate applies the condition's check.
                this.m_ZeiRitsuCondition.Single = value;
            }
        }

        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        [XmlIgnore]
        internal BeProp.OnOffType TaniKubunFlagEnum
        {
            get
            {
                // Raw stored unit flag; the constructor sets it to Off.
                return this.m_TaniKubunFlag;
            }
            // Private setter that, unlike the other enum flags, touches no operator, because this
            // flag has no operator field.
            private set
            {
                // Plain assignment with no side effect.
                this.m_TaniKubunFlag = value;
            }
        }

        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        public short TaniKubunFlag
        {
            get
            {
                // Casts back to short for the public form.
                return (short)this.TaniKubunFlagEnum;
            }
            set
            {
                // Checked against the members declared on OnOffType, the same enum as the フセン
                // flag.
                if (Enum.IsDefined(typeof(BeProp.OnOffType), (int)value))
                {
                    this.TaniKubunFlagEnum = (BeProp.OnOffType)value;
                }
                else
                {
                    // Thrown at assignment time with the label 単位区分フラグ.
                    throw new TormetoIntegratedException(string.Format(
                        "'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                }
            }
        }

        /// <summary>
        /// ロットＮｏ
        /// </summary>
        [XmlIgnore]
        internal StringCondition LotNoCondition
        {
            // StringCondition for the lot number, built with 20, the longest code length in this
            // class.
            get { return this.m_LotNoCondition; }
        }

        /// <summary>
        /// ロットＮｏ
        /// </summary>
        public string LotNo
        {
            get
            {
                // Single lot number.
                return this.m_LotNoCondition.Single;
            }
            set
            {
                // Assigned untrimmed.
                this.m_LotNoCondition.Single = value;
            }
        }

        /// <summary>
        /// ロットＮｏ
        /// </summary>
        public string LotNoFrom
        {
            get
            {
                // From end of the lot-number range.
                return this.m_LotNoCondition.From;
            }
            set
            {
                // Stored unchecked.
                this.m_LotNoCondition.From = value;
            }
        }

        /// <summary>
        /// ロットＮｏ
        /// </summary>
        public string LotNoTo
        {
            get
            {
                // To end of the lot-number range.
                return this.m_LotNoCondition.To;
            }
            set
            {
                // Stored unchecked.
                this.m_LotNoCondition.To = value;
            }
        }

        #endregion

        #region  BEInputSYKConditionクラスのコンストラクタ

        /// <summary>
        /// BEInputSYKConditionクラスのデフォルトコンストラクタ
        /// </summary>
        public BEInputSYKCondition()
        {
            // Every condition field is created in this constructor, so on a new instance any
            // forwarding property can be used at once without meeting null. IDs are bounded to 1
            // through int.MaxValue.
            this.m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            // Date conditions take only a label; their accepted range is the condition type's own.
            this.m_UriagebiCondition = new IntDateCondition("売上日");
            this.m_DenpyoNoCondition = new DennoCondition("伝票No");
            // The number is the length passed to StringCondition: 13 for customer, product, staff,
            // billing and direct-shipping codes, 16 for project, 6 for department, summary, class
            // and warehouse codes, and 20 for lot numbers.
            this.m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            this.m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            this.m_BumonCodeCondition = new StringCondition(6, "部門コード");
            this.m_TantosyaCodeCondition = new StringCondition(13, "担当者コード");
            this.m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");
            // The input period is the only DateTime-based condition; the other dates use
            // IntDateCondition.
            this.m_KosinbiCondition = new DateTimeCondition("入力期間");
            // Set through the auto-property, not OrderType, so the whitelist is skipped; Uriagebi
            // is one of the four accepted values anyway.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.Uriagebi;
            // Sets the field directly; Direction would do the same.
            this.direction = true;
            this.m_SeikyubiCondition = new IntDateCondition("請求日");
            this.m_TokuisakiKubun1Condition = new StringCondition(6, "区分1コード");
            this.m_TokuisakiKubun2Condition = new StringCondition(6, "区分2コード");
            this.m_TokuisakiKubun3Condition = new StringCondition(6, "区分3コード");
            this.m_TokuisakiKubun4Condition = new StringCondition(6, "区分4コード");
            this.m_TokuisakiKubun5Condition = new StringCondition(6, "区分5コード");
            this.m_SeikyusakiCodeCondition = new StringCondition(13, "請求先コード");
            // Both slip-number conditions share the label 見積No or 受注No, so their messages name the
            // pair.
            this.m_MitsumoriNoCondition = new DennoCondition("見積No or 受注No");
            this.m_JuchuNoCondition = new DennoCondition("見積No or 受注No");
            this.m_ChokusosakiCodeCondition = new StringCondition(13, "直送先コード");
            this.m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
            // Decimal bounds are given lower then upper. 入数 and 原単価 start at zero, while the
            // others are symmetric around zero.
            this.m_IrisuCondition = new DecimalCondition(decimal.Zero, 99999.9999M, "入数");
            this.m_HakosuCondition = new DecimalCondition(-99999.9999M, 99999.9999M, "箱数");
            this.m_SuryoCondition = new DecimalCondition(-9999999.9999M, 9999999.9999M, "数量");
            this.m_TankaCondition = new DecimalCondition(-999999999.9999M, 999999999.9999M, "単価");
            // Labelled 原価, the same label as GenkaCondition below.
            this.m_GenTankaCondition = new DecimalCondition(decimal.Zero, 999999999.9999M, "原価");
            this.m_BaiTankaCondition = new DecimalCondition(-999999999.9999M, 999999999.9999M, "売単価");
            // Whole-number bounds ±9999999999 for 金額, 原価 and 売価金額, unlike the 商品項目 and 売上／仕入項目
            // bounds with four fraction digits.
            this.m_KingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "金額");
            this.m_GenkaCondition = new DecimalCondition(-9999999999m, 9999999999m, "原価");
            this.m_BaikaKingakuCondition = new DecimalCondition(-9999999999m, 9999999999m, "売価金額");
            this.m_SyohinKomoku1Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目1");
            this.m_SyohinKomoku2Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目2");
            this.m_SyohinKomoku3Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "商品項目3");
            this.m_UriageKomoku1Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目1");
            this.m_UriageKomoku2Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目2");
            this.m_UriageKomoku3Condition = new DecimalCondition(-9999999999.9999M, 9999999999.9999M, "売上／仕入項目3");
            this.m_KaisyuYoteibiCondition = new IntDateCondition("回収（支払）予定日");
            // Tax rate bounds ±99.9, one fraction digit.
            this.m_ZeiRitsuCondition = new DecimalCondition(-99.9M, 99.9M, "税率");
            // Goes through the private setter, which sets no operator, so this is a plain default
            // of Off.
            this.TaniKubunFlagEnum = BeProp.OnOffType.Off;
            // Last condition built; after this line the forwarding properties are usable.
            this.m_LotNoCondition = new StringCondition(20, "ロットNo");
        }

        #endregion

        #region メソッド定義

        /// <summary>
        /// エラーメッセージ取得処理
        /// </summary>
        /// <returns>エラーメッセージを返却</returns>
        public string GetInvalidMessage()
        {
            // Returns what the last Validate stored: empty before the first call and after a
            // passing run, otherwise the lines collected then. It does not run the checks itself.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        public bool Validate()
        {
            // Collects one line per failed check, so every problem is reported in one pass, not
            // just the first.
            StringBuilder invalidMsg = new StringBuilder();
            // Cleared first so a message from an earlier failing run cannot outlive a later pass.
            this.m_InvalidMessage = string.Empty;

            // 伝票ＩＤ
            if (!this.m_IdCondition.Validate())
            {
                // Condition objects report failure by return value and keep their own text, read
                // back through GetInvalidMessage. AppendLine adds a newline after each.
                invalidMsg.AppendLine(this.m_IdCondition.GetInvalidMessage());
            }

            // 売上日
            if (!this.m_UriagebiCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_UriagebiCondition.GetInvalidMessage());
            }

            // 伝票No.
            if (!this.m_DenpyoNoCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_DenpyoNoCondition.GetInvalidMessage());
            }

            // 得意先コード（コード体系のチェック）
            if (!this.m_TokuisakiCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
            }

            //得意先名（値の妥当性チェック）
            try
            {
                // ValidateString signals failure by throwing TormetoBEException. Catching it per
                // field turns each failure into one message line and lets the remaining checks
                // continue. The number is the length limit, 16 for names.
                StringCondition.ValidateString(this.TokuisakiMei, true, this.TokuisakiMei, 16, "得意先名");
            }
            catch (TormetoBEException ex)
            {
                // Only TormetoBEException is caught; any other exception leaves Validate with
                // m_InvalidMessage still empty from the reset above.
                invalidMsg.AppendLine(ex.Message);
            }

            // 得意先法人番号（値の妥当性チェック
            try
            {
                // Corporate number fields use 13 here, not the 16 used for names.
                StringCondition.ValidateString(this.TokuisakiHojinBango, true, this.TokuisakiHojinBango, 13, "得意先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 商品コード（コード体系のチェック）
            if (!this.m_SyohinCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }

            // 商品名（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 商品名２（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.SyohinMei2, true, this.SyohinMei2, 16, "商品名２");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 伝票No2（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.DenpyoNo2, true, this.DenpyoNo2, 16, "伝票No2");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // プロジェクトコード（コード体系のチェック）
            if (!this.m_ProCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());
            }

            // プロジェクト名（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.ProMei, true, this.ProMei, 16, "プロジェクト名");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 担当者名（値の妥当性チェック）
            try
            {
                // The name goes through BEInputCondition's helper instead of ValidateString, with
                // no length argument passed from here.
                BEInputCondition.ValidateSenpoTantosyaMei(this.SenpoTantosyaMei, true, this.SenpoTantosyaMei);
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 担当者コード（コード体系のチェック）
            if (!this.m_TantosyaCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_TantosyaCodeCondition.GetInvalidMessage());
            }

            // 部門コード（コード体系のチェック）
            if (!this.m_BumonCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_BumonCodeCondition.GetInvalidMessage());
            }

            // 摘要コード（コード体系のチェック）
            if (!this.m_TekiyoCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_TekiyoCodeCondition.GetInvalidMessage());
            }

            // 摘要（値の妥当性チェック）
            try
            {
                // Reported under 摘要名, the label callers will see in the message.
                StringCondition.ValidateString(this.Tekiyo, true, this.Tekiyo, 16, "摘要名");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 規格型番（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.KikakuKataban, true, this.KikakuKataban, 16, "規格・型番");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 色（値の妥当性チェック）
            try
            {
                // Color is limited to 7.
                StringCondition.ValidateString(this.Color, true, this.Color, 7, "色");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // サイズ（値の妥当性チェック）
            try
            {
                // Size is limited to 5.
                StringCondition.ValidateString(this.Size, true, this.Size, 5, "サイズ");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 備考（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.Biko, true, this.Biko, 16, "備考");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 入力期間（値の妥当性チェック）
            if (!this.m_KosinbiCondition.Validate())
            {
                // The input-period DateTimeCondition does its own check; this class only copies
                // its message.
                invalidMsg.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            }

            // 請求日（値の妥当性チェック）
            if (!this.m_SeikyubiCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_SeikyubiCondition.GetInvalidMessage());
            }

            // 区分1コード
            if (!this.m_TokuisakiKubun1Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiKubun1Condition.GetInvalidMessage());
            }

            // 区分2コード
            if (!this.m_TokuisakiKubun2Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiKubun2Condition.GetInvalidMessage());
            }

            // 区分3コード
            if (!this.m_TokuisakiKubun3Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiKubun3Condition.GetInvalidMessage());
            }

            // 区分4コード
            if (!this.m_TokuisakiKubun4Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiKubun4Condition.GetInvalidMessage());
            }

            // 区分5コード
            if (!this.m_TokuisakiKubun5Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_TokuisakiKubun5Condition.GetInvalidMessage());
            }

            // 請求先コード（コード体系のチェック）
            if (!this.m_SeikyusakiCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_SeikyusakiCodeCondition.GetInvalidMessage());
            }

            // 請求先名（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.SeikyusakiMei, true, this.SeikyusakiMei, 16, "請求先名");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 請求先法人番号（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.SeikyusakiHojinBango, true, this.SeikyusakiHojinBango, 13, "請求先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 見積No or 受注No from - to チェック
            if (!this.m_MitsumoriNoCondition.Validate())
            {
                // Each slip-number condition is first validated on its own; the mutual exclusion
                // comes at the end.
                invalidMsg.AppendLine(this.m_MitsumoriNoCondition.GetInvalidMessage());
            }

            // 見積No or 受注No from - to チェック
            if (!this.m_JuchuNoCondition.Validate())
            {
                // Same label as the estimate-number message, since both conditions were built with
                // it.
                invalidMsg.AppendLine(this.m_JuchuNoCondition.GetInvalidMessage());
            }

            // 直送先コード（コード体系のチェック）
            if (!this.m_ChokusosakiCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_ChokusosakiCodeCondition.GetInvalidMessage());
            }

            // 直送先名（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.ChokusosakiMei, true, this.ChokusosakiMei, 16, "直送先名");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 直送先法人番号（値の妥当性チェック）
            try
            {
                StringCondition.ValidateString(this.ChokusosakiHojinBango, true, this.ChokusosakiHojinBango, 13, "直送先法人番号");
            }
            catch (TormetoBEException ex)
            {
                invalidMsg.AppendLine(ex.Message);
            }

            // 倉庫コード（値の妥当性チェック）
            if (!this.m_SokoCodeCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());
            }

            // 入数（値の妥当性チェック）
            if (!this.m_IrisuCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_IrisuCondition.GetInvalidMessage());
            }

            // 箱数（値の妥当性チェック）
            if (!this.m_HakosuCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_HakosuCondition.GetInvalidMessage());
            }

            // 数量（値の妥当性チェック）
            if (!this.m_SuryoCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_SuryoCondition.GetInvalidMessage());
            }

            // 単価（値の妥当性チェック）
            if (!this.m_TankaCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_TankaCondition.GetInvalidMessage());
            }

            // 原単価（値の妥当性チェック）
            if (!this.m_GenTankaCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_GenTankaCondition.GetInvalidMessage());
            }

            // 売単価（値の妥当性チェック）
            if (!this.m_BaiTankaCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_BaiTankaCondition.GetInvalidMessage());
            }

            // 金額（値の妥当性チェック）
            if (!this.m_KingakuCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_KingakuCondition.GetInvalidMessage());
            }

            // 原価（値の妥当性チェック）
            if (!this.m_GenkaCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_GenkaCondition.GetInvalidMessage());
            }

            // 売価金額（値の妥当性チェック）
            if (!this.m_BaikaKingakuCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_BaikaKingakuCondition.GetInvalidMessage());
            }

            // 商品項目1（値の妥当性チェック）
            if (!this.m_SyohinKomoku1Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_SyohinKomoku1Condition.GetInvalidMessage());
            }

            // 商品項目2（値の妥当性チェック）
            if (!this.m_SyohinKomoku2Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_SyohinKomoku2Condition.GetInvalidMessage());
            }

            // 商品項目3（値の妥当性チェック）
            if (!this.m_SyohinKomoku3Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_SyohinKomoku3Condition.GetInvalidMessage());
            }

            // 売上／仕入項目1（値の妥当性チェック）
            if (!this.m_UriageKomoku1Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_UriageKomoku1Condition.GetInvalidMessage());
            }

            // 売上／仕入項目2（値の妥当性チェック）
            if (!this.m_UriageKomoku2Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_UriageKomoku2Condition.GetInvalidMessage());
            }

            // 売上／仕入項目3（値の妥当性チェック）
            if (!this.m_UriageKomoku3Condition.Validate())
            {
                invalidMsg.AppendLine(this.m_UriageKomoku3Condition.GetInvalidMessage());
            }

            // 回収（支払）予定日（値の妥当性チェック）
            if (!this.m_KaisyuYoteibiCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_KaisyuYoteibiCondition.GetInvalidMessage());
            }

            // 税率（値の妥当性チェック）
            if (!this.m_ZeiRitsuCondition.Validate())
            {
                invalidMsg.AppendLine(this.m_ZeiRitsuCondition.GetInvalidMessage());
            }

            // ロットＮｏ（値の妥当性チェック）
            if (!this.m_LotNoCondition.Validate())
            {
                // Lot number is the last per-field check before the cross-field rule.
                invalidMsg.AppendLine(this.m_LotNoCondition.GetInvalidMessage());
            }

            // 見積Noと受注Noを同時指定チェック
            if (this.m_MitsumoriNoCondition.Operator != WhereQueryOperator.None &&
                this.m_JuchuNoCondition.Operator != WhereQueryOperator.None)
            {
                // Runs after every per-field check, so two conditions that each pass still fail
                // together. If both operators are other than None, one line naming 見積No and 受注No
                // is added.
                invalidMsg.AppendLine(string.Format(
                    "'{0}' と '{1}' は同時に指定できません。", "見積No", "受注No"));
            }

            // Any appended text means at least one failure; the stored message then ends with the
            // newline from the last AppendLine.
            if (0 < invalidMsg.Length)
            {
                // Stored so GetInvalidMessage can return it after this call.
                this.m_InvalidMessage = invalidMsg.ToString();
                return false;
            }

            // On success m_InvalidMessage stays empty from the reset at the start.
            return true;
        }

        #endregion
    }
}
