/*
 * Holds the outcome of an integrated call: a status, an error code and message taken from a
 * business result only on failure, a business value, and a set of headers. Headers are keyed by
 * lower-cased name with the original name kept beside the value, so lookups ignore case while
 * GetHeaders returns names as last added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORMETO.ApplicationIntegration
{
	[Serializable]
    public class IntegratedResult : IIntegratedResult, _IIntegratedResult42, _IIntegratedResult10
	{
        public IntegratedStatus Status { get; set; }
        public String ErrorCode { get; set; }
        public String ErrorMessage { get; set; }
        public String BusinessValue { get; set; }

        /// <summary>
        /// Casts the status by underlying value and clears the error fields first, so a reused
        /// instance keeps no earlier failure's code or message.
        /// </summary>
        public void FromBusinessResult(TORMETO.BaseFramework.BusinessResult result)
        {
            Status = (IntegratedStatus)result.Status;
            ErrorCode = null;
            ErrorMessage = null;
            if (Status == IntegratedStatus.Failure)
            {
                ErrorCode = result.ErrorCode;
                ErrorMessage = result.ErrorMessage;
            }
        }

        #region ヘッダー-

        /// <summary>
        /// Example: adding "Content-Id" then "CONTENT-ID" leaves one entry keyed "content-id" whose
        /// tuple holds "CONTENT-ID" and the second value.
        /// </summary>
        [OptionalField]
        private Dictionary<String, Tuple<String, String>> m_Headers = new Dictionary<String, Tuple<String, String>>();

        /// <summary>
        /// Field initializers do not run during deserialization, so a stream lacking this optional
        /// field would otherwise leave m_Headers null.
        /// </summary>
        [OnDeserializing]
        private void InitializeDefaultOnDeserializing(StreamingContext sc)
        {
            m_Headers = new Dictionary<String, Tuple<String, String>>();
        }

        public Boolean ContainsHeader(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            return m_Headers.ContainsKey(name.ToLower());
        }

        public String GetHeaderValue(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            Tuple<String, String> item;
            // Any casing of a stored name is found; a missing name throws instead of returning
            // null, so check ContainsHeader first when absence is expected.
            if (!m_Headers.TryGetValue(name.ToLower(), out item))
            {
                throw new TormetoIntegratedException("指定した名前 '" + name + "' のヘッダーは存在しません。");
            }

            return item.Item2;
        }

        internal Dictionary<String, String> GetHeaders()
        {
            // Keys cannot collide here because names equal ignoring case already share one entry.
            return m_Headers.Values.ToDictionary(x => x.Item1, x => x.Item2);
        }

        public void AddHeaderValue(String name, String value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // Names must start with a letter followed by letters, digits or hyphens: "X-Id2"
            // passes, "2X" and "X_Id" fail.
            Int32 lengthOfName = 32;
            Int32 lengthOfValue = 256;

            // ヘッダー名のチェック
            if (!Regex.IsMatch(name, @"^[a-zA-Z]+[a-zA-Z0-9-]*$"))
            {
                throw new ArgumentException("ヘッダーの名前に使用できる文字は、英・数およびハイフン（-）で、先頭は英のみです。");
            }
            else if (lengthOfName < name.Length)
            {
                throw new ArgumentException(String.Format("ヘッダー名の長さが {0} を超えています。", lengthOfName));
            }

            // ヘッダー値のチェック
            if (value != null)
            {
                // A null value skips these checks and is stored as null. The newline test is
                // needed because $ also matches before a final newline, so "abc\n" would pass the
                // pattern alone.
                if (!Regex.IsMatch(value, @"^[ -~]*$")
                    || value.Contains('\n'))
                {
                    throw new ArgumentException("ヘッダーの値に使用できる文字は、印字可能な ASCII のみです。");
                }
                else if (lengthOfValue < value?.Length)
                {
                    throw new ArgumentException(String.Format("ヘッダー値の長さが {0} を超えています。", lengthOfValue));
                }
            }

            //値を保存。
            //ディクショナリでは大文字小文字が区別されるので大文字小文字を区別しない値の場合は小文字化した値で登録。
            m_Headers[name.ToLower()] = Tuple.Create<String, String>(name, value);
        }
        #endregion
    }
}
