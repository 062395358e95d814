/*
 * Builds the search condition for the 得意先 basic master on two keys, 相手先ＩＤ and 相手先フラグ. Each key has
 * an internal WhereQueryOperator, hidden from XML; writing a key's value switches its operator
 * from None to Equal unless an operator was already chosen, so an operator set before the value is
 * kept. The flag is also checked against AitesakiType and kept as an enum behind a short property.
 * Validate has no checks of its own and only resets the message.
 */
using System;
using System.Text;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     得意先の基本情報マスタの検索条件のだ。
    /// </summary>
    [Serializable()]
    public class BEMasterCmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region  メンバ変数

        /// <summary>
        /// 相手先ＩＤの検索条件のバッキングフィールド
        /// </summary>
        private int m_AitesakiId;
        /// <summary>
        /// 相手先ＩＤの検索条件のオペレータ
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal WhereQueryOperator AitesakiIdOperator;
        /// <summary>
        /// 相手先フラグの検索条件のオペレータ
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal WhereQueryOperator AitesakiFlgOperator;


        /// <summary>
        /// 相手先ＩＤの単一条件
        /// </summary>
        public int AitesakiId
        {
            // Returns the stored ID whether or not AitesakiIdOperator has been set.
            get
            {
                // The backing int defaults to 0 until the setter runs.
                return m_AitesakiId;
            }
            // Storing the value and choosing the operator happen together here, so setting the ID
            // alone is enough to build an equality condition.
            set
            {
                // The value is stored first and unconditionally, even when an operator is already
                // chosen.
                m_AitesakiId = value;
                //オペレータが未設定の場合、一致条件とする
                if (AitesakiIdOperator == WhereQueryOperator.None)
                {
                    // Only replaces None; an operator such as a range that was set earlier stays
                    // in place and is applied to the new value.
                    AitesakiIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 相手先フラグのバッキング変数
        /// </summary>
        private AitesakiType m_Aitesakiflg = AitesakiType.クエリ条件用初期値;
        /// <summary>
        /// 相手先フラグのバッキングフィールド
        /// </summary>
        /// <remarks>BIから参照するのであって、BEから参照するのではないのでInternalとする</remarks>
        [XmlIgnore()]
        internal AitesakiType AitesakiFlgEnum
        {
            // Internal read of the flag as AitesakiType.
            get
            {
                // Before any write this returns the field initializer's value,
                // AitesakiType.クエリ条件用初期値.
                return m_Aitesakiflg;
            }
            // Private, so only the AitesakiFlg setter can change the flag, and it has already
            // checked the number.
            private set
            {
                // Stored before the operator check, in the same order as AitesakiId.
                m_Aitesakiflg = value;
                //オペレータが未設定の場合、一致条件とする
                if (AitesakiFlgOperator == WhereQueryOperator.None)
                {
                    // Only replaces None; the initializer on m_Aitesakiflg does not run this
                    // setter, so the operator stays at its default until a flag is written.
                    AitesakiFlgOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 相手先フラグの単一条件
        /// </summary>
        public short AitesakiFlg
        {
            // Casts the enum to short, so before any write this returns the number of
            // AitesakiType.クエリ条件用初期値.
            get { return (short)AitesakiFlgEnum; }
            // The short is widened to int and checked with Enum.IsDefined, so only a number
            // matching a named AitesakiType member reaches the private setter.
            set
            {
                //Enumに定義された値ならばEnumとして設定
                if (Enum.IsDefined(typeof(AitesakiType), (int)value))
                {
                    // Goes through the private setter, which is what sets AitesakiFlgOperator to
                    // Equal when it was None.
                    AitesakiFlgEnum = (AitesakiType)value;
                }
                else
                {
                    // A rejected number changes neither the flag nor its operator; for example 99
                    // with no matching member gives '99'は相手先フラグとして無効です。
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "相手先フラグ"));
                }
            }
        }

        /// <summary>
        /// エラーメッセージを格納する
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region  コンストラクタ

        /// <summary>
        /// 得意先の基本情報マスタの検索条件を初期化する。
        /// </summary>
        public BEMasterCmsCondition()
            : base()
        {
        }

        #endregion

        #region  public メソッド

        /// <summary>
        /// IBusinessEntityBase情報のエラーメッセージを返却する
        /// </summary>
        /// <returns>IBusinessEntityBaseデータのエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text left by the last Validate call; with no checks in Validate this is
            // always the empty string.
            return m_InvalidMessage;
        }
        /// <summary>
        /// IBusinessEntityBase情報の妥当性を確認する
        /// </summary>
        /// <returns>妥当性（問題ない場合:true、問題がある場合:false）</returns>
        public bool Validate()
        {
            // The builder is never appended to, so the error branch below cannot be taken.
            System.Text.StringBuilder strErorrMsg = new StringBuilder();

            // Clears the stored message at the start of every call.
            m_InvalidMessage = string.Empty;

            //エラーメッセージに内容があれば（エラー発生）
            if (0 < strErorrMsg.Length)
            {
                // Not reached, since nothing is appended to the builder before the length test.
                m_InvalidMessage = strErorrMsg.ToString();

                // Would report failure to the caller; with no checks appended it is not reached.
                return false;
            }
            // Every call ends here, so this condition always passes validation.
            return true;
        }

        #endregion
    }
}
