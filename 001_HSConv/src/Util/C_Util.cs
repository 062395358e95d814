/*
 * String and file-name helpers: regex checks of character classes and digit counts, Shift_JIS byte
 * length and byte-based slicing, parsing with fallback defaults, and truncation toward zero.
 * getFileName builds dated CSV names ending in a three-digit sequence number, and
 * getCsvRenbanFromFileName reads that number back, so both depend on the same name layout.
 */
using System;
using System.Linq;
using System.Text;

namespace Util
{
	static class C_Util
	{
		public static bool CheckKanaEisuu(string str) {
			return System.Text.RegularExpressions.Regex.IsMatch(str, "^[0-9A-Za-z｡-ﾟ]+$");
		}

        /// <summary>
        /// 指定バイト桁ですべて数字となっているか判定します。
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="Len"></param>
        /// <returns></returns>
        public static bool CheckSuji(string strValue, string Len)
        {
            // Len is pasted into the pattern as text, so "3" accepts one to three digits.
            return System.Text.RegularExpressions.Regex.IsMatch(strValue, "^\\d{1," + Len + "}$");
        }

        /// <summary>
        /// 指定バイト桁で半角英数記号となっているか判定します。
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="Len"></param>
        /// <returns></returns>
        public static bool CheckHanEisu(string strValue, string Len)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(strValue, "^[a-zA-Z0-9!-/:-@¥[-`{-~]{1," + Len + "}$");
        }
        

		/// <summary>
		/// iStart and iByteSize count Shift_JIS bytes; unlike MidB, a range that splits a two-byte
		/// character is decoded as it stands.
		/// </summary>
		public static string SubstringB(string stTarget, int iStart, int iByteSize) {
			var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
			byte[] arr = enc.GetBytes(stTarget);
			return enc.GetString(arr, iStart, iByteSize);
		}

		public static int ToIntDef(this string strValue, int defValue) {
			int iTem;
			if (!Int32.TryParse(strValue, out iTem)) {
				iTem = defValue;
			}
			return iTem;
		}

		public static double ToDoubleDef(this string strValue, double defValue) {
			Double iTem;
			if (!Double.TryParse(strValue, out iTem)) {
				iTem = defValue;
			}
			return iTem;
		}

		/// <summary>
		/// Non-"BM" names take the first free sequence from iRenban up to 999, such as
		/// dir+"XY"+yyyyMMdd+"005.CSV"; if none is free, or iRenban is already 1000 or more, the
		/// "001" name is returned.
		/// </summary>
		public static string getFileName(string MstName, string strDir, int iRenban) {
			string retName = "";
            DateTime now = DateTime.Now;
            string yu = now.ToString("yyyyMMdd");
			for (int i = iRenban; i < 1000; i++) {
				// "BM" gets the date-only name, and any existing file is deleted so the caller
				// writes it afresh.
				if (MstName == "BM") {
					retName = strDir + MstName + yu + ".CSV";
					System.IO.File.Delete(retName);
					return retName;
				}

				retName = strDir + MstName + yu + string.Format("{0:D3}", i) + ".CSV";
 
				if (!System.IO.File.Exists(retName)) {
					return retName;
				}
			}
			return retName = strDir + MstName + yu + "001.CSV";
		}

		public static int getCsvRenbanFromFileName(string strFileName) {
			int iReturn = 0;
			try {
				// Takes the three characters before ".CSV", so "…005.CSV" gives 5; non-digits or
				// names shorter than seven characters give 1.
				string strTem = strFileName.Substring(strFileName.Length - 7, 3);
				iReturn = ToIntDef(strTem, 1);
			} catch {
				iReturn = 1;
			}
			return iReturn;
		}

		public static Boolean IsNumeric(string strValue) {
			double dTeam;
			// NumberStyles.Any with the current culture also accepts currency symbols, group
			// separators and exponents.
			return double.TryParse(strValue, System.Globalization.NumberStyles.Any, null, out dTeam);
		}

		public static Boolean IsDate(string strValue) {
			bool bRet = true;
			try {
				DateTime.Parse(strValue);
			} catch {
				bRet = false;
			}
			return bRet;
		}

		public static int LenB(this string stTarget) {
			return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(stTarget);
		}

		/// <summary>
		/// 半角数字を除去
		/// </summary>
		/// <param name="strValue"></param>
		/// <returns></returns>
		public static string exclNum(string strValue)
		{
			string strRet = "";

			strRet = System.Text.RegularExpressions.Regex.Replace(strValue, @"\d", "");
			return strRet;
		}

		/// <summary>
		/// バイト数指定の文字列の切り出し
		/// </summary>
		/// <param name="sData"></param>
		/// <param name="nStart"></param>
		/// <param name="nLen"></param>
		/// <returns></returns>
		public static string MidB(this string sData, int nStart, int nLen)
        {
            string sBuf, sBuf2;
            char cBuf, cBuf2;
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] bytes = sjisEnc.GetBytes(sData);

            // A start at or past the end gives "", and a length that overruns is clipped to the
            // bytes left.
            if (bytes.Length <= nStart) return "";

            if (bytes.Length < nStart + nLen) nLen = bytes.Length - nStart;

            // Mono decodes a lone lead byte as two chars, the second '\0'; it is trimmed so that
            // one char stands for it, as on Windows.
            sBuf = sjisEnc.GetString(bytes, nStart, nLen).TrimEnd('\0');

            // Decoding bytes up to and including nStart shows which character owns the start byte;
            // if the slice begins with a different character, the start fell on the second half of
            // a two-byte character, which is dropped.
            sBuf2 = sjisEnc.GetString(bytes, 0, nStart + 1).TrimEnd('\0');
            cBuf = sData[sBuf2.Length - 1];

            if (sBuf != "" && cBuf != sBuf[0])	//先端の文字半分
            {
                sBuf = sBuf.Substring(1);
            }

            // Same test at the end: a last character not owning the final byte means the end split
            // a character.
            sBuf2 = sjisEnc.GetString(bytes, 0, nStart + nLen).TrimEnd('\0');
            cBuf2 = sData[sBuf2.Length - 1];

            if (sBuf != "" && cBuf2 != sBuf[sBuf.Length - 1])	//終端の文字半分
            {
                sBuf = sBuf.Substring(0, sBuf.Length - 1);
            }

            return sBuf;
        }

		/// <summary>
		/// 数値丸め
		/// </summary>
		/// <param name="dValue"></param>
		/// <param name="iDigits"></param>
		/// <returns></returns>
		public static double ToRoundDown(double dValue, int iDigits)
        {
            // Positive values floor and negative values ceil, truncating toward zero: (-1.239, 2)
            // gives -123.9, then -123, then -1.23.
            double coef = Math.Pow(10, iDigits);

            return dValue > 0 ? Math.Floor(dValue * coef) / coef :
                                Math.Ceiling(dValue * coef) / coef;
        }
	}
}
