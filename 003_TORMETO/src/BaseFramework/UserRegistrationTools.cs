/*
 * Generates, stores and checks the keys of a request-and-registration scheme built on 10-digit
 * request keys. A request key spreads the two characters of a product code over four of its digits
 * and adds a check digit. GenerateRequestKey builds such a key from five random digits,
 * AnalyzeProductCode recovers the product code and verifies the check digit, and GenerateRegistKey
 * derives a registration key that ValidateRegistKey compares with input. GenerateOrGetRequestKey
 * keeps one request key per product in a common profile, saved through the XOR encoding of
 * DecimalToHexa and read back through HexaToDecimal.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ユーザー登録を管理します。
	/// </summary>
	public static class UserRegistrationTools
	{
		//レジストリキー暗号化用文字列
		private const string m_RegChars = "PR3KW6H8ACF4JYX75ZS2";

		//仮キー用にラストのバージョンから作った
		private const string m_TempChar = "DKLX32VR75Z6HJ4ME81YACNPTS9GWF";

		//リクエストキーの桁数(固定10桁)
		private const int m_RequestKeyLength = 10;

		//暗号化登録キーの文字数
		private const int m_TempCodeLength = 40;

		/// <summary>
		/// 登録コード(プロファイル未登録時は5種類を一括新規取得）
		/// </summary>
		/// <param name="appId">アプリケーションID</param>
		/// <param name="productCode">プロダクトコード（アプリケーションIDのサブ的な２桁の値）※逆引き判定も可</param>
		/// <returns>リクエストキー</returns>
		public static string GenerateOrGetRequestKey(string appId, string productCode)
		{

			// Product codes must be exactly two characters, because the key arithmetic and the XOR
			// encoding each use productCode[0] and productCode[1].
			if (productCode.Length != 2)
				return String.Empty;

			//製品毎に共通フォルダに作成されているプロファイルから読み込む
			string reqKey = LoadCommonProfile(appId, productCode);

			//プロファイルに登録されている場合は その値から転換
			if (!string.IsNullOrEmpty(reqKey))
			{
				// A stored key is decoded, not regenerated, so one product in one common profile
				// keeps returning the same request key across calls.
				return HexaToDecimal(reqKey, productCode);
			}

			//リクエストキー取得
			string reqKeyGet = GenerateRequestKey(productCode);

			//取得したリクエストキーから16進数（暗号化）と保存
			reqKey = DecimalToHexa(reqKeyGet, productCode);

			// The hex form is saved, but the caller gets the plain 10-digit form, the same form
			// that the decode branch above returns.
			SaveCommonProfile(reqKey, appId, productCode);

			//プロファイル未登録してたので 取得したリクエストキーを返す            
			return reqKeyGet;
		}

		/// <summary>
		/// リクエストキーを取得する場合は登録情報考慮するためロジック
		/// </summary>
		/// <param name="appId">アプリケーションID</param>
		/// <param name="productCode">プロダクトコード</param>
		/// <returns>保存されている暗号化リクエストキー</returns>
		private static string LoadCommonProfile(string appId, string productCode)
		{
			string ret = string.Empty;
			using (ProfileSettings profile = ProfileSettings.CreateCommonProfile(appId))
			{
				// The entry key joins the product code with ProfileDef.Entry, so product 'AB'
				// reads entry 'ABValue' in section 'RequestKey'; an empty string is the fallback
				// for a missing entry.
				ret = profile.Sections[ProfileDef.Section].Entries[productCode + ProfileDef.Entry].GetString(string.Empty);
			}
			return ret;
		}

		/// <summary>
		/// リクエストキーを取得する場合は登録情報考慮するためロジック
		/// </summary>
		/// <param name="reqKey">暗号化リクエストキー</param>
		/// <param name="appId">アプリケーションID</param>
		/// <param name="productCode">プロダクトコード</param>
		private static void SaveCommonProfile(string reqKey, string appId, string productCode)
		{
			//以下プロファイルに保存ロジック
			using (ProfileSettings profile = ProfileSettings.CreateCommonProfile(appId))
			{
				profile.Sections[ProfileDef.Section].Entries[productCode + ProfileDef.Entry].SetString(reqKey);
				// Save runs inside the using block, so the value is written before the profile is
				// disposed.
				profile.Save();
			}
		}

		/// <summary>
		/// 登録キーの整合性を検証する。
		/// </summary>
		/// <param name="inputKey">入力登録キー</param>
		/// <param name="requestKey">リクエストキー</param>
		/// <returns>登録キーの整合性チェック結果</returns>
		public static bool ValidateRegistKey(string inputKey, string requestKey)
		{
			string strWk = GenerateRegistKey(requestKey);
			// The registration key is recomputed from the request key and compared with ordinal,
			// case-sensitive equality, so the input must match character for character.
			return inputKey == strWk;
		}

		/// <summary>
		/// リクエストキーから製品コードの抽出する。
		/// </summary>
		/// <param name="requestKey">製品コード抽出元のリクエストキー</param>
		/// <returns>製品コード（整合性が取れない場合は空文字）</returns>
		public static string AnalyzeProductCode(string requestKey)
		{
			int[] productChars = new int[2];
			int[] targetWk = new int[m_RequestKeyLength];
			int wk;

			for (int i = 0; i < m_RequestKeyLength; i++)
			{
				// The request key needs at least 10 characters, each a single decimal digit, or
				// Substring or Int32.Parse throws.
				targetWk[i] = Int32.Parse(requestKey.Substring(i, 1));
			}


			wk = 0;
			wk = ((targetWk[4] + m_RequestKeyLength) - targetWk[8]) % m_RequestKeyLength;
			// Undoes the split in GenerateRequestKey: the tens come from digits 4 and 8, the units
			// from digits 2 and 6, and 20 is added back. For product character 'B' (66) with
			// random digit 6 = 3, the sum 3 + 66 - 20 = 49 was stored as digit 2 = 9 and digit 4 =
			// (4 + digit 8) % 10, so wk = 4 and 4*10 + 9 - 3 + 20 = 66.
			productChars[1] = (wk * m_RequestKeyLength + targetWk[2] - targetWk[6]) + 20;

			wk = 0;
			wk = ((targetWk[7] + m_RequestKeyLength) - targetWk[3]) % m_RequestKeyLength;
			productChars[0] = (wk * m_RequestKeyLength + targetWk[5] - targetWk[0]) + 20;

			//整合性チェック
			wk = (targetWk[0] * targetWk[2] + targetWk[3] * targetWk[4] + targetWk[5] * targetWk[6] + targetWk[7] * targetWk[8] + (targetWk[9] * 3)) % m_RequestKeyLength;
			// The check digit is recomputed with the same formula as digit 1 in
			// GenerateRequestKey; a mismatch returns an empty string instead of a product code.
			if (wk != targetWk[1])
				return String.Empty;

			return ((char)productChars[0]).ToString() + ((char)productChars[1]).ToString();
		}

		/// <summary>
		/// リクエストキーを生成する。
		/// </summary>
		/// <param name="productKey">リクエストキー生成元の製品コード</param>
		/// <returns>リクエストキー</returns>
		public static string GenerateRequestKey(string productKey)
		{
			if (productKey.Length != 2)
				return String.Empty;

			int[] baseChars = new int[5];
			int[] productChars = new int[2];
			int[] requestKey = new int[m_RequestKeyLength];

			using (RandomNumberGenerator rgen = RandomNumberGenerator.Create())
			{
				// Digits 0, 3, 6, 8 and 9 are random values from 0 to 9; the other five are
				// derived from them and from the product code below.
				baseChars[0] = NextRandom(rgen, m_RequestKeyLength);
				baseChars[1] = NextRandom(rgen, m_RequestKeyLength);
				baseChars[2] = NextRandom(rgen, m_RequestKeyLength);
				baseChars[3] = NextRandom(rgen, m_RequestKeyLength);
				baseChars[4] = NextRandom(rgen, m_RequestKeyLength);
			}

			productChars[0] = productKey[0];
			productChars[1] = productKey[1];

			requestKey[0] = baseChars[0];
			requestKey[3] = baseChars[1];
			requestKey[6] = baseChars[2];
			requestKey[8] = baseChars[3];
			requestKey[9] = baseChars[4];

			// Each product character code minus 20 is added to a random digit, and the sum is
			// split into a units digit and a tens digit offset by another random digit modulo 10.
			// Only the tens modulo 10 survive, so AnalyzeProductCode recovers a character only
			// while code - 20 + random digit stays within 0 to 99, as it does for digits and
			// upper-case letters.
			requestKey[2] = (requestKey[6] + productChars[1] - 20) % m_RequestKeyLength;
			requestKey[4] = ((requestKey[6] + productChars[1] - 20) / m_RequestKeyLength + requestKey[8]) % m_RequestKeyLength;
			requestKey[5] = (requestKey[0] + productChars[0] - 20) % m_RequestKeyLength;
			requestKey[7] = ((requestKey[0] + productChars[0] - 20) / m_RequestKeyLength + requestKey[3]) % m_RequestKeyLength;
			// Digit 1 is a check digit: a weighted sum of the other nine digits modulo 10, which
			// AnalyzeProductCode checks again.
			requestKey[1] = (requestKey[0] * requestKey[2] + requestKey[3] * requestKey[4] + requestKey[5] * requestKey[6] + requestKey[7] * requestKey[8] + (requestKey[9] * 3)) % m_RequestKeyLength;

			System.Text.StringBuilder value = new System.Text.StringBuilder();

			for (int i = 0; i < requestKey.Length; i++)
			{
				value.Append(requestKey[i].ToString());
			}

			return value.ToString();
		}

		/// <summary>
		/// 登録キーを生成する。
		/// </summary>
		/// <param name="reqkey">登録キー生成元のリクエストキー</param>
		/// <returns>登録キー</returns>
		public static string GenerateRegistKey(string reqkey)
		{
			int[] targetWk = new int[m_RequestKeyLength];
			int[] registK = new int[m_RequestKeyLength];
			int wk = 0;

			// Text elements are parsed one at a time, so each must be a single digit; more than 10
			// elements overrun targetWk and throw, and fewer leave the remaining digits at 0.
			TextElementEnumerator enumurator = StringInfo.GetTextElementEnumerator(reqkey);
			int i = 0;
			while (enumurator.MoveNext())
			{
				targetWk[i] = Int32.Parse(enumurator.Current.ToString());
				i++;
			}

			// Each of the first seven output values takes one of two formulas, chosen by a test on
			// the input digits; wk counts how many tests picked the first formula, from 0 to 7.
			if (targetWk[3] % 2 == 0)
			{
				registK[0] = (targetWk[4] * 7) % 20;
				wk = wk + 1;
			}
			else
			{
				registK[0] = (targetWk[3] * 13 % m_RequestKeyLength) * 2;
			}

			if (targetWk[4] < targetWk[7])
			{
				registK[1] = (targetWk[2] * targetWk[3] * targetWk[4]) % 20;
				wk = wk + 1;
			}
			else
			{
				registK[1] = ((targetWk[7] + targetWk[9]) * targetWk[8] % m_RequestKeyLength) * 2;
			}

			if ((targetWk[2] + targetWk[5]) % 2 == 1)
			{
				registK[2] = 20 - targetWk[5] - targetWk[6];
				wk = wk + 1;
			}
			else
			{
				registK[2] = 20 - targetWk[3] - targetWk[4];
			}

			if (targetWk[1] < targetWk[0])
			{
				registK[3] = (targetWk[0] + targetWk[9]) * targetWk[8] % 20;
				wk = wk + 1;
			}
			else
			{
				registK[3] = ((targetWk[7] * 3) + targetWk[5] * 2) % 20;
			}

			if (targetWk[9] % 3 == 0)
			{
				registK[4] = (targetWk[4] + targetWk[5] + targetWk[6]) / 3 * 2;
				wk = wk + 1;
			}
			else
			{
				registK[4] = ((targetWk[3] + targetWk[6] + targetWk[8]) % 9) * 2 + 1;
			}

			if (targetWk[4] % 2 == 0)
			{
				registK[5] = ((targetWk[0] + targetWk[1]) / 2) * 2 + 1;
				wk = wk + 1;
			}
			else
			{
				registK[5] = (targetWk[0] + targetWk[1] + targetWk[2] * targetWk[7]) % 20;
			}

			if (targetWk[4] < targetWk[2])
			{
				registK[6] = (targetWk[0] + targetWk[3] + targetWk[6]) / 3 + 8;
				wk = wk + 1;
			}
			else
			{
				registK[6] = targetWk[2] + targetWk[4];
			}

			// Values 7 and 9 depend on that count as well as on the digits, so changing any
			// earlier branch test also changes them.
			if (wk > 3 && targetWk[6] % 2 == 0)
			{
				registK[7] = (targetWk[9] * 2 + 14) % 20;
			}
			else
			{
				registK[7] = (targetWk[3] * targetWk[9] + 5) % 20;
			}

			if (wk > 4 && (targetWk[7] % 2 == 0))
			{
				registK[9] = targetWk[3] + targetWk[5] + 2;
			}
			else
			{
				registK[9] = targetWk[1] + targetWk[8] + 1;
			}

			// Value 9 is computed before value 8 because this mixed sum, taken modulo 20, uses it.
			registK[8] = (registK[0] * registK[9] + registK[1] + registK[2] * registK[3] + registK[4] + registK[5] * registK[6] + registK[7] + 5) % 20;

			System.Text.StringBuilder value = new System.Text.StringBuilder();
			for (int i2 = 0; i2 < registK.Length; i2++)
			{
				// Each value indexes the 20-character m_RegChars, and a value above 19 adds no
				// character, which shortens the key. For instance, digits 3 and 4 both 0 with
				// digits 2 and 5 summing to an even number give value 2 = 20 - 0 - 0 = 20, so the
				// key has nine characters.
				if (m_RegChars.Length - 1 >= registK[i2])
				{
					value.Append(m_RegChars.Substring(registK[i2], 1));
				}
			}

			return value.ToString();
		}

		/// <summary>
		/// 仮キーの生成ロジック
		/// </summary>
		/// <returns>登録キー</returns>
		public static string GenerateSpecialKey()
		{
			string registK = string.Empty;
			using (RandomNumberGenerator rgen = RandomNumberGenerator.Create())
			{
				for (int i = 0; i < m_TempCodeLength; i++)
				{
					// m_TempChar holds 30 characters, so a random index below 30 always falls
					// inside it; each of the 40 characters is drawn independently.
					registK += m_TempChar[NextRandom(rgen, 30)].ToString();
				}
			}
			return registK;
		}

		/// <summary>
		/// 0以上、指定値未満の乱数を取得します。
		/// </summary>
		/// <param name="rgen">乱数ジェネレーター</param>
		/// <param name="maxValue">上限値（この値を含まない）</param>
		/// <returns>乱数</returns>
		private static int NextRandom(RandomNumberGenerator rgen, int maxValue)
		{
			byte[] buffer = new byte[4];
			rgen.GetBytes(buffer);
			// Four random bytes form an unsigned 32-bit value that is reduced modulo maxValue,
			// giving 0 to maxValue - 1; maxValue must be positive, since 0 would divide by zero.
			return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
		}

		/// <summary>
		/// 10進数から16進数に配列単位で暗号化するロジック
		/// </summary>
		/// <param name="decText">10進数のリクエストキー</param>
		/// <param name="productCode">プロダクトコード</param>
		/// <returns>16進数に暗号化した文字列</returns>
		public static string DecimalToHexa(string decText, string productCode)
		{
			System.Text.StringBuilder value = new System.Text.StringBuilder();
			for (int i = 0; i < m_RequestKeyLength; i = i + 2)
			{
				// Digits are handled in pairs: the first digit is subtracted from the second
				// product character and XORed with the first, and the second digit the other way
				// round; each result is written as two hex digits, so 10 digits give 20
				// characters. With product 'AB' (65, 66) and digit 3, (66 - 3) ^ 65 = 63 ^ 65 =
				// 126, written '7E'.
				int oneHex = (productCode[1] - ((int)decText[i] - 48)) ^ productCode[0];
				value.Append(oneHex.ToString("X2"));

				int twoHex = (productCode[0] - ((int)decText[i + 1] - 48)) ^ productCode[1];
				value.Append(twoHex.ToString("X2"));
			}
			return value.ToString();
		}

		/// <summary>
		/// 16進数　－＞１０進数　→　ビット演算　（　排他的論理和　）　で暗号化したり１０進数に戻したりする処理　
		/// </summary>
		/// <param name="hexaText">16進数に暗号化された文字列</param>
		/// <param name="productCode">プロダクトコード</param>
		/// <returns>10進数のリクエストキー</returns>
		public static string HexaToDecimal(string hexaText, string productCode)
		{
			System.Text.StringBuilder value = new System.Text.StringBuilder();
			string[] hexaText2 = CreateHexaArray(hexaText);
			for (int i = 0; i < m_RequestKeyLength; i = i + 2)
			{
				int oneHex = Convert.ToInt32(hexaText2[i], 16);
				// XOR with the same product character undoes the encoding, and adding 48 turns the
				// digit back into its character: for '7E', 126 ^ 65 = 63 and 66 + 48 - 63 = 51,
				// the character '3'.
				int oneDec = (productCode[1] + 48) - (oneHex ^ productCode[0]);
				value.Append((char)oneDec);

				int twoHex = Convert.ToInt32(hexaText2[i + 1], 16);
				int twoDec = (productCode[0] + 48) - (twoHex ^ productCode[1]);
				value.Append((char)twoDec);
			}
			return value.ToString();
		}

		/// <summary>
		/// 16進数系の配列を生成する
		/// </summary>
		/// <param name="text">16進数の文字列</param>
		/// <returns>2文字ずつに区切った配列</returns>
		private static string[] CreateHexaArray(string text)
		{
			string[] value = new string[m_RequestKeyLength];
			int array = 0;
			// The text is cut into two-character pieces and stored in a fixed array of 10, which
			// fits the 20-character output of DecimalToHexa; longer text overruns the array and
			// throws.
			for (int i = 0; i < text.Length; i = i + 2)
			{
				value[array] = text.Substring(i, 2);
				array++;
			}
			return value;
		}

		/// <summary>
		/// KYパスワード認証で使うプロファイル定義
		/// </summary>
		private static class ProfileDef
		{
			public const string Section = "RequestKey";
			public const string Entry = "Value";
		}
	}
}
