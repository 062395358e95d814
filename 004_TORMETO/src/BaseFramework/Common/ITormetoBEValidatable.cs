namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// 汎用的なビジネスエンティティの検証メソッドを表します。
    /// </summary>
    /// <remarks>
    /// Validate の中身で各エンティティのプロパティの内容をチェックして妥当性ではない場合は
    /// エラーをスローしてください
    /// </remarks>
    public interface ITormetoBEValidatable
    {
        /// <summary>
        /// ビジネスエンティティの入力内容の妥当性チェックを行います。
        /// </summary>
        void Validate();
    }
}
