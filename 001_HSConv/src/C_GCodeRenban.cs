/*
 * Gives each sales-management product code, per product category, a numbered BC product code and
 * records the pairing in the SQLite table RenbanGCode. makeRenbanGCodeTbl creates the table or
 * rebuilds an older layout, loadBumonMaxRenban fills the per-department counters in htBumon from
 * the stored codes, and GetRenbanGCode looks a pair up and, when it is absent, takes the next
 * number from getMaxRenban and inserts it. The counters live only in memory, so they must be
 * loaded after the table is ready for new codes to continue past stored ones. A code is the
 * counter times 1000, padded to nine digits.
 */
using System;
using System.Data.SQLite;
using Util;

namespace HSConv
{
    class C_GCodeRenban
    {
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Keys are department codes; values are the last counter handed out for that department,
        /// that is the stored code divided by 1000.
        /// </summary>
        private System.Collections.Hashtable htBumon = new System.Collections.Hashtable(); //部門毎のMAX連番を保持

        /// <summary>
        /// Counts rows inserted by GetRenbanGCode since the last makeRenbanGCodeTbl call.
        /// </summary>
        private int intRecCnt = 0;

        /// <summary>
        /// 販管商品コードからBC商品コードを取得する
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="strShobun"></param>
        /// <param name="strBumon"></param>
        /// <returns></returns>
        public string GetRenbanGCode(C_SQLiteUtil objSQLite, string strCode, string strShobun, string strBumon)
        {
            string strRet = "";

            string strSQL = "";
            // Both key columns are matched, and together they form the primary key, so at most one
            // row comes back; if several did, the last one read would win.
            strSQL = "SELECT BC商品コード FROM RenbanGCode WHERE 販管商品コード = '" + EscapeSql(strCode) + "' AND 商品区分コード= '" + EscapeSql(strShobun) + "';";
            SQLiteDataReader objReader = (SQLiteDataReader)objSQLite.getRecord(strSQL);
            if (objReader != null)
            {
                while (objReader.Read())
                {
                    strRet = objReader["BC商品コード"].ToString().Trim();
                }
            }
            objReader.Close();

            // An empty result means the pair has no code yet, so a new one is allocated and
            // stored.
            if (strRet == "")
            {
                strRet = getMaxRenban(strBumon);
                // A counter above 999999 gives a ten-digit value such as 1000000000, which exceeds
                // 999999000; the method then returns 1000000000 without inserting a row.
                if (C_Util.ToIntDef(strRet, 1000000000) > 999999000)
                {
                    return "1000000000";
                }
                intRecCnt++;

                strSQL = "";

                strSQL = "INSERT INTO RenbanGCode ('販管商品コード','商品区分コード','BC商品コード','BC部門コード') ";
                strSQL += "VALUES ";
                strSQL += "( ";
                strSQL += "'" + EscapeSql(strCode) + "', ";
                strSQL += "'" + EscapeSql(strShobun) + "', ";
                strSQL += "'" + EscapeSql(strRet) + "', ";
                strSQL += "'" + EscapeSql(strBumon) + "' ";
                strSQL += ") ";

                objSQLite.Exec(strSQL);

            }

            return strRet;
        }

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープする
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string EscapeSql(string strValue)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal; null is
            // returned as null.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        public void makeRenbanGCodeTbl(C_SQLiteUtil objSQLite)
        {
            // Resetting the counters and the insert count here means loadBumonMaxRenban must run
            // afterwards, before any code is allocated.
            htBumon = new System.Collections.Hashtable();
            intRecCnt = 0;
            string strSQL = "";

            /// 変換テーブル作成
            strSQL = "CREATE TABLE IF NOT EXISTS RenbanGCode ";
            strSQL += "(";
            strSQL += " '販管商品コード' CHAR(15) NOT NULL";
            strSQL += ",'商品区分コード' INT(4) NOT NULL";
            strSQL += ",'BC商品コード' CHAR(15)";
            strSQL += ",'BC部門コード' CHAR(3)";
            strSQL += ",'予備' CHAR(30)";
            strSQL += ", PRIMARY KEY ('販管商品コード','商品区分コード')";
            strSQL += ");";
            objSQLite.Exec(strSQL);

            
            //PRIMARY KEYが(販管商品コード)になっているRenbanGCodeテーブルが存在する場合があるため
            //リニューアル対応として削除する
            strSQL = "PRAGMA table_info('RenbanGCode');";
            SQLiteDataReader objReader = (SQLiteDataReader)objSQLite.getRecord(strSQL);
            if (objReader != null)
            {
                while (objReader.Read())
                {
                    if (objReader["name"].ToString().Trim() == "商品区分コード")
                    {
                        if (objReader["pk"].ToString().Trim() == "0")
                        {
                            // The reader is closed before the table is copied, dropped and
                            // recreated; the copy back uses SELECT *, so it relies on tmp having
                            // the same five columns in the same order.
                            objReader.Close();

                            strSQL = "CREATE TABLE 'tmp' ('販管商品コード', '商品区分コード', 'BC商品コード', 'BC部門コード', '予備');";
                            objSQLite.Exec(strSQL);

                            strSQL = "INSERT INTO 'tmp' SELECT * FROM 'RenbanGCode';";
                            objSQLite.Exec(strSQL);

                            strSQL = "DROP TABLE 'RenbanGCode';";
                            objSQLite.Exec(strSQL);

                            strSQL = "CREATE TABLE IF NOT EXISTS RenbanGCode ";
                            strSQL += "(";
                            strSQL += " '販管商品コード' CHAR(15) NOT NULL";
                            strSQL += ",'商品区分コード' INT(4) NOT NULL";
                            strSQL += ",'BC商品コード' CHAR(15)";
                            strSQL += ",'BC部門コード' CHAR(3)";
                            strSQL += ",'予備' CHAR(30)";
                            strSQL += ", PRIMARY KEY ('販管商品コード','商品区分コード')";
                            strSQL += ");";
                            objSQLite.Exec(strSQL);

                            strSQL = "INSERT INTO 'RenbanGCode' SELECT * FROM 'tmp';";
                            objSQLite.Exec(strSQL);

                            strSQL = "DROP TABLE 'tmp';";
                            objSQLite.Exec(strSQL);

                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            objReader.Close();
        }

        /// <summary>
        /// 部門からBC連番を取得する
        /// </summary>
        /// <param name="objSQLite"></param>
        public void loadBumonMaxRenban(C_SQLiteUtil objSQLite)
        {
            string strSQL = "";
            //MAX連番取得SQL
            strSQL = "SELECT BC部門コード,MAX(BC商品コード) / 1000  AS BC商品コード FROM RenbanGCode GROUP by BC部門コード;";

            htBumon.Clear();
            SQLiteDataReader objReader = (SQLiteDataReader)objSQLite.getRecord(strSQL);
            if (objReader != null)
            {
                while (objReader.Read())
                {
                    // Add throws on a repeated key; GROUP BY gives one row per department code.
                    htBumon.Add(objReader["BC部門コード"].ToString().Trim(), C_Util.ToIntDef( objReader["BC商品コード"].ToString().Trim(),0));
                }
            }
            objReader.Close();
        }

        /// <summary>
        /// 部門ごとのMAX連番を取得し、1足した連番を返す
        /// </summary>
        /// <param name="strBumonCD"></param>
        /// <returns></returns>
        public string getMaxRenban(string strBumonCD)
        {
            string strRenban = "000001000";
            int intRenban = 0;
            try
            {
                // A department not yet in the table yields null, so ToString throws and the catch
                // falls back to the first code. Otherwise, e.g. a stored 6 becomes 7, is saved
                // back, and 000007000 is returned.
                intRenban = C_Util.ToIntDef( htBumon[strBumonCD].ToString() ,0 ) + 1;
                htBumon[strBumonCD] = intRenban;
                intRenban = intRenban * 1000;
                strRenban = intRenban.ToString();
                strRenban = strRenban.PadLeft(9, '0');
            }
            catch 
            {
                strRenban = "000001000";
            }

            // When the first code is handed out, the department is registered with counter 1, so
            // its next request yields 000002000.
            if (strRenban == "000001000")
            { 
                htBumon.Add(strBumonCD, 1);
            }

            return strRenban;
        }


    }
}
