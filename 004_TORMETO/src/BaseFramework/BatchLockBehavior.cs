namespace TORMETO.BaseFramework
{
    /// <summary>
    /// バッチ処理でのロック動作的な設定
    /// </summary>
    public enum BatchLockBehavior
    {
        /// <summary>
        /// 特に効果なし
        /// </summary>
        None = 0,
        /// <summary>
        /// ロック済み対象を除外して処理を継続する前提で実行した有無を見る
        /// </summary>
        DetectRepeatedLocks = 1,
        /// <summary>
        /// 範囲指定や集合的な指定による実行と伝えて拡大解釈されたロックを実施する
        /// </summary>
        ExpandLocks = 2,

    }
}
