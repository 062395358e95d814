/*
 * Data-less marker attribute, applicable to methods only, with no behavior of its own.
 */
namespace TORMETO.BaseFramework
{
    using System;

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class WithoutCallerIdAttribute : Attribute
	{
	}
}
