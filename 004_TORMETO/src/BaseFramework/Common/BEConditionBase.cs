namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// 検索条件を格納するクラスの基底クラス。
    /// </summary>
    public class BEConditionBase : BusinessEntityBase2
    {
        /// <summary>
        /// 妥当性チェックで失敗した場合のメッセージを作成する
        /// </summary>
        /// <returns></returns>
        protected override string CreateInvalidMessage()
        {
            // Validates every public property that implements ITormetoBEValidatable, so a new
            // condition field is checked just by exposing it as a property.
            return BEValidator.CreateInvalidMessage(BEValidator.GetValidatables(this));
        }
    }
}
