/*
 * Criteria for finding database scripts: a catalog file path, a target table, a filter string and
 * an add-in ID, all four marked with ToStringParameter. Validate performs no checks, and
 * GetInvalidMessage always returns an empty string.
 */
using System;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class BEDatabaseScriptFindCondition : BusinessEntityBase, IBusinessEntityBase
    {
        [ToStringParameter]
        public string CatalogFilePath { get; set; }

        [ToStringParameter]
        public string TargetTable { get; set; }

        [ToStringParameter]
        public string Filter { get; set; }

        [ToStringParameter]
        public string AddinId { get; set; }

        /// <summary>
        /// エンティティクラスの整合性をチェック
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// 最新の入力エラー情報を取得
        /// </summary>
        /// <returns>入力エラー情報。</returns>
        public string GetInvalidMessage()
        {
            return String.Empty;
        }

    }
}
