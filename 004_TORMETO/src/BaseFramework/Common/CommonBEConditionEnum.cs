/*
 * Enum search condition that replaces the base checks with EntityValidator null and enum checks on
 * each selected value.
 */
namespace TORMETO.BaseFramework.Common
{
    public class BEConditionEnum<T> : BEConditionParameter<T> where T : struct
    {
        public BEConditionEnum(string caption) : base(caption)
        {
        }

        protected override void ValidateValue(T value)
        {
            EntityValidator.CheckNull(value, Caption, value);
            EntityValidator.CheckEnum<T>(value, Caption, value);
        }
    }
}
