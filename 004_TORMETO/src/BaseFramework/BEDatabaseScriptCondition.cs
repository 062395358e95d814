/*
 * Options for running a database script: the file, target table and behavior, the automatic ID and
 * application-ID switches, referenced tables mapped to integers, extra options, and an add-in with
 * its script directory. IsAddin is derived from AddinId rather than stored. Validate always
 * passes, and GetInvalidMessage always returns an empty string.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class BEDatabaseScriptCondition : BusinessEntityBase, IBusinessEntityBase
    {
        [ToStringParameter]
        public string FileName { get; set; }

        [ToStringParameter]
        public string TargetTable { get; set; }

        [ToStringParameter]
        public DatabaseScriptBehavior Behavior { get; set; }

        public bool AutoNewId { get; set; }

        public Dictionary<string, int> RefTargetTables { get; set; }

        public bool AutoAppId { get; set; }

        /// <summary>
        /// データベーススクリプトのオプション
        /// </summary>
        public DatabaseScriptOptions Options { get; set; }

        /// <summary>
        /// アドインのID
        /// </summary>
        [ToStringParameter]
        public string AddinId { get; set; }

        /// <summary>
        /// アドイン用データ登録SQLファイルが格納されているディレクトリパス
        /// </summary>
        public string AddinScriptDirectory { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEDatabaseScriptCondition()
        {
            // Starts as an empty dictionary so entries can be added without a null check. Keys use
            // the default string comparer, which is ordinal and case-sensitive.
            RefTargetTables = new Dictionary<string, int>();
        }

        /// <summary>
        /// アドイン使用状態の取得
        /// 本アプリのスクリプトなら false、アドインスクリプトなら true
        /// </summary>
        public bool IsAddin
        {
            get
            {
                // True for any non-empty AddinId: "X" gives true, while null or "" gives false. A
                // value of spaces counts as set.
                return !String.IsNullOrEmpty(this.AddinId);
            }
        }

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
