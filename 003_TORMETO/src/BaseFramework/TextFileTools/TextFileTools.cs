using System;
using System.Linq;
using System.Text;
using System.Data;

namespace TORMETO.BaseFramework.TextFileTools
{
	#region FileItem
	/// <summary>
	/// トランザクション作成のデータファイル１項目の情報を表します。
	/// </summary>
	/// <remarks></remarks>
	public class TextItem
	{
		#region 定数
		private const string StringExceptionConvertTo = "この項目は'{0}型'への変換を想定されていません。";
		private const string StringExceptionConvertFrom = "この項目は'{0}型'からの変換を想定されていません。";
		#endregion
		#region マンバ変数
		private readonly TextItemSchema m_Schema;
		private string m_Text;
		#endregion

		#region プロティ
		/// <summary>
		/// 項目スキーマを取得します。
		/// </summary>
		/// <remarks></remarks>
		public TextItemSchema Schema {
			get { return m_Schema; }
		}

		/// <summary>
		/// 項目の文字を取得します。
		/// </summary>
		/// <remarks></remarks>
		public string Text {
			get { return m_Text; }
		}

		private string GetTrimedText()
		{
			return StringUtility.TrimSpace(this.Text, this.Schema.TrimStartSpace, this.Schema.TrimEndSpace);
		}

		private string TrimEndDecimalZero(string text)
		{
			switch (this.ItemType) {
				case TextItemType.Int16:
				case TextItemType.Int32:
				case TextItemType.Int64:
					if (text.Contains(".")) {
						// 小数点以下の0を削除
						text = text.TrimEnd('0').TrimEnd('.');
					}
					break;
				default:
					//NOP
					break;
			}
			return text;
		}

		/// <summary>
		/// 項目の文字を解析し、値を返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="defaultValue">値が空か解釈できない場合に返す値</param>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="tryParse">解析に使う関数</param>
		private T Parse<T>(T defaultValue, out bool isEmpty, TryParse<T> tryParse)
		{
			string text = this.GetTrimedText();
			isEmpty = string.IsNullOrEmpty(text);
			if (isEmpty) {
				return defaultValue;
			}

			text = this.TrimEndDecimalZero(text);

			T convertedValue;
			if (!tryParse(text, out convertedValue)) {
				convertedValue = defaultValue;
			}
			return convertedValue;
		}

		private delegate bool TryParse<T>(string text, out T result);

		private TextItemType ItemType {
			get { if (this.Schema == null) return TextItemType.None; else return this.Schema.ItemType; }
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		public TextItem()
		{

		}

		/// <summary>
		/// 指定したスキーマと文字を用いて、新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="schema">アイテムのスキーマ</param>
		/// <param name="text">アイテムの文字</param>
		public TextItem(TextItemSchema schema, string text)
		{
			this.m_Schema = schema;
			this.m_Text = text;
		}
		#endregion

		#region Text <> Value

		#region Text > Value

		#region GetSafeText
		/// <summary>
		/// 特殊文字をエスケープしたものを返します。
		/// </summary>
		/// <remarks>すべて返します。</remarks>
		public string GetSafeText()
		{
			return StringUtility.Escape(this.GetTrimedText());
		}

		/// <summary>
		/// 指定した区切り文字にとって特殊な文字をエスケープしたものを返します。
		/// </summary>
		/// <param name="separator"></param>
		/// <remarks>指定区切りと引用符のみ</remarks>
		public string GetSafeText(TextFileSeparator separator)
		{
			return StringUtility.Escape(this.GetTrimedText(), separator);
		}
		#endregion

		#region ValidateText
		/// <summary>
		///  項目の文字が各Validationを満たすかどうか返します。
		/// </summary>
		/// <remarks></remarks>
		public bool ValidateText()
		{
			if (this.Schema == null) {
				return true;
			} else {
				return Schema.ValidateTextItem(this.Text);
			}
		}
		#endregion

		#region ConvertToStringd
		/// <summary>
		/// 項目の文字を文字列型として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <remarks></remarks>
		public string ConvertToString(out bool isEmpty)
		{
			if (this.ItemType != TextItemType.String)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "string"));

			var s = this.GetTrimedText();
			isEmpty = string.IsNullOrEmpty(s);
			return s;
		}

		public string ConvertToString()
		{
			bool isEmpty;
			return this.ConvertToString(out isEmpty);
		}
		#endregion

		#region ConvertToInt
		/// <summary>
		/// 項目の文字をInt16型として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="defaultValue">値が解釈できない場合に返す値</param>
		/// <remarks></remarks>
		public short ConvertToInt16(short defaultValue, out bool isEmpty)
		{
			if (this.ItemType != TextItemType.Int16)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "Int16"));

			return this.Parse<short>(defaultValue, out isEmpty, short.TryParse);
		}

		public short ConvertToInt16()
		{
			bool isEmpty;
			return this.ConvertToInt16(0, out isEmpty);
		}

		public short ConvertToInt16(short defaultValue)
		{
			bool isEmpty;
			return this.ConvertToInt16(defaultValue, out isEmpty);
		}

		public short ConvertToInt16(out bool isEmpty)
		{
			return this.ConvertToInt16(0, out isEmpty);
		}

		/// <summary>
		/// 項目の文字をInt32型として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="defaultValue">値が解釈できない場合に返す値</param>
		/// <remarks></remarks>
		public int ConvertToInt32(int defaultValue, out bool isEmpty)
		{
			if (this.ItemType != TextItemType.Int32)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "Int32"));

			return this.Parse<int>(defaultValue, out isEmpty, int.TryParse);
		}

		public int ConvertToInt32()
		{
			bool isEmpty;
			return this.ConvertToInt32(0, out isEmpty);
		}

		public int ConvertToInt32(int defaultValue)
		{
			bool isEmpty;
			return this.ConvertToInt32(defaultValue, out isEmpty);
		}

		public int ConvertToInt32(out bool isEmpty)
		{
			return this.ConvertToInt32(0, out isEmpty);
		}

		/// <summary>
		/// 項目の文字をInt64型として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="defaultValue">値が解釈できない場合に返す値</param>
		/// <remarks></remarks>
		public long ConvertToInt64(long defaultValue, out bool isEmpty)
		{
			if (this.ItemType != TextItemType.Int64)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "Int64"));

			return this.Parse<long>(defaultValue, out isEmpty, long.TryParse);
		}

		public long ConvertToInt64()
		{
			bool isEmpty;
			return this.ConvertToInt64(0, out isEmpty);
		}

		public long ConvertToInt64(long defaultValue)
		{
			bool isEmpty;
			return this.ConvertToInt64(defaultValue, out isEmpty);
		}

		public long ConvertToInt64(out bool isEmpty)
		{
			return this.ConvertToInt64(0, out isEmpty);
		}
		#endregion

		#region ConvertToMoney
		/// <summary>
		/// 項目の文字を金額型(Decimal)として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="defaultValue">値が解釈できない場合に返す値</param>
		/// <remarks></remarks>
		public decimal ConvertToDecimal(decimal defaultValue, out bool isEmpty)
		{
			if (this.ItemType != TextItemType.Money)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "decimal"));

			return this.Parse<decimal>(defaultValue, out isEmpty, decimal.TryParse);
		}

		public decimal ConvertToDecimal()
		{
			bool isEmpty;
			return this.ConvertToDecimal(0, out isEmpty);
		}

		public decimal ConvertToDecimal(decimal defaultValue)
		{
			bool isEmpty;
			return this.ConvertToDecimal(defaultValue, out isEmpty);
		}

		public decimal ConvertToDecimal(out bool isEmpty)
		{
			return this.ConvertToDecimal(0, out isEmpty);
		}
		#endregion

		#region ConvertToIntTime
		/// <summary>
		/// 項目の文字を分単位で表す時刻型(IntTime)として返します。値が空かどうか取得することができます。
		/// </summary>
		/// <param name="isEmpty">空かどうかを取得するための変数</param>
		/// <param name="defaultValue">値が解釈できない場合に返す値</param>
		/// <remarks></remarks>
		public IntTime ConvertToIntTime(IntTime defaultValue, out bool isEmpty)
		{
			if (this.ItemType != TextItemType.Time)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertTo, "IntTime"));

			return this.Parse<IntTime>(defaultValue, out isEmpty, IntTime.TryParse);
		}

		public IntTime ConvertToIntTime()
		{
			bool isEmpty;
			return this.ConvertToIntTime(0, out isEmpty);
		}

		public IntTime ConvertToIntTime(IntTime defaultValue)
		{
			bool isEmpty;
			return this.ConvertToIntTime(defaultValue, out isEmpty);
		}

		public IntTime ConvertToIntTime(out bool isEmpty)
		{
			return this.ConvertToIntTime(IntTime.Empty, out isEmpty);
		}
		#endregion

		#endregion
		#region Value > Text

		#region ConvertFrom
		/// <summary>
		/// 項目の文字に文字列を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <remarks></remarks>
		public void ConvertFromString(string value)
		{
			if (this.ItemType != TextItemType.String)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "String"));
			if (string.IsNullOrEmpty(value)) {
				this.m_Text = string.Empty;
				return;
			}

			m_Text = value;
		}

		/// <summary>
		/// 項目の文字にInt16型の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <param name="emptyIfZero">0の場合はからにするかを設定します。</param>
		/// <remarks></remarks>
		public void ConvertFromInt16(short value, bool emptyIfZero)
		{
			if (this.ItemType != TextItemType.Int16)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "Int16"));

			if (emptyIfZero && value == 0) {
				this.m_Text = string.Empty;
				return;
			}

			this.m_Text = value.ToString();
		}

		public void ConvertFromInt16(short value)
		{
			this.ConvertFromInt16(value, false);
		}

		/// <summary>
		/// 項目の文字にInt32型の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <param name="emptyIfZero">0の場合はからにするかを設定します。</param>
		/// <remarks></remarks>
		public void ConvertFromInt32(int value, bool emptyIfZero)
		{
			if (this.ItemType != TextItemType.Int32)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "Int32"));

			if (emptyIfZero && value == 0) {
				this.m_Text = string.Empty;
				return;
			}

			this.m_Text = value.ToString();
		}

		public void ConvertFromInt32(int value)
		{
			this.ConvertFromInt32(value, false);
		}

		/// <summary>
		/// 項目の文字にInt64型の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <param name="emptyIfZero">0の場合はからにするかを設定します。</param>
		/// <remarks></remarks>
		public void ConvertFromInt64(long value, bool emptyIfZero)
		{
			if (this.ItemType != TextItemType.Int64)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "Int64"));

			if (emptyIfZero && value == 0) {
				this.m_Text = string.Empty;
				return;
			}

			this.m_Text = value.ToString();
		}

		public void ConvertFromInt64(long value)
		{
			this.ConvertFromInt64(value, false);
		}

		/// <summary>
		/// 項目の文字に金額型(Decimal)の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <param name="emptyIfZero">0の場合はからにするかを設定します。</param>
		/// <remarks></remarks>
		public void ConvertFromDecimal(decimal value, bool emptyIfZero)
		{
			if (this.ItemType != TextItemType.Money)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "decimal"));

			if (emptyIfZero && value == 0) {
				this.m_Text = string.Empty;
				return;
			}

			this.m_Text = value.ToString();
		}

		public void ConvertFromDecimal(decimal value)
		{
			this.ConvertFromDecimal(value, false);
		}

		/// <summary>
		/// 項目の文字に時刻型(IntTime)の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		/// <param name="emptyIfZero">0の場合はからにするかを設定します。</param>
		/// <param name="appendSec">秒を明記するかを設定します。</param>
		/// <remarks></remarks>
		public void ConvertFromIntTime(IntTime value, bool emptyIfZero, bool appendSec)
		{
			if (this.ItemType != TextItemType.Time)
				throw new TormetoException(String.Format(TextItem.StringExceptionConvertFrom, "IntTime"));
			if (emptyIfZero && value == 0) {
				m_Text = string.Empty;
				return;
			}

			if ((appendSec)) {
				//秒を明記する場合
				m_Text = value.ToString();
			} else {
				//秒の明記抑止はIntTime標準機能を使わず区切り文字も固定。
				m_Text = value.ToString("{0}:{1:D2}");
			}
		}

		public void ConvertFromIntTime(IntTime value)
		{
			this.ConvertFromIntTime(value, false, false);
		}

		public void ConvertFromIntTime(IntTime value, bool appendSec)
		{
			this.ConvertFromIntTime(value, false, appendSec);
		}
		#endregion

		#endregion
		#endregion
	}
	#endregion

	#region TextItemSchema
	/// <summary>
	/// トランザン作成のデータファイル１項目の情報を表します。
	/// </summary>
	/// <remarks></remarks>
	public class TextItemSchema
	{
		private string m_ItemName = string.Empty;
		private TextItemType m_ItemType;
		private int m_ColumnNumber = -1;
		private int m_ItemLength;
		private string m_Symbol = string.Empty;
		private bool m_TrimStartSpace = true;
		private bool m_TrimEndSpace = true;
		private TextSchemaType m_SchemaType = TextSchemaType.Unknown;
		private readonly System.Collections.Generic.List<TextFileErrorHandler> m_ErrorHandlers = new System.Collections.Generic.List<TextFileErrorHandler>();
		private readonly System.Collections.Generic.List<TextItemValidator> m_Validators = new System.Collections.Generic.List<TextItemValidator>();

		#region プロティ
		/// <summary>
		/// 項目名を取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public string ItemName {
			get { return m_ItemName; }
			set { m_ItemName = value; }
		}

		/// <summary>
		/// 項目の型を取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public TextItemType ItemType {
			get { return m_ItemType; }
			set { m_ItemType = value; }
		}

		/// <summary>
		/// 項目の位置を取得または設定します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public int ColumnNumber {
			get { return m_ColumnNumber; }
			set { m_ColumnNumber = value; }
		}

		/// <summary>
		/// 項目の文字列長を取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public int ItemLength {
			get { return m_ItemLength; }
			set {
				if (value < 0) {
					throw new ArgumentException("ItemLengthにマイナスの値を設定することはできません。");
				}
				m_ItemLength = value;
			}
		}

		/// <summary>
		/// 項目の記号を取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public string Symbol {
			get { return m_Symbol; }
			set { m_Symbol = value; }
		}

		/// <summary>
		/// 項目の前の空白を削除するかどうかを取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public bool TrimStartSpace {
			get { return m_TrimStartSpace; }
			set { m_TrimStartSpace = value; }
		}

		/// <summary>
		/// 項目の後ろの空白を削除するかどうかを取得または設定します。
		/// </summary>
		/// <remarks></remarks>
		public bool TrimEndSpace {
			get { return m_TrimEndSpace; }
			set { m_TrimEndSpace = value; }
		}


		internal TextSchemaType SchemaType {
			get { return m_SchemaType; }
			set { m_SchemaType = value; }
		}

		internal System.Collections.Generic.List<TextFileErrorHandler> ErrorHandlers {
			get { return m_ErrorHandlers; }
		}
		#endregion

		#region Validation

		public System.Collections.Generic.List<TextItemValidator> Validators {
			get { return m_Validators; }
		}

		/// <summary>
		/// アイテムに設定されているValidationを行い、バリデーションが成功したかどうか返します。
		/// </summary>
		/// <remarks>
		/// </remarks>
		public bool ValidateTextItem(string text)
		{
			if (this.m_Validators == null || this.m_Validators.Count == 0) {
				return true;
			} else {
				bool valid = true;
				Validators.ForEach(validator => {
					if (!validator.Validate(this, text)) {
						//DataErrorを追加
						TextFileError fileError = new TextFileError();
						fileError.ErrorType = TextErrorType.Item;
						fileError.ErrorCode = validator.ErrorCode;
						fileError.ErrorMessage = validator.ErrorMessage;
						fileError.ItemName = ItemName;
						fileError.ColumnNumber = ColumnNumber;

						ErrorHandlers.ForEach(handler => {
							handler.AddError(fileError);
						});

						valid = false;
					}
				});

				return valid;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		public TextItemSchema()
		{
			ItemName = string.Empty;
			ColumnNumber = -1;
			SchemaType = TextSchemaType.Preset;
		}

		/// <summary>
		/// 項目名と項目の型を指定して新しいインスタンスを初期化します。
		/// </summary>
		/// <remarks></remarks>
		public TextItemSchema(string itemName, TextItemType itemType)
		{
			this.ItemName = itemName;
			this.ItemType = itemType;
			this.ColumnNumber = -1;
			SchemaType = TextSchemaType.Preset;
		}
		#endregion
	}
	#endregion

	#region TextItemSchemaCollection
	/// <summary>
	/// TextItemSchemaのコレクションを保持します。
	/// </summary>
	/// <remarks></remarks>
	public class TextItemSchemaCollection : System.Collections.ObjectModel.Collection<TextItemSchema>
	{
		#region コンストラクタ
		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		public TextItemSchemaCollection()
		{
		}

		/// <summary>
		/// エラーハンドラを指定して。新しいインスタンスを初期化します。
		/// </summary>
		public TextItemSchemaCollection(TextFileErrorHandler handler)
		{
			this.m_Handler = handler;
		}
		#endregion

		#region Listのスッド

		#region Find
		/// <summary>
		/// 条件に合致する最初の要素を返します。
		/// </summary>
		/// <remarks></remarks>
		public TextItemSchema Find(System.Predicate<TextItemSchema> match)
		{
			if (this.Items == null || this.Items.Count == 0)
			return null;
			foreach (TextItemSchema schema in Items)
			{
			if (match(schema))
				return schema;
			}

			return null;
		}
		#endregion

		#region FindAll
		/// <summary>
		/// 条件に合致するすべての要素を返します。
		/// </summary>
		/// <remarks></remarks>
		public System.Collections.Generic.List<TextItemSchema> FindAll(System.Predicate<TextItemSchema> match)
		{
			if (this.Items == null || this.Items.Count == 0)
				return null;

			System.Collections.Generic.List<TextItemSchema> list = new System.Collections.Generic.List<TextItemSchema>();
			foreach (TextItemSchema schema in this.Items) {
				if (match.Invoke(schema)) {
					list.Add(schema);
				}
			}

			return list;
		}
		#endregion

		#region Exists
		/// <summary>
		/// 条件に合致する要素が存在するかどうか返します。
		/// </summary>
		/// <remarks></remarks>
		public bool Exists(System.Predicate<TextItemSchema> match)
		{
			if (this.Items == null || this.Items.Count == 0)
				return false;

			foreach (TextItemSchema schema in this.Items) {
				if (match.Invoke(schema)) {
					return true;
				}
			}

			return false;
		}
		#endregion

		#region RemoveAll
		/// <summary>
		/// 条件に合致する要素をすべて削除します。
		/// </summary>
		/// <remarks></remarks>
		public void RemoveAll(System.Predicate<TextItemSchema> match)
		{
			if (this.Items == null || this.Items.Count == 0)
				return;

			for (int counter = this.Items.Count - 1; 0 <= counter; counter += -1) {
				if (match.Invoke(this.Items[counter])) {
					this.Items.RemoveAt(counter);
				}
			}
		}
		#endregion

		#endregion //Listのスッド

		#region Collectionオーバーライド

		public event EventHandler CollectionChanged;
		/// <summary>
		/// コレクションの要素の追加時のイベントハンドラです。
		/// </summary>
		/// <remarks>
		/// エラーハンドラとの関連づけを行います。
		/// </remarks>
		protected override void InsertItem(int index, TextItemSchema item)
		{
			this.AddErrorHandler(item);
			base.InsertItem(index, item);
			this.FireCollectionChangedEvent();
		}

		/// <summary>
		/// コレクションの要素の置き換え時のイベントハンドラです。
		/// </summary>
		/// <remarks>
		/// エラーハンドラとの関連づけを行います。
		/// </remarks>
		protected override void SetItem(int index, TextItemSchema item)
		{
			this.RemoveErrorHandler(this.Items[index]);
			this.AddErrorHandler(item);
			base.SetItem(index, item);
			this.FireCollectionChangedEvent();
		}

		/// <summary>
		/// コレクションの要素の削除時のイベントハンドラです。
		/// </summary>
		/// <remarks>
		/// エラーハンドラとの関連を削除します。
		/// </remarks>
		protected override void RemoveItem(int index)
		{
			this.RemoveErrorHandler(this.Items[index]);
			base.RemoveItem(index);
			this.FireCollectionChangedEvent();
		}

		/// <summary>
		/// コレクションの全要素の削除時のイベントハンドラです。
		/// </summary>
		/// <remarks>
		/// エラーハンドラとの関連を削除します。
		/// </remarks>
		protected override void ClearItems()
		{
			foreach (TextItemSchema schema in this.Items) {
				this.RemoveErrorHandler(schema);
			}
			base.ClearItems();
			this.FireCollectionChangedEvent();
		}

		private void AddErrorHandler(TextItemSchema schema)
		{
			if (this.m_Handler != null) {
				schema.ErrorHandlers.Remove(this.m_Handler);
				schema.ErrorHandlers.Add(this.m_Handler);
			}
		}

		private void RemoveErrorHandler(TextItemSchema schema)
		{
			if (this.m_Handler != null) {
				schema.ErrorHandlers.Remove(this.m_Handler);
			}
		}

		private void FireCollectionChangedEvent()
		{
			if (this.CollectionChanged != null) {
				this.CollectionChanged.Invoke(this, new System.EventArgs());
			}
		}

		private TextFileErrorHandler m_Handler;

		#endregion
	}
	#endregion

	#region TextItemValidator
	/// <summary>
	/// データファイル１項目のValidationを表します。
	/// </summary>
	/// <remarks></remarks>
	public class TextItemValidator
	{
		private int m_ErrorCode;
		private string m_ErrorMessage = string.Empty; //これがデフォルトメッセージになる。

		/// <summary>
		/// コードごとのカスタムエラーメッセージです。
		/// </summary>
		/// <remarks></remarks>
		private readonly System.Collections.Generic.Dictionary<int, string> m_CustomErrorMessages = new System.Collections.Generic.Dictionary<int, string>();
		#region プロティ
		/// <summary>
		/// Validationで失敗した場合にエラーコードを取得します。0はなんの障害もありませんよという意味です。
		/// </summary>
		/// <remarks></remarks>
		public int ErrorCode {
			get { return m_ErrorCode; }
			protected set { this.m_ErrorCode = value; }
		}

		/// <summary>
		/// Validationで失敗した場合にメッセージを取得します。
		/// </summary>
		/// <remarks></remarks>
		public string ErrorMessage {
			get {
				if (this.m_CustomErrorMessages.ContainsKey(ErrorCode)) {
					return m_CustomErrorMessages[ErrorCode];
				} else {
					return m_ErrorMessage;
				}
			}
			protected set { this.m_ErrorMessage = value; }
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// バリデーションをインスタンス間で使い回さないようにするためのプロテクションされたコンストラクタです。
		/// </summary>
		/// <remarks></remarks>
		protected TextItemValidator()
		{
		}
		#endregion

		#region ユーザ定義関数

		/// <summary>
		/// 指定したスキーマ、文字がValidationを満たすかどうか返します。
		/// </summary>
		/// <remarks></remarks>
		public virtual bool Validate(TextItemSchema schema, string text)
		{
			ClearResult();
			return true;
		}

		/// <summary>
		/// Validationの結果をクリアします。
		/// </summary>
		public void ClearResult()
		{
			ErrorCode = 0;
			ErrorMessage = string.Empty;
		}

		/// <summary>
		/// カスタムエラーメッセージを登録します。
		/// </summary>
		/// <param name="errorCode"></param>
		/// <param name="errorMessage"></param>
		/// <remarks></remarks>
		public void PrepareCustomErrorMessage(int errorCode, string errorMessage)
		{
			if (this.m_CustomErrorMessages.ContainsKey(errorCode)) {
				this.m_CustomErrorMessages[errorCode] = errorMessage;
			} else {
				this.m_CustomErrorMessages.Add(errorCode, errorMessage);
			}
		}

		/// <summary>
		/// エラーを表すコードとエラーメッセージを設定します。
		/// </summary>
		/// <param name="errorCode"></param>
		/// <param name="errorMessage"></param>
		/// <remarks></remarks>
		protected void SetError(int errorCode, string errorMessage)
		{
			ErrorCode = errorCode;
			ErrorMessage = errorMessage;
		}

		/// <summary>
		/// 前後空白を削除します(スキーマによる)
		/// </summary>
		/// <remarks></remarks>
		protected static string TrimSpace(TextItemSchema schema, string text)
		{
			if (schema.TrimStartSpace || schema.TrimEndSpace) {
				return StringUtility.TrimSpace(text, schema.TrimStartSpace, schema.TrimEndSpace);
			} else {
				return text;
			}
		}

		#endregion
	}
	#endregion

	#region TextLineConbiner
	/// <summary>
	/// TextFileWriterの説明行、行を作成します。
	/// </summary>
	/// <remarks></remarks>
	internal class TextLineConbiner
	{
		private readonly TextFileWriter m_Writer;
		private readonly TextFileSeparator m_Separator;
		private readonly string m_SeparatorString;

		/// <summary>
		/// 指定したライターと行区切りを使用して。新しいインスタンスを初期化します。
		/// </summary>
		public TextLineConbiner(TextFileWriter writer, TextFileSeparator separator)
		{
			if (writer == null)
				throw new TormetoArgumentException();
			this.m_Writer = writer;
			this.m_Separator = separator;
			this.m_SeparatorString = StringUtility.GetSeparatorString(separator);
		}

		/// <summary>
		/// ライター内のスキーマをもとに行を作成します。
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string ConbineLineFromSchemas()
		{
			string[] fields = m_Writer.GetSortedSchemas()
			      .Select(schema => schema.ItemName).ToArray();

			return string.Join(m_SeparatorString, fields);
		}

		/// <summary>
		/// ライター内に設定されている値をもとに行を作成します。
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public string CombineLineFromItems()
		{
			string[] elements;

			System.Collections.Generic.List<TextItemSchema> sortedItems = this.m_Writer.GetSortedSchemas();
			if (sortedItems != null && 0 < sortedItems.Count) {
				System.Collections.Generic.Dictionary<int, TextItem> itemDictionary = this.m_Writer.GetItemDictionary();
				int itemColumnNum;

				elements = new string[sortedItems.Count];

				for (int counter = 0; counter < sortedItems.Count; counter++) {
					itemColumnNum = sortedItems[counter].ColumnNumber;

					if (itemDictionary.ContainsKey(itemColumnNum)) {
						elements[counter] = itemDictionary[itemColumnNum].GetSafeText(this.m_Separator);
					}
				}
			} else {
				elements = m_Writer.Items.Select(item=>item.Text).ToArray();
			}

			return string.Join(this.m_SeparatorString, elements);
		}
	}
	#endregion

	#region TextLinePerser
	/// <summary>
	/// 行を解析するのコアプロセスです。
	/// </summary>
	/// <remarks></remarks>
	public class TextLineParserCore
	{
		protected TextLineParserCore() {
		}

		public virtual string[] Parse(string line)
		{
			throw new NotSupportedException();
		}
	}
	/// <summary>
	/// 行をタブ区切り、またはカンマ区切りで解析するコアプロセスです。
	/// </summary>
	/// <remarks></remarks>
	public class TextLinePerser : TextLineParserCore
	{
		#region メンバ変数
		private readonly char m_SeparatorChar;
		private readonly System.Func<string, string[]> m_Parser;
		#endregion

		#region プロティ
		private char SeparatorChar {
			get { return m_SeparatorChar; }
		}

		private System.Func<string, string[]> Parser {
			get { return m_Parser; }
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// 指定した区切りを使用して、新しいインスタンスを初期化します。
		/// </summary>
		public TextLinePerser(TextFileSeparator separator)
		{
			this.m_SeparatorChar = GetSeparatorChar(separator);
			//デリゲート設定
			if (separator == TextFileSeparator.Tab) {
				m_Parser = this.ParseTab;
			} else {
				m_Parser = this.ParseSeparator;
			}
		}

		private static char GetSeparatorChar(TextFileSeparator separator)
		{
			switch (separator) {
				case TextFileSeparator.Tab:
					return '\t';
				default:
					return ',';
			}
		}

		#endregion

		public override string[] Parse(string line)
		{
			return m_Parser(line);
		}

		#region Strategy
		/// <summary>
		///渡されたタブ区切りの行文字を解析し、各アイテムを String 配列で返します。
		/// </summary>
		/// <returns>String 配列</returns>
		/// <remarks></remarks>
		private string[] ParseTab(string line)
		{
			if ((line == null || line.Length == 0)) {
				return null;
			}

			string[] fields = line.Split('\t');

			//タブが作っていた\をはがす
			string[] fields2 = new string[fields.Length];
			for (int i = 0; i < fields2.Length; i++) {
				fields2[i] = StringUtility.Unescape_TabSeparated(fields[i]);
			}

			return fields2.ToArray();
		}

		/// <summary>
		/// 渡された区切り文字区切りの行文字を解析し、各アイテムを String 配列で返します。
		/// </summary>
		/// <param name="line">解析する行文字列</param>
		/// <returns>String 配列</returns>
		/// <remarks></remarks>
		private string[] ParseSeparator(string line)
		{
			if ((line == null || line.Length == 0)) {
				return null;
			}

			string[] temporaryFields = line.Split(this.SeparatorChar);

			var fields = new System.Collections.Generic.List<string>();

			//二重引用符の中にカンマが入っていた場合は、連結して１項目とみなしす。
			//ただし、２つ目以降の要素に関していうと、"が奇数の場合、閉じる
			for (int counter = 0; counter < temporaryFields.Length; counter ++) {
				var current = temporaryFields[counter];
				var combinedValue = current;
				//最後の項目または"で始まらば無理。
				if (counter + 1 < temporaryFields.Length && StringUtility.RegexStartDoubleQuote.IsMatch(current)) {
					if ((StringUtility.RegexOnlyDoubleQuote.IsMatch(current) || !StringUtility.RegexEndDoubleQuote.IsMatch(current))) {

						//二重引用符が終わるまでのカウンタ
						int indexEnd = Array.FindIndex(temporaryFields, counter + 1, consideringString => StringUtility.RegexEndDoubleQuote.IsMatch(consideringString));

						if (counter < indexEnd) {
							combinedValue = string.Join(this.SeparatorChar.ToString(), temporaryFields, counter, indexEnd - counter + 1); //二重引用符の終わりまで連結する
							counter = indexEnd; //カウントを更新
						}
					}
				}
				combinedValue = StringUtility.RemoveTab(combinedValue);
				combinedValue = StringUtility.Unescape_CommaSeparated(combinedValue);
				fields.Add(combinedValue);
			}

			return fields.ToArray();
		}

		#endregion
	}

	/// <summary>
	/// 行をスペースで解析するコアプロセスです。
	/// </summary>
	/// <remarks></remarks>
	public class SpacedSeparatedLinePerser : TextLineParserCore
	{
		private readonly TextItemSchemaCollection m_Schemas;

		/// <summary>
		/// スキーマを指定して、新しいインスタンスを初期化します。
		/// </summary>
		public SpacedSeparatedLinePerser(TextItemSchemaCollection schemaCollection)
		{
			this.m_Schemas = schemaCollection;
		}

		/// <summary>
		/// スペース区切りの行文字を解析し、各アイテムを String 配列で返します。
		/// </summary>
		/// <returns>String 配列</returns>
		/// <remarks></remarks>
		public override string[] Parse(string line)
		{
			if ((line == null || line.Length == 0)) {
				return null;
			}

			System.Collections.Generic.List<string> fileds = new System.Collections.Generic.List<string>();

			string text;
			StringBuilder text_builder = new StringBuilder();
			TextItemSchema schema = null;
			int cursor = 0;
			int unicodeLength = 0;
			int endOffset = 0;
			for (int i = 0; i < m_Schemas.Count; i++) {
				if (cursor > line.Length - 1) {
					break;//文字列長を超過
				}

				var num_col = i + 1;
				schema = this.m_Schemas.Find(schema2 => schema2.ColumnNumber == num_col);
				if (schema == null) {
					continue;
				}
				text_builder = new StringBuilder();

				endOffset += schema.ItemLength;

				for (; cursor < line.Length; cursor++) {

					var item = line[cursor];

					unicodeLength += StringTool.GetStringLength(item.ToString());

					if (unicodeLength <= endOffset) {
						text_builder.Append(item); //終了位置を超えていなかったらitemを入れる
					}

					//終了位置に達したか行末の場合は項目を確定する
					if (endOffset <= unicodeLength || (cursor == line.Length - 1)) {
						text = text_builder.ToString();
						text = StringUtility.RemoveTab(text);
						text = StringUtility.Unescape(text); //スペース区切りの場合

						fileds.Add(text);

						cursor ++;
						break;
					}
				}
			}
			return fileds.ToArray();
		}
	}
	#endregion
}

namespace TORMETO.BaseFramework.Properties
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("TORMETO.BaseFramework.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static System.Drawing.Bitmap 起動中
		{
			get
			{
				object obj = ResourceManager.GetObject("起動中", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
