/*
 * Holds a parent and child code pair used as a condition. Both setters trim trailing white space
 * and turn null into an empty string, so the stored codes are never null. SetPairCode and the
 * two-argument constructor both go through those setters. IsEmpty, IsMatch and Equals all compare
 * the stored, trimmed values.
 */
using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ビジネスエンティティ：親子コードを条件オブジェクトで扱うためのオブジェクトクラス。
	/// </summary>
	[Serializable] 
	public class BEPairCodeCondition : BusinessEntityBase, ICloneable
	{
        private string m_ParentCode = String.Empty;
        private string m_ChildCode = String.Empty;

		/// <summary>
		/// 新しいBEPairCodeConditionオブジェクトの初期化。
		/// </summary>
		public BEPairCodeCondition()
		{
		}

        /// <summary>
        /// 新しいBEPairCodeConditionオブジェクトの初期化。
        /// </summary>
        public BEPairCodeCondition(string parentCode, string childCode)
        {
            SetPairCode(parentCode, childCode);
        }

        public void SetPairCode(string parentCode, string childCode)
        {
            ParentCode = parentCode;
            ChildCode = childCode;            
        }

        #region プロパティ
        
        /// <summary>
        /// 親コード
        /// </summary>
        public string ParentCode
        {
            get { return m_ParentCode; }
            // For example, "A01  " is stored as "A01". Leading spaces are kept, so "  A01" stays
            // as it is.
            set { m_ParentCode = value != null ? value.TrimEnd(null) : String.Empty; }
        }

        /// <summary>
        /// 子コード
        /// </summary>
        public string ChildCode
        {
            get { return m_ChildCode; }
            set { m_ChildCode = value != null ? value.TrimEnd(null) : String.Empty; }
        }
        
        #endregion

        #region パブリックメソッド
        
        /// <summary>
        /// 空かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            return ((ParentCode == null || ParentCode.Length == 0) &&
                    (ChildCode == null || ChildCode.Length == 0));
        }

        /// <summary>
        /// 指定のコードが同じかどうか
        /// </summary>
        /// <param name="parentCode"></param>
        /// <param name="childCode"></param>
        /// <returns></returns>
        public bool IsMatch(string parentCode, string childCode)
        {
            // Compares the stored, trimmed codes with the raw arguments, which are not trimmed.
            // With ParentCode "A01", IsMatch("A01 ", ...) is therefore false.
            return this.ParentCode == parentCode && this.ChildCode == childCode;
        }

        #endregion

        #region オーバーライドメソッド

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                BEPairCodeCondition entity = obj as BEPairCodeCondition;
                if (entity != null)
                {
                    // Two conditions with equal parent and child codes are equal. Otherwise, the
                    // base class's Equals decides.
                    if (this.ParentCode == entity.ParentCode && this.ChildCode == entity.ChildCode)
                    {
                        return true;
                    }
                }
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The setters never store null, so this call does not throw. Equal code pairs give
            // equal hashes, which matches the Equals branch above.
            return this.m_ParentCode.GetHashCode() ^ m_ChildCode.GetHashCode();
        }


        #endregion
    }
}
