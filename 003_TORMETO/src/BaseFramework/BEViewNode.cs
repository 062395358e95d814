/*
 * Holds one node of a display tree: an arbitrary object in Target and a list of child nodes in
 * ViewNodes, so a tree is built by adding BEViewNode instances to a parent's list. IsParent reads
 * that list to tell whether the node has children. Validate and GetInvalidMessage give the node
 * the same check-and-report pair that the other business entities here expose.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    #region BEViewNode
    /// <summary>
    /// 表示用ノードのビジネスエンティティ クラスです。
    /// </summary>
    public class BEViewNode : BusinessEntityBase, IBusinessEntityBase, ICloneable
    {
        #region Member variables
        private object m_Target;
        /// <summary>
        /// Starts as an empty list, but the ViewNodes setter can replace it with any list,
        /// including null.
        /// </summary>
        private List<BEViewNode> m_BEViewNodes = new List<BEViewNode>();
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// 表示用ノードの新しいインスタンスを生成します。
        /// </summary>
        public BEViewNode()
        {
        }

        public BEViewNode(object target)
        {
            this.m_Target = target;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// 表示ノードの実体を返します。
        /// </summary>
        public object Target
        {
            get { return this.m_Target; }
            set { this.m_Target = value; }
        }

        /// <summary>
        /// 子要素ノードを結ぶビジネスエンティティのリストを返します。
        /// </summary>
        public List<BEViewNode> ViewNodes
        {
            get { return this.m_BEViewNodes; }
            set { this.m_BEViewNodes = value; }
        }

        /// <summary>
        /// ビューノードを親に持つかどうかを判定します。
        /// </summary>
        public bool IsParent
        {
            get
            {
                // The list is null only after ViewNodes was set to null, and that case counts as
                // having no children instead of throwing.
                if (null == this.m_BEViewNodes)
                {
                    return false;
                }
                else
                {
                    return 0 < m_BEViewNodes.Count;
                }
            }
        }
        #endregion

        #region Modification & Validate
        /// <summary>
        /// ビジネスエンティティ内のプロパティを検証して、検証結果を返します。
        /// </summary>
        /// <returns>bool</returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();

            // Cleared first so that a message from an earlier call is not returned by
            // GetInvalidMessage after this one.
            m_InvalidMessage = string.Empty;

            if (0 < sb.Length)
            {
                m_InvalidMessage = sb.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// ビジネスエンティティの検証エラーメッセージを返します。
        /// </summary>
        /// <returns>検証エラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }
        #endregion
    }
    #endregion
}
