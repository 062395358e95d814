using System;
using System.Reflection;
using System.Text;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 会計クラウド データアクセス API 専用インターフェイスのパラメータとして使用する値を管理するクラスです。
	/// </summary>
	/// <remarks>
	/// 当クラスのインスタンスで、パラメータの名前や型を設定することはできません。
	/// <see cref="ICustomCommand.SqlTemplate" /> プロパティで設定する SQL テンプレートで定義してください。
	/// </remarks>
	[Serializable]
	public sealed class CustomParameter : ICustomParameter
	{
		/// <summary> パラメータ値の情報 </summary>
		private object m_Value;

		/// <summary>
		/// <see cref="CustomParameter" /> クラスのインスタンスを初期化します。
		/// </summary>
		internal CustomParameter()
		{
		}

		#region ICustomParameter メンバ

		/// <summary>
		/// パラメータの名前（プレースホルダ名）を取得します。
		/// </summary>
		/// <remarks>
		/// このクエリを関数または SP（ストアド プロシージャ）として実行する場合に使用することができます。
		/// </remarks>
		public string Name
		{
			get;
			internal set;
		}

		/// <summary>
		/// 当パラメータの型（クラウド側で定義されている型）を取得します。
		/// </summary>
		public CustomDbType DbType
		{
			get;
			internal set;
		}

		/// <summary>
		/// パラメータ値のサイズ（文字数）を取得します。
		/// </summary>
		/// <remarks>
		/// <see cref="DbType" /> プロパティが固定長の値を示す場合、このプロパティは 0 になります。
		/// </remarks>
		public int Size
		{
			get;
			internal set;
		}

		/// <summary>
		/// パラメータ値を取得もしくは設定します。
		/// </summary>
		/// <exception cref="ArgumentException">
		/// パラメータ値の文字数が <see cref="Size" /> を超えています。
		/// </exception>
		public object Value
		{
			get { return this.m_Value; }
			set { ((ICustomParameter)this).SetValue(value); }
		}

		/// <summary>
		/// パラメータ値を設定します。
		/// </summary>
		/// <param name="value">パラメータ値</param>
		void ICustomParameter.SetValue(object value)
		{
			// Null, DBNull and Missing are all stored as null. Missing is what COM callers pass
			// for omitted arguments.
			if (value == null || value == System.DBNull.Value || value == Missing.Value)
			{
				// DBNull, Missing は NULL への入れ替え
				value = null;
			}
			else
			{
				switch (this.DbType)
				{
					case CustomDbType.Int32:
						// The Convert calls throw FormatException, InvalidCastException or
						// OverflowException on bad input, and m_Value keeps its old value.
						value = Convert.ToInt32(value);
						break;
					case CustomDbType.Int16:
						value = Convert.ToInt16(value);
						break;
					case CustomDbType.Currency:
						// 浮動小数点数計算では誤差がでる場合があるため、Decimal 型に
						value = Convert.ToDecimal(value);
						break;
					case CustomDbType.String:
					case CustomDbType.StringFixedLength:
						string text = Convert.ToString(value);
						// Size counts characters, not bytes. If Size was never set for a string
						// type it stays 0, so any non-empty string is rejected.
						if (text.Length <= this.Size)
						{
							value = text;
						}
						else
						{
							throw new ArgumentException(string.Format("パラメータ値の文字列の長さが {0} を超えています。", this.Size));
						}
						break;
					case CustomDbType.DateTime:
						value = Convert.ToDateTime(value);
						break;
					// Other types are stored unchanged, with no conversion or size check.
					default:
						// nop
						break;
				}
			}

			this.m_Value = value;
		}
		#endregion ICustomParameter メンバ

		#region public method

		/// <summary>
		/// パラメータのサイズ値を計算して保持します。
		/// </summary>
		/// <remarks>
		/// <see cref="CustomParameter" /> クラスのインスタンスを生成する側もしくは、
		/// <see cref="Size" /> プロパティを自分でコードから参照するなどする側は、
		/// 当メソッドを使用して <see cref="Size" /> を更新してください。
		/// </remarks>
		/// <returns>
		/// <see cref="DbType" /> プロパティに応じて取得した <see cref="Size" /> プロパティの値を
		/// 0 より大きい値がある場合 <c>true</c>。
		/// それ以外の場合 <c>false</c>。
		/// </returns>
		public bool CalculateFixedSize()
		{
			switch (this.DbType)
			{
				case CustomDbType.Int32:
					// These are byte widths of the fixed types: Int32 is 4 and Int16 is 2, while
					// Currency and DateTime are 8.
					this.Size = 4;
					break;
				case CustomDbType.Int16:
					this.Size = 2;
					break;
				case CustomDbType.Currency:
					this.Size = 8;
					break;
				case CustomDbType.DateTime:
					this.Size = 8;
					break;
				case CustomDbType.String:
				case CustomDbType.StringFixedLength:
					// Strings keep the size that the template gave them.
					break;
				default:
					this.Size = 0;
					break;
			}

			return 0 < this.Size;
		}

		/// <summary>
		/// このインスタンスに保持している内容の文字列表現を返します。
		/// </summary>
		/// <returns>文字列表現</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (string.IsNullOrEmpty(this.Name) == false)
			{
				sb.Append(this.Name);
				sb.Append(" ");
			}
			sb.Append(this.DbType);
			sb.Append(" ");
			if (0 < this.Size)
			{
				sb.AppendFormat("({0})", this.Size);
				sb.Append(" ");
			}
			if (this.Value == null)
			{
				sb.Append("(null)");
			}
			else
			{
				sb.Append(this.Value);
			}

			return sb.ToString();
		}
		#endregion
	}
}
