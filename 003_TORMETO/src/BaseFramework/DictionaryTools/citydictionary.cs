/*
 * Keeps one open SQLite connection to a dictionary database for the object's lifetime. It serves
 * the whole Pref table and filtered searches over the City table. The public search methods build
 * SELECT text, let SQLiteWhereQueryBuilder add the WHERE clause and parameters, and pass both to
 * the private Search*Items methods. Those methods run the query and copy named columns into item
 * objects. The constructor opens the connection, so searches need an undisposed instance, and
 * Dispose closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data.SQLite;

namespace TORMETO.BaseFramework.DictionaryTools
{
    public class CityDictionary : ICityDictionary, IDisposable
    {
        SQLiteConnection m_Connection = null;

        /// <summary>
        /// 市区町村辞書ファイル名
        /// </summary>
        private const string DictionaryFileName = "TORMETO.CityDictionary.sqlite";

        /// <summary>
        /// The path is recomputed on each access from the common application data folder and ends
        /// in TORMETO\Shared\TORMETO.CityDictionary.sqlite.
        /// </summary>
        private static string s_DictionaryFilePath
        {
            get
            {
                return Path.Combine(s_TormetoSharedPath, DictionaryFileName);
            }
        }

        /// <summary>
        /// PCAシステム共通データフォルダパス
        /// （すべてのユーザーのApplicationDataフォルダ）
        /// </summary>
        private static string s_TormetoSharedPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"TORMETO\Shared");
            }
        }

        /// <summary>
        /// Lets a caller check for the database before using the public constructor, which throws a
        /// TormetoException when the file is absent.
        /// </summary>
        public static bool ExistsDataSource()
        {
            return File.Exists(s_DictionaryFilePath);
        }

        public CityDictionary()
        {
            // The folder is checked first so the error names the missing folder; a missing file
            // gives a message with only the file name, not the full path.
            if (!Directory.Exists(s_TormetoSharedPath))
            {
                throw new TormetoException(string.Format("以下のディレクトリが存在しません。\r\n{0}", s_TormetoSharedPath));
            }

            if (!File.Exists(s_DictionaryFilePath))
            {
                throw new TormetoException(string.Format("以下のファイルが存在しません。\r\n{0}", DictionaryFileName));
            }

            Open(s_DictionaryFilePath);
        }

        /// <summary>
        /// Skips the folder and file checks. Because Open sets FailIfMissing=True, a wrong path
        /// fails when the connection opens instead of creating an empty database.
        /// </summary>
        internal CityDictionary(string filePath)
        {
            Open(filePath);
        }

        private void Open(string filePath)
        {
            // Enlist=N keeps the connection out of ambient transactions, and Foreign Keys=True
            // turns on foreign key enforcement for this connection.
            var connectionString = string.Format("Data Source = {0}; FailIfMissing=True; Enlist=N; Foreign Keys=True;", filePath);
            m_Connection = new SQLiteConnection(connectionString);
            m_Connection.Open();
        }

        private SQLiteDataReader ExecuteReader(string query)
        {
            return ExecuteReader(query, null);
        }

        /// <summary>
        /// Parameters are added only when some are given. The caller owns the returned reader and
        /// must dispose it, as both Search*Items methods do with using.
        /// </summary>
        private SQLiteDataReader ExecuteReader(string query, params SQLiteParameter[] param)
        {
            var command = new SQLiteCommand(query, m_Connection);

            if (param != null && param.Length > 0)
            {
                command.Parameters.AddRange(param);
            }

            return command.ExecuteReader();
        }

        private PrefSearchResult SearchPrefItems(string query)
        {
            return SearchPrefItems(query, null);
        }

        private PrefSearchResult SearchPrefItems(string query, params SQLiteParameter[] parameters)
        {
            var items = new List<PrefItem>();

            // Columns are matched by name, so SELECT * works with any column order. Columns other
            // than Id and Name are ignored, and a column that is not returned leaves the item's
            // default value.
            using (var dr = ExecuteReader(query.ToString(), parameters))
            {
                while (dr.Read())
                {
                    var item = new PrefItem();

                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        switch (dr.GetName(i))
                        {
                            case "Id":
                                item.Id = dr.GetInt32(i);
                                break;

                            case "Name":
                                item.Name = dr.GetString(i);
                                break;
                        }
                    }

                    items.Add(item);
                }
            }

            return new PrefSearchResult(items.ToArray());
        }

        private CitySearchResult SearchCityItems(string query)
        {
            return SearchCityItems(query, null);
        }

        private CitySearchResult SearchCityItems(string query, params SQLiteParameter[] parameters)
        {
            var items = new List<CityItem>();

            using (var dr = ExecuteReader(query, parameters))
            {
                while (dr.Read())
                {
                    var item = new CityItem();

                    // Only Code, Name and Kana are copied, so extra City columns such as PrefId do
                    // not reach CityItem.
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        switch (dr.GetName(i))
                        {
                            case "Code":
                                item.Code = dr.GetString(i);
                                break;

                            case "Name":
                                item.Name = dr.GetString(i);
                                break;

                            case "Kana":
                                item.Kana = dr.GetString(i);
                                break;
                        }
                    }

                    items.Add(item);
                }
            }

            return new CitySearchResult(items.ToArray());
        }

        public PrefSearchResult GetPrefList()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT * FROM {0} ", "Pref");
            // Rows come back in ascending Id order.
            sb.AppendFormat("ORDER BY {0}", "Id");

            return SearchPrefItems(sb.ToString());
        }

        public CitySearchResult SearchByCityName(int prefId, string cityName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT * FROM {0} ", "City");

            var condition = new SQLiteWhereQueryBuilder();
            // -1 means no prefecture filter; any other value adds PrefId = @PrefId, even if no row
            // has that value.
            if (prefId != -1)
            {
                // 都道府県ID指定
                condition.AppendEqual("PrefId", prefId);
            }
            if (!string.IsNullOrEmpty(cityName))
            {
                // 市区町村名検索
                condition.AppendLike("Name", cityName);
            }

            // The SELECT text ends with a space so the WHERE clause attaches cleanly. With both
            // filters the query is "SELECT * FROM City WHERE (PrefId = @PrefId) AND (Name LIKE
            // @Name ESCAPE '$')"; with neither, every City row is returned.
            sb.Append(condition.ToString());

            return SearchCityItems(sb.ToString(), condition.GetParameterArray());
        }

        public CitySearchResult SearchByCityCode(string cityCode)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT * FROM {0} ", "City");

            var condition = new SQLiteWhereQueryBuilder();
            // A null or empty code adds no condition, so every City row is returned.
            if (!string.IsNullOrEmpty(cityCode))
            {
                // 市区町村コード指定（前方一致）
                condition.AppendMatchForward("Code", cityCode);
            }

            sb.Append(condition.ToString());

            return SearchCityItems(sb.ToString(), condition.GetParameterArray());
        }

        #region デストラクタ/Dispose

        /// <summary>
        /// The finalizer passes false, which only marks the object disposed and leaves the
        /// connection untouched.
        /// </summary>
        ~CityDictionary()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 重複呼び出しを検出するには
        /// </summary>
        private bool m_Disposed = false;

        private void Dispose(bool disposing)
        {
            // Only the first call with disposing true closes the connection; after that m_Disposed
            // makes further calls do nothing.
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    if (m_Connection != null)
                    {
                        m_Connection.Close();
                        m_Connection.Dispose();
                        m_Connection = null;
                    }
                }
            }
            this.m_Disposed = true;
        }

        #endregion

    }
}
