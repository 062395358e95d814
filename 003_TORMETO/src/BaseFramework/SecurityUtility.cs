/*
 * Turns an application ID and a date into an eight-character string, and checks whether a date
 * lies within a week of today. The static constructor fills six per-digit tables (year, month and
 * day, each in an odd and an even set) from Tool._fuscated, and it builds a 62-character alphabet.
 * FromDate takes one table per digit of the date, choosing the set by the date's parity. It then
 * rotates each chosen character through the alphabet by an amount taken from the CRC-32 of the
 * application ID. Nothing writes to the tables after the static constructor, so all calls share
 * them without further setup.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>日付から認証用の文字列を扱うクラス。</summary>
    /// <remarks>
    /// 文字のシフト位置は、アプリケーション ID のCRCの値 mod 10 から取得
    /// </remarks>
    public static class SecurityUtility
    {
        #region 定数宣言

        #region パブリック定数宣言

        #endregion

        #region プライベート定数宣言

        /// <summary>年のデコードテーブル生成用のキー。</summary>
        private const int YearKey = 'y';
        /// <summary>月のデコードテーブル生成用のキー。</summary>
        private const int MonthKey = 'm';
        /// <summary>日のデコードテーブル生成用のキー。</summary>
        private const int DayKey = 'd';

        #endregion

        #endregion

        #region メンバ変数宣言

        #region パブリックメンバ変数宣言

        #endregion

        #region プライベートメンバ変数宣言

        /// <summary>
        /// Keys are digit positions within a field, and each value is indexed by a digit 0–9, so
        /// every array must hold at least ten characters.
        /// </summary>
        private static readonly Dictionary<int, char[]> s_YOdd;
        private static readonly Dictionary<int, char[]> s_YEven;
        private static readonly Dictionary<int, char[]> s_MOdd;
        private static readonly Dictionary<int, char[]> s_MEven;
        private static readonly Dictionary<int, char[]> s_DOdd;
        private static readonly Dictionary<int, char[]> s_DEven;
        /// <summary>
        /// Rotation alphabet of 62 characters in the order 0–9, A–Z, a–z; ShiftChar relies on this
        /// order for wrapping.
        /// </summary>
        private static readonly List<char> s_ValidChars;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>静的コンストラクタ</summary>
        static SecurityUtility()
        {
            s_YOdd = new Dictionary<int, char[]>();
            s_YEven = new Dictionary<int, char[]>();
            s_MOdd = new Dictionary<int, char[]>();
            s_MEven = new Dictionary<int, char[]>();
            s_DOdd = new Dictionary<int, char[]>();
            s_DEven = new Dictionary<int, char[]>();

            s_ValidChars = new List<char>();

            #region デコードテーブルの作成

            // Keys 1 to 4 serve the four year digits, and keys 1 to 2 below serve the month and
            // the day digits, matching the reads in FromDate.
            for (int i = 1; i <= 4; ++i)
            {
                s_YOdd[i] = Tool._fuscated(i, YearKey, false).ToCharArray();
                s_YEven[i] = Tool._fuscated(i, YearKey, true).ToCharArray();
            }
            for (int i = 1; i <= 2; ++i)
            {
                s_MOdd[i] = Tool._fuscated(i, MonthKey, false).ToCharArray();
                s_MEven[i] = Tool._fuscated(i, MonthKey, true).ToCharArray();
            }
            for (int i = 1; i <= 2; ++i)
            {
                s_DOdd[i] = Tool._fuscated(i, DayKey, false).ToCharArray();
                s_DEven[i] = Tool._fuscated(i, DayKey, true).ToCharArray();
            }

            #endregion

            #region シフト先の文字を取得するための文字群を作成

            for (char c = '0'; c <= '9'; ++c)
            {
                s_ValidChars.Add(c);
            }

            for (char c = 'A'; c <= 'Z'; ++c)
            {
                s_ValidChars.Add(c);
            }

            for (char c = 'a'; c <= 'z'; ++c)
            {
                s_ValidChars.Add(c);
            }

            #endregion
        }

        #endregion

        #region デストラクタ

        #endregion

        #region メソッド

        #region パブリックメソッド

        /// <summary>
        /// 日付からハッシュ文字列を取得します。
        /// （帳票の印刷日付から取得した文字列が都度変わるために無理やり実装）
        /// </summary>
        /// <param name="appId">アプリケーション ID。</param>
        /// <param name="date">帳票印刷日等。</param>
        /// <returns>ハッシュ文字列。引数が無効な場合は null。</returns>
        public static string FromDate(string appId, IntDate date)
        {
            // An empty appId or a date that IntDate.Validate rejects returns null, not an
            // exception.
            if (string.IsNullOrEmpty(appId) || !IntDate.Validate((int)date))
            {
                return null;
            }

            int i = (int)date;

            // D8 zero-pads to eight digits; any value whose text is not exactly eight characters
            // is turned away by the length check.
            string input = string.Format("{0:D8}", i);

            if (input.Length != 8)
            {
                return null;
            }

            // The parity of the whole number, which is the parity of its last digit, picks one
            // table set for all eight positions.
            bool isEven = i % 2 == 0;      // 偶数ならtrue

            Dictionary<int, char[]> yLookup =
                isEven ? s_YEven : s_YOdd;
            Dictionary<int, char[]> mLookup =
                isEven ? s_MEven : s_MOdd;
            Dictionary<int, char[]> dLookup =
                isEven ? s_DEven : s_DOdd;

            Dictionary<int, char[]> lookup = new Dictionary<int, char[]>();

            int idx = 0;

            // Positions 0–3 read the year tables from key 4 down to key 1, positions 4–5 the month
            // tables and 6–7 the day tables.
            lookup[idx++] = yLookup[4];
            lookup[idx++] = yLookup[3];
            lookup[idx++] = yLookup[2];
            lookup[idx++] = yLookup[1];
            lookup[idx++] = mLookup[2];
            lookup[idx++] = mLookup[1];
            lookup[idx++] = dLookup[2];
            lookup[idx++] = dLookup[1];

            StringBuilder sb = new StringBuilder();

            // 偶奇の2つのパターンでそれぞれ 10 通りの文字列を生成

            int shift = Math.Abs(Tool.ComputeCrc32Checksum(appId)) % 10;

            // shift is in 0–9 and depends only on appId, so the same appId and date always give
            // the same string.
            for (int x = 0; x < 8; ++x)
            {
                char[] target = lookup[x];
                // The digit becomes the table index; for example, with input "20240315" (odd),
                // position 0 reads s_YOdd[4][2] and position 7 reads s_DOdd[1][5].
                int index = int.Parse(input[x].ToString());
                sb.Append(ShiftChar(target[index], shift));
            }

            return sb.ToString();
        }

        /// <summary>指定した文字をシフトします。</summary>
        private static char ShiftChar(char c, int shift)
        {
            // Lookup is a linear search over the 62 characters.
            int index = s_ValidChars.IndexOf(c);

            if (0 <= index)
            {
                index += shift;
                // Wraps around the alphabet: 'z' at index 61 with shift 3 gives 64 % 62 = 2, which
                // is '2'.
                index %= s_ValidChars.Count;
            }
            else
            {
                // 範囲外の文字の時はリターン
                return c;
            }

            return s_ValidChars[index];
        }

        /// <summary>指定された日付が今日から前後7日以内かどうかチェックします。</summary>
        /// <param name="date">日付</param>
        /// <returns>有効ならtrue</returns>
        public static bool ValidateDateRange(IntDate date)
        {
            // Invalid dates are rejected before any comparison with today.
            if (!IntDate.Validate((int)date))
            {
                return false;
            }

            IntDate min = IntDate.Today.AddDays(-7);    // 7日前
            IntDate max = IntDate.Today.AddDays(7);     // 7日後

            // Both bounds are inclusive, so a date exactly seven days before or after today
            // passes.
            if (date < min || max < date)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region プライベートメソッド

        #endregion

        #endregion

        #region イベント

        #endregion

        #region デリゲート

        #endregion
    }
}
