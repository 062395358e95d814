/*
 * Checks an IntDate: an empty one passes, a zero month or day throws ArgumentException, and
 * otherwise it returns true, so it never returns false.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	
	using TORMETO.BaseFramework;

	internal static class ValidateTool
	{
		public static bool ValidateIntDate(IntDate intDate)
		{
			if (intDate.IsEmpty())
				return true;

			int month = intDate.Month, day = intDate.Day;
			if (month == 0 || day == 0) {
				int intDateValue = intDate;
				throw new ArgumentException(string.Format("指定した値 {0} は、日付の形式として正しくありません。",intDateValue), "date");
			}
			return true;
		}
	}
}
