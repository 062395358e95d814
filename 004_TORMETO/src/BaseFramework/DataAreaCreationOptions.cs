using System;
using TORMETO.BaseFramework.Common;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ領域作成オプション
    /// </summary>
    [Flags]
    public enum DataAreaCreationOptions
    {
        /// <summary>
        /// 付加的な作成オプションは無し
        /// </summary>
        None = 0,
        /// <summary>
        /// データ領域の正常な物理領域の存在が確認できない場合に実行する。
        /// 正常に実施したかどうかの確認に使用する物理領域の存在確認対象が増える。
        /// </summary>
        DataAreaInfoNotFound = 1,
        /// <summary>
        /// データ領域のステータスが正常ではない場合でも、プロシージャーの実行を許容する。
        /// 正常に実施したかどうかの確認に使用するデータ領域のステータスジャッジ範囲が増える。
        /// </summary>
        DataAreaStatusNotHealty = 2,
        /// <summary>
        /// 最大の範囲を指定する
        /// </summary>
        All = 3,
    }
}
