using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
        /// <summary>
    /// 条件オブジェクト排他レコード情報を扱うためのDB検索条件アクセスクラス。
    /// </summary>
    public class BEExclusiveRecordCondition : BusinessEntityBase, IBusinessEntityBase, ICloneable
    {
        public BEExclusiveRecordCondition()
        {
            // Key list starts empty; TargetMultipleKey itself stays null until set.
            TargetMultipleKeyList = new List<MultipleKey>();
        }

        /// <summary>
        /// 排他レコードID。
        /// </summary>
        public Nullable<int> Id { get; set; }

        /// <summary>
        /// アプリケーションID。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// テーブル名。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 排他の判断に使うキー情報。
        /// </summary>
        public MultipleKey TargetMultipleKey { get; set; }

        /// <summary>
        /// 排他制御対象データを検索するための複数のキー情報リスト。
        /// </summary>
        public List<MultipleKey> TargetMultipleKeyList { get; set; }

        /// <summary>
        /// 登録プログラムID。
        /// </summary>
        public string ProgramId { get; set; }

        /// <summary>
        /// ユーザーID。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 端末名。
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// 一般ユーザーが他年度の排他レコードを参照できるかどうか。
        /// </summary>
        internal bool OtherVisibleForNormalUser { get; set; }

        /// <summary>
        /// システムユーザー名を設定するかどうか。
        /// </summary>
        internal bool WithUserName { get; set; }

        /// <summary>
        /// システムユーザー情報のキャッシュ。
        /// </summary>
        internal List<BECommonSystemUser> SystemUsersCache { get; set; }

        /// <summary>
        /// Always passes; message is always empty.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        public string GetInvalidMessage()
        {
            return string.Empty;
        }
    }
}
