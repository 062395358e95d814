/*
 * Carries search criteria for project master lookups. The project code is held in a
 * StringCondition as a single value or a range. The project name is trimmed and defaults to a
 * forward-match operator, and the usage flag defaults to an equality operator. Validate checks the
 * code and name, joins any failures into one message and returns false; GetInvalidMessage hands
 * back what the last call stored.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Text;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    [Serializable]

    public class BEMasterProjectCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region Class

        private StringCondition m_ProCodeCondition;

        private string m_ProMei = string.Empty;

        [XmlIgnore]
        internal WhereQueryOperator ProMeiOperator;

        /// <summary>
        /// Starts as the zero value of PermissionType, and ShiyoKubunOperator stays None until
        /// ShiyoKubun is assigned, so an unassigned flag carries no operator.
        /// </summary>
        private PermissionType m_ShiyoKubun;

        [XmlIgnore]
        internal WhereQueryOperator ShiyoKubunOperator;

        #endregion

        #region Property

        [XmlIgnore]
        internal StringCondition ProCodeCondition
        {
            get { return m_ProCodeCondition; }

        }

        public string ProCode
        {
            get { return m_ProCodeCondition.Single; }
            set { m_ProCodeCondition.Single = value; }
        }

        public string ProCodeFrom
        {
            get { return m_ProCodeCondition.From; }
            set { m_ProCodeCondition.From = value; }
        }

        public string ProCodeTo
        {
            get { return m_ProCodeCondition.To; }
            set { m_ProCodeCondition.To = value; }
        }

        public string ProMei
        {
            get
            {
                return m_ProMei ?? string.Empty;
            }
            set
            {
                // Null 置き換え + 右トリム
                m_ProMei = (value ?? string.Empty).TrimEnd();
                // 演算子の指定が無い場合は「前方一致」
                if (this.ProMeiOperator == WhereQueryOperator.None)
                {
                    // Any assignment, even of an empty name, moves the operator from None to
                    // LikeMatchForward.
                    this.ProMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        [XmlIgnore]
        internal PermissionType ShiyoKubunEnum
        {
            get { return m_ShiyoKubun; }
            // Private, so a value reaches here only through ShiyoKubun, which has already checked
            // it with IsDefined.
            private set
            {
                m_ShiyoKubun = value;
                // ２つ以上の値を取る物には処理を入れない
                if (this.ShiyoKubunOperator == WhereQueryOperator.None)
                {
                    // Equal is chosen only when no operator is set yet; an operator set beforehand
                    // is kept.
                    this.ShiyoKubunOperator = WhereQueryOperator.Equal;
                }
            }

        }

        public short ShiyoKubun
        {
            get
            {
                return (short)ShiyoKubunEnum;
            }
            set
            {
                if (System.Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        #endregion

        #region Field

        /// <summary>
        /// 入力された抽出条件が不正だった時のメッセージを保持するフィールド
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region Constructor
        public BEMasterProjectCondition()
        {
            // The condition must exist before any ProCode wrapper is used, since all three
            // delegate to it.
            m_ProCodeCondition = new StringCondition(16, "プロジェクトコード");
        }
            #endregion

        #region Method

        /// <summary>
        /// 妥当性検証メッセージを取得
        /// </summary>
        /// <returns>TORMETO10番台メソッドに指定する事を前提に作ったエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// ビジネスエンティティの内容の妥当性の検証
        /// </summary>
        /// <returns>妥当性が確認された場合は <c>True</c>、それ以外の場合は <c>False</c></returns>
        public bool Validate()
        {
            // Local to each call, so messages from an earlier Validate never carry over.
            StringBuilder invalidMsg = new StringBuilder();

            // まずはメッセージを初期化
            this.m_InvalidMessage = string.Empty;

            // プロジェクトコードのチェック(Nulll許可)
            if (!m_ProCodeCondition.Validate())
            {
                invalidMsg.AppendLine(m_ProCodeCondition.GetInvalidMessage());
            }

            // プロジェクト名称の存在チェック
            try
            {
                // A TormetoBEException from this call becomes one message line; other exception
                // types are not caught.
                StringCondition.ValidateString(ProMei, true, ProMei, 16, "プロジェクト名称");
            }
            catch (TormetoBEException pbe)
            {
                invalidMsg.AppendLine(pbe.Message);
            }

            // ShiyoKubun has no check here; undefined codes are rejected by its setter instead.
            if (0 < invalidMsg.Length)
            {
                this.m_InvalidMessage = invalidMsg.ToString();
                // The stored message keeps a trailing line break from AppendLine.
                return false;
            }

            return true;
        }

        #endregion

    }
}
