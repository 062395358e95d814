namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ビジネスエンティティの基本インターフェースです。
    /// </summary>
    public interface IBusinessEntityBase
    {
        /// <summary>エンティティの値が妥当かどうかを返します。</summary>
        bool Validate();

        /// <summary>妥当でない場合のメッセージを返します。</summary>
        string GetInvalidMessage();
    }
}
