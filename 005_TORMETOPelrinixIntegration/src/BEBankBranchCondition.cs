/*
 * Carries branch search criteria: ShitenId, KinyuKikanId and MiseBango, each paired with an
 * internal WhereQueryOperator that its setter switches from None to Equal. Validate runs three
 * field checks, each in its own try/catch so that all their failures are reported together. It
 * then applies a cross-field rule that KinyuKikanId and MiseBango must be given together or not at
 * all. The joined messages are kept for GetInvalidMessage until Validate runs again.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
#pragma warning disable 3003
    /// <summary>
    /// 支店データの検索条件エンティティです。
    /// </summary>
    [Serializable]
    public class BEBankBranchCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 支店IDの検索演算子です。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator ShitenIdOperator;

        /// <summary>
        /// 支店IDを取得・設定します。
        /// </summary>
        public int ShitenId
        {
            get { return this.m_ShitenId; }
            set
            {
                this.m_ShitenId = value;
                // Only the first assignment changes the operator, so assigning 0 still turns on an
                // Equal filter on ShitenId.
                if (this.ShitenIdOperator == WhereQueryOperator.None)
                {
                    this.ShitenIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        private int m_ShitenId;

        /// <summary>
        /// 金融機関IDの検索演算子です。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator KinyuKikanIdOperator;

        /// <summary>
        /// 金融機関IDを取得・設定します。
        /// </summary>
        public int KinyuKikanId
        {
            get { return this.m_KinyuKikanId; }
            set
            {
                this.m_KinyuKikanId = value;
                // Same rule as ShitenId: the first assignment of any value, including 0, makes the
                // operator Equal unless one is already set.
                if (this.KinyuKikanIdOperator == WhereQueryOperator.None)
                {
                    this.KinyuKikanIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        private int m_KinyuKikanId;


        /// <summary>
        /// 店番号の検索演算子です。
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator MiseBangoOperator;

        /// <summary>
        /// 店番号を取得・設定します。
        /// </summary>
        public string MiseBango
        {
            get
            {
                if (this.m_MiseBango != null)
                {
                    return this.m_MiseBango;
                }
                return string.Empty;
            }
            set
            {
                // Null becomes empty and trailing whitespace is cut, so "01  " is stored as "01".
                // A value of only spaces becomes empty, yet the operator is still set to Equal,
                // and the pair check below then treats the branch number as absent.
                this.m_MiseBango = (value ?? string.Empty).TrimEnd();
                if (this.MiseBangoOperator == WhereQueryOperator.None)
                {
                    this.MiseBangoOperator = WhereQueryOperator.Equal;
                }
            }
        }
        private string m_MiseBango = string.Empty;
        
        #endregion

        #region "IBusinessEntity メソッド"

        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// 入力チェック時に発生したエラーのメッセージ情報を取得します。
        /// </summary>
        /// <returns>メッセージ情報が返却されます。</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 各プロパティの値を入力規則に照らしてチェックする
        /// </summary>
        /// <returns>示すチェック結果</returns>
        public bool Validate()
        {
            StringBuilder messageBuffer = new StringBuilder();

            // Reset before the checks, so a successful run leaves no message from an earlier
            // failure.
            this.m_InvalidMessage = string.Empty;

            #region "支店IDのチェック"
            try
            {
                // ShitenId is passed as both value arguments with the flag true; a thrown
                // TormetoBEException becomes one message line.
                TORMETO.Pelrinix.BusinessEntity.BEBankBranch.ValidateId(this.ShitenId, true, this.ShitenId);
            }
            catch (TormetoBEException ex)
            {
                messageBuffer.AppendLine(ex.Message);
            }
            #endregion
            #region "金融機関IDのチェック"
            try
            {
                // The institution ID goes through the branch entity's ValidateBankId with the same
                // argument pattern as the branch ID check.
                TORMETO.Pelrinix.BusinessEntity.BEBankBranch.ValidateBankId(this.KinyuKikanId, true, this.KinyuKikanId);
            }
            catch (TormetoBEException ex)
            {
                messageBuffer.AppendLine(ex.Message);
            }
            #endregion
            #region "店番号のチェック"
            try
            {
                // Uses StringCondition's static helper with 3 and a display label, the same pair
                // of arguments the code conditions pass to their constructor.
                StringCondition.ValidateString(this.MiseBango, true, this.MiseBango, 3, "店番号");
            }
            catch (TormetoBEException ex)
            {
                messageBuffer.AppendLine(ex.Message);
            }
            #endregion
            
            #region "関連チェック"

            // Zero counts as no institution ID, and an empty MiseBango (including one that was all
            // spaces before trimming) counts as no branch number.
            bool hasKinyuKikanId = (0 != this.KinyuKikanId);
            bool hasMiseBango = !string.IsNullOrEmpty(this.MiseBango);
            // True when exactly one of the two is present. ID 5 with MiseBango "" fails, ID 5 with
            // "001" passes, and ID 0 with "" passes.
            if ((hasKinyuKikanId || hasMiseBango) && !(hasKinyuKikanId && hasMiseBango))
            {
                messageBuffer.AppendLine("金融機関IDと店番号はセットで指定してください。");
            }
            #endregion

            // Failure is decided by buffer length alone, so the pair-rule message and any caught
            // exception messages count the same.
            if (0 < messageBuffer.Length)
            {
                this.m_InvalidMessage = messageBuffer.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
