using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 顧客の契約情報を表すビジネスエンティティクラスです。
    /// </summary>
    /// <seealso cref="BECommonCustomerAuth.Create"/>
    [Serializable]
    public class BECommonCustomerContract : BusinessEntityBase
    {
        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーション別名
        /// </summary>
        [ToStringParameter]
        public string Alias { get; set; }

        /// <summary>
        /// モジュール名
        /// </summary>
        [ToStringParameter]
        public string Module { get; set; }

        /// <summary>
        /// シリアル番号
        /// </summary>
        [ToStringParameter]
        public string SerialNo { get; set; }

        /// <summary>
        /// 契約者の電話番号
        /// </summary>
        [ToStringParameter]
        public string Tel { get; set; }
    }
}
