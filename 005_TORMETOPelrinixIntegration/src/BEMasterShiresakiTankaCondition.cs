/*
 * Holds the search criteria for a price master keyed by supplier or customer and by product, and
 * checks them before use. Each code criterion is a StringCondition made in the constructor. The
 * public plain, From and To properties read and write its Single, From and To members, and
 * internal accessors expose it for query building. The two name criteria are plain strings, each
 * with its own match operator, and the display order is an enum behind a short. Validate checks
 * every criterion in a fixed order and stores the failures, one per line, for GetInvalidMessage,
 * whose text is only meaningful after Validate has run.
 */
using Microsoft.VisualBasic;
using TORMETO.ApplicationIntegration;
using System;
using System.Text;
using static TORMETO.Pelrinix.BusinessEntity.BEMasterPmsCondition;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品×得意先価格マスタの条件クラスです。
    /// </summary>
    [Serializable()]
    public class BEMasterShiresakiTankaCondition : global::TORMETO.BaseFramework.BusinessEntityBase, global::TORMETO.BaseFramework.IBusinessEntityBase
    {


        /// <summary>
        /// 得意先/仕入先コードの条件クラス
        /// </summary>
        private StringCondition m_ShiresakiCodeCondition;

        /// <summary>
        /// 得意先/仕入先コードの条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiCodeCondition
        {
            // The only assignment to the backing field is in the constructor, and this accessor
            // has no setter. Query-building code can read the supplier code criterion but cannot
            // swap it for another one.
            get { return m_ShiresakiCodeCondition; }
        }

        /// <summary>
        /// 得意先/仕入先コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiCode
        {
            // Single, From and To all live on the one supplier code criterion. A caller can fill
            // any mix of them, and Validate checks them together through that criterion's own
            // Validate call.
            get { return m_ShiresakiCodeCondition.Single; }
            // The value is handed to the criterion exactly as given. Unlike the name setters,
            // nothing here trims it or turns null into an empty string, so any such handling
            // belongs to StringCondition.
            set { m_ShiresakiCodeCondition.Single = value; }
        }

        /// <summary>
        /// 得意先/仕入先コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiCodeFrom
        {
            // This is the lower bound of a supplier code range, stored next to the single value on
            // the same criterion.
            get { return m_ShiresakiCodeCondition.From; }
            // Written straight through, so setting From alone leaves Single and To as they were in
            // this class.
            set { m_ShiresakiCodeCondition.From = value; }
        }

        /// <summary>
        /// 得意先/仕入先コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiCodeTo
        {
            // This is the upper bound of the supplier code range. From and To are assigned
            // independently, and this class makes no comparison between them.
            get { return m_ShiresakiCodeCondition.To; }
            set { m_ShiresakiCodeCondition.To = value; }
        }

        /// <summary>
        /// 得意先/仕入先名
        /// </summary>
        private string m_ShiresakiMei = string.Empty;

        /// <summary>
        /// 得意先/仕入先名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiMei
        {
            // If the backing field ever holds null, this getter reads it as an empty string.
            // Callers and Validate can then use the name as a string without their own null check.
            get { return this.m_ShiresakiMei == null ? string.Empty : this.m_ShiresakiMei; }
            set
            {
                // Null is stored as "" and trailing whitespace is cut, so "ABC  " is stored as
                // "ABC". Leading spaces are kept.
                this.m_ShiresakiMei = (value == null ? string.Empty : value).TrimEnd();
                // Every assignment reaches this check, including one of an empty string or null.
                // Setting the name to "" therefore still switches an unset operator to forward
                // match.
                if (this.ShiresakiMeiOperator == BaseFramework.WhereQueryOperator.None)
                {
                    // Forward match is applied only while the operator is still None. An operator
                    // already chosen by internal code is kept when the name is changed later.
                    this.ShiresakiMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// 得意先/仕入先名の照合演算子種別
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator ShiresakiMeiOperator;

        /// <summary>
        /// 仕入先区分1の条件クラス
        /// </summary>
        private StringCondition m_ShiresakiKubun1Condition;

        /// <summary>
        /// 仕入先区分1の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiKubun1Condition
        {
            // This is the internal handle on the supplier category 1 criterion. Like the other
            // criteria, it is assigned only in the constructor and has no setter.
            get { return m_ShiresakiKubun1Condition; }
        }

        /// <summary>
        /// 仕入先区分1コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun1
        {
            // This is the single value of supplier category 1. The five supplier category criteria
            // are separate objects, so filling one leaves the other four untouched.
            get { return m_ShiresakiKubun1Condition.Single; }
            // The value is passed to the criterion unchanged, with no trimming here.
            set { m_ShiresakiKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分1コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun1From
        {
            // This is the range start for supplier category 1, kept with the single value on the
            // same criterion.
            get { return m_ShiresakiKubun1Condition.From; }
            set { m_ShiresakiKubun1Condition.From = value; }
        }

        /// <summary>
        /// 仕入先区分1コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun1To
        {
            // This is the range end for supplier category 1. It is set independently of From.
            get { return m_ShiresakiKubun1Condition.To; }
            set { m_ShiresakiKubun1Condition.To = value; }
        }



        /// <summary>
        /// 仕入先区分2の条件クラス
        /// </summary>
        private StringCondition m_ShiresakiKubun2Condition;

        /// <summary>
        /// 仕入先区分2の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiKubun2Condition
        {
            // The constructor builds the supplier category 2 criterion with the same two arguments
            // as categories 1, 3, 4 and 5.
            get { return m_ShiresakiKubun2Condition; }
        }

        /// <summary>
        /// 仕入先区分2コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun2
        {
            // This is the single value of supplier category 2. It is read from and written to that
            // criterion only.
            get { return m_ShiresakiKubun2Condition.Single; }
            set { m_ShiresakiKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分2コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun2From
        {
            // This is the range start for supplier category 2.
            get { return m_ShiresakiKubun2Condition.From; }
            set { m_ShiresakiKubun2Condition.From = value; }
        }

        /// <summary>
        /// 仕入先区分2コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun2To
        {
            // This is the range end for supplier category 2. It is assigned independently of its
            // From.
            get { return m_ShiresakiKubun2Condition.To; }
            set { m_ShiresakiKubun2Condition.To = value; }
        }


        /// <summary>
        /// 仕入先区分3の条件クラス
        /// </summary>
        private StringCondition m_ShiresakiKubun3Condition;

        /// <summary>
        /// 仕入先区分3の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiKubun3Condition
        {
            // This is the internal handle on the supplier category 3 criterion, assigned only in
            // the constructor.
            get { return m_ShiresakiKubun3Condition; }
        }

        /// <summary>
        /// 仕入先区分3コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun3
        {
            // This is the single value of supplier category 3. Setting it does not affect
            // categories 1, 2, 4 or 5.
            get { return m_ShiresakiKubun3Condition.Single; }
            set { m_ShiresakiKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分3コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun3From
        {
            get { return m_ShiresakiKubun3Condition.From; }
            set { m_ShiresakiKubun3Condition.From = value; }
        }

        /// <summary>
        /// 仕入先区分3コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun3To
        {
            get { return m_ShiresakiKubun3Condition.To; }
            set { m_ShiresakiKubun3Condition.To = value; }
        }


        /// <summary>
        /// 仕入先区分4の条件クラス
        /// </summary>
        private StringCondition m_ShiresakiKubun4Condition;

        /// <summary>
        /// 仕入先区分4の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiKubun4Condition
        {
            // This is the internal handle on the supplier category 4 criterion, assigned only in
            // the constructor.
            get { return m_ShiresakiKubun4Condition; }
        }

        /// <summary>
        /// 仕入先区分4コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun4
        {
            // This is the single value of supplier category 4, stored on its own criterion.
            get { return m_ShiresakiKubun4Condition.Single; }
            set { m_ShiresakiKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分4コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun4From
        {
            get { return m_ShiresakiKubun4Condition.From; }
            set { m_ShiresakiKubun4Condition.From = value; }
        }

        /// <summary>
        /// 仕入先区分4コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun4To
        {
            get { return m_ShiresakiKubun4Condition.To; }
            set { m_ShiresakiKubun4Condition.To = value; }
        }


        /// <summary>
        /// 仕入先区分5の条件クラス
        /// </summary>
        private StringCondition m_ShiresakiKubun5Condition;

        /// <summary>
        /// 仕入先区分5の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition ShiresakiKubun5Condition
        {
            // This is the internal handle on the supplier category 5 criterion, the last supplier
            // criterion checked by Validate.
            get { return m_ShiresakiKubun5Condition; }
        }

        /// <summary>
        /// 仕入先区分5コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun5
        {
            // This is the single value of supplier category 5, stored on its own criterion.
            get { return m_ShiresakiKubun5Condition.Single; }
            set { m_ShiresakiKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 仕入先区分5コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun5From
        {
            get { return m_ShiresakiKubun5Condition.From; }
            set { m_ShiresakiKubun5Condition.From = value; }
        }

        /// <summary>
        /// 仕入先区分5コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ShiresakiKubun5To
        {
            get { return m_ShiresakiKubun5Condition.To; }
            set { m_ShiresakiKubun5Condition.To = value; }
        }

        /// <summary>
        /// 商品コードの条件クラス
        /// </summary>
        private StringCondition m_SyohinCodeCondition;

        /// <summary>
        /// 商品コードの条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinCodeCondition
        {
            // This is the internal handle on the product code criterion. The constructor gives it
            // the same first argument as the supplier code criterion, while the ten category
            // criteria share a different one.
            get { return m_SyohinCodeCondition; }
        }

        /// <summary>
        /// 商品コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCode
        {
            // Single, From and To of the product code share one criterion, and Validate checks
            // them together right after the supplier categories.
            get { return m_SyohinCodeCondition.Single; }
            // The value is stored as given, without the trimming that the name setter applies.
            set { m_SyohinCodeCondition.Single = value; }
        }

        /// <summary>
        /// 商品コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCodeFrom
        {
            // This is the range start for product codes, set independently of the single value.
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }

        /// <summary>
        /// 商品コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinCodeTo
        {
            // This is the range end for product codes. This class makes no comparison between it
            // and From.
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }

        /// <summary>
        /// 自社商品名
        /// </summary>
        private string m_SyohinMei = string.Empty;

        /// <summary>
        /// 自社商品名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinMei
        {
            // This getter follows the same null-to-empty rule as the supplier name, so a null
            // field reads as "".
            get { return this.m_SyohinMei == null ? string.Empty : this.m_SyohinMei; }
            set
            {
                // Trailing whitespace is removed and null becomes "", so "Bolt  " is stored as
                // "Bolt".
                this.m_SyohinMei = (value == null ? string.Empty : value).TrimEnd();
                // An empty assignment also reaches this check, so setting "" still turns an unset
                // operator into forward match.
                if (this.SyohinMeiOperator == BaseFramework.WhereQueryOperator.None)
                {
                    // The default is applied only while the operator is None. An operator already
                    // set internally survives later changes to the product name.
                    this.SyohinMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// 自社商品名の照合演算子種別
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyohinMeiOperator;

        /// <summary>
        /// 商品区分1の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun1Condition;

        /// <summary>
        /// 商品区分1の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun1Condition
        {
            // This is the internal handle on the product category 1 criterion, assigned only in
            // the constructor.
            get { return m_SyohinKubun1Condition; }
        }

        /// <summary>
        /// 商品区分1コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1
        {
            // This is the single value of product category 1. The five product category criteria
            // are independent, so setting one leaves the others as they were.
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分1コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1From
        {
            // This is the range start for product category 1, stored on the same criterion as its
            // single value.
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }

        /// <summary>
        /// 商品区分1コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun1To
        {
            // This is the range end for product category 1. It is set independently of From.
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }



        /// <summary>
        /// 商品区分2の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun2Condition;

        /// <summary>
        /// 商品区分2の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun2Condition
        {
            // This is the internal handle on the product category 2 criterion, built with the same
            // arguments as the other product categories.
            get { return m_SyohinKubun2Condition; }
        }

        /// <summary>
        /// 商品区分2コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2
        {
            // This is the single value of product category 2, kept on its own criterion.
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分2コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }

        /// <summary>
        /// 商品区分2コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }





        /// <summary>
        /// 商品区分3の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun3Condition;

        /// <summary>
        /// 商品区分3の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun3Condition
        {
            // This is the internal handle on the product category 3 criterion, assigned only in
            // the constructor.
            get { return m_SyohinKubun3Condition; }
        }

        /// <summary>
        /// 商品区分3コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3
        {
            // This is the single value of product category 3, kept on its own criterion.
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分3コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }

        /// <summary>
        /// 商品区分3コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }

        /// <summary>
        /// 商品区分4の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun4Condition;

        /// <summary>
        /// 商品区分4の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun4Condition
        {
            // This is the internal handle on the product category 4 criterion, assigned only in
            // the constructor.
            get { return m_SyohinKubun4Condition; }
        }

        /// <summary>
        /// 商品区分4コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4
        {
            // This is the single value of product category 4, kept on its own criterion.
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分4コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }

        /// <summary>
        /// 商品区分4コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }

        /// <summary>
        /// 商品区分5の条件クラス
        /// </summary>
        private StringCondition m_SyohinKubun5Condition;

        /// <summary>
        /// 商品区分5の条件クラス
        /// </summary>
        /// <remarks>GetWhereQuery内でのみ使用すること。</remarks>
        [System.Xml.Serialization.XmlIgnore()]
        internal StringCondition SyohinKubun5Condition
        {
            // This is the internal handle on the product category 5 criterion, the last one
            // Validate checks.
            get { return m_SyohinKubun5Condition; }
        }

        /// <summary>
        /// 商品区分5コード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5
        {
            // This is the single value of product category 5, kept on its own criterion.
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }

        /// <summary>
        /// 商品区分5コード （範囲指定時の始め）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }

        /// <summary>
        /// 商品区分5コード （範囲指定時の終わり）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }

        /// <summary>
        /// 表示順区分列挙型です。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal DisplayOrderType OrderTypeEnum { get; private set; }

        /// <summary>
        /// 表示順区分です。
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public short OrderType
        {
            get
            {
                // The constructor never sets the order type, so a new instance returns 0, the
                // enum's default value, until OrderType is assigned.
                return (short)this.OrderTypeEnum;
            }
            set
            {
                // The short is widened to int and checked against the declared DisplayOrderType
                // members. For example, 99 takes the throwing branch if no member has that value.
                // Because a bad value is refused here, Validate does not check the order type.
                if (Enum.IsDefined(typeof(DisplayOrderType), (int)value) == true)
                {
                    // Only declared values reach the private setter. OrderTypeEnum therefore holds
                    // either its default or a declared member.
                    this.OrderTypeEnum = (DisplayOrderType)value;
                }
                else
                {
                    // The message combines the rejected value with a resource string naming the
                    // field. The assignment above is skipped, so the previous order type stays in
                    // place.
                    throw new TormetoIntegratedException(string.Format(TORMETO.Pelrinix.Tools.InvalidValueMessage.INVALID_ENUM_VALUE_FORMAT, value, TORMETO.Pelrinix.Aplication.ResString.RS00760));
                }
            }
        }

        /// <summary>
        /// エラーのときに、エラー内容を返します。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetInvalidMessage()
        {
            // This returns the text stored by the last Validate call. It is empty before any call
            // and after a passing call, and it holds the joined failure lines after a failing one.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterShiresakiTankaCondition()
        {
            // 得意先/仕入先コード
            this.m_ShiresakiCodeCondition = new StringCondition(13, "得意先/仕入先コード");

            // 仕入先区分1
            this.m_ShiresakiKubun1Condition = new StringCondition(6, "仕入先区分コード");

            // 仕入先区分2
            this.m_ShiresakiKubun2Condition = new StringCondition(6, "仕入先区分コード");

            // 仕入先区分3
            this.m_ShiresakiKubun3Condition = new StringCondition(6, "仕入先区分コード");

            // 仕入先区分4
            this.m_ShiresakiKubun4Condition = new StringCondition(6, "仕入先区分コード");

            // 仕入先区分5
            this.m_ShiresakiKubun5Condition = new StringCondition(6, "仕入先区分コード");

            // 商品コード
            this.m_SyohinCodeCondition = new StringCondition(13, "自社商品コード");

            // 商品区分1
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分コード");

            // 商品区分2
            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分コード");

            // 商品区分3
            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分コード");

            // 商品区分4
            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分コード");

            // 商品区分5
            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分コード");
        }

        /// <summary>
        /// クラス内の値の正当性を確認します。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Validate()
        {

            // All checks run even after a failure, and each failure adds one line here. Every
            // problem in the criteria is therefore reported at once.
            var sb = new StringBuilder();
            // The message is cleared first, so a message from an earlier failing call is not
            // returned after this call passes.
            this.m_InvalidMessage = string.Empty;

            // Each criterion validates itself and keeps its own message, which is read only after
            // a false result.
            if (this.m_ShiresakiCodeCondition.Validate() == false)
            {
                // AppendLine adds a line break after each message, so the stored text always ends
                // with a newline when Validate fails.
                sb.AppendLine(this.m_ShiresakiCodeCondition.GetInvalidMessage());
            }
            // The supplier name is checked second, between the supplier code and the supplier
            // categories. That fixes its place in the combined message.
            try
            {
                // ValidateString reports failure by throwing TormetoBEException, so the name
                // check sits in try/catch. The exception text becomes one message line, and later
                // checks still run. Any other exception type is not caught and leaves Validate.
                // The name is passed as both the first and third argument, with 16 as the length
                // limit.
                StringCondition.ValidateString(ShiresakiMei, true, ShiresakiMei, 16, "仕入先名");
            }
            catch (BaseFramework.TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
            // Supplier categories 1 through 5 follow in order, and each one adds its own line when
            // it fails.
            if (this.m_ShiresakiKubun1Condition.Validate() == false)
            {
                sb.AppendLine(this.m_ShiresakiKubun1Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun2Condition.Validate() == false)
            {
                sb.AppendLine(this.m_ShiresakiKubun2Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun3Condition.Validate() == false)
            {
                sb.AppendLine(this.m_ShiresakiKubun3Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun4Condition.Validate() == false)
            {
                sb.AppendLine(this.m_ShiresakiKubun4Condition.GetInvalidMessage());
            }
            if (this.m_ShiresakiKubun5Condition.Validate() == false)
            {
                sb.AppendLine(this.m_ShiresakiKubun5Condition.GetInvalidMessage());
            }



            // The product checks mirror the supplier checks: the code first, then the name, then
            // categories 1 through 5.
            if (this.m_SyohinCodeCondition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }
            try
            {
                // Same pattern as the supplier name. A thrown TormetoBEException becomes one
                // message line, and other exception types leave Validate. The limit passed is 16.
                StringCondition.ValidateString(SyohinMei, true, SyohinMei, 16, "商品名");
            }
            catch (BaseFramework.TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }
            // Product categories are checked last, in order from 1 to 5.
            if (this.m_SyohinKubun1Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun2Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun3Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun4Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }
            if (this.m_SyohinKubun5Condition.Validate() == false)
            {
                sb.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }



            // The test is on the builder length, not on a count of failures. A failing criterion
            // whose message is empty still adds a line break and makes the result false.
            if (0 < sb.Length)
            {
                // For example, if only the product code and product category 2 fail, the stored
                // text is those two messages in that order, each followed by a line break.
                this.m_InvalidMessage = sb.ToString();
                // A false result tells the caller to read GetInvalidMessage for the details.
                return false;
            }

            // This line is reached only when no check appended anything. The message stays empty
            // from the reset at the start.
            return true;

        }

    }
}
