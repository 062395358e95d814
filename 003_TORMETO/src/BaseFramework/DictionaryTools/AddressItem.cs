/*
 * Holds one postal address entry: zip code, prefecture and city names in kanji and kana. Full city
 * names are set through CityFullName and CityKanaFullName, whose setters also derive the short
 * City and CityKana by cutting off a trailing parenthesized phrase. When NotExist and
 * NotExistEnabled are both true, all four city getters append a fixed phrase. ToString formats the
 * zip code and full place name as one fixed-width line.
 */
using System;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 住所情報項目を表すクラス
    /// </summary>
    public sealed class AddressItem
    {
        private string m_ZipCode;
        private string m_Pref;
        private string m_PrefKana;
        private string m_City;      // 市区町村
        private string m_CityFullName;
        private string m_CityKana;  // 市区町村カナ
        private string m_CityKanaFullName;
        /// <summary>
        /// The suffix appears only when both flags are true: NotExist is set internally from the
        /// data, NotExistEnabled by the caller.
        /// </summary>
        private bool m_NotExist;
        private bool m_NotExistEnabled;

        internal AddressItem() { }

        /// <summary>
        /// 郵便番号を取得します。
        /// </summary>
        public string ZipCode
        {
            get { return m_ZipCode; }
            internal set { m_ZipCode = value; }
        }

        /// <summary>
        /// 都道府県名を取得します。
        /// </summary>
        public string Pref
        {
            get { return m_Pref; }
            internal set { m_Pref = value; }
        }

        /// <summary>
        /// 都道府県名カナを取得します。
        /// </summary>
        public string PrefKana
        {
            get { return m_PrefKana; }
            internal set { m_PrefKana = value; }
        }

        /// <summary>
        /// 市区町村名を取得します。
        /// </summary>
        public string City
        {
            get
            {
                // m_City has no setter of its own; it is filled only by the CityFullName setter
                // and stays null until that runs.
                if (NotExistEnabled && NotExist)
                {
                    return m_City + DefineNotExist.City;
                }

                return m_City;
            }
        }

        /// <summary>
        /// 市区町村名（略名が“以下に掲載がない場合”の場合は、
        /// 正式名称（“その他”が付く場合は、“その他”を付けた名称））を取得します。
        /// </summary>
        public string CityFullName
        {
            get
            {
                if (NotExistEnabled && NotExist)
                {
                    return m_CityFullName + DefineNotExist.City;
                }

                return m_CityFullName;
            }
            internal set
            {
                m_CityFullName = value;
                // The short name is derived once at set time, using full-width parentheses; the
                // flags later change only what the getters append, not the stored values.
                m_City = RemoveCityEndPhraase(value);
            }
        }

        /// <summary>
        /// 市区町村名カナを取得します。
        /// </summary>
        public string CityKana
        {
            get
            {
                if (NotExistEnabled && NotExist)
                {
                    return m_CityKana + DefineNotExist.CityKana;
                }

                return m_CityKana;
            }
        }

        /// <summary>
        /// 市区町村カナ（略名が“以下に掲載がない場合”の場合は、
        /// 正式名称（“その他”が付く場合は、“その他”を付けた名称））を取得します。
        /// </summary>
        public string CityKanaFullName
        {
            get
            {
                if (NotExistEnabled && NotExist)
                {
                    return m_CityKanaFullName + DefineNotExist.CityKana;
                }

                return m_CityKanaFullName;
            }
            internal set
            {
                m_CityKanaFullName = value;
                // Same as CityFullName, but the kana form is cut at half-width parentheses.
                m_CityKana = RemoveCityKanaEndPhraase(value);
            }
        }

        /// <summary>
        /// “以下に掲載がない場合”かどうかを取得します。
        /// </summary>
        public bool NotExist
        {
            get { return m_NotExist; }
            internal set
            {
                if (m_NotExist != value)
                {
                    m_NotExist = value;
                }
            }
        }

        /// <summary>
        /// “以下に掲載がない場合”の有効・無効を取得、または設定します。
        /// </summary>
        public bool NotExistEnabled
        {
            get { return m_NotExistEnabled; }
            set { m_NotExistEnabled = value; }
        }

        /// <summary>
        /// <see cref="DictionaryTools.AddressItem" />オブジェクトの値を文字列に変換
        /// します。
        /// </summary>
        public override string ToString()
        {
            // ZipCode, Pref and CityFullName must be non-null here, since Trim is called on each.
            var _Zip = ZipCode.Trim();
            var _City = Pref.Trim() + CityFullName.Trim();

            StringBuilder _Builder = new StringBuilder();
            // Pads the zip code to 9 characters; "100-0001" (8 characters) gets one space. A
            // trimmed zip code longer than 9 makes the count negative and the string constructor
            // throws.
            _Builder.Append(_Zip + new string(' ', 9 - _Zip.Length));
            _Builder.Append(_City);

            return _Builder.ToString();
        }

        #region プライベートメソッド

        /// <summary>
        /// 市区町村名の末尾の定型句を削除する
        /// </summary>
        /// <param name="city">変換対象文字列。</param>
        /// <returns>末尾の定型句。</returns>
        private string RemoveCityEndPhraase(string city)
        {
            return RemoveEndPhraase(city, "（", "）");
        }

        /// <summary>
        /// 市区町村名カナの末尾の定型句を削除する
        /// </summary>
        /// <param name="city">変換対象文字列。</param>
        /// <returns>末尾の定型句。</returns>
        private string RemoveCityKanaEndPhraase(string city)
        {
            return RemoveEndPhraase(city, "(", ")");
        }

        /// <summary>
        /// 末尾の定型句を削除する
        /// </summary>
        /// <param name="target">変換対象文字列。</param>
        /// <param name="start">定型句開始文字列。</param>
        /// <param name="end">定型句末尾文字列。</param>
        /// <returns>末尾の定型句</returns>
        private string RemoveEndPhraase(string target, string start, string end)
        {
            // Only a string ending with the closing mark is cut, at the first opening mark, and
            // only if that mark is not at index 0. Example: "Ａ市（Ｂ）" becomes "Ａ市", while "（Ｂ）" and
            // "Ａ市" stay whole. A null target throws on EndsWith.
            if (target.EndsWith(end))
            {
                int IDX = target.IndexOf(start);
                if (0 < IDX)
                {
                    target = target.Substring(0, IDX);
                }
            }

            return target;
        }

        #endregion

        /// <summary>
        /// 「以下に掲載がない場合」に関する定数を定義します。
        /// </summary>
        private static class DefineNotExist
        {
            /// <summary>
            /// Appended directly, with no separator, to the kanji city names; the kana getters use
            /// CityKana below instead.
            /// </summary>
            internal const string City = "以下に掲載がない場合";
            internal const string CityKana = "ｲｶﾆｹｲｻｲｶﾞﾅｲﾊﾞｱｲ";
        }
    }
}
