/*
 * Converts department master data in two directions. BunruiMasterBCtoHS takes parsed CSV rows and
 * writes each one into one of the classification tables Shob1..Shob5, chosen by objDM.IniBumonMst.
 * It also collects each department code's tax rate and flag and upserts them into the SQLite
 * ChgGenre table. BunruiParamCheck checks a single parsed row and corrects some of its fields in
 * place. getMstBunrui reads a SHOBUN table from SQL Server and writes one department CSV per shop.
 * The objDM singleton supplies all settings, counters, the IniBumondData snapshot and the message
 * list EList, so each call's results are visible to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Util;
using System.Collections;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Globalization;
namespace HSConv
{
    /// <summary>
    /// BCtoHS and ParamCheck only forward to BunruiMasterBCtoHS and BunruiParamCheck. The class
    /// keeps no per-row state between calls apart from the shared dataExist flag.
    /// </summary>
    class C_Mst_Bunrui : I_Conv
    {
        /// <summary>
        /// Captions of the 14-column department CSV, in eBunrui order. This class reads only two of
        /// them: element 0 to recognise the header row, and element 2 as the field label in the
        /// bad-code message.
        /// </summary>
        string[] BmnItem = new string[]{
                        "会社コード",
                        "店舗コード",
                        "部門コード",
                        "部門名",
                        "部門略称",
                        "免税区分",
                        "切出日時",
                        "部門割当キー",
                        "基本税種別",
                        "ポイント付加",
                        "R印刷",
                        "原価率",
                        "税率",
                        "軽減税率対象"
        };
        private bool bFlg = false;
        /// <summary>
        /// Position of each field in a 14-field department row. Bmn_Num equals 14, the same value
        /// as data_count in getMstBunrui and the minimum field count that BunruiParamCheck checks.
        /// </summary>
        private enum eBunrui
        {
            //部門マスタCSVの項目
            Bmn_CCode,
            Bmn_SCode,
            Bmn_BmnCD,
            Bmn_BmnNM,
            Bmn_BKana,
            Bmn_Kind,
            Bmn_Date,
            Bmn_AsgKey,
            Bmn_SZKind,
            Bmn_PFlag,
            Bmn_RPint,
            Bmn_GRate,
            Bmn_TRate,
            Bmn_TFlag,
            Bmn_Num
        }
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_CsvUtil objCSV = new C_CsvUtil();
        private C_ChgGenreManager objChgGenre = C_ChgGenreManager.Instance;
        /// <summary>
        /// Shared by all five editBun methods. Each call sets it back to true, and it becomes false
        /// only when that call's GetByCode throws.
        /// </summary>
        private bool dataExist = true;

        #region 部門マスタ変換
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return BunruiMasterBCtoHS(file, line);
        }
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return BunruiParamCheck(lno, ref line);
        }
        /// <summary>
        /// Handles each element of file as one CSV row. In transfer-only mode (IniTenpoVisorUse)
        /// the rows only fill the IniBumondData snapshot. Otherwise each row is written to a Shob
        /// table, and the collected tax data is then saved to SQLite. Returns false on the first
        /// exception or when SQLite cannot be opened, and true otherwise.
        /// </summary>
        public bool BunruiMasterBCtoHS(string[] file, ArrayList line)
        {
            int i = 0;
            int succYCount = 0;
            int succNCount = 0;
            int byItem;
            string bunrui_name;
            string bunrui_kana;
            string taxrate;
            string taxflag;
            string fname = "";
            Dictionary<string, UpdTblData> TaxData = new Dictionary<string, UpdTblData>();
            //Ver1.0.0.7 データチェック処理
            BumonClear();
            objDM.bumakecount = 0;
            #region テータＸクラスへデータを渡してデータ編集
            // 変換せず,データ転送する？
            if (!objDM.IniTenpoVisorUse)
            {
                putMessages();
            }
            string Msg = "";
            for (int LoopCnt = 0; LoopCnt < file.Length; LoopCnt++)
            {
                //Ver1.6.6.6 Add
                try
                {
                    Application.DoEvents();
                    bool bUpd = false;
                    fname = file[LoopCnt];
                    byItem = 0;
                    taxflag = taxrate = bunrui_kana = bunrui_name = "";
                    // line is replaced for every row, so the ArrayList passed in by the caller is
                    // never read.
                    line = new ArrayList(objCSV.CsvToStrings(fname));
                    // Skipping a header row with continue also skips i++. Because of this, i
                    // counts only rows that reach the end of the loop body.
                    if (line[0].ToString() == "会社コード")
                    { //ヘッダ行なら読み飛ばす 20161107
                        continue;
                    }
                    //部門区分対応
                    string code = line[2] as string;
                    // The text form of the code becomes the TaxData key, while the integer form is
                    // the code passed to editBun.
                    byItem = Util.C_Util.ToIntDef(code, 0);
                    bunrui_name = line[3] as string;
                    bunrui_kana = line[4] as string;

                    string no = line[7] as string;
                    // A row enters the snapshot only when its allocation key (column 7) is not
                    // empty and IniBumonUriMst is set. It copies 12 of the 14 columns, so
                    // Bmn_RPint stays as BumonClear left it.
                    if (no != "" && objDM.IniBumonUriMst)
                    {
                        objDM.IniBumondData[objDM.bumakecount].Bmn_Exest = true;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_CCode = line[0] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_SCode = line[1] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_BmnCD = line[2] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_AsgKey = line[7] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_TRate = line[12] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_TFlag = line[13] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_BKana = line[4] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_BmnNM = line[3] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_SZKind = line[8] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_Kind = line[5] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_Date = line[6] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_PFlag = line[9] as string;
                        //Ver1.0.0.7 データチェック処理
                        objDM.bumakecount++;
                    }
                    //変換しない場合はデータ転送のみ
                    if (objDM.IniTenpoVisorUse)
                    {
                        continue;
                    }
                    // 商品分類ECマスタへ
                    if (14 <= line.Count)
                    {
                        taxrate = line[(int)eBunrui.Bmn_TRate] as string;
                        taxflag = line[(int)eBunrui.Bmn_TFlag] as string;
                        // A later row with the same department code replaces the earlier entry.
                        TaxData[code] = new UpdTblData(taxrate, taxflag);
                    }
                    // IniBumonMst selects which of Shob1..Shob5 receives the row. Any other value
                    // leaves bUpd false, so the row is counted in succNCount even though nothing
                    // is written.
                    switch (objDM.IniBumonMst)
                    {
                        case 1:
                            bUpd = editBun1(byItem, bunrui_name, bunrui_kana);
                            break;
                        case 2:
                            bUpd = editBun2(byItem, bunrui_name, bunrui_kana);
                            break;
                        case 3:
                            bUpd = editBun3(byItem, bunrui_name, bunrui_kana);
                            break;
                        case 4:
                            bUpd = editBun4(byItem, bunrui_name, bunrui_kana);
                            break;
                        case 5:
                            bUpd = editBun5(byItem, bunrui_name, bunrui_kana);
                            break;
                    }
                    // editBun returns true when an existing record was updated and false when a
                    // new one was added. So succYCount counts updates and succNCount counts
                    // additions, matching the labels in the summary message.
                    if (bUpd)
                    {
                        succYCount++;
                    }
                    else
                    {
                        succNCount++;
                    }
                }
                //Ver1.6.6.6 Add
                catch (Exception ex)
                {
                    Msg = (i + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(Msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(Msg);
                    objDM.IntErrCount++;
                    return false;
                }
                i++;
            }
            #endregion 
            // A transfer-only run ends here. It touches no SQLite table and writes no summary
            // message.
            if (objDM.IniTenpoVisorUse)
            {
                return true;
            }
            //テーブルへ保存
            if (0 < TaxData.Count)
            {
                // The database file is the entry of C_Const.SQLiteDBName selected by IniUsOP,
                // under CDir. If the connection fails, the method returns false and logs nothing
                // here.
                C_SQLiteUtil cu = new C_SQLiteUtil();
                if (!cu.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]))
                {
                    return false;
                }
                SQLiteDataReader lcSDr;
                string lcTblSQL;
                foreach (KeyValuePair<string, UpdTblData> Data in TaxData)
                {
                    //レコードあるか
                    lcTblSQL = "SELECT * FROM ChgGenre WHERE hsdiv = " + ToSqlNumber(Data.Key) + ";";
                    lcSDr = cu.getRecord(lcTblSQL);
                    if (lcSDr.HasRows)
                    {
                        lcSDr.Close();
                        //UPDATE 
                        lcTblSQL = "UPDATE ChgGenre SET taxrate = " + ToSqlNumber(Data.Value.taxrate) + ",taxflag = " + ToSqlNumber(Data.Value.taxflag) +
                                    " WHERE hsdiv = " + ToSqlNumber(Data.Key) + ";";
                        cu.Exec(lcTblSQL);
                    }
                    else
                    {
                        lcSDr.Close();
                        //INSERT 
                        lcTblSQL = "INSERT INTO ChgGenre (hsdiv, taxrate, taxflag) VALUES (" +
                                    ToSqlNumber(Data.Key) + "," +
                                    ToSqlNumber(Data.Value.taxrate) + "," + ToSqlNumber(Data.Value.taxflag) + ")";
                        cu.Exec(lcTblSQL);
                    }
                    //Dictiornaryへ反映
                    objChgGenre.setTaxInfo(Data.Key, Data.Value.taxrate, Data.Value.taxflag);
                }
                cu.CloseSQLite();
            }
            // New additions are reported from succNCount and updates from succYCount. For example,
            // 3 new codes and 5 existing codes give "新規：3件  更新：5件".
            Msg = string.Format("取込完了 新規：{0}件  更新：{1}件", succNCount, succYCount);
            objLog.Write(Msg, stdLSLog.LOG_INFO);
            objDM.EList.Add(Msg);
            return true;
        }
        /// <summary>
        /// SQL文に埋め込む数値（数値でなければNULL）
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal num;
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out num))
            {
                return value.Trim();
            }
            return "NULL";
        }
        /// <summary>
        /// Holds the raw rate and flag strings of one department code until the SQLite step. When
        /// codes repeat, the last row's values win.
        /// </summary>
        private struct UpdTblData
        {
            public UpdTblData(string tr, string tf)
            {
                taxrate = tr;
                taxflag = tf;
            }
            public string taxrate;
            public string taxflag;
        }
        //Ver1.0.0.7 データチェック処理
        private void BumonClear()
        {
            for (int xi = 0; xi < objDM.IniBumondDataMax; xi++)
            {
                objDM.IniBumondData[xi].Bmn_Exest = false;
                objDM.IniBumondData[xi].Bmn_CCode = "";
                objDM.IniBumondData[xi].Bmn_SCode = "";
                objDM.IniBumondData[xi].Bmn_BmnCD = "";
                objDM.IniBumondData[xi].Bmn_BmnNM = "";
                objDM.IniBumondData[xi].Bmn_BKana = "";
                objDM.IniBumondData[xi].Bmn_Date = "";
                objDM.IniBumondData[xi].Bmn_Kind = "";
                objDM.IniBumondData[xi].Bmn_AsgKey = "";
                objDM.IniBumondData[xi].Bmn_SZKind = "";
                objDM.IniBumondData[xi].Bmn_PFlag = "";
                objDM.IniBumondData[xi].Bmn_RPint = "";
                objDM.IniBumondData[xi].Bmn_TRate = "";
                objDM.IniBumondData[xi].Bmn_TFlag = "";
            }
        }
        /// <summary>
        /// Reads the record with this code from Shob1. Any exception from GetByCode is treated as
        /// "absent": the buffer is cleared and the code is set, so AddNew creates the record.
        /// Otherwise the loaded record gets its name and kana replaced and is saved with Update.
        /// Returns false after an add and true after an update.
        /// </summary>
        private bool editBun1(int bcode, string bname, string bkana)
        {
            dataExist = true;
            bool Flg;
            try
            {
                objDM.HbOdds.Shob1.GetByCode(bcode);
            }
            catch (Exception)
            {
                // Clearing after a failed lookup keeps fields from an earlier record out of the
                // new one.
                objDM.HbOdds.Shob1.ClearBuffer();
                dataExist = false;
            }
            if (!dataExist)
            {
                objDM.HbOdds.Shob1.lCode = bcode;
            }
            objDM.HbOdds.Shob1.strName = bname;
            objDM.HbOdds.Shob1.strKcode = bkana;
            if (!dataExist)
            {
                objDM.HbOdds.Shob1.AddNew();
                Flg = false;
            }
            else
            {
                objDM.HbOdds.Shob1.Update();
                Flg = true;
            }
            // The buffer is cleared after every write, so the next lookup starts from an empty
            // buffer.
            objDM.HbOdds.Shob1.ClearBuffer();
            return Flg;
        }
        /// <summary>
        /// Same steps as editBun1, applied to Shob2.
        /// </summary>
        private bool editBun2(int bcode, string bname, string bkana)
        {
            dataExist = true;
            bool Flg;
            try
            {
                objDM.HbOdds.Shob2.GetByCode(bcode);
            }
            catch (Exception)
            {
                objDM.HbOdds.Shob2.ClearBuffer();
                dataExist = false;
            }
            if (!dataExist)
            {
                objDM.HbOdds.Shob2.lCode = bcode;
            }
            objDM.HbOdds.Shob2.strName = bname;
            objDM.HbOdds.Shob2.strKcode = bkana;
            if (!dataExist)
            {
                objDM.HbOdds.Shob2.AddNew();
                Flg = false;
            }
            else
            {
                objDM.HbOdds.Shob2.Update();
                Flg = true;
            }
            objDM.HbOdds.Shob2.ClearBuffer();
            return Flg;
        }
        /// <summary>
        /// Same steps as editBun1, applied to Shob3.
        /// </summary>
        private bool editBun3(int bcode, string bname, string bkana)
        {
            dataExist = true;
            bool Flg;
            try
            {
                objDM.HbOdds.Shob3.GetByCode(bcode);
            }
            catch (Exception)
            {
                objDM.HbOdds.Shob3.ClearBuffer();
                dataExist = false;
            }
            if (!dataExist)
            {
                objDM.HbOdds.Shob3.lCode = bcode;
            }
            objDM.HbOdds.Shob3.strName = bname;
            objDM.HbOdds.Shob3.strKcode = bkana;
            if (!dataExist)
            {
                objDM.HbOdds.Shob3.AddNew();
                Flg = false;
            }
            else
            {
                objDM.HbOdds.Shob3.Update();
                Flg = true;
            }
            objDM.HbOdds.Shob3.ClearBuffer();
            return Flg;
        }
        /// <summary>
        /// Same steps as editBun1, applied to Shob4.
        /// </summary>
        private bool editBun4(int bcode, string bname, string bkana)
        {
            dataExist = true;
            bool Flg;
            try
            {
                objDM.HbOdds.Shob4.GetByCode(bcode);
            }
            catch (Exception)
            {
                objDM.HbOdds.Shob4.ClearBuffer();
                dataExist = false;
            }
            if (!dataExist)
            {
                objDM.HbOdds.Shob4.lCode = bcode;
            }
            objDM.HbOdds.Shob4.strName = bname;
            objDM.HbOdds.Shob4.strKcode = bkana;
            if (!dataExist)
            {
                objDM.HbOdds.Shob4.AddNew();
                Flg = false;
            }
            else
            {
                objDM.HbOdds.Shob4.Update();
                Flg = true;
            }
            objDM.HbOdds.Shob4.ClearBuffer();
            return Flg;
        }
        /// <summary>
        /// Same steps as editBun1, applied to Shob5.
        /// </summary>
        private bool editBun5(int bcode, string bname, string bkana)
        {
            dataExist = true;
            bool Flg;
            try
            {
                objDM.HbOdds.Shob5.GetByCode(bcode);
            }
            catch (Exception)
            {
                objDM.HbOdds.Shob5.ClearBuffer();
                dataExist = false;
            }
            if (!dataExist)
            {
                objDM.HbOdds.Shob5.lCode = bcode;
            }
            objDM.HbOdds.Shob5.strName = bname;
            objDM.HbOdds.Shob5.strKcode = bkana;
            if (!dataExist)
            {
                objDM.HbOdds.Shob5.AddNew();
                Flg = false;
            }
            else
            {
                objDM.HbOdds.Shob5.Update();
                Flg = true;
            }
            objDM.HbOdds.Shob5.ClearBuffer();
            return Flg;
        }

        /// <summary>
        /// 部門マスタチェック
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool BunruiParamCheck(int lno, ref ArrayList line)
        {
            string check = "";
            int number = 0;
            //見出し行は無視
            check = line[0].ToString();
            // A row whose first field is the header caption passes at once and advances
            // objDM.ImportLine.
            if (check != BmnItem[0])
            {
                // A row with fewer than 14 fields is rejected only when lno equals
                // objDM.ImportLine. A short row at any other line number goes on to the field
                // checks below.
                if (line.Count < 14)
                {
                    if (lno == objDM.ImportLine)
                    {
                        string Msg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count) + 
                                    " ファイル:" + objDM.StrCurImpFileName;
                        objLog.Write(Msg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(Msg);
                        objDM.IntErrCount++;
                        return false;
                    }
                }
            }
            else
            {
                objDM.ImportLine++;
                return true;
            }
            //部門コードはエラーならエラー
            check = line[2].ToString();
            if (5 < check.Length || int.TryParse(check, out number) == false)
            {
                string Msg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + BmnItem[2],
                                            check) + 
                                            " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(Msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(Msg);
                objDM.IntErrCount++;
                return false;
            }
            // Both tests below use the original text. An empty name becomes the placeholder, and a
            // name of 31 or more characters is cut to its first 30 characters.
            check = line[3].ToString();
            //学校では部門名がない可能性がある。20161114
            if (check == "")
            {
                line[3] = "部門名未入力";
            }
            if (30 < check.Length)
            {
                line[3] = check.Substring(0, 30);
            }
            check = line[4] as string;
            //20160616 ルールとして半角カタカナ1-5
            check = Util.C_Util.exclNum(check);
            check = check.Replace("　", "");
            check = check.Replace(" ", "");
            line[4] = check;
            if (!Util.C_Util.CheckKanaEisuu(check))
            {
                line[4] = "";
                check = "";
            }
            if (5 < check.Length)
            {
                line[4] = check.Substring(0, 5);
            }
            return true;
        }
        #endregion

        #region 部門マスタＢＭＳ取得
        /// <summary>
        /// message　テキストバッファ出力のため
        /// </summary>
        private void putMessages()
        {
            string Msg = "";
            switch (objDM.IniBumonMst)
            {
                case 1:
                    Msg += "商品分類１ ";
                    break;
                case 2:
                    Msg += "商品分類２ ";
                    break;
                case 3:
                    Msg += "商品分類３ ";
                    break;
                case 4:
                    Msg += "商品分類４ ";
                    break;
                case 5:
                    Msg += "商品分類５ ";
                    break;
            }
            if (Msg == "")
            {
                Msg = "取込先の設定(商品分類１～５)がありません";
            }
            else
            {
                Msg += "へ取込を行います";
            }
            objLog.Write(Msg, stdLSLog.LOG_INFO);
            objDM.EList.Add(Msg);
        }
        /// <summary>
        /// 商品分類マスタを読み込み店舗ごとの部門マスタCSVを作成
        /// </summary>
        /// <param name="mssqlUtil"></param>
        /// <param name="shopCode"></param>
        /// <returns></returns>
        public bool getMstBunrui(C_SQLServerUtil mssqlUtil, string[] shopCode)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            StreamWriter[] wf = new StreamWriter[1];

            int update_count = 0;

            //ブランクをセット
            string[] data = new string[14];
            int data_count = 14;

            string lOut;
            bool bRtn = false;
            bool MasterError = false;
            string[] filePath = new string[1];
            string filename = "";

            SqlDataReader rs = null;
            string Msg = "";
            // IniHSDiv is counted from 0, so a value of 0 selects table SHOBUN1 and the title
            // 商品分類1.
            string bunrui_no = (objDM.IniHSDiv + 1).ToString();
            string msgTitle = "商品分類" + bunrui_no + "マスタ ";
            string trgTable = "SHOBUN" + bunrui_no;
            //取得SQL作成
            try
            {
                // Only rows with a non-blank CODE and an ICODE above 0 are read. When
                // IniBM_GetDate is set, rows must also have DATETIME2 at or after it; single
                // quotes in that value are doubled so it stays one string literal.
                string sql = " SELECT * FROM " + trgTable + " " +
                                "WHERE LTRIM(RTRIM(CODE)) <> '' AND ICODE > 0 ";
                //Ver1.5.6.1
                if (objDM.IniBM_GetDate != null)
                {
                    if (objDM.IniBM_GetDate != "")
                    {
                        sql += " AND DATETIME2 >= '" + objDM.IniBM_GetDate.Replace("'", "''") + "' ";
                    }
                }
                sql += "ORDER BY CODE;";
                rs = mssqlUtil.SelectSQL(sql);
                // A null reader shows an error box and calls Application.Exit before returning
                // false.
                if (rs == null)
                {
                    MessageBox.Show(string.Format("テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]", trgTable, sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                //SQL取得後処理へ
            }
            catch (Exception ex)
            {
                // The reader is closed here because the normal close further down is never reached
                // on this path.
                if (rs != null)
                {
                    rs.Close();
                }
                Msg = "エラーが発生しました eMsg=" + ex.Message;
                objLog.Write(Msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(Msg);
                return false;
            }
            #region テーブルアクセス処理開始
            if (rs.HasRows)
            {
                Msg = string.Format("{0}の抽出処理開始 ", msgTitle);
                objDM.EList.Add(Msg);
                objLog.Write(Msg, stdLSLog.LOG_INFO);

                // One file path and one writer per shop. Both arrays start with length 1 and grow
                // only when the query returned rows.
                Array.Resize(ref filePath, shopCode.Length);
                Array.Resize(ref wf, shopCode.Length);

                //店舗数分回す
                for (int i = 0; i < shopCode.Length; i++)
                {
                    string path;
                    //HC版
                    if (objDM.IniTenpoVisorUse != true)
                    {
                        path = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                    }
                    else
                    {
                        path = objDM.CDir + "\\TRANS\\";
                    }
                    filename = Util.C_Util.getFileName("BM", path, objDM.IniBMCsvRenban);
                    filePath[i] = filename;
                    // Both branches open the file in append mode with Shift_JIS. An existing file
                    // keeps its content, and the new lines follow it.
                    if (!System.IO.File.Exists(filePath[i]))
                    {
                        wf[i] = new StreamWriter(filename, true, enc);
                    }
                    else
                    {
                        wf[i] = new StreamWriter(filename, true, enc);
                    }
                    wf[i].WriteLine("\"会社コード\",\"店舗コード\",\"担当者コード\",\"担当者名\",\"種別\"");
                }


                while (rs.Read()) //1件分のデータ
                {
                    Application.DoEvents();
                    //データクリア
                    data = new string[14];
                    data[0] = "";
                    data[1] = "";
                    data[2] = "";
                    data[3] = "";
                    data[4] = "";
                    data[5] = "";
                    data[6] = "";

                    data[(int)eBunrui.Bmn_CCode] = objDM.IniCompany;            //会社コード

                    // The department code is the mapping of the classification CODE through
                    // objChgGenre. A row without a mapping is skipped with a warning and sets
                    // MasterError, which later deletes all output files.
                    data[(int)eBunrui.Bmn_BmnCD] = objChgGenre.getGenreFromBunrui(rs["CODE"].ToString().Trim());       //部門CD
                    data[(int)eBunrui.Bmn_BmnNM] = rs["NAME"].ToString().Trim();       //部門名
                    if (data[(int)eBunrui.Bmn_BmnCD] == null || data[(int)eBunrui.Bmn_BmnCD] == "")
                    {
                        Msg = string.Format("部門変換マスタに登録してください。{0}{1}",
                                            "分類コード[" + rs["CODE"].ToString().Trim(),
                                            "] 分類名[" + data[(int)eBunrui.Bmn_BmnNM] + "]");
                        objLog.Write(Msg, stdLSLog.LOG_WARN);
                        objDM.EList.Add(Msg);
                        MasterError = true;
                        continue;
                    }

                    data[(int)eBunrui.Bmn_BKana] = rs["KCODE"].ToString().Trim();       //部門カナ

                    data[(int)eBunrui.Bmn_AsgKey] = "";  //部門割当キー
                    data[(int)eBunrui.Bmn_SZKind] = "";  //基本税種別
                    data[(int)eBunrui.Bmn_PFlag] = "";   //ポイント付加
                    data[(int)eBunrui.Bmn_RPint] = "";   //R印刷
                    data[(int)eBunrui.Bmn_GRate] = "";   //原価率
                    // The tax rate and flag are looked up by the classification CODE, not by the
                    // mapped department code.
                    data[(int)eBunrui.Bmn_TRate] = objChgGenre.getTaxRate(rs["CODE"].ToString().Trim());   //税率
                    data[(int)eBunrui.Bmn_TFlag] = objChgGenre.getTaxFlag(rs["CODE"].ToString().Trim());   //軽減税率対象


                    //数値以外はエラー
                    int check = 0;
                    if (!Util.C_Util.CheckSuji(data[(int)eBunrui.Bmn_BmnCD], "4"))
                    {
                        Msg = string.Format(msgTitle + "値が不正です。{0} [{1}]", "CODE(部門コード)", data[(int)eBunrui.Bmn_BmnCD]);
                        objLog.Write(Msg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(Msg);
                        check++;
                    }
                    //部門名がなければエラーとする 20161114
                    if (data[(int)eBunrui.Bmn_BmnNM] == "")
                    {
                        Msg = string.Format(msgTitle + "値が不正です。{0} [{1}]", "NAME(部門名)", data[(int)eBunrui.Bmn_BmnNM]) +
                            " CODE [" + data[(int)eBunrui.Bmn_BmnCD] + "]";
                        objLog.Write(Msg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(Msg);
                        check++;
                    }
                    else
                    {
                        // Names longer than 20 characters are shortened with SubstringB(…, 0, 20).
                        if (20 < data[(int)eBunrui.Bmn_BmnNM].Length)
                        {
                            data[(int)eBunrui.Bmn_BmnNM] = Util.C_Util.SubstringB(data[(int)eBunrui.Bmn_BmnNM], 0, 20);
                        }
                    }
                    //Ver 1.5.5.1　商品分類取込エラー制御
                    if (check == 0)
                    {
                        for (int i = 0; i < shopCode.Length; i++)
                        {
                            data[(int)eBunrui.Bmn_SCode] = shopCode[i];                           //店舗コード
                            lOut = "";
                            for (int pi = 0; pi < data_count; pi++)
                            {
                                lOut = lOut + "\"" + data[pi] + "\"";
                                if (pi != (data_count - 1))
                                {
                                    lOut += ",";
                                }
                            }
                            wf[i].WriteLine(lOut);
                        }
                        update_count++;
                    }
                    else
                    {
                        MasterError = true;
                    }
                }
                // The writers stay open across all rows and are disposed only here.
                for (int i = 0; i < shopCode.Length; i++)
                {
                    wf[i].Dispose();
                }
                bRtn = true;
            }
            rs.Close();
            // One skipped or invalid row is enough to delete every shop file and report 0 rows.
            // Because the writers appended, File.Delete also removes lines that were in the file
            // before this run.
            if (MasterError)
            {
                update_count = 0;
                for (int i = 0; i < filePath.Length; i++)
                {
                    File.Delete(filePath[i]);
                }
            }
            Msg = string.Format("{0}の抽出完了:{1}件", msgTitle, update_count);
            objDM.EList.Add(Msg);
            objLog.Write(Msg, stdLSLog.LOG_INFO);
            // The current time is stored under HSMST/BM_GETDATE in HS.INI only after a run with at
            // least one row and no MasterError. The time has millisecond precision, in the
            // yyyy-MM-dd HH:mm:ss.fff form.
            if (update_count > 0 && MasterError == false)
            {
                C_INIFileClass objINI = new C_INIFileClass(objDM.CDir + "\\HS.INI"); //CommonDirector取得
                DateTime lws_DateTime;
                lws_DateTime = DateTime.Now;
                objINI.setKeyValue("HSMST", "BM_GETDATE", lws_DateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                objINI = null;
            }
            #endregion 
            // bRtn only reports that the query returned rows. It stays true even when MasterError
            // caused the files to be deleted.
            return bRtn;
        }
        #endregion
    }
}
