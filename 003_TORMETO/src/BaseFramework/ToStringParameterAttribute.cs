/*
 * Marks a property, at most once and inherited by overrides, with an optional caption that stays
 * null when the parameterless constructor is used.
 */
namespace TORMETO.BaseFramework
{
    using System;

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class ToStringParameterAttribute : Attribute
	{
        private string m_Caption;

        public ToStringParameterAttribute()
        {
        }

		public ToStringParameterAttribute(string caption)
		{
			this.m_Caption = caption;
		}

		public string Caption
		{
			get { return this.m_Caption; }
		}
	}
}
