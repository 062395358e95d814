/*
 * Wraps one SQLiteConnection held in a field that every method shares. ConnectSQLite must succeed
 * first; Exec then runs statements that return no rows, getRecord hands back a reader for queries,
 * and CloseSQLite releases the connection last. Exec passes errors on to its caller, while
 * getRecord hides them behind a null result.
 */
using System;
using System.IO;
using System.Data.SQLite;

namespace HSConv
{
    /// <summary>
    /// データベースアクセスクラス
    /// </summary>
    class C_SQLiteUtil
    {
        private SQLiteConnection con = null;
        private String dbConnectionString = "";

        public Boolean ConnectSQLite(String strDBPath)
        {
            Boolean brc = true;

            // A missing file returns false before any connection object is created.
            if (!File.Exists(strDBPath))
            {
                brc = false;
                return brc;
            }

            try
            {
                con = new SQLiteConnection();
                // SQLite itself opens the file, so the "\\" separators are turned into the system's.
                dbConnectionString = "Data Source=" + strDBPath.Replace('\\', Path.DirectorySeparatorChar);
                con.ConnectionString = dbConnectionString;
                con.Open();
            }
            catch
            {
                // Any failure while opening is reported only as false, and the exception itself is
                // discarded.
                brc = false;
            }

            return brc;
        }

        public void CloseSQLite()
        {
            // The connection is used with no null check, so this needs an earlier ConnectSQLite
            // that got past the file check.
            con.Close();
            con.Dispose();
        }

        public void Exec(String strSQL)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = con;
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                // Errors are written to the console and then passed on to the caller.
                System.Console.WriteLine(exc.Message);
                throw;
            }
        }

        public SQLiteDataReader getRecord(String strSQL)
        {
            SQLiteCommand cmd;
            SQLiteDataReader reader;

            try
            {
                cmd = con.CreateCommand();
                cmd.CommandText = strSQL;
                reader = cmd.ExecuteReader();
                // Only the command is disposed here; the returned reader stays open for the caller
                // to read and close.
                cmd.Dispose();
                return reader;
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            // Unlike Exec, errors are not passed on, so callers must check for a null reader.
            return null;
        }
    }
}
