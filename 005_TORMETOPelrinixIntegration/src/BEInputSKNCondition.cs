/*
 * Holds a payment-slip search condition that is serialized as flat public properties and checked
 * before use. Each ranged item lives in a private condition object with Single, From and To
 * values. The public properties only read and write those objects, converting between int and
 * IntDate for the date items. Code-valued choices are stored as enums behind short properties
 * whose setters reject undefined numbers and switch a matching internal operator to Equal.
 * Validate asks each of the eighteen condition objects in turn and stores the joined messages for
 * GetInvalidMessage, so Validate has to run first.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 支払伝票の検索条件クラスです。IntegrateSkn が Pelrinix の BEInputCondition にコピーします。
    /// 入金伝票の検索条件 (BEInputNKNCondition) と同じ作りです。
    /// </summary>
    [Serializable]
    public class BEInputSKNCondition : TORMETO.BaseFramework.BusinessEntityBase, TORMETO.BaseFramework.IBusinessEntityBase
    {
        #region フィールド
        /// <summary>入力データIDの条件</summary>
        private DenIdCondition m_IdCondition;
        /// <summary>支払日の条件</summary>
        private IntDateCondition m_ShiharaibiCondition;
        /// <summary>伝票№の条件</summary>
        private DennoCondition m_DenpyoNoCondition;
        /// <summary>支払先コードの条件</summary>
        private StringCondition m_ShiharaisakiCodeCondition;
        /// <summary>プロジェクトコードの条件</summary>
        private StringCondition m_ProCodeCondition;
        /// <summary>摘要コードの条件</summary>
        private StringCondition m_TekiyoCodeCondition;
        /// <summary>更新日の条件</summary>
        private DateTimeCondition m_KosinbiCondition;
        /// <summary>区分1コードの条件</summary>
        private StringCondition m_ShiresakiKubun1Condition;
        /// <summary>区分2コードの条件</summary>
        private StringCondition m_ShiresakiKubun2Condition;
        /// <summary>区分3コードの条件</summary>
        private StringCondition m_ShiresakiKubun3Condition;
        /// <summary>区分4コードの条件</summary>
        private StringCondition m_ShiresakiKubun4Condition;
        /// <summary>区分5コードの条件</summary>
        private StringCondition m_ShiresakiKubun5Condition;
        /// <summary>会社口座コードの条件</summary>
        private StringCondition m_KozaCodeCondition;
        /// <summary>精算日の条件</summary>
        private IntDateCondition m_SeisanbiCondition;
        /// <summary>金額の条件</summary>
        private DecimalCondition m_KingakuGokeiCondition;
        /// <summary>手形期日の条件</summary>
        private IntDateCondition m_TegataKijitsuCondition;
        /// <summary>手形番号の条件</summary>
        private StringCondition m_TegataNoCondition;
        /// <summary>支払期日の条件</summary>
        private IntDateCondition m_ShiharaiKijitsuCondition;

        /// <summary>検証メッセージ</summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region プロパティ
        /// <summary>入力データIDの条件</summary>
        [XmlIgnore()]
        internal DenIdCondition IdCondition
        {
            // Being internal and read-only, and marked XmlIgnore, these condition getters stay out
            // of XML. Serialization goes through the flat public properties instead, which the
            // serializer fills after the parameterless constructor has created every condition
            // object.
            get { return this.m_IdCondition; }
        }

        /// <summary>入力データID（単一条件）</summary>
        public int Id
        {
            get { return this.m_IdCondition.Single; }
            // Writing Id, IdFrom or IdTo changes only that one value of m_IdCondition and adds no
            // check of its own. A single value and a range can be set at the same time, and this
            // class does not choose between them.
            set { this.m_IdCondition.Single = value; }
        }

        /// <summary>入力データID（開始）</summary>
        public int IdFrom
        {
            get { return this.m_IdCondition.From; }
            set { this.m_IdCondition.From = value; }
        }

        /// <summary>入力データID（終了）</summary>
        public int IdTo
        {
            get { return this.m_IdCondition.To; }
            set { this.m_IdCondition.To = value; }
        }

        /// <summary>支払日の条件</summary>
        [XmlIgnore()]
        internal IntDateCondition ShiharaibiCondition
        {
            // Internal condition getters give assembly code the whole condition object. They have
            // no setter and each field is assigned only in the constructor, so the object built
            // there stays with the instance.
            get { return this.m_ShiharaibiCondition; }
        }

        /// <summary>支払日（単一条件）</summary>
        public int Shiharaibi
        {
            // Date items are exposed as int and cast to and from IntDate on every access, so the
            // serialized form is a plain number while the condition object keeps an IntDate.
            get { return (int)this.m_ShiharaibiCondition.Single; }
            set { this.m_ShiharaibiCondition.Single = (IntDate)value; }
        }

        /// <summary>支払日（開始）</summary>
        public int ShiharaibiFrom
        {
            get { return (int)this.m_ShiharaibiCondition.From; }
            set { this.m_ShiharaibiCondition.From = (IntDate)value; }
        }

        /// <summary>支払日（終了）</summary>
        public int ShiharaibiTo
        {
            get { return (int)this.m_ShiharaibiCondition.To; }
            set { this.m_ShiharaibiCondition.To = (IntDate)value; }
        }

        /// <summary>伝票№の条件</summary>
        [XmlIgnore()]
        internal DennoCondition DenpyoNoCondition
        {
            get { return this.m_DenpyoNoCondition; }
        }

        /// <summary>伝票№（単一条件）</summary>
        public int DenpyoNo
        {
            get { return this.m_DenpyoNoCondition.Single; }
            set { this.m_DenpyoNoCondition.Single = value; }
        }

        /// <summary>伝票№（開始）</summary>
        public int DenpyoNoFrom
        {
            get { return this.m_DenpyoNoCondition.From; }
            set { this.m_DenpyoNoCondition.From = value; }
        }

        /// <summary>伝票№（終了）</summary>
        public int DenpyoNoTo
        {
            get { return this.m_DenpyoNoCondition.To; }
            set { this.m_DenpyoNoCondition.To = value; }
        }

        /// <summary>支払先コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiharaisakiCodeCondition
        {
            // String items pass straight through in both directions; whatever is set, including
            // null, is stored as given and left to the condition object to judge when Validate
            // runs.
            get { return this.m_ShiharaisakiCodeCondition; }
        }

        /// <summary>支払先コード（単一条件）</summary>
        public string ShiharaisakiCode
        {
            get { return this.m_ShiharaisakiCodeCondition.Single; }
            set { this.m_ShiharaisakiCodeCondition.Single = value; }
        }

        /// <summary>支払先コード（開始）</summary>
        public string ShiharaisakiCodeFrom
        {
            get { return this.m_ShiharaisakiCodeCondition.From; }
            set { this.m_ShiharaisakiCodeCondition.From = value; }
        }

        /// <summary>支払先コード（終了）</summary>
        public string ShiharaisakiCodeTo
        {
            get { return this.m_ShiharaisakiCodeCondition.To; }
            set { this.m_ShiharaisakiCodeCondition.To = value; }
        }

        /// <summary>プロジェクトコードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ProCodeCondition
        {
            get { return this.m_ProCodeCondition; }
        }

        /// <summary>プロジェクトコード（単一条件）</summary>
        public string ProCode
        {
            get { return this.m_ProCodeCondition.Single; }
            set { this.m_ProCodeCondition.Single = value; }
        }

        /// <summary>プロジェクトコード（開始）</summary>
        public string ProCodeFrom
        {
            get { return this.m_ProCodeCondition.From; }
            set { this.m_ProCodeCondition.From = value; }
        }

        /// <summary>プロジェクトコード（終了）</summary>
        public string ProCodeTo
        {
            get { return this.m_ProCodeCondition.To; }
            set { this.m_ProCodeCondition.To = value; }
        }

        /// <summary>摘要コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition TekiyoCodeCondition
        {
            get { return this.m_TekiyoCodeCondition; }
        }

        /// <summary>摘要コード（単一条件）</summary>
        public string TekiyoCode
        {
            get { return this.m_TekiyoCodeCondition.Single; }
            set { this.m_TekiyoCodeCondition.Single = value; }
        }

        /// <summary>摘要コード（開始）</summary>
        public string TekiyoCodeFrom
        {
            get { return this.m_TekiyoCodeCondition.From; }
            set { this.m_TekiyoCodeCondition.From = value; }
        }

        /// <summary>摘要コード（終了）</summary>
        public string TekiyoCodeTo
        {
            get { return this.m_TekiyoCodeCondition.To; }
            set { this.m_TekiyoCodeCondition.To = value; }
        }

        /// <summary>更新日の条件</summary>
        [XmlIgnore()]
        internal DateTimeCondition KosinbiCondition
        {
            // The update date is a DateTimeCondition, so its From and To are full DateTime values
            // rather than IntDate numbers. Unlike every other condition item here, no single-value
            // property is exposed for it.
            get { return this.m_KosinbiCondition; }
        }

        /// <summary>更新日（開始）</summary>
        public DateTime KosinbiFrom
        {
            get { return this.m_KosinbiCondition.From; }
            set { this.m_KosinbiCondition.From = value; }
        }

        /// <summary>更新日（終了）</summary>
        public DateTime KosinbiTo
        {
            get { return this.m_KosinbiCondition.To; }
            set { this.m_KosinbiCondition.To = value; }
        }

        /// <summary>区分1コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiresakiKubun1Condition
        {
            // The five category-code items are parallel StringCondition objects, each built with
            // the same numeric argument 6, handled identically and checked by Validate in number
            // order.
            get { return this.m_ShiresakiKubun1Condition; }
        }

        /// <summary>区分1コード（単一条件）</summary>
        public string ShiresakiKubun1
        {
            get { return this.m_ShiresakiKubun1Condition.Single; }
            set { this.m_ShiresakiKubun1Condition.Single = value; }
        }

        /// <summary>区分1コード（開始）</summary>
        public string ShiresakiKubun1From
        {
            get { return this.m_ShiresakiKubun1Condition.From; }
            set { this.m_ShiresakiKubun1Condition.From = value; }
        }

        /// <summary>区分1コード（終了）</summary>
        public string ShiresakiKubun1To
        {
            get { return this.m_ShiresakiKubun1Condition.To; }
            set { this.m_ShiresakiKubun1Condition.To = value; }
        }

        /// <summary>区分2コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiresakiKubun2Condition
        {
            get { return this.m_ShiresakiKubun2Condition; }
        }

        /// <summary>区分2コード（単一条件）</summary>
        public string ShiresakiKubun2
        {
            get { return this.m_ShiresakiKubun2Condition.Single; }
            set { this.m_ShiresakiKubun2Condition.Single = value; }
        }

        /// <summary>区分2コード（開始）</summary>
        public string ShiresakiKubun2From
        {
            get { return this.m_ShiresakiKubun2Condition.From; }
            set { this.m_ShiresakiKubun2Condition.From = value; }
        }

        /// <summary>区分2コード（終了）</summary>
        public string ShiresakiKubun2To
        {
            get { return this.m_ShiresakiKubun2Condition.To; }
            set { this.m_ShiresakiKubun2Condition.To = value; }
        }

        /// <summary>区分3コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiresakiKubun3Condition
        {
            get { return this.m_ShiresakiKubun3Condition; }
        }

        /// <summary>区分3コード（単一条件）</summary>
        public string ShiresakiKubun3
        {
            get { return this.m_ShiresakiKubun3Condition.Single; }
            set { this.m_ShiresakiKubun3Condition.Single = value; }
        }

        /// <summary>区分3コード（開始）</summary>
        public string ShiresakiKubun3From
        {
            get { return this.m_ShiresakiKubun3Condition.From; }
            set { this.m_ShiresakiKubun3Condition.From = value; }
        }

        /// <summary>区分3コード（終了）</summary>
        public string ShiresakiKubun3To
        {
            get { return this.m_ShiresakiKubun3Condition.To; }
            set { this.m_ShiresakiKubun3Condition.To = value; }
        }

        /// <summary>区分4コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiresakiKubun4Condition
        {
            get { return this.m_ShiresakiKubun4Condition; }
        }

        /// <summary>区分4コード（単一条件）</summary>
        public string ShiresakiKubun4
        {
            get { return this.m_ShiresakiKubun4Condition.Single; }
            set { this.m_ShiresakiKubun4Condition.Single = value; }
        }

        /// <summary>区分4コード（開始）</summary>
        public string ShiresakiKubun4From
        {
            get { return this.m_ShiresakiKubun4Condition.From; }
            set { this.m_ShiresakiKubun4Condition.From = value; }
        }

        /// <summary>区分4コード（終了）</summary>
        public string ShiresakiKubun4To
        {
            get { return this.m_ShiresakiKubun4Condition.To; }
            set { this.m_ShiresakiKubun4Condition.To = value; }
        }

        /// <summary>区分5コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition ShiresakiKubun5Condition
        {
            get { return this.m_ShiresakiKubun5Condition; }
        }

        /// <summary>区分5コード（単一条件）</summary>
        public string ShiresakiKubun5
        {
            get { return this.m_ShiresakiKubun5Condition.Single; }
            set { this.m_ShiresakiKubun5Condition.Single = value; }
        }

        /// <summary>区分5コード（開始）</summary>
        public string ShiresakiKubun5From
        {
            get { return this.m_ShiresakiKubun5Condition.From; }
            set { this.m_ShiresakiKubun5Condition.From = value; }
        }

        /// <summary>区分5コード（終了）</summary>
        public string ShiresakiKubun5To
        {
            get { return this.m_ShiresakiKubun5Condition.To; }
            set { this.m_ShiresakiKubun5Condition.To = value; }
        }

        /// <summary>会社口座コードの条件</summary>
        [XmlIgnore()]
        internal StringCondition KozaCodeCondition
        {
            get { return this.m_KozaCodeCondition; }
        }

        /// <summary>会社口座コード（単一条件）</summary>
        public string KozaCode
        {
            get { return this.m_KozaCodeCondition.Single; }
            set { this.m_KozaCodeCondition.Single = value; }
        }

        /// <summary>会社口座コード（開始）</summary>
        public string KozaCodeFrom
        {
            get { return this.m_KozaCodeCondition.From; }
            set { this.m_KozaCodeCondition.From = value; }
        }

        /// <summary>会社口座コード（終了）</summary>
        public string KozaCodeTo
        {
            get { return this.m_KozaCodeCondition.To; }
            set { this.m_KozaCodeCondition.To = value; }
        }

        /// <summary>精算日の条件</summary>
        [XmlIgnore()]
        internal IntDateCondition SeisanbiCondition
        {
            get { return this.m_SeisanbiCondition; }
        }

        /// <summary>精算日（単一条件）</summary>
        public int Seisanbi
        {
            // The settlement date follows the same int-to-IntDate pattern as the payment date.
            get { return (int)this.m_SeisanbiCondition.Single; }
            set { this.m_SeisanbiCondition.Single = (IntDate)value; }
        }

        /// <summary>精算日（開始）</summary>
        public int SeisanbiFrom
        {
            get { return (int)this.m_SeisanbiCondition.From; }
            set { this.m_SeisanbiCondition.From = (IntDate)value; }
        }

        /// <summary>精算日（終了）</summary>
        public int SeisanbiTo
        {
            get { return (int)this.m_SeisanbiCondition.To; }
            set { this.m_SeisanbiCondition.To = (IntDate)value; }
        }

        /// <summary>金額の条件</summary>
        [XmlIgnore()]
        internal DecimalCondition KingakuGokeiCondition
        {
            get { return this.m_KingakuGokeiCondition; }
        }

        /// <summary>金額（単一条件）</summary>
        public decimal KingakuGokei
        {
            // Amounts use decimal on both sides, so no conversion happens between the property and
            // the condition object.
            get { return this.m_KingakuGokeiCondition.Single; }
            set { this.m_KingakuGokeiCondition.Single = value; }
        }

        /// <summary>金額（開始）</summary>
        public decimal KingakuGokeiFrom
        {
            get { return this.m_KingakuGokeiCondition.From; }
            set { this.m_KingakuGokeiCondition.From = value; }
        }

        /// <summary>金額（終了）</summary>
        public decimal KingakuGokeiTo
        {
            get { return this.m_KingakuGokeiCondition.To; }
            set { this.m_KingakuGokeiCondition.To = value; }
        }

        /// <summary>手形期日の条件</summary>
        [XmlIgnore()]
        internal IntDateCondition TegataKijitsuCondition
        {
            get { return this.m_TegataKijitsuCondition; }
        }

        /// <summary>手形期日（単一条件）</summary>
        public int TegataKijitsu
        {
            get { return (int)this.m_TegataKijitsuCondition.Single; }
            set { this.m_TegataKijitsuCondition.Single = (IntDate)value; }
        }

        /// <summary>手形期日（開始）</summary>
        public int TegataKijitsuFrom
        {
            get { return (int)this.m_TegataKijitsuCondition.From; }
            set { this.m_TegataKijitsuCondition.From = (IntDate)value; }
        }

        /// <summary>手形期日（終了）</summary>
        public int TegataKijitsuTo
        {
            get { return (int)this.m_TegataKijitsuCondition.To; }
            set { this.m_TegataKijitsuCondition.To = (IntDate)value; }
        }

        /// <summary>手形番号の条件</summary>
        [XmlIgnore()]
        internal StringCondition TegataNoCondition
        {
            get { return this.m_TegataNoCondition; }
        }

        /// <summary>手形番号（単一条件）</summary>
        public string TegataNo
        {
            get { return this.m_TegataNoCondition.Single; }
            set { this.m_TegataNoCondition.Single = value; }
        }

        /// <summary>手形番号（開始）</summary>
        public string TegataNoFrom
        {
            get { return this.m_TegataNoCondition.From; }
            set { this.m_TegataNoCondition.From = value; }
        }

        /// <summary>手形番号（終了）</summary>
        public string TegataNoTo
        {
            get { return this.m_TegataNoCondition.To; }
            set { this.m_TegataNoCondition.To = value; }
        }

        /// <summary>支払期日の条件</summary>
        [XmlIgnore()]
        internal IntDateCondition ShiharaiKijitsuCondition
        {
            get { return this.m_ShiharaiKijitsuCondition; }
        }

        /// <summary>支払期日（単一条件）</summary>
        public int ShiharaiKijitsu
        {
            // The payment due date is the last IntDate item and, like the others, offers a single
            // value as well as From and To.
            get { return (int)this.m_ShiharaiKijitsuCondition.Single; }
            set { this.m_ShiharaiKijitsuCondition.Single = (IntDate)value; }
        }

        /// <summary>支払期日（開始）</summary>
        public int ShiharaiKijitsuFrom
        {
            get { return (int)this.m_ShiharaiKijitsuCondition.From; }
            set { this.m_ShiharaiKijitsuCondition.From = (IntDate)value; }
        }

        /// <summary>支払期日（終了）</summary>
        public int ShiharaiKijitsuTo
        {
            get { return (int)this.m_ShiharaiKijitsuCondition.To; }
            set { this.m_ShiharaiKijitsuCondition.To = (IntDate)value; }
        }

        /// <summary>仕入科目（列挙型）</summary>
        [XmlIgnore()]
        internal FlId ShireKamokuEnum { get; set; }

        /// <summary>仕入科目の検索演算子</summary>
        [XmlIgnore()]
        internal WhereQueryOperator ShireKamokuOperator;

        /// <summary>
        /// 仕入科目。設定すると一致検索になります。
        /// </summary>
        public short ShireKamoku
        {
            // The getter converts the stored enum back to short. Until the setter succeeds,
            // ShireKamokuEnum holds 0 and ShireKamokuOperator holds its type's default value.
            get { return (short)this.ShireKamokuEnum; }
            set
            {
                // An undefined number is rejected with TormetoIntegratedException before anything
                // is assigned, so a failed set leaves both the enum and the operator as they were.
                // For example, if 99 is not an FlId member, setting 99 throws and nothing changes.
                if (!Enum.IsDefined(typeof(FlId), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
                }
                this.ShireKamokuEnum = (FlId)value;
                // Every successful set, even one repeating the current value, makes the item an
                // equality condition; this property never resets the operator.
                this.ShireKamokuOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>支払先名</summary>
        public string ShiharaisakiMei { get; set; }

        /// <summary>支払先法人番号</summary>
        public string ShiharaisakiHojinBango { get; set; }

        /// <summary>プロジェクト名</summary>
        public string ProMei { get; set; }

        /// <summary>摘要</summary>
        public string Tekiyo { get; set; }

        /// <summary>付箋（列挙型）</summary>
        [XmlIgnore()]
        internal OnOffType FusenCommentFlagEnum { get; set; }

        /// <summary>付箋の検索演算子</summary>
        [XmlIgnore()]
        internal WhereQueryOperator FusenCommentFlagOperator;

        /// <summary>
        /// 付箋。設定すると一致検索になります。
        /// </summary>
        public short FusenCommentFlag
        {
            // This follows the ShireKamoku pattern: the short is checked against OnOffType, stored
            // as the enum, and only then is the operator switched to Equal.
            get { return (short)this.FusenCommentFlagEnum; }
            set
            {
                if (!Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "付箋"));
                }
                // The cast runs only after IsDefined has accepted the number, so this setter never
                // puts an undefined value into FusenCommentFlagEnum.
                this.FusenCommentFlagEnum = (OnOffType)value;
                this.FusenCommentFlagOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>承認（列挙型）</summary>
        [XmlIgnore()]
        internal BEInputCondition.SearchAppType SyoninFlagEnum { get; set; }

        /// <summary>承認の検索演算子</summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyoninFlagOperator;

        /// <summary>
        /// 出力する承認区分の選択。設定すると一致検索になります。
        /// </summary>
        public short SyoninFlag
        {
            // The allowed numbers are exactly the members of the nested SearchAppType enum of
            // BEInputCondition, and the getter returns the stored member's number as short.
            get { return (short)this.SyoninFlagEnum; }
            set
            {
                if (!Enum.IsDefined(typeof(BEInputCondition.SearchAppType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
                this.SyoninFlagEnum = (BEInputCondition.SearchAppType)value;
                this.SyoninFlagOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>更新者の検索演算子</summary>
        [XmlIgnore()]
        internal WhereQueryOperator KosinUserOperator;

        /// <summary>
        /// A setter with a side effect needs a backing field, so KosinUser cannot be an
        /// auto-property.
        /// </summary>
        private int m_KosinUser;

        /// <summary>
        /// 更新者。設定すると一致検索になります。
        /// </summary>
        public int KosinUser
        {
            // Unlike the enum-backed items, the update user is an int with no check. Any value,
            // including 0, is stored and switches KosinUserOperator to Equal.
            get { return m_KosinUser; }
            set
            {
                m_KosinUser = value;
                this.KosinUserOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>表示順（列挙型）</summary>
        [XmlIgnore()]
        internal BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }

        /// <summary>表示順</summary>
        public short OrderType
        {
            // OrderType is checked like the enum items but has no operator field, so setting it
            // changes only OrderTypeEnum.
            get { return (short)this.OrderTypeEnum; }
            set
            {
                // An undefined order number throws before OrderTypeEnum changes, so the None set
                // in the constructor survives a failed set.
                if (!Enum.IsDefined(typeof(BEInputCondition.SearchOrderType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "表示順"));
                }
                this.OrderTypeEnum = (BEInputCondition.SearchOrderType)value;
            }
        }

        /// <summary>表示順(昇順＝true、降順＝false)</summary>
        public bool Direction { get; set; }

        /// <summary>種別（列挙型）</summary>
        [XmlIgnore()]
        internal PaymentType SyubetsuEnum { get; set; }

        /// <summary>種別の検索演算子</summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyubetsuOperator;

        /// <summary>
        /// 種別。設定すると一致検索になります。
        /// </summary>
        public short Syubetsu
        {
            // The payment type uses the same check-then-Equal pattern, checked against
            // PaymentType.
            get { return (short)this.SyubetsuEnum; }
            set
            {
                if (!Enum.IsDefined(typeof(PaymentType), (int)value))
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "種別"));
                }
                this.SyubetsuEnum = (PaymentType)value;
                this.SyubetsuOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>記録番号</summary>
        public string KirokuNo { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Each condition object must be
        /// created here because every public property uses its field without a null check, and a
        /// field left null would make that property's getter or setter throw
        /// NullReferenceException.
        /// </summary>
        public BEInputSKNCondition()
        {
            this.m_IdCondition = new DenIdCondition(1, int.MaxValue, "ID");
            this.m_ShiharaibiCondition = new IntDateCondition("支払日");
            this.m_DenpyoNoCondition = new DennoCondition("伝票№");
            this.m_ShiharaisakiCodeCondition = new StringCondition(13, "支払先コード");
            this.m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
            this.m_TekiyoCodeCondition = new StringCondition(6, "摘要コード");
            // The update-date item is built as a DateTimeCondition to match the DateTime type of
            // KosinbiFrom and KosinbiTo.
            this.m_KosinbiCondition = new DateTimeCondition("入力期間");
            this.m_ShiresakiKubun1Condition = new StringCondition(6, "区分1コード");
            this.m_ShiresakiKubun2Condition = new StringCondition(6, "区分2コード");
            this.m_ShiresakiKubun3Condition = new StringCondition(6, "区分3コード");
            this.m_ShiresakiKubun4Condition = new StringCondition(6, "区分4コード");
            this.m_ShiresakiKubun5Condition = new StringCondition(6, "区分5コード");
            this.m_KozaCodeCondition = new StringCondition(3, "会社口座コード");
            this.m_SeisanbiCondition = new IntDateCondition("精算日");
            this.m_KingakuGokeiCondition = new DecimalCondition(-9999999999, 9999999999, "金額");
            this.m_TegataKijitsuCondition = new IntDateCondition("手形期日");
            this.m_TegataNoCondition = new StringCondition(10, "手形番号");
            this.m_ShiharaiKijitsuCondition = new IntDateCondition("支払期日");
            // OrderTypeEnum and Direction are the only non-condition items given starting values;
            // the other enum items and their operators keep their type defaults until their
            // setters run.
            this.OrderTypeEnum = BEInputCondition.SearchOrderType.None;
            this.Direction = true;
        }
        #endregion

        #region 検証
        /// <summary>
        /// 検証メッセージを取得します。
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the most recent Validate call; before any call it is the
            // empty string the field starts with.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 各条件を検証し、すべてのメッセージを集めます。
        /// </summary>
        public bool Validate()
        {
            // Only the eighteen condition objects are checked; the enum-backed items, KosinUser
            // and the plain text items such as ShiharaisakiMei take no part. Messages are appended
            // in field order, one per line; e.g. a bad ID range and a bad amount give two lines,
            // ID first.
            StringBuilder errMessage = new StringBuilder();
            // The stored message is cleared before checking, so text from an earlier failed call
            // does not outlive a later one.
            this.m_InvalidMessage = string.Empty;
            if (this.m_IdCondition.Validate() == false)
            {
                // Each failing condition contributes whatever its own GetInvalidMessage returns;
                // this method adds no text of its own.
                errMessage.AppendLine(this.m_IdCondition.GetInvalidMessage());
            }
            if (this.m_ShiharaibiCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiharaibiCondition.GetInvalidMessage());
            }
            if (this.m_DenpyoNoCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_DenpyoNoCondition.GetInvalidMessage());
            }
            if (this.m_ShiharaisakiCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiharaisakiCodeCondition.GetInvalidMessage());
            }
            if (this.m_ProCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());
            }
            if (this.m_TekiyoCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_TekiyoCodeCondition.GetInvalidMessage());
            }
            if (this.m_KosinbiCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun1Condition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiresakiKubun1Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun2Condition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiresakiKubun2Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun3Condition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiresakiKubun3Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun4Condition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiresakiKubun4Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun5Condition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiresakiKubun5Condition.GetInvalidMessage());
            }
            if (this.m_KozaCodeCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_KozaCodeCondition.GetInvalidMessage());
            }
            if (this.m_SeisanbiCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_SeisanbiCondition.GetInvalidMessage());
            }
            if (this.m_KingakuGokeiCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_KingakuGokeiCondition.GetInvalidMessage());
            }
            if (this.m_TegataKijitsuCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_TegataKijitsuCondition.GetInvalidMessage());
            }
            if (this.m_TegataNoCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_TegataNoCondition.GetInvalidMessage());
            }
            // The payment due date is checked last, so its message, if any, is the final line.
            if (this.m_ShiharaiKijitsuCondition.Validate() == false)
            {
                errMessage.AppendLine(this.m_ShiharaiKijitsuCondition.GetInvalidMessage());
            }

            // The stored text ends with a line break whenever it is non-empty, because every
            // message is added with AppendLine.
            this.m_InvalidMessage = errMessage.ToString();
            // The result depends only on whether anything was appended. AppendLine adds a line
            // break even for an empty message, so any failing condition makes the length non-zero
            // and the result false.
            return errMessage.Length == 0;
        }
        #endregion
    }
}
