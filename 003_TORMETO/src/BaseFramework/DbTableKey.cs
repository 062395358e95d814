/*
 * Describes a named key of a table (primary, unique, index or foreign) with its column names. For
 * foreign keys it also holds the referenced table and columns, and all column lists are
 * comma-separated strings. AddColumnName and AddReferenceColumnName grow those lists without
 * duplicates. TranslateColumnNames and EscapeName turn a list into wrapped names separated by a
 * comma and a space. ToTextFormat and Parse convert the key to and from the four text fields of
 * one backup file line, in the same fixed order.
 */
using System;
using System.Text;


namespace TORMETO.BaseFramework
{
    /// <summary>
    /// PCAで使用されている、インデックス、主キー、外部キーを定義します。
    /// </summary>
    public sealed class DbTableKey : ITextCompatible
    {
        #region Variables
        /// <summary>
        /// All four strings start empty and the setters reject null, so they are never null.
        /// </summary>
        private string m_KeyName = string.Empty;
        private string m_ColumnNames = string.Empty;
        private string m_ReferenceColumnNames = string.Empty;
        private string m_ReferenceTableName = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// 主キー、外部キー、ユニークキー、インデックスの名称を設定します。
        /// </summary>
        public string KeyName
        {
            get
            {
                return this.m_KeyName;
            }

            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                this.m_KeyName = value;
            }
        }

        /// <summary>
        /// キーに含まれるカラム名をカンマ区切りで設定します。
        /// </summary>
        public string ColumnNames
        {
            get
            {
                return this.m_ColumnNames;
            }

            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                this.m_ColumnNames = value;
            }
        }

        /// <summary>
        /// 外部キーが参照する外部テーブルのカラム名をカンマ区切りで設定します。
        /// </summary>
        public string ReferenceColumnNames
        {
            get
            {
                return this.m_ReferenceColumnNames;
            }

            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                this.m_ReferenceColumnNames = value;
            }
        }

        /// <summary>
        /// 外部キーが参照する外部テーブルの名称を設定します。
        /// </summary>
        public string ReferenceTableName
        {
            get
            {
                return this.m_ReferenceTableName;
            }

            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }

                this.m_ReferenceTableName = value;
            }
        }
        #endregion

        /// <summary>
        /// 引数なしでDbTableKeyクラスのインスタンスを初期化します。
        /// </summary>
        public DbTableKey()
        {
        }

        /// <summary>
        /// キーの名前を表す文字列を指定して、DbTableKeyクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="name">インデックス/主キー/外部キーの名称。</param>
        public DbTableKey(string name)
        {
            // Goes through the KeyName setter, so a null name throws ArgumentNullException.
            this.KeyName = name;
        }

        /// <summary>
        /// インデックスに含まれるカラム名を追加します。
        /// </summary>
        /// <param name="columnName">インデックス定義に含まれるカラム名。</param>
        public void AddColumnName(string columnName)
        {
            // 文字列カラムを区切る文字はカンマを採用する
            if (string.IsNullOrEmpty(ColumnNames))
            {
                // The first name is stored alone, with no leading comma.
                ColumnNames = columnName;
            }
            else if (!Array.Exists(ColumnNames.Split(new char[] { ',' }), (col) => col == columnName))
            {
                // Appended only if no existing entry matches exactly, case-sensitive. With "A,B",
                // adding B changes nothing and adding C gives "A,B,C".
                ColumnNames += "," + columnName;
            }
        }

        /// <summary>
        /// キーに含まれる外部テーブルのカラム名を追加します。
        /// </summary>
        /// <param name="refColumnName">外部キー定義に含まれるカラム名。</param>
        public void AddReferenceColumnName(string refColumnName)
        {
            // 文字列カラムを区切る文字はカンマを採用する
            if (string.IsNullOrEmpty(ReferenceColumnNames))
            {
                ReferenceColumnNames = refColumnName;
            }
            else if (!Array.Exists(ReferenceColumnNames.Split(new char[] { ',' }), (col) => col == refColumnName))
            {
                // Same rule as AddColumnName, applied to the referenced columns.
                ReferenceColumnNames += "," + refColumnName;
            }
        }

        /// <summary>
        /// 引用符で囲われた、カンマ区切りのカラム名の文字列を生成します。
        /// </summary>
        /// <param name="columnNames">カンマで区切られたカラム名の文字列。</param>
        /// <param name="prefix">名称に追加する接頭文字列。</param>
        /// <param name="suffix">名称に追加する接尾文字列。</param>
        /// <param name="IfNeedEscape">名称をエスケープする条件。</param>
        /// <returns>カラム名の文字列。</returns>
        public static string TranslateColumnNames(string columnNames, string prefix, string suffix, bool IfNeedEscape)
        {
            if (string.IsNullOrEmpty(columnNames))
            {
                // A null or empty list is rejected before splitting.
                throw new ArgumentOutOfRangeException("columnNames");
            }
            var result = new StringBuilder();
            // Empty entries are dropped, so "A,,B" yields two names, while a string of only commas
            // leaves none and throws below.
            string[] keys = columnNames.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            if (keys.Length == 0)
            {
                throw new ArgumentOutOfRangeException("columnNames");
            }

            foreach (string key in keys)
            {
                string temp = EscapeName(key, prefix, suffix, IfNeedEscape);
                // Each name is followed by ", ", and the last two characters are removed at the
                // end. For example, A and B with prefix [, suffix ] and IfNeedEscape false give
                // "[A], [B]".
                result.AppendFormat("{0}, ", temp);
            }

            return result.Remove(result.Length - 2, 2).ToString();
        }

        /// <summary>
        /// キー名をトリミング後にエスケープ（別名に置き換える）する。
        /// </summary>
        /// <param name="key">キー名。</param>
        /// <param name="prefix">名称に追加する接頭文字列。</param>
        /// <param name="suffix">名称に追加する接尾文字列。</param>
        /// <param name="IfNeedEscape">名称をエスケープする条件。</param>
        /// <returns>エスケープされたキー名。</returns>
        public static string EscapeName(string key, string prefix, string suffix, bool IfNeedEscape)
        {
            var temp = key.Trim();
            // Names are wrapped when IfNeedEscape is false, and also whenever they contain a
            // space. With IfNeedEscape true, " Col A " becomes [Col A] while ColA stays bare.
            if (temp.Contains(" ") || !IfNeedEscape)
            {
                temp = string.Format(@"{0}{1}{2}", prefix, temp, suffix);
            }
            return temp;
        }

        #region ITextCompatible Members

        /// <summary>
        /// 各フィールド値が複数設定されたキーをテキスト可能な値に変換します。
        /// </summary>
        /// <returns>各フィールド値を分割したキーの配列。</returns>
        public string[] ToTextFormat()
        {
            // The order is KeyName, ColumnNames, ReferenceColumnNames, ReferenceTableName; empty
            // fields are kept so that the count stays at four.
            return new string[] { this.KeyName, this.ColumnNames, this.ReferenceColumnNames, this.ReferenceTableName };
        }

        /// <summary>
        /// テキスト値をキーオブジェクトの値に変換します。
        /// </summary>
        /// <param name="args">キーを構成するフィールドのテキスト値。</param>
        public void Parse(string[] args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            // Exactly four fields are required, matching ToTextFormat; DbBackupFile feeds each key
            // line here, including the primary key line.
            if (args.Length != 4)
            {
                throw new ArgumentOutOfRangeException("args");
            }
            if (args[0] == null || args[1] == null || args[2] == null || args[3] == null)
            {
                throw new ArgumentNullException("args");
            }

            // Assigned directly in order; unlike DbTableColumn, no field is converted, so any
            // non-null text is accepted.
            this.KeyName = args[0];
            this.ColumnNames = args[1];
            this.ReferenceColumnNames = args[2];
            this.ReferenceTableName = args[3];
        }
        #endregion
    }
}
