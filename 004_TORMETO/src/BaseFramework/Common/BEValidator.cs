/*
 * Reflection-based helpers that collect the validatable condition properties of an object and run
 * their Validate methods, converting each TormetoBEException into a message line. Results are
 * joined with Environment.NewLine and empty messages are dropped, so an input with no failures
 * yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// ビジネスエンティティの型指定された、
    /// オブジェクトのインスタンスの妥当性検証をサポートするユーティリティーメソッド
    /// </summary>
    public static class BEValidator
    {
        /// <summary>
        /// 指定したオブジェクトの公開プロパティから妥当性チェック可能な項目を取得します。
        /// </summary>
        /// <param name="obj">対象のオブジェクト</param>
        /// <typeparam name="T">対象のオブジェクトの型</typeparam>
        /// <returns>妥当性チェック可能な項目</returns>
        public static IEnumerable<ITormetoBEValidatable> GetValidatables<T>(T obj)
        {
            // GetType reads the runtime type, so properties declared on subclasses are included.
            // The query is deferred, so property values are read only when the result is
            // enumerated.
            return obj.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty)
                .Select(propInfo => propInfo.GetValue(obj) as ITormetoBEValidatable)
                .Where(validatable => validatable != null);
        }

        /// <summary>
        /// 各項目の妥当性チェックを行い、失敗した場合のメッセージを改行で連結して返します。
        /// </summary>
        /// <param name="validatables">妥当性チェックを行う項目</param>
        /// <returns>失敗した場合のメッセージ</returns>
        public static string CreateInvalidMessage(IEnumerable<ITormetoBEValidatable> validatables)
        {
            // Each Validate is wrapped separately, so one failure does not stop the rest. With two
            // failures A and B, the result is A, a newline, then B.
            return string.Join(Environment.NewLine, validatables.Select(validatable => CreateInvalidMessage(validatable.Validate)).
                Where(message => !string.IsNullOrEmpty(message)).ToArray());
        }

        /// <summary>
        /// 各チェック処理を実行し、失敗した場合のメッセージを改行で連結して返します。
        /// </summary>
        /// <param name="validates">チェック処理</param>
        /// <returns>失敗した場合のメッセージ</returns>
        public static string CreateInvalidMessage(params Action[] validates)
        {
            // Same joining rule as the overload above, applied to arbitrary check actions.
            return string.Join(Environment.NewLine, validates.Select(validate => CreateInvalidMessage(validate)).
                Where(message => !string.IsNullOrEmpty(message)).ToArray());
        }

        /// <summary>
        /// チェック処理を実行し、失敗した場合のメッセージを返します。
        /// </summary>
        /// <param name="validate">チェック処理</param>
        /// <returns>失敗した場合のメッセージ。成功した場合はnull</returns>
        public static string CreateInvalidMessage(Action validate)
        {
            // Only TormetoBEException is turned into a message. Any other exception reaches the
            // caller.
            try
            {
                validate();
            }
            catch (TormetoBEException ex)
            {
                return ex.Message;
            }

            // Null means success, and the joining overloads filter it out.
            return null;
        }
    }
}
