/*
 * Collects search criteria for payment-entry records. Code, number, date and amount criteria each
 * live in a condition object that takes a single value or a From/To range. Free-text criteria are
 * plain strings, each paired with a query operator. Public properties read and write those objects
 * and are the serialized form, while the internal condition accessors and operator fields are
 * XmlIgnore and left for query building. The constructor must build every condition before any
 * property is touched. Validate runs each check, gathers every failure into one message, and
 * GetInvalidMessage returns it. A second class carries lock results alongside payment entities.
 */
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using AppType = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// T_Input_NKN検索条件ビジネスエンティティクラス。
    /// </summary>
    [Serializable]
    public class BEInputNKNCondition : TORMETO.BaseFramework.BusinessEntityBase, TORMETO.BaseFramework.IBusinessEntityBase
    {
        #region フィールド
        #region 入力データID
        /// <summary>入力データIDの条件</summary>
        private DenIdCondition m_IdCondition;
        #endregion

        #region 入金日
        /// <summary>入金日の条件</summary>
        private IntDateCondition m_NyukinbiCondition;
        #endregion

        #region 伝票№
        /// <summary>伝票№の条件</summary>
        private DennoCondition m_DenpyoNoCondition;
        #endregion

        #region 得意先コード
        /// <summary>得意先コードの条件</summary>
        private StringCondition m_TokuisakiCodeCondition;
        #endregion

        #region 得意先名
        /// <summary>得意先名</summary>
        private string m_TokuisakiMei = string.Empty;

        /// <summary>得意先名の検索演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator TokuisakiMeiOperator;
        #endregion

        #region 得意先法人番号
        /// <summary>得意先法人番号</summary>
        private string m_TokuisakiHojinBango = string.Empty;

        /// <summary>得意先法人番号の検索演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator TokuisakiHojinBangoOperator;
        #endregion

        #region プロジェクトコード
        /// <summary>プロジェクトコードの条件</summary>
        private StringCondition m_ProCodeCondition;
        #endregion

        #region プロジェクト名
        /// <summary>プロジェクト名</summary>
        private string m_ProMei = string.Empty;

        /// <summary>プロジェクト名の検索演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator ProMeiOperator;
        #endregion

        #region 摘要コード
        /// <summary>摘要コードの条件</summary>
        private StringCondition m_TekiyoCodeCondition;
        #endregion

        #region 摘要
        /// <summary>摘要</summary>
        private string m_Tekiyo = string.Empty;

        /// <summary>摘要の検索演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator TekiyoOperator;
        #endregion

        #region フセン伝票のみ
        /// <summary>フセン伝票のみ(列挙)</summary>
        private OnOffType m_FusenCommentFlag;
        /// <summary>フセン伝票のみの演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator FusenCommentFlagOperator;
        #endregion

        #region 出力する承認区分の選択
        /// <summary>出力する承認区分の選択</summary>
        private AppType m_SyoninFlag;

        /// <summary>出力する承認区分の選択の演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyoninFlagOperator;
        #endregion

        #region 更新者
        /// <summary>更新者</summary>
        private int m_KosinUser;

        /// <summary>更新者の演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator KosinUserOperator;
        #endregion

        #region 更新日
        /// <summary>更新日の条件</summary>
        private DateTimeCondition m_KosinbiCondition;
        #endregion

        #region 照合口座番号
        /// <summary>照合口座番号の条件</summary>
        private StringCondition m_SyogoKozaNoCondition;
        #endregion

        #region 得意先区分1
        /// <summary>得意先区分1の条件</summary>
        private StringCondition m_TokuisakiKubun1Condition;
        #endregion

        #region 得意先区分2
        /// <summary>得意先区分2の条件</summary>
        private StringCondition m_TokuisakiKubun2Condition;
        #endregion

        #region 得意先区分3
        /// <summary>得意先区分3の条件</summary>
        private StringCondition m_TokuisakiKubun3Condition;
        #endregion

        #region 得意先区分4
        /// <summary>得意先区分4の条件</summary>
        private StringCondition m_TokuisakiKubun4Condition;
        #endregion

        #region 得意先区分5
        /// <summary>得意先区分5の条件</summary>
        private StringCondition m_TokuisakiKubun5Condition;
        #endregion

        #region 会社口座コード
        /// <summary>会社口座コードの条件</summary>
        private StringCondition m_KozaCodeCondition;
        #endregion

        #region 対象請求日
        /// <summary>対象請求日の条件</summary>
        private IntDateCondition m_SeikyubiCondition;
        #endregion

        #region 種別
        /// <summary>種別(列挙)</summary>
        private PaymentType m_SyubetsuEnum;
        /// <summary>種別の演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyubetsuOperator;
        #endregion

        #region 金額
        /// <summary>金額の条件</summary>
        private DecimalCondition m_KingakuGokeiCondition;
        #endregion

        #region 手形期日
        /// <summary>手形期日条件</summary>
        private IntDateCondition m_TegataKijitsuCondition;
        #endregion

        #region 手形番号
        /// <summary>手形番号の条件</summary>
        private StringCondition m_TegataNoCondition;
        #endregion

        #region 支払期日
        /// <summary>支払期日条件</summary>
        private IntDateCondition m_ShiharaiKijitsuCondition;
        #endregion

        #region 記録番号
        /// <summary>記録番号</summary>
        private string m_KirokuNo = string.Empty;

        /// <summary>記録番号の検索演算子</summary>
        [XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator KirokuNoOperator;
        #endregion
        #endregion // フィールド

        #region プロパティ

        #region 入力データID

        /// <summary>
        /// 入力データIDの条件
        /// </summary>
        [XmlIgnore()]
        internal DenIdCondition IdCondition
        {
            // Internal and XmlIgnore, so serializers skip it and only the int properties below
            // carry the ID criterion. It returns the live condition object, so changes made
            // through it are the ones Validate later checks.
            get { return this.m_IdCondition; }
        }

        /// <summary>
        /// 入力データIDを単一条件条件に設定
        /// </summary>
        public int Id
        {
            // Id, IdFrom and IdTo all write into this one DenIdCondition. How a single value and a
            // From/To pair combine or override each other is decided inside that class, not here.
            get { return this.m_IdCondition.Single; }
            set { this.m_IdCondition.Single = value; }
        }

        /// <summary>
        /// 入力データIDのFrom項目(範囲条件)
        /// </summary>
        public int IdFrom
        {
            // Range start. The constructor hands the condition the bounds 1 and int.MaxValue, and
            // judging a From against them is left to m_IdCondition.Validate.
            get { return this.m_IdCondition.From; }
            set { this.m_IdCondition.From = value; }
        }

        /// <summary>
        /// 入力データIDのTo項目(範囲条件)
        /// </summary>
        public int IdTo
        {
            get { return this.m_IdCondition.To; }
            set { this.m_IdCondition.To = value; }
        }

        #endregion

        #region 入金日

        /// <summary>
        /// 入金日条件
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition NyukinbiCondition
        {
            // Exposes the whole IntDateCondition for internal query code. The public int
            // properties below read and write its _Int members.
            get { return this.m_NyukinbiCondition; }
        }


        /// <summary>
        /// 入金日を単一条件条件に設定
        /// </summary> 
        public int Nyukinbi
        {
            // The date crosses the public surface as an int through Single_Int. Converting it to
            // and from the condition's stored form is IntDateCondition's job, not this property's.
            get { return this.m_NyukinbiCondition.Single_Int; }
            set { this.m_NyukinbiCondition.Single_Int = value; }
        }

        /// <summary>
        /// 入金日のFrom項目(範囲条件)
        /// </summary> 
        public int NyukinbiFrom
        {
            // The deposit date's range start and end sit on the same condition object as its
            // single value.
            get { return this.m_NyukinbiCondition.From_Int; }
            set { this.m_NyukinbiCondition.From_Int = value; }
        }

        /// <summary>
        /// 入金日のTo項目(範囲条件)
        /// </summary> 
        public int NyukinbiTo
        {
            get { return this.m_NyukinbiCondition.To_Int; }
            set { this.m_NyukinbiCondition.To_Int = value; }
        }

        #endregion

        #region 伝票№

        /// <summary>
        /// 伝票№条件
        /// </summary>
        [XmlIgnore()]
        internal DennoCondition DenpyoNoCondition
        {
            // Returns the slip-number condition object itself, so edits made through DenpyoNo,
            // DenpyoNoFrom and DenpyoNoTo are visible through it.
            get { return this.m_DenpyoNoCondition; }
        }

        /// <summary>
        /// 伝票№を単一条件条件に設定
        /// </summary>
        public int DenpyoNo
        {
            // Same single/range pattern as Id, but the DennoCondition is built with only a label
            // and no explicit bounds.
            get { return this.m_DenpyoNoCondition.Single; }
            set { this.m_DenpyoNoCondition.Single = value; }
        }

        /// <summary>
        /// 伝票№のFrom項目(範囲条件)
        /// </summary>
        public int DenpyoNoFrom
        {
            get { return this.m_DenpyoNoCondition.From; }
            set { this.m_DenpyoNoCondition.From = value; }
        }

        /// <summary>
        /// 伝票№のTo項目(範囲条件)
        /// </summary>
        public int DenpyoNoTo
        {
            get { return this.m_DenpyoNoCondition.To; }
            set { this.m_DenpyoNoCondition.To = value; }
        }

        #endregion

        #region 得意先コード

        /// <summary>
        /// 得意先コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiCodeCondition
        {
            // String code condition, constructed with 13 and its label.
            get { return m_TokuisakiCodeCondition; }
        }

        /// <summary>
        /// 得意先コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiCode
        {
            // Values pass straight to StringCondition.Single with no trimming here. The free-text
            // properties further down trim their input and pick an operator instead.
            get { return this.m_TokuisakiCodeCondition.Single; }
            set { this.m_TokuisakiCodeCondition.Single = value; }
        }

        /// <summary>
        /// 得意先コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiCodeFrom
        {
            get { return this.m_TokuisakiCodeCondition.From; }
            set { this.m_TokuisakiCodeCondition.From = value; }
        }

        /// <summary>
        /// 得意先コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiCodeTo
        {
            // End of the customer-code range. Whether From may exceed To is left to the
            // condition's own Validate.
            get { return this.m_TokuisakiCodeCondition.To; }
            set { this.m_TokuisakiCodeCondition.To = value; }
        }

        /// <summary>
        /// 得意先名
        /// </summary>
        public string TokuisakiMei
        {
            // Never returns null: a null field reads as an empty string, so callers and the
            // ValidateString call in Validate always receive a string.
            get { return m_TokuisakiMei != null ? m_TokuisakiMei : String.Empty; }
            set
            {
                // Null becomes empty and trailing whitespace is cut, so "ABC  " is stored as "ABC"
                // while " ABC" keeps its leading space.
                m_TokuisakiMei = value != null ? value.TrimEnd() : String.Empty;
                // The operator is switched to Like only while it is still None, so an operator
                // assigned earlier through the internal field survives. Assigning an empty string
                // also flips it to Like.
                if (this.TokuisakiMeiOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.TokuisakiMeiOperator = TORMETO.BaseFramework.WhereQueryOperator.Like;
                }
            }
        }

        /// <summary>
        /// 得意先法人番号
        /// </summary>
        public string TokuisakiHojinBango
        {
            get { return m_TokuisakiHojinBango != null ? m_TokuisakiHojinBango : String.Empty; }
            set
            {
                // Same trim-and-Like handling as TokuisakiMei, but Validate checks this value with
                // a length of 13 instead of 16.
                m_TokuisakiHojinBango = value != null ? value.TrimEnd() : String.Empty;
                if (this.TokuisakiHojinBangoOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.TokuisakiHojinBangoOperator = TORMETO.BaseFramework.WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #region プロジェクトコード

        /// <summary>
        /// プロジェクトコード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition ProCodeCondition
        {
            get { return m_ProCodeCondition; }
        }

        /// <summary>
        /// プロジェクトコードを単一条件条件に設定
        /// </summary>
        public string ProCode
        {
            // Project-code condition built with 16. The three ProCode properties share it the same
            // way the customer-code properties share theirs.
            get { return this.m_ProCodeCondition.Single; }
            set { this.m_ProCodeCondition.Single = value; }
        }

        /// <summary>
        /// プロジェクトコードのFrom項目(範囲条件)
        /// </summary>
        public string ProCodeFrom
        {
            get { return this.m_ProCodeCondition.From; }
            set { this.m_ProCodeCondition.From = value; }
        }

        /// <summary>
        /// プロジェクトコードのTo項目(範囲条件)
        /// </summary>
        public string ProCodeTo
        {
            get { return this.m_ProCodeCondition.To; }
            set { this.m_ProCodeCondition.To = value; }
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            get { return m_ProMei != null ? m_ProMei : String.Empty; }
            set
            {
                // Trimmed like the other free-text fields. Its operator becomes Like on first
                // assignment unless one was already chosen.
                m_ProMei = value != null ? value.TrimEnd() : String.Empty;
                if (this.ProMeiOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.ProMeiOperator = TORMETO.BaseFramework.WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #region 摘要コード

        /// <summary>
        /// 摘要コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TekiyoCodeCondition
        {
            get { return m_TekiyoCodeCondition; }
        }

        /// <summary>
        /// 摘要コードを単一条件条件に設定
        /// </summary>
        public string TekiyoCode
        {
            // Summary-code single value. Its condition was built with 6 and is checked by its own
            // Validate, not by ValidateString.
            get { return this.m_TekiyoCodeCondition.Single; }
            set { this.m_TekiyoCodeCondition.Single = value; }
        }

        /// <summary>
        /// 摘要コードのFrom項目(範囲条件)
        /// </summary>
        public string TekiyoCodeFrom
        {
            get { return this.m_TekiyoCodeCondition.From; }
            set { this.m_TekiyoCodeCondition.From = value; }
        }

        /// <summary>
        /// 摘要コードのTo項目(範囲条件)
        /// </summary>
        public string TekiyoCodeTo
        {
            get { return this.m_TekiyoCodeCondition.To; }
            set { this.m_TekiyoCodeCondition.To = value; }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo
        {
            get { return m_Tekiyo != null ? m_Tekiyo : String.Empty; }
            set
            {
                // Free-text summary: trailing whitespace is removed and null is stored as empty.
                // Validate checks it under the label 摘要名 with 16.
                m_Tekiyo = value != null ? value.TrimEnd() : String.Empty;
                if (this.TekiyoOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.TekiyoOperator = TORMETO.BaseFramework.WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #region フセン伝票のみ

        /// <summary>
        /// フセン伝票のみ(列挙型)
        /// </summary>
        [XmlIgnore()]
        internal OnOffType FusenCommentFlagEnum
        {
            // Getter for the raw enum. The public short property FusenCommentFlag casts this value
            // for serialization.
            get { return m_FusenCommentFlag; }
            // Private setter, so outside this class the flag can change only through
            // FusenCommentFlag, which rejects undefined values first.
            private set
            {
                m_FusenCommentFlag = value;
                // A flag criterion compares by equality, so the first assignment switches a None
                // operator to Equal. A later assignment leaves whatever operator is already set.
                if (this.FusenCommentFlagOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.FusenCommentFlagOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        public short FusenCommentFlag
        {
            // Returns the enum as a short. Before any assignment this is the enum's default value,
            // and the operator field is still untouched.
            get { return (short)this.FusenCommentFlagEnum; }
            set
            {
                // Enum.IsDefined needs a value of the enum's underlying type, hence the widening
                // to int. A short matching a declared member passes; any other number falls to the
                // throw.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    this.FusenCommentFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    // On rejection nothing is stored and the operator stays as it was. The message
                    // embeds the offending value and the label フセン伝票のみ.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
            }
        }
        #endregion

        #region 出力する承認区分の選択

        /// <summary>
        /// 出力する承認区分の選択(列挙型)
        /// </summary>
        [XmlIgnore()]
        internal AppType SyoninFlagEnum
        {
            get { return m_SyoninFlag; }
            private set
            {
                m_SyoninFlag = value;
                // Same first-assignment rule as the flag above: Equal is set only while the
                // operator is still None.
                if (this.SyoninFlagOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.SyoninFlagOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        public short SyoninFlag
        {
            get { return (short)this.SyoninFlagEnum; }
            set
            {
                // AppType is the SearchAppType alias from BEInputCondition. The short is widened
                // to int for IsDefined exactly as for FusenCommentFlag.
                if (Enum.IsDefined(typeof(AppType), (int)value))
                {
                    this.SyoninFlagEnum = (AppType)value;
                }
                else
                {
                    // An undefined approval selection throws and leaves both the stored value and
                    // its operator unchanged.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
            }
        }
        #endregion

        #region 更新者

        /// <summary>
        /// 更新者
        /// </summary>
        public int KosinUser
        {
            get { return m_KosinUser; }
            set
            {
                // Plain int with no validation. Any value, including 0, is stored and then
                // switches a None operator to Equal.
                m_KosinUser = value;
                if (this.KosinUserOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.KosinUserOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        #endregion

        #region 更新日

        /// <summary>
        /// 更新日条件
        /// </summary>
        [XmlIgnore()]
        internal DateTimeCondition KosinbiCondition
        {
            // The update date offers only a range: there are From and To properties but no
            // single-value one.
            get { return this.m_KosinbiCondition; }
        }

        /// <summary>
        /// 更新日のFrom項目(範囲条件)
        /// </summary>
        public DateTime KosinbiFrom
        {
            // DateTime values go straight into the DateTimeCondition, which the constructor labels
            // 入力期間.
            get { return this.m_KosinbiCondition.From; }
            set { this.m_KosinbiCondition.From = value; }
        }

        /// <summary>
        /// 更新日のTo項目(範囲条件)
        /// </summary>
        public DateTime KosinbiTo
        {
            // Range end for the update date. Both ends go into the condition without conversion.
            get { return this.m_KosinbiCondition.To; }
            set { this.m_KosinbiCondition.To = value; }
        }

        #endregion

        #region 表示順

        /// <summary>
        /// 表示順(列挙型)
        /// </summary>
        [XmlIgnore()]
        internal BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            // Casts the stored sort enum to short. The constructor starts it at None, with
            // Direction true.
            get { return (short)this.OrderTypeEnum; }
            set
            {
                // Fallback kept when the input is not a declared member. It is preset before the
                // IsDefined test, so an undefined number still has to pass the accepted-value
                // check below.
                BEInputCondition.SearchOrderType orderType = (BEInputCondition.SearchOrderType)12;
                // A declared member replaces the fallback. IsDefined alone is not enough, because
                // the next test narrows the accepted set further.
                if (Enum.IsDefined(typeof(BEInputCondition.SearchOrderType), (int)value))
                {
                    orderType = (BEInputCondition.SearchOrderType)value;
                }
                // The accepted set is None plus the members whose underlying values are 1, 2 and
                // 3. Any other candidate ends in the throw below.
                if (orderType == BEInputCondition.SearchOrderType.None
                    || orderType == (BEInputCondition.SearchOrderType)1
                    || orderType == (BEInputCondition.SearchOrderType)2
                    || orderType == (BEInputCondition.SearchOrderType)3)
                {
                    // Only this branch stores the order. Sort order has no operator field, so
                    // nothing else changes.
                    this.OrderTypeEnum = orderType;
                }
                else
                {
                    // Rejected input leaves the previous order in place, and the message shows the
                    // raw short and the label 表示順.
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
            }
        }
        #endregion

        #region 表示順(昇順、降順)

        /// <summary>
        /// 表示順(昇順＝true、降順＝false)
        /// </summary>
        public bool Direction { get; set; }
        #endregion

        #region 照合口座番号

        /// <summary>
        /// 照合口座番号条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition SyogoKozaNoCondition
        {
            get { return m_SyogoKozaNoCondition; }
        }

        /// <summary>
        /// 照合口座番号を単一条件条件に設定
        /// </summary>
        public string SyogoKozaNo
        {
            // Matching-account number, a StringCondition built with 7. Single, From and To all go
            // into this one object.
            get { return this.m_SyogoKozaNoCondition.Single; }
            set { this.m_SyogoKozaNoCondition.Single = value; }
        }

        /// <summary>
        /// 照合口座番号のFrom項目(範囲条件)
        /// </summary>
        public string SyogoKozaNoFrom
        {
            get { return this.m_SyogoKozaNoCondition.From; }
            set { this.m_SyogoKozaNoCondition.From = value; }
        }

        /// <summary>
        /// 照合口座番号のTo項目(範囲条件)
        /// </summary>
        public string SyogoKozaNoTo
        {
            get { return this.m_SyogoKozaNoCondition.To; }
            set { this.m_SyogoKozaNoCondition.To = value; }
        }
        #endregion

        #region 得意先区分1

        /// <summary>
        /// 区分1コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiKubun1Condition
        {
            get { return m_TokuisakiKubun1Condition; }
        }

        /// <summary>
        /// 区分1コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiKubun1
        {
            // The five customer-category criteria repeat this pattern, each with its own
            // StringCondition built with 6 and validated separately.
            get { return this.m_TokuisakiKubun1Condition.Single; }
            set { this.m_TokuisakiKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 区分1コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun1From
        {
            get { return this.m_TokuisakiKubun1Condition.From; }
            set { this.m_TokuisakiKubun1Condition.From = value; }
        }

        /// <summary>
        /// 区分1コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun1To
        {
            get { return this.m_TokuisakiKubun1Condition.To; }
            set { this.m_TokuisakiKubun1Condition.To = value; }
        }
        #endregion

        #region 得意先区分2

        /// <summary>
        /// 区分2コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiKubun2Condition
        {
            get { return m_TokuisakiKubun2Condition; }
        }

        /// <summary>
        /// 区分2コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiKubun2
        {
            get { return this.m_TokuisakiKubun2Condition.Single; }
            set { this.m_TokuisakiKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 区分2コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun2From
        {
            get { return this.m_TokuisakiKubun2Condition.From; }
            set { this.m_TokuisakiKubun2Condition.From = value; }
        }

        /// <summary>
        /// 区分2コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun2To
        {
            get { return this.m_TokuisakiKubun2Condition.To; }
            set { this.m_TokuisakiKubun2Condition.To = value; }
        }
        #endregion

        #region 得意先区分3

        /// <summary>
        /// 区分3コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiKubun3Condition
        {
            get { return m_TokuisakiKubun3Condition; }
        }

        /// <summary>
        /// 区分3コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiKubun3
        {
            get { return this.m_TokuisakiKubun3Condition.Single; }
            set { this.m_TokuisakiKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 区分3コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun3From
        {
            get { return this.m_TokuisakiKubun3Condition.From; }
            set { this.m_TokuisakiKubun3Condition.From = value; }
        }

        /// <summary>
        /// 区分3コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun3To
        {
            get { return this.m_TokuisakiKubun3Condition.To; }
            set { this.m_TokuisakiKubun3Condition.To = value; }
        }
        #endregion

        #region 得意先区分4

        /// <summary>
        /// 区分4コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiKubun4Condition
        {
            get { return m_TokuisakiKubun4Condition; }
        }

        /// <summary>
        /// 区分4コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiKubun4
        {
            get { return this.m_TokuisakiKubun4Condition.Single; }
            set { this.m_TokuisakiKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 区分4コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun4From
        {
            get { return this.m_TokuisakiKubun4Condition.From; }
            set { this.m_TokuisakiKubun4Condition.From = value; }
        }

        /// <summary>
        /// 区分4コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun4To
        {
            get { return this.m_TokuisakiKubun4Condition.To; }
            set { this.m_TokuisakiKubun4Condition.To = value; }
        }
        #endregion

        #region 得意先区分5

        /// <summary>
        /// 区分5コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TokuisakiKubun5Condition
        {
            get { return m_TokuisakiKubun5Condition; }
        }

        /// <summary>
        /// 区分5コードを単一条件条件に設定
        /// </summary>
        public string TokuisakiKubun5
        {
            get { return this.m_TokuisakiKubun5Condition.Single; }
            set { this.m_TokuisakiKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 区分5コードのFrom項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun5From
        {
            get { return this.m_TokuisakiKubun5Condition.From; }
            set { this.m_TokuisakiKubun5Condition.From = value; }
        }

        /// <summary>
        /// 区分5コードのTo項目(範囲条件)
        /// </summary>
        public string TokuisakiKubun5To
        {
            get { return this.m_TokuisakiKubun5Condition.To; }
            set { this.m_TokuisakiKubun5Condition.To = value; }
        }
        #endregion

        #region 会社口座コード

        /// <summary>
        /// 会社口座コード条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition KozaCodeCondition
        {
            get { return m_KozaCodeCondition; }
        }

        /// <summary>
        /// 会社口座コードを単一条件条件に設定
        /// </summary>
        public string KozaCode
        {
            // Company account code condition built with 3. Its single and range values share the
            // one object.
            get { return this.m_KozaCodeCondition.Single; }
            set { this.m_KozaCodeCondition.Single = value; }
        }

        /// <summary>
        /// 会社口座コードのFrom項目(範囲条件)
        /// </summary>
        public string KozaCodeFrom
        {
            get { return this.m_KozaCodeCondition.From; }
            set { this.m_KozaCodeCondition.From = value; }
        }

        /// <summary>
        /// 会社口座コードのTo項目(範囲条件)
        /// </summary>
        public string KozaCodeTo
        {
            get { return this.m_KozaCodeCondition.To; }
            set { this.m_KozaCodeCondition.To = value; }
        }
        #endregion

        #region 対象請求日

        /// <summary>
        /// 対象請求日条件
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition SeikyubiCondition
        {
            get { return this.m_SeikyubiCondition; }
        }


        /// <summary>
        /// 対象請求日を単一条件条件に設定
        /// </summary> 
        public int Seikyubi
        {
            // Billing-date criterion, another IntDateCondition exposed as ints the same way as
            // Nyukinbi.
            get { return this.m_SeikyubiCondition.Single_Int; }
            set { this.m_SeikyubiCondition.Single_Int = value; }
        }

        /// <summary>
        /// 対象請求日のFrom項目(範囲条件)
        /// </summary> 
        public int SeikyubiFrom
        {
            get { return this.m_SeikyubiCondition.From_Int; }
            set { this.m_SeikyubiCondition.From_Int = value; }
        }

        /// <summary>
        /// 対象請求日のTo項目(範囲条件)
        /// </summary> 
        public int SeikyubiTo
        {
            get { return this.m_SeikyubiCondition.To_Int; }
            set { this.m_SeikyubiCondition.To_Int = value; }
        }
        #endregion

        #region 種別

        /// <summary>
        /// 種別(列挙型)
        /// </summary>
        [XmlIgnore()]
        internal PaymentType SyubetsuEnum
        {
            get { return m_SyubetsuEnum; }
            private set
            {
                // Stores the payment type enum and, on first assignment, turns a None operator
                // into Equal.
                m_SyubetsuEnum = value;
                if (this.SyubetsuOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.SyubetsuOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public short Syubetsu
        {
            get { return (short)this.SyubetsuEnum; }
            set
            {
                // The short is widened to int for IsDefined. An undefined type number throws with
                // the label 種別 and stores nothing.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.PaymentType), (int)value))
                {
                    this.SyubetsuEnum = (TORMETO.Pelrinix.BusinessEntity.PaymentType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "種別"));
                }
            }
        }
        #endregion

        #region 金額

        /// <summary>
        /// 金額の条件
        /// </summary>
        [XmlIgnore()]
        internal DecimalCondition KingakuGokeiCondition
        {
            get { return this.m_KingakuGokeiCondition; }
        }

        /// <summary>
        /// 金額を単一条件条件に設定
        /// </summary>
        public decimal KingakuGokei
        {
            // Amount criterion as decimal. The constructor bounds its condition to -9999999999 and
            // 9999999999.
            get { return this.m_KingakuGokeiCondition.Single; }
            set { this.m_KingakuGokeiCondition.Single = value; }
        }

        /// <summary>
        /// 金額のFrom項目(範囲条件)
        /// </summary>
        public decimal KingakuGokeiFrom
        {
            get { return this.m_KingakuGokeiCondition.From; }
            set { this.m_KingakuGokeiCondition.From = value; }
        }

        /// <summary>
        /// 金額のTo項目(範囲条件)
        /// </summary>
        public decimal KingakuGokeiTo
        {
            get { return this.m_KingakuGokeiCondition.To; }
            set { this.m_KingakuGokeiCondition.To = value; }
        }

        #endregion

        #region 手形期日

        /// <summary>
        /// 手形期日条件
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition TegataKijitsuCondition
        {
            get { return m_TegataKijitsuCondition; }
        }

        /// <summary>
        /// 手形期日を単一条件条件に設定
        /// </summary> 
        public int TegataKijitsu
        {
            // Bill due date, again an int-valued IntDateCondition with single and From/To access.
            get { return this.m_TegataKijitsuCondition.Single_Int; }
            set { this.m_TegataKijitsuCondition.Single_Int = value; }
        }

        /// <summary>
        /// 手形期日のFrom項目(範囲条件)
        /// </summary> 
        public int TegataKijitsuFrom
        {
            get { return this.m_TegataKijitsuCondition.From_Int; }
            set { this.m_TegataKijitsuCondition.From_Int = value; }
        }

        /// <summary>
        /// 手形期日のTo項目(範囲条件)
        /// </summary> 
        public int TegataKijitsuTo
        {
            get { return this.m_TegataKijitsuCondition.To_Int; }
            set { this.m_TegataKijitsuCondition.To_Int = value; }
        }
        #endregion

        #region 手形番号

        /// <summary>
        /// 手形番号条件
        /// </summary>
        [XmlIgnore()]
        internal StringCondition TegataNoCondition
        {
            get { return this.m_TegataNoCondition; }
        }

        /// <summary>
        /// 手形番号を設定
        /// </summary>
        public string TegataNo
        {
            // Bill number offers only a single value, with no From/To properties. The
            // StringCondition built with 10 is still checked in Validate.
            get { return this.m_TegataNoCondition.Single; }
            set { this.m_TegataNoCondition.Single = value; }
        }

        #endregion

        #region 支払期日

        /// <summary>
        /// 支払期日条件
        /// </summary>
        [XmlIgnore()]
        internal IntDateCondition ShiharaiKijitsuCondition
        {
            get { return m_ShiharaiKijitsuCondition; }
        }


        /// <summary>
        /// 支払期日を単一条件条件に設定
        /// </summary> 
        public int ShiharaiKijitsu
        {
            // Payment due date follows the same IntDateCondition pattern as the bill due date.
            get { return this.m_ShiharaiKijitsuCondition.Single_Int; }
            set { this.m_ShiharaiKijitsuCondition.Single_Int = value; }
        }

        /// <summary>
        /// 支払期日のFrom項目(範囲条件)
        /// </summary> 
        public int ShiharaiKijitsuFrom
        {
            get { return this.m_ShiharaiKijitsuCondition.From_Int; }
            set { this.m_ShiharaiKijitsuCondition.From_Int = value; }
        }

        /// <summary>
        /// 支払期日のTo項目(範囲条件)
        /// </summary> 
        public int ShiharaiKijitsuTo
        {
            get { return this.m_ShiharaiKijitsuCondition.To_Int; }
            set { this.m_ShiharaiKijitsuCondition.To_Int = value; }
        }
        #endregion

        #region 記録番号
        /// <summary>
        /// 記録番号
        /// </summary>
        public string KirokuNo
        {
            get { return m_KirokuNo != null ? m_KirokuNo : String.Empty; }
            set
            {
                // Record number is free text: trimmed, null stored as empty, and its operator
                // switched to Like on first assignment. Validate checks it with 20.
                m_KirokuNo = value != null ? value.TrimEnd() : String.Empty;
                if (this.KirokuNoOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    this.KirokuNoOperator = TORMETO.BaseFramework.WhereQueryOperator.Like;
                }
            }
        }
        #endregion

        #endregion // プロパティ

        #region 検証メッセージ
        /// <summary>
        /// 検証メッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputNKNCondition()
        {
            // Every condition must exist before any property is used, because the accessors
            // dereference these fields without null checks. IDs are bounded to 1 through
            // int.MaxValue.
            this.m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            this.m_NyukinbiCondition = new IntDateCondition("入金日");
            this.m_DenpyoNoCondition = new DennoCondition("伝票№");
            // The first argument given to each StringCondition is 13 here, 16 for project code, 6
            // for summary and category codes, and 7, 3 and 10 further down. Validate relies on
            // each condition's own check for these.
            this.m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
            this.m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            this.m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");
            // The update-date condition carries the label 入力期間, the same heading used for its
            // check in Validate.
            this.m_KosinbiCondition = new DateTimeCondition("入力期間");

            // 表示順の指定があるときは、ここに記述します
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.None;
            // Sort defaults to None in ascending direction. OrderTypeEnum is assigned directly,
            // bypassing the accepted-value test in OrderType.
            this.Direction = true;

            this.m_SyogoKozaNoCondition = new StringCondition(7, "照合口座番号");
            // The five category conditions are created separately, so each keeps its own values
            // and its own validation message.
            this.m_TokuisakiKubun1Condition = new StringCondition(6, "区分1コード");
            this.m_TokuisakiKubun2Condition = new StringCondition(6, "区分2コード");
            this.m_TokuisakiKubun3Condition = new StringCondition(6, "区分3コード");
            this.m_TokuisakiKubun4Condition = new StringCondition(6, "区分4コード");
            this.m_TokuisakiKubun5Condition = new StringCondition(6, "区分5コード");
            // Company account code is built with 3, the smallest length among the codes here.
            this.m_KozaCodeCondition = new StringCondition(3, "会社口座コード");
            // Four IntDateCondition instances are created (deposit, billing, bill due, payment
            // due), each with only a label.
            this.m_SeikyubiCondition = new IntDateCondition("対象請求日");
            // Amount bounds span ten nines either side of zero, past the int range, and are handed
            // to DecimalCondition.
            this.m_KingakuGokeiCondition = new DecimalCondition(-9999999999, 9999999999, "金額");
            this.m_TegataKijitsuCondition = new IntDateCondition("手形期日");
            this.m_TegataNoCondition = new StringCondition(10, "手形番号");
            // Free-text fields (names, summary, record number) get no condition object here. They
            // stay as string fields initialized to empty.
            this.m_ShiharaiKijitsuCondition = new IntDateCondition("支払期日");

        }
        #endregion

        #region 検証メッセージを返す
        /// <summary>
        /// 検証メッセージを返す
        /// </summary>
        /// <returns>検証メッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text built by the last Validate call. It is empty before any call and
            // after a passing run, and holds newline-separated messages after a failing one.
            return m_InvalidMessage;
        }
        #endregion

        #region 検証
        /// <summary>
        /// 検索条件をチェックする。
        /// </summary>
        /// <returns>すべてチェックに合格した場合に、trueを返す。</returns>
        public bool Validate()
        {
            // Collects every failure instead of stopping at the first, so one call reports all bad
            // criteria together.
            StringBuilder errMessage = new StringBuilder();
            // Cleared first so that a message from an earlier failing run cannot outlive a later
            // passing one.
            this.m_InvalidMessage = string.Empty;

            // 入力データID
            if (this.m_IdCondition.Validate() == false)
            {
                // Each condition judges itself, and when it fails its own message becomes one line
                // here. For example, failures in ID and 入金日 give two lines in that order.
                errMessage.AppendLine(this.m_IdCondition.GetInvalidMessage());
            }

            // 入金日
            if (this.m_NyukinbiCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_NyukinbiCondition.GetInvalidMessage());
            }

            // 伝票№
            if (this.m_DenpyoNoCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_DenpyoNoCondition.GetInvalidMessage());
            }

            // 得意先コード
            if (this.m_TokuisakiCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
            }

            // 得意先名
            try {
                // Free-text fields have no condition object, so they are checked directly with a
                // 16-character limit, and a thrown TormetoBEException is turned into one message
                // line instead of stopping the other checks.
                StringCondition.ValidateString(this.TokuisakiMei, true,
                    this.TokuisakiMei, 16, "得意先名");
            } catch (TORMETO.BaseFramework.TormetoBEException pbe) {
                errMessage.AppendLine(pbe.Message);
            }

            // 得意先法人番号
            try {
                // Same try/catch pattern as 得意先名, but with 13 as the length argument.
                StringCondition.ValidateString(this.TokuisakiHojinBango, true,
                    this.TokuisakiHojinBango, 13, "得意先法人番号");
            } catch (TORMETO.BaseFramework.TormetoBEException pbe) {
                errMessage.AppendLine(pbe.Message);
            }

            // プロジェクトコード
            if (this.m_ProCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());
            }

            // プロジェクト名
            try {
                // Project name is checked with 16 under the label プロジェクト名. A failure adds a line
                // and the remaining checks still run.
                StringCondition.ValidateString(this.ProMei, true,
                    this.ProMei, 16, "プロジェクト名");
            } catch (TORMETO.BaseFramework.TormetoBEException pbe) {
                errMessage.AppendLine(pbe.Message);
            }

            // 摘要コード
            if (this.m_TekiyoCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_TekiyoCodeCondition.GetInvalidMessage());
            }

            // 摘要名
            try {
                StringCondition.ValidateString(this.Tekiyo, true,
                    this.Tekiyo, 16, "摘要名");
            } catch (TORMETO.BaseFramework.TormetoBEException pbe) {
                errMessage.AppendLine(pbe.Message);
            }

            // 入力期間
            if (this.m_KosinbiCondition.Validate() == false) {
                // Update-date range failures are reported with whatever message the
                // DateTimeCondition produces.
                errMessage.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            }

            // 照合口座番号
            if (this.m_SyogoKozaNoCondition.Validate() == false) {
                errMessage.AppendLine(this.m_SyogoKozaNoCondition.GetInvalidMessage());
            }

            // 区分1コード
            if (this.m_TokuisakiKubun1Condition.Validate() == false) {
                // The five category checks run one after another, and each failing one adds its
                // own line.
                errMessage.AppendLine(this.m_TokuisakiKubun1Condition.GetInvalidMessage());
            }

            // 区分2コード
            if (this.m_TokuisakiKubun2Condition.Validate() == false) {
                errMessage.AppendLine(this.m_TokuisakiKubun2Condition.GetInvalidMessage());
            }

            // 区分3コード
            if (this.m_TokuisakiKubun3Condition.Validate() == false) {
                errMessage.AppendLine(this.m_TokuisakiKubun3Condition.GetInvalidMessage());
            }

            // 区分4コード
            if (this.m_TokuisakiKubun4Condition.Validate() == false) {
                errMessage.AppendLine(this.m_TokuisakiKubun4Condition.GetInvalidMessage());
            }

            // 区分5コード
            if (this.m_TokuisakiKubun5Condition.Validate() == false) {
                errMessage.AppendLine(this.m_TokuisakiKubun5Condition.GetInvalidMessage());
            }

            // 会社口座コード
            if (this.m_KozaCodeCondition.Validate() == false) {
                errMessage.AppendLine(this.m_KozaCodeCondition.GetInvalidMessage());
            }

            // 対象請求日
            if (this.m_SeikyubiCondition.Validate() == false) {
                errMessage.AppendLine(this.m_SeikyubiCondition.GetInvalidMessage());
            }

            // 金額
            if (this.m_KingakuGokeiCondition.Validate() == false) {
                // Amount failures come from the DecimalCondition built with ±9999999999.
                errMessage.AppendLine(this.m_KingakuGokeiCondition.GetInvalidMessage());
            }

            // 手形期日
            if (this.m_TegataKijitsuCondition.Validate() == false) {
                errMessage.AppendLine(this.m_TegataKijitsuCondition.GetInvalidMessage());
            }

            // 手形番号
            if (this.m_TegataNoCondition.Validate() == false) {
                // Bill number is validated through its condition, even though only a single value
                // can be set on it.
                errMessage.AppendLine(this.m_TegataNoCondition.GetInvalidMessage());
            }

            // 支払期日
            if (this.m_ShiharaiKijitsuCondition.Validate() == false) {
                errMessage.AppendLine(this.m_ShiharaiKijitsuCondition.GetInvalidMessage());
            }

            // 記録番号
            try {
                // Record number is checked with 20, the longest length passed among the free-text
                // checks.
                StringCondition.ValidateString(this.KirokuNo, true,
                    this.KirokuNo, 20, "記録番号");
            } catch (TORMETO.BaseFramework.TormetoBEException pbe) {
                errMessage.AppendLine(pbe.Message);
            }



            // Any appended line means at least one check failed. An empty builder means every
            // check passed.
            if (0 < errMessage.Length)
            {
                // The stored text ends with a newline from AppendLine. Callers read it through
                // GetInvalidMessage.
                this.m_InvalidMessage = errMessage.ToString();
                // False signals at least one failure, with the details held in m_InvalidMessage.
                return false;
            }

            // On success m_InvalidMessage stays empty from the reset at the start.
            return true;

        }
        #endregion

    }

    /// <summary>
    /// 口座入金伝票ロックビジネスエンティティクラス。
    /// </summary>
    [XmlType("BILockResult")]
    [Serializable]
    public class BILockInputNKNResult : BILockResultBase
    {
        #region プロパティ
        /// <summary>
        /// 口座入金伝票のビジネスエンティティのリスト
        /// </summary>
        public List<BEInputNKN> ArrayOfBEInputNKN { get; set; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockInputNKNResult()
        {
            // Both lists start empty, never null, so callers can add locks and entries straight
            // away. ArrayOfBELock comes from BILockResultBase.
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEInputNKN = new List<BEInputNKN>();
        }

        #endregion

    }
}
