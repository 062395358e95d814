/*
 * Holds the search conditions for customer categories: one category id with its own comparison
 * operator, and a code condition that takes an exact value or a From/To range. The KubunId setter
 * turns a short into an EmsId and lets BEMasterTokuisakiKubun.ValidateKubunId decide whether it is
 * allowed. Only then does it store the id through the private enum setter, which also defaults the
 * operator. Validate checks the id and the code, collects both failure texts, and
 * GetInvalidMessage returns them.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスター得意先区分情報
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKubunCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>区分ID 内部アクセス用(enum)</summary>
        [XmlIgnore]
        internal EmsId KubunIdEnum
        {
            // The setter is private, so KubunId is the only path that changes the id.
            private set
            {
                this.m_KubunId = value;
                // Equal is applied only while the operator still holds 0, so an operator already
                // set by internal code survives a later id change.
                if (this.KubunIdOperator == 0) { this.KubunIdOperator = WhereQueryOperator.Equal; }
            }
            get { return this.m_KubunId; }
        }
        /// <summary>区分ID 外部アクセス用(int)</summary>
        public short KubunId
        {
            set
            {
                // Starting from EmsId.None means that an undefined short reaches ValidateKubunId
                // as None rather than as an unchecked cast; in this call the result is read as a
                // bool.
                EmsId _KubunId = EmsId.None;
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                {//適正値
                    _KubunId = (EmsId)value;
                }
                // When the id is rejected, the message quotes the raw short rather than the mapped
                // enum, and the stored id and operator stay as they were.
                if (!TORMETO.Pelrinix.BusinessEntity.BEMasterTokuisakiKubun.ValidateKubunId(_KubunId, false, _KubunId))
                {//適正値でないなら
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "区分ID"));
                }
                // Reached only after ValidateKubunId accepts the id.
                this.KubunIdEnum = _KubunId;
            }
            get
            {
                // Unlike BEMasterTokuisakiKubun, no set flag exists here. A new object reports the
                // starting value Tokuisaki_Kubun1, while KubunIdOperator stays 0 until KubunId is
                // assigned.
                return (short)this.KubunIdEnum;
            }
        }
        /// <summary>得意先区分コード条件情報</summary>
        private StringCondition m_TokuisakiKubunCodeCondition = null;
        /// <summary>得意先区分コード条件情報へのアクセサ</summary>
        [XmlIgnore]
        internal StringCondition TokuisakiKubunCodeCondition
        {
            // Internal code reads the code condition through this accessor; it is created in the
            // constructor with size 6.
            get { return this.m_TokuisakiKubunCodeCondition; }
        }

        #region フィールド
        /// <summary>区分IDを取得するための変数</summary>
        private EmsId m_KubunId = EmsId.Tokuisaki_Kubun1;
        /// <summary>区分IDの条件式</summary>
        [XmlIgnore]
        internal WhereQueryOperator KubunIdOperator;
        /// <summary>得意先区分コードを取得、または設定を行います。</summary>
        public string TokuisakiKubunCode
        {
            // The exact value and the From/To bounds all forward to the one condition object.
            get { return this.m_TokuisakiKubunCodeCondition.Single; }
            set { this.m_TokuisakiKubunCodeCondition.Single = value; }
        }
        /// <summary>得意先区分コード(開始)を取得、または設定を行います。</summary>
        public string TokuisakiKubunCodeFrom
        {
            get { return this.m_TokuisakiKubunCodeCondition.From; }
            set { this.m_TokuisakiKubunCodeCondition.From = value; }
        }
        /// <summary>得意先区分コード(終了)を取得、または設定を行います。</summary>
        public string TokuisakiKubunCodeTo
        {
            get { return this.m_TokuisakiKubunCodeCondition.To; }
            set { this.m_TokuisakiKubunCodeCondition.To = value; }
        }
        #endregion フィールド

        #region メソッド
        /// <summary>
        /// 不正なパラメータのメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKubunCondition()
            : base()
        {//初期化

            //サイズ、タイトル
            m_TokuisakiKubunCodeCondition = new StringCondition(6, "得意先区分コード");

        }

        /// <summary>
        /// 不正のメッセージを取得
        /// </summary>
        /// <returns>不正のメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the latest Validate call, or empty if there is none.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 各フィールドの入力値チェック
        /// </summary>
        /// <returns>true:入力値チェックに問題がない
        ///         false:入力値チェックに問題がある</returns>
        public bool Validate()
        {
            StringBuilder _strErrMsg = new StringBuilder();
            // The message is cleared first, so a passing run removes text left by an earlier
            // failure.
            this.m_InvalidMessage = string.Empty;

            // The id check runs even if KubunId was never assigned, in which case it uses the
            // starting value Tokuisaki_Kubun1.
            try
            {//区分ID
                // Here the second argument is true, and a failure is expected as a
                // TormetoBEException whose message is collected. The bool result is not used.
                TORMETO.Pelrinix.BusinessEntity.BEMasterTokuisakiKubun.ValidateKubunId(this.KubunIdEnum, true, this.KubunIdEnum);
            }
            catch (TormetoBEException err)
            {
                // Other exception types are not caught and propagate out of Validate.
                _strErrMsg.AppendLine(err.Message);
            }

            //得意先区分コード
            if (!this.m_TokuisakiKubunCodeCondition.Validate())
            {
                _strErrMsg.AppendLine(this.m_TokuisakiKubunCodeCondition.GetInvalidMessage());
            }

            // Any appended line, even one with an empty message, makes the result false.
            if (0 < _strErrMsg.Length)
            {
                this.m_InvalidMessage = _strErrMsg.ToString();
                return false;
            }

            return true;
        }

        #endregion メソッド

    }
}
