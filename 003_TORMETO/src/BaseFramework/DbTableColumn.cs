/*
 * Describes one table column (name, DbType, length, nullability and collation) and converts it to
 * and from the five text fields stored on one line of a backup file. ToTextFormat emits the fields
 * in a fixed order, and Parse reads them back in that order. Parse checks each field with a
 * private helper that throws ArgumentOutOfRangeException on text it cannot convert. IsFixedLength
 * and IsStringType sort the DbType into groups.
 */
using System;
using System.Data;


namespace TORMETO.BaseFramework
{
    /// <summary>
    /// PCAで使用されいるデータベースのテーブルの列構成を定義します。
    /// </summary>
    public sealed class DbTableColumn : ITextCompatible
    {
        #region Variables
        /// <summary>
        /// Both strings start empty instead of null, matching the setters that reject null.
        /// </summary>
        private string m_Name = string.Empty;
        private string m_Collation = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// カラム名を設定します。
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_Name;
            }

            set
            {
                // Null is rejected while empty text is allowed, so Name and Collation are never
                // null.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                this.m_Name = value;
            }
        }

        /// <summary>
        /// カラム型を設定します。
        /// </summary>
        public DbType DataType { get; set; }

        /// <summary>
        /// フィールドのサイズを設定します。
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// カラムの非Null制約を設定します。
        /// </summary>
        public bool Nullable { get; set; }

        /// <summary>
        /// フィールドの照合順序を設定します。
        /// </summary>
        public string Collation
        {
            get
            {
                return this.m_Collation;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this.m_Collation = value;
            }
        }

        #endregion

        /// <summary>
        /// 文字列から型を推測する
        /// 例："String"
        /// </summary>
        /// <param name="dbType">データベースに対して扱われる、格納値の型です。</param>
        /// <exception cref="ArgumentOutOfRangeException">変換できない形式の引数が渡されました。</exception>
        private void ParseDateType(string dbType)
        {
            try
            {
                // The parse is case-insensitive, so "string" and "String" both give DbType.String.
                this.DataType = (DbType)Enum.Parse(typeof(DbType), dbType, true);
            }
            catch
            {
                // The original exception is discarded; only the argument name and a fixed message
                // reach the caller.
                throw new ArgumentOutOfRangeException("dbType", ErrorMessage.NonConvertible);
            }
        }

        /// <summary>
        /// 文字列から型のサイズを推測する
        /// 例："256"
        /// </summary>
        /// <param name="length">フィールドの最大長。</param>
        /// <exception cref="ArgumentOutOfRangeException">変換できない形式の引数が渡されました。</exception>
        private void ParseLength(string length)
        {
            int intLength = 0;
            // For example, "256" gives 256 and "" gives 0, while text such as "abc" throws.
            if (!int.TryParse(length, out intLength))
            {
                if (string.IsNullOrEmpty(length))
                {
                    this.Length = intLength;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("length", ErrorMessage.NonConvertible);
                }
            }
            // The TryParse result is stored on success, and the empty-string branch also reaches
            // this line with 0.
            this.Length = intLength;
        }

        /// <summary>
        /// 文字列からNULLを許容するかどうかを推測する
        /// 例："True"
        /// </summary>
        /// <param name="value">NULLを許容するかどうかを表す文字列。</param>
        /// <exception cref="ArgumentOutOfRangeException">変換できない形式の引数が渡されました。</exception>
        private void ParseNullable(string value)
        {
            bool boolValue;
            // bool.TryParse accepts True or False in any case, matching what ToTextFormat writes;
            // anything else, such as "1", throws.
            if (!bool.TryParse(value, out boolValue))
            {
                throw new ArgumentOutOfRangeException("value", ErrorMessage.NonConvertible);
            }
            this.Nullable = boolValue;
        }

        /// <summary>
        /// この型が使用するエラーメッセージの定数値を定義します。
        /// </summary>
        private static class ErrorMessage
        {
            internal const string NonConvertible = "変換できない形式の引数が渡されました。";
        }

        #region ITextCompatible Members
        /// <summary>
        /// DbTableColumnクラスのインスタンスを初期化します。
        /// </summary>
        public DbTableColumn()
        {
        }

        /// <summary>
        /// フィールドが固定長かどうか判別します。
        /// </summary>
        /// <returns>型が固定長ならtrue、それ以外はfalse。</returns>
        public bool IsFixedLength()
        {
            // True for numeric, date, time, Guid, Boolean and Byte types; string, binary, signed
            // byte, unsigned, VarNumeric and any other value fall to false.
            switch (this.DataType)
            {
                case DbType.Byte:
                case DbType.Boolean:
                case DbType.Currency:
                case DbType.Date:
                case DbType.DateTime:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Guid:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.Single:
                case DbType.Time:
                    return true;
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                case DbType.Binary:
                case DbType.SByte:
                case DbType.String:
                case DbType.StringFixedLength:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                case DbType.VarNumeric:
                default:
                    return false;
            }
        }

        /// <summary>
        /// フィールドが文字列の型かどうか判別します。
        /// </summary>
        /// <returns>文字列なら true、それ以外は false。</returns>
        public bool IsStringType()
		{
			// Only the four ANSI and Unicode string kinds count; Binary and all other types return
			// false.
			switch (this.DataType) 
			{
				case DbType.AnsiString:
				case DbType.AnsiStringFixedLength:
				case DbType.String:
				case DbType.StringFixedLength:
					return true;
				default:
					return false;
			}
		}

        /// <summary>
        /// カラムの各フィールド値をテキスト可能な値に変換します。
        /// </summary>
        /// <returns>各フィールド値を分割したカラムの配列。</returns>
        public string[] ToTextFormat()
        {
            // The order is Name, DataType, Length, Nullable, Collation, for example ["Code",
            // "String", "10", "False", ""]; Parse relies on the same order.
            return new string[] { this.Name, this.DataType.ToString(), this.Length.ToString(), this.Nullable.ToString(), this.Collation };
        }

        /// <summary>
        /// テキスト値をカラムオブジェクトの値に変換します。
        /// </summary>
        /// <param name="args">カラムを構成するフィールドのテキスト値。</param>
        public void Parse(string[] args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            // Exactly five fields are required, the count that ToTextFormat produces; a line with
            // more or fewer fields is rejected.
            if (args.Length != 5)
            {
                throw new ArgumentOutOfRangeException("args");
            }
            // A null field throws ArgumentNullException before any property changes.
            if (args[0] == null || args[1] == null || args[2] == null || args[3] == null || args[4] == null)
            {
                throw new ArgumentNullException("args");
            }

            // Fields are applied in order, so if a later helper throws, the earlier properties
            // have already changed.
            this.Name = args[0];
            this.ParseDateType(args[1]);
            this.ParseLength(args[2]);
            this.ParseNullable(args[3]);
            this.Collation = args[4];
        }

        #endregion
    }
}
