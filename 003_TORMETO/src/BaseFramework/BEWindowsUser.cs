/*
 * Models a Windows user account (name, full name, description and account flags) and a list type
 * that groups users. The user's ParentDomain can only be set from within this assembly.
 * BEWindowsUserCollection.SetParentDomain sets it for every member, and BEWindowsDomain calls that
 * method when a collection is assigned to its WindowsUsers. Both types carry the Validate and
 * GetInvalidMessage pair, and the collection's Clone builds a new list from each user's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Windowsユーザのビジネスエンティティクラスです。
    /// </summary>
    [Serializable]
    public class BEWindowsUser : BusinessEntityBase, IBusinessEntityBase, ICloneable
    {
        #region Member variables
        private string m_Name = string.Empty;
        private string m_FullName = string.Empty;
        private string m_Description = string.Empty;
        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// Left at the enum's default value until set; ToString prints it with the enum's own
        /// formatting.
        /// </summary>
        private NetUserFlags m_UserFlags;

        /// <summary>
        /// 親ドメイン
        /// </summary>
        private BEWindowsDomain m_ParentDomain;
        #endregion

        /// <summary>
        /// Windowsユーザのビジネスエンティティクラスの新しいインスタンスを生成します。
        /// </summary>
        public BEWindowsUser()
        {
        }

        #region Public properties
        /// <summary>
        /// ユーザー名を取得または設定します。
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// ユーザーの正式名を取得または設定します。
        /// </summary>
        public string FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }

        /// <summary>
        /// ユーザーを説明するコメントを取得または設定します。
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        
        /// <summary>
        /// ユーザーのアカウント属性を表す情報を取得または設定します。
        /// </summary>
        public NetUserFlags UserFlags
        {
            get { return m_UserFlags; }
            set { m_UserFlags = value; }
        }

        /// <summary>
        /// 親のWindowsドメインを取得または設定します。
        /// </summary>
        public BEWindowsDomain ParentDomain
        {
            get { return this.m_ParentDomain; }
            // Internal so that code outside the assembly cannot re-parent a user; within it,
            // BEWindowsUserCollection.SetParentDomain is the caller shown here.
            internal set { this.m_ParentDomain = value; }
        }
        #endregion

        /// <summary>
        /// このインスタンスのプロパティに代入されているすべての値を返します。
        /// </summary>
        /// <returns>成功した場合は本型の各プロパティに代入されているすべての値を返し、失敗した場合は空の文字列を返します。</returns>
        public override string ToString()
        {
            // Description and ParentDomain are left out; the output has the shape Name=x,
            // FullName=y, UserFlags=z.
            return string.Format("Name={0}, FullName={1}, UserFlags={2}", this.Name, this.FullName, this.UserFlags);
        }

        #region Modification & Validate
        /// <summary>
        /// ビジネスエンティティ内のプロパティを検証して、検証結果を返します。
        /// </summary>
        /// <returns>検証結果</returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();

            // Cleared first so that a message from a previous call does not survive a later
            // successful one.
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

    /// <summary>
    /// Windowsユーザのビジネスエンティティのコレクションクラスです。
    /// </summary>
    [Serializable]
    public class BEWindowsUserCollection : List<BEWindowsUser>, IBusinessEntityBase, ICloneable
    {
        #region Member variables
        /// <summary>
        /// Kept for the list as a whole, independent of each user's own message.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        /// <summary>
        /// Windowsユーザのビジネスエンティティのコレクションクラスの新しいインスタンスを生成します。
        /// </summary>
        public BEWindowsUserCollection()
        {
        }

        #region Modification & Validate
        /// <summary>
        /// すべてのビジネスエンティティの親ドメインを登録します。
        /// </summary>
        /// <param name="beParentDomain">親ドメイン</param>
        internal void SetParentDomain(BEWindowsDomain beParentDomain)
        {
            // Overwrites ParentDomain on every member, including users that already pointed at
            // another domain; an empty collection changes nothing.
            foreach (BEWindowsUser beWindowsUser in this)
            {
                beWindowsUser.ParentDomain = beParentDomain;
            }
        }

        /// <summary>
        /// ビジネスエンティティ内のプロパティを検証して、検証結果を返します。
        /// </summary>
        /// <returns>検証結果</returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();

            m_InvalidMessage = string.Empty;

            if (0 < sb.Length)
            {
                // Set only when checks appended text to the builder; an empty builder leaves the
                // message empty and the method reports success.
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

        /// <summary>
        /// Windowsユーザのビジネスエンティティのコレクションクラスのインスタンスのコピーを生成して返します。
        /// </summary>
        /// <returns>Windowsユーザのビジネスエンティティのコレクションクラスのインスタンスのコピー</returns>
        public Object Clone()
        {
            // The copy starts with an empty message; only the elements are carried over.
            BEWindowsUserCollection clone = new BEWindowsUserCollection();

            foreach (BEWindowsUser be in this)
            {
                // The list receives whatever each user's Clone returns, cast back to
                // BEWindowsUser; a Clone result of another type would fail the cast.
                clone.Add((BEWindowsUser)be.Clone());
            }

            return clone;
        }
    }
}
