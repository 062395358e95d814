/*
 * Reads and writes the value of one keyed Entry element in an XML settings store, converting
 * between typed values and the text that XmlSettings holds. Every getter and setter first builds
 * the element path with MakeNodePath from the parent collection's path and this entry's key. It
 * then calls GetString or SetString on the shared XmlSettings instance, so all overloads for one
 * key address the same element. Rectangle, Size and Point values are written as their ToString
 * text and read back by fixed character offsets into that text. The Dpi variants pass the same
 * values through ControlTool conversions on the way in and out, and DebuggerStepThrough makes the
 * debugger step over these members.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Linq;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// XMLファイルの単一エントリに対する操作機能を提供するクラスです。
	/// </summary>
	[DebuggerStepThrough()]
	public class ProfileEntry
	{
		//XML要素名：設定エントリの要素名
		internal const string EntryElement = "Entry";

		//XML属性名：設定エントリのKey属性名
		internal const string EntryKeyAttribute = "key";

		//設定データ
		private readonly XmlSettings m_Settings;

		//親の設定エントリコレクション
		private ProfileEntryCollection m_Parent;

		//設定エントリのキー
		private string m_Key;

		#region Constructor

		/// <summary>
		/// TORMETO.BaseFramework.ProfileEntryクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="settings">設定ファイルの設定データ</param>
		/// <param name="parent">親の設定エントリコレクション</param>
		/// <param name="key">キー</param>
		internal ProfileEntry(XmlSettings settings, ProfileEntryCollection parent, string key)
		{
			// Settings and parent must be non-null before any getter, setter or Remove runs,
			// because each of them dereferences both through MakeNodePath; the key becomes the key
			// attribute value in that path.
			m_Settings = settings;
			m_Parent = parent;
			m_Key = key;
		}
		#endregion
		#region Getメソッド

		/// <summary>
		/// 設定エントリの文字列値を取得します。
		/// </summary>
		/// <param name="defaultValue">既定値</param>
		/// <returns>設定された文字列値</returns>
		public string GetString(string defaultValue)
		{
			return m_Settings.GetString(MakeNodePath(), defaultValue);
		}

		/// <summary>
		/// 設定エントリの文字列値を取得します。
		/// </summary>
		/// <returns>設定された文字列値</returns>
		public string GetString()
		{
			// String.Empty is the fallback here, so an entry stored as empty text and the fallback
			// look the same to the caller.
			return this.GetString(String.Empty);
		}

		/// <summary>
		/// 設定エントリの整数値を取得します。
		/// </summary>
		/// <param name="defaultValue">既定値</param>
		/// <returns>設定された整数値</returns>
		public int GetInt(int defaultValue)
		{
			int returnValue;
			// The default is passed to GetString as text so the fallback parses back to the same
			// number; stored text that is not a valid Int32, such as 'abc' or '3000000000', also
			// ends in defaultValue instead of an exception.
			if (int.TryParse(m_Settings.GetString(MakeNodePath(), defaultValue.ToString()), out returnValue) == false)
				return defaultValue;

			return returnValue;
		}

		/// <summary>
		/// 設定エントリの10進数値を取得します。
		/// </summary>
		/// <param name="defaultValue">既定値</param>
		/// <returns>設定された10進数値</returns>
		public decimal GetDecimal(decimal defaultValue)
		{
			decimal returnValue;
			// decimal.ToString and decimal.TryParse both follow the current culture, as SetDecimal
			// does, so stored text is read with the separator rules it was written with only while
			// the culture is unchanged; unparsable text yields defaultValue.
			if (decimal.TryParse(m_Settings.GetString(MakeNodePath(), defaultValue.ToString()), out returnValue) == false)
				return defaultValue;

			return returnValue;
		}

		/// <summary>
		/// 設定エントリのブール値を取得します。
		/// </summary>
		/// <param name="defaultValue">既定値</param>
		/// <returns>設定されたブール値</returns>
		public bool GetBool(bool defaultValue)
		{
			bool returnValue;
			// bool.ToString writes 'True' or 'False' and bool.TryParse accepts these in any letter
			// case; other text such as '1' or 'yes' gives defaultValue.
			if (bool.TryParse(m_Settings.GetString(MakeNodePath(), defaultValue.ToString()), out returnValue) == false)
				return defaultValue;

			return returnValue;
		}

		/// <summary>
		/// 設定エントリの列挙値を取得します。
		/// </summary>
		/// <param name="defaultValue">既定値</param>
		/// <returns>設定された列挙値</returns>
		public object GetEnum(Enum defaultValue)
		{
			// The default's runtime type decides which enum is parsed, so it cannot be null.
			if (defaultValue == null)
				throw new TormetoArgumentException();

			// The default is passed by member name; Enum.Parse then accepts a stored name or
			// numeric string and throws ArgumentException for text that is neither, unlike the
			// numeric getters, which fall back to the default.
			string enumValue = m_Settings.GetString(MakeNodePath(), defaultValue.ToString());
			return Enum.Parse(defaultValue.GetType(), enumValue);
		}

		/// <summary>
		/// 設定エントリの列挙値を取得します。指定した列挙値が存在しない場合はnull値が返却されます。
		/// </summary>
		/// <param name="enumType">列挙型</param>
		/// <returns>設定された列挙値</returns>
		public object GetEnum(Type enumType)
		{
			if (enumType == null)
				throw new TormetoArgumentException();

			// Empty text is the fallback, so a missing or empty entry returns null before
			// Enum.Parse is reached; non-empty text that names no member still throws.
			string enumValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (string.IsNullOrEmpty(enumValue))
				return null;

			return Enum.Parse(enumType, enumValue);
		}

		/// <summary>
		/// 設定されたフォーム情報を取得します。
		/// </summary>
		/// <returns>設定されたフォーム情報</returns>
		public System.Drawing.Rectangle GetBounds()
		{
			// Empty stored text gives Rectangle.Empty; this overload takes no caller-supplied
			// default.
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return Rectangle.Empty;

			int[] cmmPointer = new int[3];
			// The three commas split Rectangle.ToString text as written by SetBounds;
			// '{X=10,Y=20,Width=300,Height=40}' has its commas at indexes 5, 10 and 20.
			cmmPointer[0] = settingValue.IndexOf(",", StringComparison.Ordinal);
			cmmPointer[1] = settingValue.IndexOf(",", cmmPointer[0] + 1, StringComparison.Ordinal);
			cmmPointer[2] = settingValue.IndexOf(",", cmmPointer[1] + 1, StringComparison.Ordinal);

			//{X=123 Y=456 Width=789 Height=123}
			string x = settingValue.Substring(3, cmmPointer[0] - 3);
			// Each part starts after its prefix: 3 characters for '{X=' and ',Y=', 7 for ',Width='
			// and 8 for ',Height=', and the last length also drops the closing brace. In the
			// example above this gives Substring(3,2) '10', Substring(8,2) '20', Substring(17,3)
			// '300' and Substring(28, 31-20-9=2) '40'.
			string y = settingValue.Substring(cmmPointer[0] + 3, cmmPointer[1] - cmmPointer[0] - 3);
			string width = settingValue.Substring(cmmPointer[1] + 7, cmmPointer[2] - cmmPointer[1] - 7);
			string height = settingValue.Substring(cmmPointer[2] + 8, settingValue.Length - cmmPointer[2] - 9);
            // Text in any other shape makes Substring or int.Parse throw, since nothing here falls
            // back to a default.
            return new Rectangle(int.Parse(x), int.Parse(y), int.Parse(width), int.Parse(height));
		}

		/// <summary>
		/// 設定されたサイズ情報を取得します。
		/// </summary>
		/// <returns>設定されたサイズ情報</returns>
		public System.Drawing.Size GetSize()
		{
			// Size.Empty is the fallback, so a missing entry returns a zero-by-zero size.
			return this.GetSize(Size.Empty);
		}

		/// <summary>
		/// 設定されたサイズ情報を取得します。
		/// </summary>
		/// <returns>設定されたサイズ情報</returns>
		public System.Drawing.Size GetSize(Size defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return defaultValue;

			// Size.ToString writes '{Width=123, Height=456}' with a space after the comma;
			// removing spaces lets the fixed offsets below work on '{Width=123,Height=456}'.
			settingValue = settingValue.Replace(" ", "");

			// Width starts after the 7-character '{Width=' and height after the 8-character
			// ',Height=', with one more character dropped for '}': with the comma at 10, width is
			// Substring(7,3) '123' and height is Substring(18, 22-10-9=3) '456'.
			int cmmPointer = settingValue.IndexOf(",", StringComparison.Ordinal);

			//{Width=123,Height=456}
			string width = settingValue.Substring(7, cmmPointer - 7);
			string height = settingValue.Substring(cmmPointer + 8, settingValue.Length - cmmPointer - 9);
			// Only empty text returns defaultValue; malformed text throws from Substring or
			// int.Parse.
			return new System.Drawing.Size(int.Parse(width), int.Parse(height));
		}

		/// <summary>
		/// 設定されたポイント情報を取得します。
		/// </summary>
		/// <returns>設定されたポイント情報</returns>
		public System.Drawing.Point GetPoint()
		{
			return this.GetPoint(Point.Empty);
		}

		/// <summary>
		/// 設定されたポイント情報を取得します。
		/// </summary>
		/// <returns>設定されたポイント情報</returns>
		public System.Drawing.Point GetPoint(Point defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return defaultValue;

			// Point.ToString writes '{X=5,Y=-7}' with no space, so no spaces are removed here; the
			// comma at 4 gives x = Substring(3,1) '5' and y = Substring(7, 10-4-4=2) '-7'.
			int cmmPointer = settingValue.IndexOf(",", StringComparison.Ordinal);

			//{X=123,Y=456}
			string x = settingValue.Substring(3, cmmPointer - 3);
			string y = settingValue.Substring(cmmPointer + 3, settingValue.Length - cmmPointer - 4);
			return new System.Drawing.Point(int.Parse(x), int.Parse(y));
		}

		/// <summary>
		/// 保存された色情報を取得します。
		/// </summary>
		/// <returns>設定された色情報</returns>
		public System.Drawing.Color GetColor()
		{
			return GetColor(Color.Empty);
		}

		/// <summary>
		/// 保存された色情報を取得します。
		/// </summary>
		/// <returns>設定された色情報</returns>
		public System.Drawing.Color GetColor(Color defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (string.IsNullOrEmpty(settingValue))
				return defaultValue;

			// The text is the hexadecimal ARGB value written by SetColor. Convert.ToInt32 with
			// base 16 reads all eight digits as a 32-bit pattern, so opaque red 'FFFF0000' comes
			// back as the negative int that Color.FromArgb expects. Non-hex text throws
			// FormatException.
			return Color.FromArgb(Convert.ToInt32(settingValue, 16));
		}

		/// <summary>
		/// 設定されている文字列値（暗号化された文字列値）を取得します。
		//  保存されているデータが存在しない場合は、空文字を返します。
		/// </summary>
		/// <returns>設定された暗号化文字</returns>
		public string GetEncryptedString()
		{
			return GetEncryptedString(string.Empty);
		}

		/// <summary>
		/// 設定されている文字列値（暗号化された文字列値）を取得します。
		//  保存されているデータが存在しない場合は、引数に渡された値を返します。
		/// </summary>
		/// <returns>設定された暗号化文字</returns>
		public string GetEncryptedString(string defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			// Reading reverses SetEncryptedString step by step: StringTool.StringToByteArray turns
			// the stored text into bytes, Tool.DecryptByRijndael decrypts them, and the result is
			// decoded as UTF-8. An empty entry skips all three steps and returns defaultValue.
			return string.IsNullOrEmpty(settingValue) ? defaultValue : Encoding.UTF8.GetString(Tool.DecryptByRijndael(StringTool.StringToByteArray(settingValue)));
		}

		/// <summary>
		/// 設定されているDPIピクセル値を取得します。
		//  保存されている値は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpi値</returns>
		public int GetDpiInt(int defaultValue)
        {
			int settingInt;
			// With an empty fallback, a missing entry fails TryParse and returns defaultValue
			// without any DPI conversion; only a stored number goes through
			// ControlTool.GetPixelByDpi.
			if (int.TryParse(m_Settings.GetString(MakeNodePath(), string.Empty), out settingInt) == false)
				return defaultValue;

			return ControlTool.GetPixelByDpi(settingInt);
		}

		/// <summary>
		/// 設定されているDPIサイズ情報を取得します。
		//  保存されているサイズ情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpiサイズ情報</returns>
		public System.Drawing.Size GetDpiSize()
        {
			return this.GetDpiSize(Size.Empty);
		}

		/// <summary>
		/// 設定されているDPIサイズ情報を取得します。
		//  保存されているサイズ情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpiサイズ情報</returns>
		public System.Drawing.Size GetDpiSize(Size defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return defaultValue;

			// Uses the same space removal and offsets as GetSize; only the parsed size is passed
			// to ControlTool.GetSizeByDpi, while defaultValue above is returned as is.
			settingValue = settingValue.Replace(" ", "");

			int cmmPointer = settingValue.IndexOf(",", StringComparison.Ordinal);

			//{Width=123,Height=456}
			string width = settingValue.Substring(7, cmmPointer - 7);
			string height = settingValue.Substring(cmmPointer + 8, settingValue.Length - cmmPointer - 9);

			return ControlTool.GetSizeByDpi(new Size(int.Parse(width), int.Parse(height)));
		}

		/// <summary>
		//  設定されているDPI座標情報を取得します。
		//  保存されている座標情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpi座標情報</returns>
		public System.Drawing.Point GetDpiPoint()
		{
			return this.GetDpiPoint(Point.Empty);
		}

		/// <summary>
		//  設定されているDPI座標情報を取得します。
		//  保存されている座標情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpi座標情報</returns>
		public System.Drawing.Point GetDpiPoint(Point defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return defaultValue;

			// Parses like GetPoint and then converts through ControlTool.GetPointByDpi; a missing
			// entry returns defaultValue without conversion.
			int cmmPointer = settingValue.IndexOf(",", StringComparison.Ordinal);

			//{X=123,Y=456}
			string x = settingValue.Substring(3, cmmPointer - 3);
			string y = settingValue.Substring(cmmPointer + 3, settingValue.Length - cmmPointer - 4);
			return ControlTool.GetPointByDpi(new Point(int.Parse(x), int.Parse(y)));
		}

		/// <summary>
		//  設定されているDPI座標情報を取得します。
		//  保存されている座標情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpi座標情報</returns>
		public System.Drawing.Rectangle GetDpiBounds()
		{
			return this.GetDpiBounds(Rectangle.Empty);
		}

		/// <summary>
		//  設定されているDPI座標情報を取得します。
		//  保存されている座標情報は現在のDPI、内部処理では標準DPI（96）に対して計算し、現在のDPIに合致する値を返します。
		/// </summary>
		/// <returns>設定されているdpi座標情報</returns>
		public System.Drawing.Rectangle GetDpiBounds(Rectangle defaultValue)
		{
			string settingValue = m_Settings.GetString(MakeNodePath(), string.Empty);
			if (settingValue.Length == 0)
				return defaultValue;

			// Uses the same comma search and offsets as GetBounds, so
			// '{X=10,Y=20,Width=300,Height=40}' gives 10, 20, 300 and 40 before
			// ControlTool.GetRectangleByDpi is applied; unlike GetBounds, this overload takes a
			// default for empty text.
			int[] cmmPointer = new int[3];
			cmmPointer[0] = settingValue.IndexOf(",", StringComparison.Ordinal);
			cmmPointer[1] = settingValue.IndexOf(",", cmmPointer[0] + 1, StringComparison.Ordinal);
			cmmPointer[2] = settingValue.IndexOf(",", cmmPointer[1] + 1, StringComparison.Ordinal);

			//{X=123 Y=456 Width=789 Height=123}
			string x = settingValue.Substring(3, cmmPointer[0] - 3);
			string y = settingValue.Substring(cmmPointer[0] + 3, cmmPointer[1] - cmmPointer[0] - 3);
			string width = settingValue.Substring(cmmPointer[1] + 7, cmmPointer[2] - cmmPointer[1] - 7);
			string height = settingValue.Substring(cmmPointer[2] + 8, settingValue.Length - cmmPointer[2] - 9);
			return ControlTool.GetRectangleByDpi(new Rectangle(int.Parse(x), int.Parse(y), int.Parse(width), int.Parse(height)));
		}
		#endregion

		#region Setメソッド

		/// <summary>
		/// 設定エントリの文字列値を設定します。
		/// </summary>
		/// <param name="settingValue">保存する文字列値</param>
		/// <returns>保存した文字列値</returns>
		public bool SetString(string settingValue)
		{
			// The bool from XmlSettings.SetString is passed back unchanged; every typed setter
			// below ends in this same call, with text that the matching getter parses.
			return m_Settings.SetString(MakeNodePath(), settingValue);
		}

		/// <summary>
		/// 設定エントリの整数値を設定します。
		/// </summary>
		/// <param name="settingValue">保存する整数値</param>
		/// <returns>保存した整数値</returns>
		public bool SetInt(int settingValue)
		{
			return m_Settings.SetString(MakeNodePath(), settingValue.ToString());
		}

		/// <summary>
		/// 設定エントリの10進数値を設定します。
		/// </summary>
		/// <param name="settingValue">保存する10進数値</param>
		/// <returns>保存した10進数値</returns>
		public bool SetDecimal(decimal settingValue)
		{
			// Written in the current culture's decimal format, which GetDecimal parses with the
			// same culture.
			return m_Settings.SetString(MakeNodePath(), settingValue.ToString());
		}

		/// <summary>
		/// 設定エントリのブール値を設定します。
		/// </summary>
		/// <param name="settingValue">保存するブール値</param>
		/// <returns>保存したブール値</returns>
		public bool SetBool(bool settingValue)
		{
			return m_Settings.SetString(MakeNodePath(), settingValue.ToString());
		}

		/// <summary>
		/// 設定エントリの列挙値を設定します。
		/// </summary>
		/// <param name="settingValue">保存する列挙値</param>
		/// <returns>保存した列挙値</returns>
		public bool SetEnum(Enum settingValue)
		{
			if (settingValue == null)
				throw new TormetoArgumentException();

			// The member name from Enum.ToString is stored and read back by GetEnum with
			// Enum.Parse; a combination of a flags enum is stored as a comma-separated name list,
			// which Enum.Parse also accepts.
			return m_Settings.SetString(MakeNodePath(), settingValue.ToString());
		}

		/// <summary>
		/// フォーム情報を保存します。
		/// </summary>
		/// <param name="bounds">フォーム情報</param>
		/// <returns>保存したフォーム情報</returns>
		public bool SetBounds(Rectangle bounds)
		{
			// Rectangle.ToString produces the '{X=..,Y=..,Width=..,Height=..}' text whose fixed
			// prefixes GetBounds and GetDpiBounds rely on.
			return m_Settings.SetString(MakeNodePath(), bounds.ToString());
		}

		/// <summary>
		/// サイズ情報を保存します。
		/// </summary>
		/// <param name="sizeValue">サイズ情報</param>
		/// <returns>保存したサイズ情報</returns>
		public bool SetSize(Size sizeValue)
		{
			// Size.ToString puts a space after the comma; GetSize and GetDpiSize strip it before
			// parsing.
			return m_Settings.SetString(MakeNodePath(), sizeValue.ToString());
		}

		/// <summary>
		/// ポイント情報を保存します。
		/// </summary>
		/// <param name="pointValue">ポイント情報</param>
		/// <returns>保存したポイント情報</returns>
		public bool SetPoint(Point pointValue)
		{
			return m_Settings.SetString(MakeNodePath(), pointValue.ToString());
		}

		/// <summary>
		/// 保存された色情報を保存します。
		/// </summary>
		/// <param name="colorValue">色情報</param>
		/// <returns>保存した色情報</returns>
		public bool SetColor(Color colorValue)
		{
			// ToArgb packs alpha, red, green and blue into one int, and X2 writes it in upper-case
			// hex with at least two digits; any color with non-zero alpha fills all eight, such as
			// 'FFFF0000' for opaque red, which GetColor parses back with base 16.
			return m_Settings.SetString(MakeNodePath(), colorValue.ToArgb().ToString("X2"));
		}

		/// <summary>
		/// 設定エントリの文字列値を暗号化して設定します。
		/// </summary>
		/// <param name="settingValue">保存する文字列値</param>
		/// <returns>保存した文字列値</returns>
		public bool SetEncryptedString(string settingValue)
		{
			// The UTF-8 bytes of the value are encrypted with Tool.EncryptByRijndael and turned
			// into text by StringTool.ByteArrayToString; GetEncryptedString runs the same chain
			// backwards, so the two must keep using matching helpers.
			return m_Settings.SetString(MakeNodePath(), StringTool.ByteArrayToString(Tool.EncryptByRijndael(Encoding.UTF8.GetBytes(settingValue))));
		}

		/// <summary>
		/// 設定エントリのDPIピクセルを設定します。
		/// </summary>
		/// <param name="value">保存するDPIピクセル</param>
		/// <returns>保存したピクセル値</returns>
		public bool SetDpiInt(int value)
		{
			// The value passes through ControlTool.GetOriginalPixelByDpi and is stored as a plain
			// integer, which GetDpiInt reads through GetPixelByDpi; the Size, Point and Rectangle
			// setters below follow the same pattern with their ControlTool functions.
			return this.SetInt(ControlTool.GetOriginalPixelByDpi(value));
		}

		/// <summary>
		/// DPIサイズ情報を保存します。
		/// </summary>
		/// <param name="value">DPIサイズ情報</param>
		/// <returns>保存したDPIサイズ情報</returns>
		public bool SetDpiSize(Size value)
		{
			return this.SetSize(ControlTool.GetOriginalSizeByDpi(value));
		}

		/// <summary>
		/// DPIポイント情報を保存します。
		/// </summary>
		/// <param name="value">DPIポイント情報</param>
		/// <returns>保存したDPIポイント情報</returns>
		public bool SetDpiPoint(Point value)
		{
			return this.SetPoint(ControlTool.GetOriginalPointByDpi(value));
		}

		/// <summary>
		/// DPIフォーム情報を保存します。
		/// </summary>
		/// <param name="value">DPIフォーム情報</param>
		/// <returns>保存したDPIフォーム情報</returns>
		public bool SetDpiBounds(Rectangle value)
		{
			return this.SetBounds(ControlTool.GetOriginalRectangleByDpi(value));
		}
		#endregion

		#region その他メソッド

		/// <summary>
		/// 設定エントリを削除します。キーで指定された値、ならびに属性（値の指定があるもの）も削除されます。
		/// </summary>
		public void Remove()
		{
			// Removes whatever XmlSettings.RemoveElements finds at this entry's path; the object
			// keeps its key, so a later Set call addresses the same path again.
			m_Settings.RemoveElements(MakeNodePath());
		}

		/// <summary>
		/// 設定エントリのノードパスを作成します。
		/// </summary>
		/// <returns>ノードパス</returns>
		private string MakeNodePath()
		{
			// The path is the parent collection's path followed directly by 'Entry?key=' and the
			// key, inserted verbatim; a key of 'Width' adds the suffix 'Entry?key=Width'.
			return String.Format("{0}{1}?{2}={3}", m_Parent.GetNodePath(), EntryElement, EntryKeyAttribute, m_Key);
		}
		#endregion
	}
}
