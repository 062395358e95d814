/*
 * Reads and writes a table backup as UTF-8 tab-separated text: an optional schema header of
 * labelled sections, then one line per row, optionally followed by a [Hash] trailer. The
 * constructor opens either a writer (Create) or a reader (Open, or OpenWithSchema, which also
 * parses the header into Table, the key lists and Columns). Writing calls FlushSchema once, then
 * WriteValues for each row. Reading calls ReadValues for each row and converts fields by Columns,
 * so Columns must match the file. Values are escaped so that tabs, line breaks and bracketed text
 * cannot break the layout, and static helpers hash, verify and encrypt whole files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;


namespace TORMETO.BaseFramework
{
    /// <summary>
    /// PCAのバックアップ用スキーマが付加されている、バックアップファイルの読み書きを行うクラスを定義する。
    /// </summary>
    public sealed class DbBackupFile : IDisposable
    {
        #region Variables

        /// <summary>
        /// Field separator for every line; EscapeValue turns tabs inside values into \t, so
        /// splitting on this string never cuts a value apart.
        /// </summary>
        private const string TabString = "\t";

        /// <summary>
        /// Written by FlushSchema and replaced by the header's value when a file is opened with its
        /// schema.
        /// </summary>
        private string m_Version = "1.0";

        private string m_Table = string.Empty;
        private List<DbTableColumn> m_Columns = new List<DbTableColumn>();
        private DbTableKey m_PrimaryKey = new DbTableKey();
        private List<DbTableKey> m_UniqueKeys = new List<DbTableKey>();
        private List<DbTableKey> m_Indexes = new List<DbTableKey>();
        private List<DbTableKey> m_ForeignKeys = new List<DbTableKey>();

        /// <summary>
        /// The constructor sets only one of the reader and the writer, depending on the mode. The
        /// other stays null, and methods that need it throw ObjectDisposedException.
        /// </summary>
        private StreamReader m_Reader;
        private StreamWriter m_Writer;
        /// <summary>
        /// Set only for OpenWithSchema; SeekToBegin uses it to know that it must skip past the
        /// header again.
        /// </summary>
        private bool m_HasSchema;

        /// <summary>
        /// Guards Dispose(bool) so that the streams are released once.
        /// </summary>
        private bool m_Disposed;

        #endregion

        #region Properties

        /// <summary>
        /// バックアップファイルのフォーマットバージョンを表します。
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set
            {
                // Null is rejected so that FlushSchema never writes a null line; an empty string
                // is accepted.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                m_Version = value;
            }
        }

        /// <summary>
        /// バックアップ対象テーブルの名前を表します。
        /// このクラスのメンバは、Openメソッドでファイルにスキーマが含まれる場合を除き、
        /// ファイルへの書き込み前に正しく設定される事が要求されます。
        /// Openメソッドでファイルにスキーマの存在が含まれない場合も、読み込み前に本プロパティを設定する必要があります。
        /// </summary>
        public string Table
        {
            get { return m_Table; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                m_Table = value;
            }
        }
        /// <summary>
        /// バックアップ対象テーブルのカラムのリストを取得します。
        /// </summary>
        public List<DbTableColumn> Columns
        {
            // Returns the live list, which callers fill before FlushSchema or before reading a
            // file without schema; ReadValues(object[]) converts fields by position against it.
            get { return m_Columns; }
        }
        /// <summary>
        /// バックアップ対象テーブルの主キーを取得します。
        /// </summary>
        public DbTableKey PrimaryKey
        {
            get { return m_PrimaryKey; }
        }
        /// <summary>
        /// バックアップ対象テーブルに定義されているユニークキーのリストを取得します。
        /// </summary>
        public List<DbTableKey> UniqueKeys
        {
            get { return m_UniqueKeys; }
        }
        /// <summary>
        /// バックアップ対象テーブルに定義されているインデックスのリストを取得します。
        /// </summary>
        public List<DbTableKey> Indexes
        {
            get { return m_Indexes; }
        }
        /// <summary>
        /// バックアップ対象テーブルの外部キーのリストを取得します。
        /// </summary>
        public List<DbTableKey> ForeignKeys
        {
            get { return m_ForeignKeys; }
        }

        /// <summary>
        /// バックアップファイルのフルパスを取得します。
        /// </summary>
        public string FilePath { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// 対象テーブルのテーブル名を明示的に指定して、DbBackupFileクラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="path">バックアップファイルのフルパス。</param>
        /// <param name="mode">バックアップファイルのオープン方法を表すDbBackupFileMode値の一つ。</param>
        /// <param name="table">対象テーブルの名前。</param>
        /// <exception cref="ArgumentNullException">パスが null です。</exception>
        /// <exception cref="System.IO.FileNotFoundException">バックアップファイルが存在しません。</exception>
        public DbBackupFile(string path, DbBackupFileMode mode, string table) : this(path, mode)
        {
            // Runs after the chained constructor, so with OpenWithSchema this name replaces the
            // one just read from the header.
            Table = table;
        }

        #endregion

        #region Open

        /// <summary>
        /// 対象テーブルのスキーマファイルの読み込み/書き込みのうち、
        /// どちらか一方の機能を有効にした状態で、DbBackupFileクラスの新しいインスタンスを作成します。
        /// </summary>
        /// <param name="path">バックアップファイルのフルパス。</param>
        /// <param name="mode">バックアップファイルのオープン方法を表すDbBackupFileMode値の一つ。</param>
        /// <exception cref="ArgumentNullException">パスが null です。</exception>
        /// <exception cref="System.IO.FileNotFoundException">バックアップファイルが存在しません。</exception>
        public DbBackupFile(string path, DbBackupFileMode mode)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            // Reached only for an empty string, since null was handled above; it is reported as a
            // missing file.
            if (string.IsNullOrEmpty(path))
            {
                throw new FileNotFoundException("バックアップファイルが存在しません。", path);
            }
            FilePath = path;

            Tool.ActionWithAggregatedException(() =>
            {
                switch (mode)
                {
                    case DbBackupFileMode.Create:
                        // Passing false truncates an existing file, and the encoding writes a
                        // UTF-8 byte order mark at the start.
                        m_Writer = new StreamWriter(path, false, CreateEncoding());
                        break;

                    case DbBackupFileMode.Open:
                        Open(path);
                        break;

                    case DbBackupFileMode.OpenWithSchema:
                        // The header is parsed immediately, which leaves the reader at the first
                        // data line.
                        Open(path);
                        ReadSchema();
                        m_HasSchema = true;
                        break;
                }
            });
        }

        /// <summary>
        /// Checks existence itself, so a missing file surfaces as FileNotFoundException with the
        /// path before any reader is created.
        /// </summary>
        private void Open(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("バックアップファイルが存在しません。", path);
            }

            Tool.ActionWithAggregatedException(() =>
            {
                m_Reader = new StreamReader(path, CreateEncoding());
            });
        }

        /// <summary>
        /// Reads the header in the exact order that FlushSchema writes it: version, table name,
        /// primary key, the three key lists, the columns, then the [Data] label. Changing either
        /// side alone breaks files written by the other.
        /// </summary>
        private void ReadSchema()
        {
            // ReadValues(2) reads the label line and then the value line, returning only the
            // latter; field 0 of that line is the value.
            this.Version = this.ReadValues(2)[0];
            this.Table = this.ReadValues(2)[0];
            // The primary key line holds the four fields that DbTableKey.Parse requires exactly.
            this.PrimaryKey.Parse(this.ReadValues(2));

            ReadSchemaCore(this.UniqueKeys);
            ReadSchemaCore(this.Indexes);
            ReadSchemaCore(this.ForeignKeys);
            ReadSchemaCore(this.Columns);

            // Consumes the [Data] label so that the next ReadValues call returns the first row.
            this.ReadValues(1);
        }

        /// <summary>
        /// Each section starts with a line like "[Indexes]\t2". Field 1 is the count, and that many
        /// following lines are parsed into new T instances; a count of 0 reads just the label line.
        /// </summary>
        private void ReadSchemaCore<T>(List<T> targets) where T : ITextCompatible, new()
        {
            int count = Convert.ToInt32(this.ReadValues()[1]);
            for (int i = 0; i < count; ++i)
            {
                T key = new T();
                key.Parse(this.ReadValues());
                targets.Add(key);
            }
        }

        /// <summary>
        /// Reads count lines and returns only the last one's fields, or null as soon as a line is
        /// missing; with a count of 1 it simply skips one line.
        /// </summary>
        private string[] ReadValues(int count)
        {
            string[] values = null;
            for (int i = 0; i < count; ++i)
            {
                values = this.ReadValues();
                if (values == null)
                {
                    return null;
                }
            }
            return values;
        }

        #endregion

        #region Read and Callback Methods

        /// <summary>
        /// ストリームから子要素がない要素を文字列型で読み取ります。
        /// </summary>
        /// <returns>読み取った文字列型の要素を含む文字列。</returns>
        /// <exception cref="ObjectDisposedException">ファイルは、関連付けられた情報を保持したまま閉じられました。 </exception>
        public string[] ReadValues()
        {
            // Null in Create mode or after Dispose; both cases are reported as a disposed object.
            if (this.m_Reader == null)
            {
                throw new ObjectDisposedException("m_Reader");
            }

            string[] values = null;
            Tool.ActionWithAggregatedException(() =>
            {
                // A Peek result of -1 means end of stream, and the method then returns null to
                // signal that there are no more rows.
                if (this.m_Reader.Peek() == -1)
                {
                    return;
                }

                string line = m_Reader.ReadLine();
                // Split before unescaping only to spot the trailer label; a data value equal to
                // [Hash] is written as \[Hash\], so it cannot match here.
                string[] parts = line.Split(new string[] { TabString }, StringSplitOptions.None);

                // ファイルにハッシュ値が追記されている場合は、互換性の観点から次の行は読み飛ばす
                if (parts.Length == 1 && parts[0] == DbBackupFile.Section.Hash)
                {
                    // Skips the hash line and still returns null, so the trailer reads as end of
                    // data.
                    m_Reader.ReadLine();
                    return;
                }
                // エスケープを解除
                values = SplitLine(line);
            });
            return values;
        }

        /// <summary>
        /// 配列に要素をセットした上で、同じストリームから文字列型の要素を持つ行を読み取ります。
        /// </summary>
        /// <param name="values">出力文字列の配列。</param>
        /// <returns>読み取る行があればtrue。そうでない場合はfalse。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> 引数が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">指定された文字数より少なくなっています。</exception>
        /// <exception cref="ObjectDisposedException">ファイルは、関連付けられた情報を保持したまま閉じられました。 </exception>
        /// <exception cref="FormatException">変換に失敗しました。</exception>
        public bool ReadValues(object[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            // Values must hold at least one slot per column; extra slots are cleared and left
            // null.
            if (values.Length < Columns.Count)
            {
                throw new ArgumentOutOfRangeException(string.Format("{0} の要素数は現在のフィールド数 {1} より小さいです。", "values", Columns.Count));
            }

            // Cleared so that slots for columns with no field in the line end up null instead of
            // holding the previous row's values.
            Array.Clear(values, 0, values.Length);

            try
            {
                var readValues = this.ReadValues();

                if (readValues == null)
                {
                    return false;
                }

                // 空のフィールドはnullに置き換える
                readValues = readValues.Select((s) =>
                {
                    // An empty field and a missing field both become null here.
                    if (string.IsNullOrEmpty(s))
                    {
                        return null;
                    }
                    return s;
                }).ToArray();

                int index = 0;
                foreach (DbTableColumn column in this.Columns)
                {
                    // ElementAtOrDefault yields null when the line has fewer fields than there are
                    // columns; fields beyond the last column are ignored.
                    string readValue = readValues.ElementAtOrDefault(index);
                    // NULLと空文字は等価と見なして無条件にNULLに置き換える
                    values[index] = readValue; if (column.DataType == DbType.Binary)
                    {
                        if (values[index] != null)
                        {
                            // Binary text is turned back into bytes by
                            // StringTool.StringToByteArray, the counterpart of the
                            // ByteArrayToString call used when writing.
                            values[index] = StringTool.StringToByteArray(readValue);
                        }
                        else if (!column.Nullable)
                        {
                            // A non-nullable binary column gets an empty array instead of null, so
                            // an empty field comes back as zero bytes.
                            values[index] = new byte[] { };
                        }
                    }
                    if (column.DataType == DbType.Boolean)
                    {
                        if (values[index] != null)
                        {
                            // bool.Parse accepts "True" or "False" in any case, as written by
                            // ToString, and throws FormatException for other text, which reaches
                            // the caller.
                            values[index] = bool.Parse(readValue);
                        }
                    }
                    if (column.DataType == DbType.DateTime)
                    {
                        if (values[index] != null)
                        {
                            DateTime dt;
                            // Tries the invariant culture first, which matches the yyyy/MM/dd
                            // HH:mm:ss form that WriteLineWithEscape writes, then the current
                            // culture. If both fail, the string is left in the slot unchanged.
                            if (DateTime.TryParse(readValue, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt))
                            {
                                values[index] = dt;
                            }
                            else if (DateTime.TryParse(readValue, out dt))
                            {
                                values[index] = dt;
                            }
                        }
                    }
                    ++index;
                }
                return true;
            }
            catch (Exception e)
            {
                string message = e.Message;
                throw;
            }
        }

        #endregion

        #region Read and Write Methods

        /// <summary>
        /// データ部の読み込みを、最初の行に再設定します。
        /// </summary>
        public void SeekToBegin()
        {
            // Has no effect in Create mode, where no reader exists.
            if (this.m_Reader != null)
            {
                // Positions just past the byte order mark (three bytes for UTF-8) so the mark is
                // not read as text. The buffered data must then be discarded, or the reader would
                // return text from the old position.
                this.m_Reader.BaseStream.Seek(m_Reader.CurrentEncoding.GetPreamble().Length, SeekOrigin.Begin);
                m_Reader.DiscardBufferedData();
                // A file opened with its schema resumes after the Data label, the first raw
                // "[Data]" line, since data fields in that form are written escaped.
                if (m_HasSchema)
                {
                    string line;
                    while ((line = m_Reader.ReadLine()) != null && line != DbBackupFile.Section.Data)
                    {
                    }
                }
            }
        }

        #endregion

        #region Split And Escape Methods

        /// <summary>
        /// 対象文字列をタブで分割して配列に詰めて返します。
        /// </summary>
        private static string[] SplitLine(string target)
        {
            // StringSplitOptions.None keeps empty fields, so every field keeps its position even
            // when some are empty.
            string[] values = target.Split(new string[] { TabString }, StringSplitOptions.None);

            string[] unescaped = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                unescaped[i] = UnescapeValue(values[i]);
            }

            return unescaped;
        }

        #endregion

        #region Write and Callback Methods

        /// <summary>
        /// テーブルのスキーマ情報をファイルに書き込みます。
        /// </summary>
        /// <exception cref="ObjectDisposedException">ファイルは、関連付けられた情報を保持したまま閉じられました。 </exception>
        public void FlushSchema()
        {
            // The header must come before the rows for OpenWithSchema to read them back, so this
            // method comes before the first WriteValues.
            if (m_Writer == null)
            {
                throw new ObjectDisposedException("m_Writer");
            }
            // Labels go out unescaped so that ReadValues sees them as they are; the values after
            // them are escaped like row data.
            WriteLineWithUnescape(DbBackupFile.Section.Version);
            WriteLineWithEscape(Version);

            WriteLineWithUnescape(DbBackupFile.Section.TableName);
            WriteLineWithEscape(Table);

            WriteLineWithUnescape(DbBackupFile.Section.PrimaryKey);
            WriteLineWithEscape(PrimaryKey.ToTextFormat());

            WriteSchemaCore(DbBackupFile.Section.UniqueKeys, UniqueKeys);
            WriteSchemaCore(DbBackupFile.Section.Indexes, Indexes);
            WriteSchemaCore(DbBackupFile.Section.ForeignKeys, ForeignKeys);
            WriteSchemaCore(DbBackupFile.Section.Columns, Columns);

            // The [Data] label closes the header, and WriteValues rows follow it.
            WriteLineWithUnescape(DbBackupFile.Section.Data);
        }

        /// <summary>
        /// ストリームに、引数として指定したテーブルの1行を書き込みます。
        /// 引数に指定された配列の要素数がテーブル行の要素数より少ない場合、残りは書き込まれません。
        /// また、ストリームの最後に行末文字を付加しません。ストリームの最後に行を読み取るときは注意が必要です。
        /// </summary>
        /// <param name="values">出力文字列の配列。</param>
        /// <exception cref="ObjectDisposedException">ファイルは、関連付けられた情報を保持したまま閉じられました。 </exception>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> パラメータが null です。</exception>
        public void WriteValues(object[] values)
        {
            if (m_Writer == null)
            {
                throw new ObjectDisposedException("m_Writer");
            }
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            // Each row goes out through WriteLine. Fewer values than columns produce a shorter
            // line, which ReadValues(object[]) fills with nulls.
            WriteLineWithEscape(values);
        }

        /// <summary>
        /// ストリームにテーブル行のスキーマ情報を書き込みます。
        /// </summary>
        /// <typeparam name="T">データベースオブジェクトの型。</typeparam>
        /// <param name="section">データベースのセクション名。</param>
        /// <param name="targets">テーブルに対するデータベースオブジェクト型のリスト。</param>
        private void WriteSchemaCore<T>(string section, List<T> targets) where T : ITextCompatible
        {
            // For example, the [Columns] section with 3 columns produces the line "[Columns]\t3",
            // written unescaped so that the tab stays a separator.
            var info = string.Join(TabString, new string[] { section, targets.Count.ToString() });
            WriteLineWithUnescape(info);

            foreach (T target in targets)
            {
                // Each entry becomes one line; its fields are escaped one by one and joined with
                // tabs.
                WriteLineWithEscape(target.ToTextFormat());
            }
        }

        /// <summary>
        /// エスケープなしで配列に詰められた値を行単位でファイルに書き込みます。
        /// </summary>
        private void WriteLineWithUnescape(string value)
        {
            Tool.ActionWithAggregatedException(() =>
                {
                    m_Writer.WriteLine(value);
                });
        }

        /// <summary>
        /// エスケープした値を行単位でファイルに書き込みます。
        /// </summary>
        /// <typeparam name="T">ファイルに書き込みたい値の型です。</typeparam>
        /// <param name="values">行単位の値です。</param>
        private void WriteLineWithEscape<T>(params T[] values)
        {
            // Converts each value to text by its type: byte arrays through StringTool, DateTime to
            // a fixed invariant format, and everything else through ToString and EscapeValue.
            string[] values2 = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // NOTE:string型として扱われる型を列挙し、
                // 拡張の必要があればCreateDbTableCaseを修正する
                byte[] bytes = (object)values[i] as byte[];
                if (bytes != null)
                {
                    values2[i] = StringTool.ByteArrayToString(bytes);
                    continue;
                }
                // The boxed check catches DateTime values; with this format, sub-second precision
                // is lost when the row is read back.
                if ((object)values[i] is DateTime)
                {
                    // 小数点以下の数値を書き出さない
                    values2[i] = Convert.ToDateTime(values[i]).ToString("yyyy/MM/dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    continue;
                }
                values2[i] = EscapeValue(values[i].ToString());
            }

            Tool.ActionWithAggregatedException(() =>
                {
                    m_Writer.WriteLine(string.Join(TabString, values2));
                });
        }

        #endregion

        #region Escape and Unescape Method
        /// <summary>
        /// Doubles backslashes first, then replaces tab, CR and LF with \t, \r and \n, so a value
        /// never spans lines or fields. For example, a real tab between a and b becomes the four
        /// characters a\tb.
        /// </summary>
        private static string EscapeValue(string value)
        {
            // \tや\nといった文字をバックアップファイルに持たせるために変換する
            value = value.Replace(@"\", @"\\").Replace("\t", @"\t").Replace("\r", @"\r").Replace("\n", @"\n");

            // タグとして扱われたらやばい
            if (value.StartsWith("[", StringComparison.Ordinal) && value.EndsWith("]", StringComparison.Ordinal))
            {
                // For example, [Data] becomes \[Data\], so no value passed through here can be
                // read back as a section label or the hash marker.
                value = string.Format(@"\[{0}\]", value.Substring(1, value.Length - 2));
            }
            return value;
        }

        /// <summary>
        /// Reverses EscapeValue. It first strips the backslashes from a \[...\] wrapper, then turns
        /// each backslash pair back into its character, so \\t yields a backslash followed by t,
        /// not a tab.
        /// </summary>
        private static string UnescapeValue(string value)
        {
            if (value.StartsWith(@"\[", StringComparison.Ordinal) && value.EndsWith(@"\]", StringComparison.Ordinal))
            {
                value = string.Format(@"[{0}]", value.Substring(2, value.Length - 4));
            }
            // tsvの列途中で<tab>を出すために、<\t>で表しているので、ここで変換する
            StringBuilder builder = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // A backslash in the last position has no partner and is copied as it is.
                if (c == '\\' && (i + 1) < value.Length)
                {
                    switch (value[i + 1])
                    {
                        case '\\':
                            c = '\\';
                            break;
                        case 't':
                            c = '\t';
                            break;
                        case 'r':
                            c = '\r';
                            break;
                        case 'n':
                            c = '\n';
                            break;
                    }
                    // Skips the character after the backslash, since the pair was consumed as one.
                    ++i;
                }
                builder.Append(c);
            }
            return builder.ToString();
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// フィールド値のハッシュ値を生成します。
        /// ※スキーマファイルの先頭から数行固定のフォーマットをスキップしてハッシュ値を生成します。
        /// </summary>
        public static string ComputeDataHash(string filePath)
        {
            ValidatePath(filePath);

            // false means the whole file is hashed from offset 0, with no trailer to strip.
            FileHashGenerator hashGenerator = new FileHashGenerator(filePath, false);
            return hashGenerator.GeneratedHash;
        }

        /// <summary>
        /// フィールド値のハッシュ値を生成します。
        /// ※スキーマファイルの先頭から数行固定のフォーマットをスキップしてハッシュ値を生成します。
        /// </summary>
        public static string ComputeDataHashFromStream(FileStream fileStream)
        {
            // The caller keeps ownership of the stream; the generator does not dispose it.
            FileHashGenerator hashGenerator = new FileHashGenerator(fileStream, false);
            return hashGenerator.GeneratedHash;
        }

        /// <summary>
        /// ファイルの末尾にフィールド値のハッシュ値を追記します。
        /// ※スキーマファイルの先頭から数行固定のフォーマットをスキップしてハッシュ値を算出します。
        /// </summary>
        public static void AppendDataHash(string filePath)
        {
            ValidatePath(filePath);

            // The hash is computed over the file before the trailer is added, which is the range
            // that ValidateDataHash recomputes.
            FileHashGenerator hashGenerator = new FileHashGenerator(filePath, false);

            // Appends "[Hash]", a line ending and the hash with no final line ending, giving the
            // fixed-length trailer that ValidateDataHash cuts off.
            using (StreamWriter writer = new StreamWriter(filePath, true, CreateEncoding()))
            {
                writer.WriteLine(DbBackupFile.Section.Hash);
                writer.Write(hashGenerator.GeneratedHash);
            }
        }

        /// <summary>
        /// ファイルの末尾にハッシュ値を追記します。
        /// </summary>
        public static void AppendDataHash(string filePath, string dataHash)
        {
            ValidatePath(filePath);

            using (StreamWriter writer = new StreamWriter(filePath, true, CreateEncoding()))
            {
                writer.WriteLine(DbBackupFile.Section.Hash);
                writer.Write(dataHash);
            }
        }

        /// <summary>
        /// ファイルの末尾に付与されたハッシュ値がファイルの内容から算出したハッシュ値と一致するかどうかを検証します。
        /// </summary>
        public static bool ValidateDataHash(string filePath)
        {
            ValidatePath(filePath);

            // true means the trailer is excluded from the hashed range and the stored hash is read
            // out of it.
            FileHashGenerator hashGenerator = new FileHashGenerator(filePath, true);

            return hashGenerator.CompareEqual();
        }

        /// <summary>
        /// ファイルの末尾に付与されたハッシュ値がファイルの内容から算出したハッシュ値と一致するかどうかを検証します。
        /// </summary>
        public static bool ValidateDataHashFromStream(FileStream fileStream)
        {
            FileHashGenerator hashGenerator = new FileHashGenerator(fileStream, true);

            return hashGenerator.CompareEqual();
        }

        /// <summary>
        /// ファイルを暗号化します。
        /// </summary>
        public static void Encrypt(string filePath, Byte[] password)
        {
            // The result goes to a temporary file first. The original is deleted only after
            // EncryptFile returns, so a failure inside it leaves the original in place.
            string tempPath = Path.GetTempFileName();
            Tool.EncryptFile(filePath, tempPath, password);

            // 一時ファイルを目的のパスに移動させる。
            File.Delete(filePath);
            File.Move(tempPath, filePath);
        }

        /// <summary>
        /// ファイルを複合化します。
        /// </summary>
        public static void Decrypt(string cryptoFilePath, Byte[] password)
        {
            string tempPath = Path.GetTempFileName();
            Tool.DecryptFile(cryptoFilePath, tempPath, password);

            // 一時ファイルを目的のパスに移動させる。
            File.Delete(cryptoFilePath);
            File.Move(tempPath, cryptoFilePath);
        }

        /// <summary>
        /// ファイルストリームで使用するエンコーディングを作成します。
        /// </summary>
        /// <returns>エンコーディング。</returns>
        private static Encoding CreateEncoding()
        {
            // The arguments true, true emit a UTF-8 byte order mark and throw on invalid bytes
            // instead of substituting characters.
            return new UTF8Encoding(true, true);
        }

        /// <summary>
        /// パスを検証する
        /// </summary>
        /// <param name="path">バックアップファイルのフルパス。</param>
        /// <exception cref="ArgumentNullException">パスが null です。</exception>
        /// <exception cref="System.IO.FileNotFoundException">バックアップファイルが存在しません。</exception>
        private static void ValidatePath(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (string.IsNullOrEmpty(path))
            {
                throw new FileNotFoundException("バックアップファイルのパスに空の文字列は指定できません。", path);
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("バックアップファイルが存在しません。", path);
            }
        }
        #endregion

        /// <summary>
        /// 指定したテーブルが一つでも主キーを含んでいるかどうかを検証します。
        /// </summary>
        /// <returns>テーブルが一つでも主キーを保持していればtrue。それ以外はfalse。</returns>
        public bool HasPrimaryKey()
        {
            // Both a key name and at least one column name are required; a primary key line with
            // empty fields reports false.
            if (string.IsNullOrEmpty(PrimaryKey.KeyName))
            {
                return false;
            }
            if (string.IsNullOrEmpty(PrimaryKey.ColumnNames))
            {
                return false;
            }
            return true;
        }

        #region IDisposable Members

        /// <summary>
        /// バックアップファイルを閉じます。
        /// リソースをアンマネージ リソースに解放し、場合によってはマネージ リソースも解放します。
        /// </summary>
        public void Close()
        {
            this.Dispose();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~DbBackupFile()
        {
            // Passes false so that the finalizer does not touch the reader and writer, which may
            // already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// バックアップファイルを閉じます。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped once the streams have been closed explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの開放処理を実装します。
        /// </summary>
        /// <param name="disposing">マネージド オブジェクトが解放される場合はtrue。それ以外はfalse。</param>
        private void Dispose(bool disposing)
        {
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    // Managedリソースを解放する
                    // 書き込むモードであれば、バックアップファイルを閉じる
                    if (m_Writer != null)
                    {
                        // Disposing the writer flushes buffered rows to the file.
                        m_Writer.Dispose();
                        m_Writer = null;
                    }
                    // 読み込むモードであれば、バックアップファイルを閉じる
                    if (m_Reader != null)
                    {
                        m_Reader.Dispose();
                        m_Reader = null;
                    }
                }
            }
            // Set on the finalizer path as well, so any later call returns at once.
            m_Disposed = true;
        }

        #endregion

        /// <summary>
        /// ファイル末尾のハッシュ値を生成するためのクラスを定義します。
        /// </summary>
        private class FileHashGenerator
        {
            /// <summary>
            /// 　生成されたハッシュ値を取得または設定します。
            /// </summary>
            public string GeneratedHash { get; private set; }

            /// <summary>
            /// 　埋め込まれたハッシュ値を取得または設定します。
            /// </summary>
            public string EmbeddedHash { get; private set; }

            /// <summary>
            /// FileHashGeneratorのインスタンスを初期化します。
            /// </summary>
            public FileHashGenerator(string path, bool readEnbeddedHash)
            {
                GeneratedHash = string.Empty;
                EmbeddedHash = string.Empty;

                // The constructor does all the work; when readEnbeddedHash is true, a file without
                // a trailer throws from here.
                Generate(path, readEnbeddedHash);
            }

            /// <summary>
            /// ファイルストリームを指定して、FileHashGeneratorのインスタンスを初期化します。
            /// </summary>
            public FileHashGenerator(FileStream fileStream, bool readEnbeddedHash)
            {
                this.GeneratedHash = string.Empty;
                this.EmbeddedHash = string.Empty;

                Generate(fileStream, readEnbeddedHash);
            }

            public bool CompareEqual()
            {
                // A missing value on either side counts as a mismatch, so two empty strings never
                // compare equal.
                if (string.IsNullOrEmpty(this.GeneratedHash) || string.IsNullOrEmpty(this.EmbeddedHash))
                {
                    return false;
                }
                // The comparison is ordinal and case-sensitive, so the stored text must use the
                // same letter case that ConvertToHash produces.
                return this.GeneratedHash.Equals(this.EmbeddedHash);
            }

            /// <summary>
            /// ハッシュ値を計算する。
            /// </summary>
            private void Generate(string path, bool readEnbeddedHash)
            {
                // NOTE:スキーマファイルを扱うストリームはコードファイル毎に占有しているため、別インスタンスを開く
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // ハッシュ値を計算
                    Generate(fileStream, readEnbeddedHash);
                }
            }

            /// <summary>
            /// ハッシュ値を計算する。
            /// </summary>
            private void Generate(FileStream fileStream, bool readEnbeddedHash)
            {
                using (HashAlgorithm hashAlgorithm = new SHA1Managed())
                {
                    long length = fileStream.Length;
                    // With SHA-1's 160-bit size, the trailer is the 6 characters of [Hash], the
                    // newline (2 characters on Windows) and 40 hash characters, 48 in all. For a
                    // 1000-byte file, the hash covers bytes 0 to 951 and the stored value is read
                    // from byte 960.
                    if (readEnbeddedHash)
                    {
                        // 取り出されたハッシュ値の長さを計算
                        // [Hash]\r\nの長さを算出
                        int hashIdentiferLength = DbBackupFile.Section.Hash.Length + Environment.NewLine.Length;

                        // ハッシュ値の文字列長を算出
                        // NOTE:SHA1ManagedのハッシュサイズはbitなのでByteになおす
                        int hashLength = (hashAlgorithm.HashSize / 8) * 2;

                        // 取り出すハッシュ値の長さを算出
                        int subStringLength = hashIdentiferLength + hashLength;

                        // ハッシュ値を埋め込んだ際はファイルの末尾に埋め込んでいるので、ハッシュ値による検証の際にはあらかじめ実際のファイル長から差し引く
                        byte[] hashValues = new byte[hashLength];
                        // A file shorter than the trailer cannot hold one and is rejected with
                        // ArgumentOutOfRangeException.
                        if (length < subStringLength)
                        {
                            throw new ArgumentOutOfRangeException("path", "このファイルにはハッシュ値が含まれていません。");
                        }
                        length -= subStringLength;

                        this.GeneratedHash = StringTool.ConvertToHash(hashAlgorithm, fileStream, 0, length);

                        // ファイル末尾にハッシュ値があるので、そこまでストリームを進める
                        fileStream.Position = length + hashIdentiferLength;
                        fileStream.Read(hashValues, 0, hashValues.Length);

                        this.EmbeddedHash = Encoding.UTF8.GetString(hashValues);
                    }
                    else
                    {
                        // Without a trailer, the whole stream length is hashed.
                        GeneratedHash = StringTool.ConvertToHash(hashAlgorithm, fileStream, 0, length);
                    }
                }
            }
        }

        /// <summary>
        /// この型が使用するエラーメッセージの定数値を定義します。
        /// </summary>
        private static class ErrorMessage
        {
            internal const string NotExist = "バックアップファイルが存在しません。";
            internal const string EmptyPath = "バックアップファイルのパスに空の文字列は指定できません。";
        }

        /// <summary>
        /// バックアップファイルで使用するセクションを定義します。
        /// </summary>
        internal static class Section
        {
            /// <summary>
            /// These labels are written raw on their own lines; no value passed through EscapeValue
            /// can equal one of them.
            /// </summary>
            internal const string Version = "[TORMETO BACKUP VERSION]";
            internal const string TableName = "[TableName]";

            internal const string PrimaryKey = "[PrimaryKey]";
            internal const string UniqueKeys = "[UniqueKeys]";
            internal const string Indexes = "[Indexes]";
            internal const string ForeignKeys = "[ForeignKeys]";
            internal const string Columns = "[Columns]";
            internal const string Data = "[Data]";
            internal const string Hash = "[Hash]";
        }
    }
}
