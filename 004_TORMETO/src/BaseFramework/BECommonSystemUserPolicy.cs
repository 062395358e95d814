/*
 * Carries the user password policy: minimum length, validity days, lockout threshold, complexity
 * flags and mail service use, plus caption constants for listing them. CreateFromSystemInfo and
 * SetToSystemInfo copy the same five fields from and to a system info entity, so a policy can be
 * read, edited and written back. The static helpers test a password against a combination of
 * complexity flags and list display names for a flag combination.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ユーザー設定情報を表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonSystemUserPolicy : BusinessEntityBase, IBusinessEntityBase
	{
        #region プロパティ一覧表示に使用する名称
        /// <summary>
        /// パスワードの長さ
        /// </summary>
        public const string PasswordMinimumLengthCaption = "パスワードの長さ";

        /// <summary>
        /// パスワードの有効期間
        /// </summary>
        public const string PasswordAvailableDaysCaption = "パスワードの有効期間";

        /// <summary>
        /// アカウントロックのしきい値
        /// </summary>
        public const string LockoutCountCaption = "アカウントロックのしきい値";

        /// <summary>
        /// 必須パスワード文字の組み合わせ
        /// </summary>
        public const string PasswordComplexTypesCaption = "必須パスワード文字の組み合わせ";

        /// <summary>
        /// PCAメールサービス使用状況
        /// </summary>
        public const string MailServiceUseStatusCaption = "PCAメールサービス使用状況";
        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// パスワードの最小文字数
        /// </summary>
        [OperationLogDetailItem(Important = true, ConversionExplicitly = true)]
		public short PasswordMinimumLength { get; set; }

		/// <summary>
		/// パスワードの有効期限は何日間？（0:無期限）
		/// </summary>
        [OperationLogDetailItem(Important = true, ConversionExplicitly = true)]
		public short PasswordAvailableDays { get; set; }

		/// <summary>
		/// アカウントロックするログオン失敗回数
		/// </summary>
        [OperationLogDetailItem(Important = true, ConversionExplicitly = true)]
		public short LockoutCount { get; set; }

		/// <summary>
		/// パスワードの複雑さの種別
		/// </summary>
        [OperationLogDetailItem(Important = true, ConversionExplicitly = true)]
		public PasswordComplexTypes PasswordComplexTypes { get; set; }

		/// <summary>
		/// PCAメールサービスを利用するかどうか
		/// </summary>
        [OperationLogDetailItem(Important = true, ConversionExplicitly = true)]
		public MailServiceUseStatus MailServiceUseStatus { get; set; }

		#endregion

		#region パブリックメソッド

		/// <summary>
		/// エンティティを基本情報から生成する
		/// </summary>
        /// <param name="beSystemInfo">システムに関する情報エンティティ</param>
        /// <returns>システムユーザーポリシーエンティティ</returns>
        public static BECommonSystemUserPolicy CreateFromSystemInfo( BECommonSystemInfo beSystemInfo )
        {
            // The argument must be non-null. Only these five fields are read from it, and all
            // other system info stays out of the policy.
            return new BECommonSystemUserPolicy()
            {
                PasswordMinimumLength = beSystemInfo.PasswordMinimumLength,
                PasswordAvailableDays = beSystemInfo.PasswordAvailableDays,
                LockoutCount = beSystemInfo.LockoutCount,
                PasswordComplexTypes = beSystemInfo.PasswordComplexTypes,
                MailServiceUseStatus = beSystemInfo.MailServiceUseStatus
            };
        }

        /// <summary>
        /// システム情報エンティティに反映する
        /// </summary>
        /// <param name="beSystemInfo">システムに関する情報エンティティ</param>
        public void SetToSystemInfo( BECommonSystemInfo beSystemInfo )
        {
            // Writes exactly the five fields read by CreateFromSystemInfo into the given entity
            // and leaves every other field of it untouched.
            beSystemInfo.PasswordMinimumLength = this.PasswordMinimumLength;
            beSystemInfo.PasswordAvailableDays = this.PasswordAvailableDays;
            beSystemInfo.LockoutCount = this.LockoutCount;
            beSystemInfo.PasswordComplexTypes = this.PasswordComplexTypes;
            beSystemInfo.MailServiceUseStatus = this.MailServiceUseStatus;
        }

        /// <summary>
        /// パスワードの複雑さポリシーを満たすか
        /// </summary>
        /// <param name="text">チェック対象のパスワード</param>
        /// <param name="types">複雑さ種別</param>
        /// <returns>指定したパスワードはポリシーを満たす場合に true 、満たさない場合に false を返します。</returns>
        public static bool MatchPasswordComplexPolicy( string text, PasswordComplexTypes types )
        {
            // Null is rejected with a TormetoArgumentException. An empty string is allowed
            // through, and it fails any requested class check.
            if ( text == null )
            {
                throw new TormetoArgumentException( "text に null を指定できません。" );
            }

            // Each flag in types is tested independently, and the first missing class returns
            // false. The pattern matches anywhere in the text, so one uppercase letter is enough;
            // for example, with UpperLetter and Number requested, "abc1" fails here and "Abc1"
            // passes both checks.
            if ( ( types & PasswordComplexTypes.UpperLetter ) != 0 )
            {
                if ( ! Regex.IsMatch( text, "[A-Z]+" ) )
                {
                    return false;
                }
            }

            // At least one lowercase ASCII letter is required when LowerLetter is set.
            if ( ( types & PasswordComplexTypes.LowerLetter ) != 0 )
            {
                if ( ! Regex.IsMatch( text, "[a-z]+" ) )
                {
                    return false;
                }
            }

            // At least one ASCII digit is required when Number is set.
            if ( ( types & PasswordComplexTypes.Number ) != 0 )
            {
                if ( ! Regex.IsMatch( text, "[0-9]+" ) )
                {
                    return false;
                }
            }

            // At least one character from the symbol character class is required when Symbol is
            // set.
            if ( ( types & PasswordComplexTypes.Symbol ) != 0 )
            {
                if ( ! Regex.IsMatch( text, "[!-/:-@¥[-`{-~ ]+" ) )
                {
                    return false;
                }
            }

            // Reached only when every requested class was found; with no flags set, any non-null
            // text passes.
            return true;
        }

        /// <summary>
        /// パスワードの複雑さに関する名称を取得する
        /// </summary>
        /// <param name="passwordComplexTypes">パスワードの複雑さ</param>
        /// <returns>パスワードの複雑さに関する名称一覧</returns>
        public static List<string> GetPasswordComplexTypeNames( PasswordComplexTypes passwordComplexTypes )
        {
            // Each declared enum value that shares a bit with the argument adds its display text.
            // The order follows Enum.GetValues, which sorts by underlying value, and a zero
            // argument yields an empty list.
            List<string> names = new List<string>();
            foreach ( PasswordComplexTypes value in Enum.GetValues( typeof( PasswordComplexTypes ) ) )
            {
                if ( ( passwordComplexTypes & value ) != 0 )
                {
                    names.Add( Tool.GetEnumFieldText( typeof( PasswordComplexTypes ), value ) );
                }
            }

            return names;
        }
        #endregion

        #region IBusinessEntityBase の実装


        /// <summary>
        /// エンティティの妥当性を評価する
        /// </summary>
        /// <returns>妥当性を満たした場合は true を返す</returns>
        public bool Validate()
        {
            // No rule is enforced, so any policy values are accepted.
            return true;
        }

        /// <summary>
        /// エンティティクラスの評価結果に関するメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetInvalidMessage()
        {
            // Always empty, in line with Validate never failing.
            return string.Empty;
        }
        #endregion
    }
}
