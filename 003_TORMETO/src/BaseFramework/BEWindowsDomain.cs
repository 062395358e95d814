/*
 * Models a Windows domain as a type and a name that own a collection of users, and adds a list
 * type for several domains. Assigning a user collection to WindowsUsers walks it and points each
 * user's ParentDomain back at this domain, so navigation works both ways. Each type offers
 * Validate, which stores any failure text for GetInvalidMessage. The collection's Clone builds a
 * new list from each element's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Windowsドメインのビジネスエンティティクラスです。
    /// </summary>
    [Serializable]
    public class BEWindowsDomain : BusinessEntityBase, IBusinessEntityBase, ICloneable
    {
        #region Member variables
        private WindowsDomainType m_Type;
        private string m_Name = string.Empty;
        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// ホスト PC に対して表示名を解決するための定数
        /// </summary>
        public const string ServerComputer = @"*";

        /// <summary>
        /// Null until WindowsUsers is assigned; the default constructor does not create a
        /// collection.
        /// </summary>
        private BEWindowsUserCollection m_BEWindowsUsers;
        #endregion

        /// <summary>
        /// Windowsドメインのビジネスエンティティクラスの新しいインスタンスを生成します。
        /// </summary>
        public BEWindowsDomain()
        {
        }

        /// <summary>
        /// Windowsドメインの種類とWindowsドメインの名称でWindowsドメインのビジネスエンティティクラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="type">Windowsドメインの種類</param>
        /// <param name="name">Windowsドメインの名称</param>
        public BEWindowsDomain(WindowsDomainType type, string name)
        {
            this.m_Type = type;
            // Stored as given, so a null name passes through and ToString will then return null.
            this.m_Name = name;
        }

        #region Public properties
        /// <summary>
        /// Windowsドメインの種類を取得または設定します。
        /// </summary>
        public WindowsDomainType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Windowsドメインの名称を取得または設定します。
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Windowsユーザコレクションを取得または設定します。
        /// </summary>
        /// <remarks>
        /// 親の設定も自動で行います。
        /// </remarks>
        public BEWindowsUserCollection WindowsUsers
        {
            get { return this.m_BEWindowsUsers; }
            set
            {
                // Stored before the null check, so assigning null clears the collection without
                // touching any users.
                this.m_BEWindowsUsers = value;
                if (null != this.m_BEWindowsUsers)
                {
                    // Links only the users present at this moment. Users added to the collection
                    // afterwards keep their old ParentDomain until WindowsUsers is assigned again.
                    this.m_BEWindowsUsers.SetParentDomain(this);
                }
            }
        }
        #endregion

        /// <summary>
        /// このインスタンスの Name プロパティに代入されている値を返します。
        /// </summary>
        /// <returns>成功した場合は本型の Name に代入されている文字列を返し、失敗した場合は空の文字列を返します。</returns>
        public override string ToString()
        {
            // Returns Name unchanged, so a domain with an empty name prints as an empty string.
            return this.Name;
        }

        #region Modification & Validate
        /// <summary>
        /// ビジネスエンティティ内のプロパティを検証して、検証結果を返します。
        /// </summary>
        /// <returns>検証結果</returns>
        public bool Validate()
        {
            StringBuilder sb = new StringBuilder();

            // Reset on every call so that GetInvalidMessage reflects only the latest validation.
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
    /// Windowsドメインのビジネスエンティティのコレクションクラスです。
    /// </summary>
    [Serializable]
    public class BEWindowsDomainCollection : List<BEWindowsDomain>, IBusinessEntityBase, ICloneable
    {
        #region Member variables
        /// <summary>
        /// Holds the failure text for the collection itself, separate from the messages kept by
        /// each BEWindowsDomain.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        /// <summary>
        /// Windowsドメインのビジネスエンティティのコレクションクラスの新しいインスタンスを生成します。
        /// </summary>
        public BEWindowsDomainCollection()
        {
        }

        #region Modification & Validate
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
        /// Windowsドメインのビジネスエンティティのコレクションクラスのインスタンスのコピーを生成して返します。
        /// </summary>
        /// <returns>Windowsドメインのビジネスエンティティのコレクションクラスのインスタンスのコピー</returns>
        public Object Clone()
        {
            // A new collection starts with an empty message, so validation state is not carried
            // into the copy.
            BEWindowsDomainCollection clone = new BEWindowsDomainCollection();

            foreach (BEWindowsDomain be in this)
            {
                // Each element is copied through its own Clone and cast back, and the new list
                // holds what those calls return.
                clone.Add((BEWindowsDomain)be.Clone());
            }

            return clone;
        }
    }
}
