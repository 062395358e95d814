using System;
using System.Collections;
using System.IO;
using System.Text;

using System.Data.SqlClient;
using System.Windows.Forms;

using Util;

namespace HSConv
{
    /// <summary>
    /// 商品マスタの取込と出力（販管 HBODDSLib 商品 Sho / SQLServer SHOHIN）
    /// The GM file has no fixed layout here: table G_BCtoHS (loaded into C_BCtoHS_RecManager)
    /// names one entry per CSV column, in column order, with the goods properties that column
    /// goes to (G_HStoBC itemname, type "0" = number). The column assigned to strCode holds the
    /// goods code.
    /// </summary>
    class C_Mst_Goods : I_Conv
    {
        C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;
        C_CsvUtil objCSV = new C_CsvUtil();
        C_BCtoHS_RecManager objBCtoHS = C_BCtoHS_RecManager.Instance;
        C_ChgGenreManager objGenre = C_ChgGenreManager.Instance;
        C_GetGmstManager objGetGmst = C_GetGmstManager.Instance;

        private const string HeadItem = "会社コード";
        private const string ShopItem = "店舗コード";

        /// <summary>
        /// インターフェイスBCtoHS実装 CSVの取込
        /// </summary>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return GoodsMasterBCtoHS(file, line);
        }

        /// <summary>
        /// インターフェイスParamCheck実装 読込メソッド
        /// </summary>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return GoodsParamCheck(lno, ref line);
        }

        #region 商品マスタ BC⇒HS
        /// <summary>
        /// Imports every CSV row in order and stops at the first row that throws. A code that
        /// GetByCode does not find is added, a found one is updated; empty CSV fields leave the
        /// stored values as they are. Rows written before a failure stay written.
        /// </summary>
        public bool GoodsMasterBCtoHS(string[] file, ArrayList line)
        {
            bool res = true;
            int lngRow = 0;
            int insertCnt = 0;
            int updateCnt = 0;
            int codeCol = objBCtoHS.getItemCol("strCode");
            string code = "";
            string msg;
            C_AccGoodsMst objAcc = new C_AccGoodsMst();

            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    Application.DoEvents();
                    res = true;

                    line = new ArrayList(objCSV.CsvToStrings(file[i]));
                    // ヘッダ行は読み飛ばす
                    if (line[0].ToString() == HeadItem) continue;

                    code = line[codeCol] as string;

                    // 商品マスタの存在チェック
                    try
                    {
                        objDM.HbOdds.Sho.ClearBuffer();
                        objDM.HbOdds.Sho.ClearJoken();
                        objDM.HbOdds.Sho.GetByCode(code);
                    }
                    catch (System.Exception)
                    {
                        objDM.HbOdds.Sho.ClearBuffer();
                        res = false;
                    }

                    // 割当に従って項目をセットする
                    for (int col = 0; col < line.Count && col < objBCtoHS.getCount(); col++)
                    {
                        string value = line[col] as string;
                        if (value == null || value == "") continue;
                        C_BCtoHS_Rec rec = objBCtoHS.getInfo(col);
                        for (int k = 0; k < rec.length; k++)
                        {
                            string item = rec.item[k];
                            if (item == null || item == "") continue;
                            // An existing record keeps the key that GetByCode loaded.
                            if (res && item == "strCode") continue;
                            // The BC genre of the category slot chosen by HSDiv is mapped back
                            // to the package category through ChgGenre when a mapping exists.
                            string setValue = value;
                            if (item == "lBun" + (objDM.IniHSDiv + 1))
                            {
                                string bunrui = objGenre.getBunruiFromGenre(value);
                                if (bunrui != null && bunrui != "") setValue = bunrui;
                            }
                            objAcc.setGoodsMst(item, setValue, rec.type[k]);
                        }
                    }

                    if (!res)
                    {
                        objDM.HbOdds.Sho.AddNew();
                        insertCnt++;
                    }
                    else
                    {
                        objDM.HbOdds.Sho.Update();
                        updateCnt++;
                    }
                    objDM.HbOdds.Sho.ClearBuffer();
                }
                catch (System.Exception ex)
                {
                    msg = (lngRow + 1) + "件目でエラーが発生しました" + " eMsg=" + ex.Message
                          + " 商品コード:" + code + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(msg);
                    objDM.IntErrCount++;
                    return false;
                }
                lngRow++;
            }

            msg = string.Format("取込完了 新規：{0}件  更新：{1}件", insertCnt, updateCnt);
            objLog.Write(msg, stdLSLog.LOG_INFO);
            objDM.EList.Add(msg);

            return true;
        }
        #endregion

        #region 商品マスタチェック
        /// <summary>
        /// 商品用 項目チェックメソッド
        /// The layout comes from G_BCtoHS: without a column assigned to strCode nothing can be
        /// imported. The code is required and at most 13 characters; an empty name becomes
        /// "商品名未入力", and the name is cut to 36 bytes.
        /// </summary>
        public bool GoodsParamCheck(int lno, ref ArrayList line)
        {
            string strChk = "";
            string msg;

            // ヘッダー？
            if (line[0].ToString() == HeadItem)
            {
                objDM.ImportLine++;
                return true;
            }

            int codeCol = objBCtoHS.getItemCol("strCode");
            if (codeCol < 0)
            {
                msg = "商品コードの割当がないため取込を中止します (G_BCtoHS)" + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(msg);
                objDM.IntErrCount++;
                return false;
            }

            // 項目数チェック
            if (line.Count < objBCtoHS.getCount() && lno == objDM.ImportLine)
            {
                msg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count) + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(msg);
                objDM.IntErrCount++;
                return false;
            }

            // 商品コード
            strChk = codeCol < line.Count ? line[codeCol] as string : "";
            if (strChk == null || strChk.Trim() == "" || 13 < strChk.Length)
            {
                msg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno,
                             "エラー項目:" + objBCtoHS.getInfo(codeCol).name, strChk)
                             + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(msg);
                objDM.IntErrCount++;
                return false;
            }

            // 商品名
            int nameCol = objBCtoHS.getItemCol("strNm1");
            if (0 <= nameCol && nameCol < line.Count)
            {
                strChk = line[nameCol] as string;
                if (strChk == "")
                {
                    line[nameCol] = "商品名未入力";
                }
                else if (36 < C_Util.LenB(strChk))
                {
                    line[nameCol] = C_Util.MidB(strChk, 0, 36);
                }
            }
            return true;
        }
        #endregion

        #region 部門商品
        /// <summary>
        /// 部門割当キーのある部門から部門商品の商品マスタファイルを作る
        /// After a BM import that kept departments with an assignment key (BumonUriMst=YES), a
        /// GM file with one goods row per department is written into dir and MakeBMGM is set, so
        /// that F10 runs the master import once more and takes it in. The row follows G_BCtoHS:
        /// strCode gets the assignment key, strNm1 the department name, strKcode its kana and the
        /// category slot of BUMONMST the department code. Nothing is written while the GM import
        /// is off, since the file would never be read.
        /// </summary>
        public void MakeBumonGMst(string dir)
        {
            if (objDM.bumakecount <= 0) return;
            if ((string)objDM.HtMstDirection["GM"] != "0" || objBCtoHS.getItemCol("strCode") < 0)
            {
                objDM.bumakecount = 0;
                return;
            }

            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            string fName = C_Util.getFileName("GM", dir, 0);
            int cnt = 0;

            using (StreamWriter sw = new StreamWriter(fName, false, enc))
            {
                for (int i = 0; i < objDM.bumakecount; i++)
                {
                    BumondData bd = objDM.IniBumondData[i];
                    if (!bd.Bmn_Exest) continue;

                    string str = "";
                    for (int col = 0; col < objBCtoHS.getCount(); col++)
                    {
                        C_BCtoHS_Rec rec = objBCtoHS.getInfo(col);
                        string value = "";
                        if (rec.name == HeadItem) value = bd.Bmn_CCode;
                        else if (rec.name == ShopItem) value = bd.Bmn_SCode;
                        for (int k = 0; k < rec.length; k++)
                        {
                            string item = rec.item[k];
                            if (item == "strCode") value = bd.Bmn_AsgKey;
                            else if (item == "strNm1") value = bd.Bmn_BmnNM;
                            else if (item == "strKcode") value = bd.Bmn_BKana;
                            else if (item == "lBun" + objDM.IniBumonMst) value = bd.Bmn_BmnCD;
                        }
                        str += "\"" + value + "\"";
                        if (col != objBCtoHS.getCount() - 1) str += ",";
                    }
                    sw.WriteLine(str);
                    cnt++;
                }
            }

            // 一度作ったら次のファイルでは作らない
            objDM.bumakecount = 0;
            objDM.MakeBMGM = true;

            string msg = string.Format("部門商品マスタを作成しました {0}件 ファイル:{1}", cnt, Path.GetFileName(fName));
            objLog.Write(msg, stdLSLog.LOG_INFO);
        }
        #endregion

        #region 商品マスタ HS⇒BC
        /// <summary>
        /// Exports goods of table SHOHIN to one GM CSV per shop in the G_BCtoHS column layout.
        /// Only rows changed since GM_GETDATE are read when it is stored, and the GetGmst1-3
        /// conditions narrow the rows further. The category slot chosen by HSDiv is written as
        /// its BC genre when ChgGenre maps it. A single invalid record deletes all files of the
        /// run; GM_GETDATE and GM_Renban advance only after a clean run with rows.
        /// </summary>
        public bool getMstShohin(C_SQLServerUtil mssqlUtil, string[] shopCode)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter[] sw = new StreamWriter[1];
            string[] wFile = new string[1];
            string fName = "";
            SqlDataReader dr = null;
            string strMsg = "";
            string sql = "";
            int cnt = 0;
            int colNum = objBCtoHS.getCount();
            int codeCol = objBCtoHS.getItemCol("strCode");
            int nameCol = objBCtoHS.getItemCol("strNm1");
            bool SqlOK = false;
            bool csvErrFlg = false;

            if (codeCol < 0)
            {
                strMsg = "商品コードの割当がないため商品マスタを出力できません (G_BCtoHS)";
                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(strMsg);
                return false;
            }

            try
            {
                // 分類1～5は分類マスタのコードで出力する
                sql = " SELECT A.*, F.CODE AS BUNCODE1, G.CODE AS BUNCODE2, H.CODE AS BUNCODE3, I.CODE AS BUNCODE4, J.CODE AS BUNCODE5 "
                    + " FROM SHOHIN A "
                    + " LEFT JOIN SHOBUN1 F ON F.ICODE = A.BUN1 "
                    + " LEFT JOIN SHOBUN2 G ON G.ICODE = A.BUN2 "
                    + " LEFT JOIN SHOBUN3 H ON H.ICODE = A.BUN3 "
                    + " LEFT JOIN SHOBUN4 I ON I.ICODE = A.BUN4 "
                    + " LEFT JOIN SHOBUN5 J ON J.ICODE = A.BUN5 "
                    + " WHERE LTRIM(RTRIM(A.CODE)) <> '' AND A.ICODE > 0 ";
                if (objDM.IniGM_GetDate != null && objDM.IniGM_GetDate != "")
                {
                    sql += " AND A.DATETIME2 >= @GetDate ";
                }
                // 抽出条件（GetGmst1～3）
                sql += objGetGmst.getNaiyouFromKoumokuNo();
                sql += " ORDER BY A.CODE;";

                dr = mssqlUtil.SelectSQL(sql, new SqlParameter("@GetDate", objDM.IniGM_GetDate ?? ""));
                if (dr == null)
                {
                    MessageBox.Show(string.Format("テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]", "SHOHIN", sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                    return false;
                }
            }
            catch (System.Exception er)
            {
                if (dr != null)
                {
                    dr.Close();
                }
                strMsg = "エラーが発生しました eMsg=" + er.Message;
                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(strMsg);
                return false;
            }

            if (dr.HasRows)
            {
                strMsg = string.Format("{0}の抽出処理開始 ", "商品マスタ");
                objDM.EList.Add(strMsg);
                objLog.Write(strMsg, stdLSLog.LOG_INFO);

                Array.Resize(ref wFile, shopCode.Length);
                Array.Resize(ref sw, shopCode.Length);

                for (int sCnt = 0; sCnt < shopCode.Length; sCnt++)
                {
                    string SavePath;
                    if (!objDM.IniTenpoVisorUse)
                    {
                        SavePath = objDM.CDir + "\\" + shopCode[sCnt] + "\\Down\\";
                    }
                    else
                    {
                        SavePath = objDM.CDir + "\\TRANS\\";
                    }

                    fName = C_Util.getFileName("GM", SavePath, objDM.IniGMCsvRenban);
                    wFile[sCnt] = fName;
                    sw[sCnt] = new StreamWriter(fName, true, enc);

                    // 移行ビジョンのファイルにはヘッダを付けない
                    if (!objDM.IniTenpoVisorUse)
                    {
                        string head = "";
                        for (int col = 0; col < colNum; col++)
                        {
                            head += "\"" + objBCtoHS.getInfo(col).name + "\"";
                            if (col != colNum - 1) head += ",";
                        }
                        sw[sCnt].WriteLine(head);
                    }
                }

                while (dr.Read())
                {
                    System.Windows.Forms.Application.DoEvents();

                    string[] rec = new string[colNum];
                    int shopCol = -1;
                    for (int col = 0; col < colNum; col++)
                    {
                        C_BCtoHS_Rec info = objBCtoHS.getInfo(col);
                        rec[col] = "";
                        if (info.name == HeadItem)
                        {
                            rec[col] = objDM.IniCompany;
                            continue;
                        }
                        if (info.name == ShopItem)
                        {
                            shopCol = col;
                            continue;
                        }
                        // The first assigned property gives the column of SHOHIN: its name
                        // without the type prefix (strNm1 -> NM1, cyBaraTank -> BARATANK).
                        if (info.length > 0 && info.item[0] != null && info.item[0] != "")
                        {
                            rec[col] = getShohinValue(dr, info.item[0]);
                        }
                    }

                    // Each failing check is logged; the row is then kept out of every file.
                    int chkSu = 0;
                    if (rec[codeCol] == "" || 13 < rec[codeCol].Length)
                    {
                        string tmpMsg = string.Format("商品マスタ 値が不正です。{0} [{1}]", "CODE(商品コード)", rec[codeCol]);
                        objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(tmpMsg);
                        chkSu++;
                    }
                    if (0 <= nameCol)
                    {
                        if (rec[nameCol] == "")
                        {
                            string tmpMsg = string.Format("商品マスタ 値が不正です。{0} [{1}]", "NM1(商品名)", rec[nameCol])
                                          + " CODE [" + rec[codeCol] + "]";
                            objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(tmpMsg);
                            chkSu++;
                        }
                        else if (36 < C_Util.LenB(rec[nameCol]))
                        {
                            rec[nameCol] = C_Util.MidB(rec[nameCol], 0, 36);
                        }
                    }

                    if (chkSu == 0)
                    {
                        for (int sCnt = 0; sCnt < shopCode.Length; sCnt++)
                        {
                            if (0 <= shopCol) rec[shopCol] = shopCode[sCnt];
                            string str = "";
                            for (int col = 0; col < colNum; col++)
                            {
                                str += "\"" + rec[col] + "\"";
                                if (col != colNum - 1) str += ",";
                            }
                            sw[sCnt].WriteLine(str);
                        }
                        cnt++;
                    }
                    else
                    {
                        csvErrFlg = true;
                    }
                }
                for (int sCnt = 0; sCnt < shopCode.Length; sCnt++)
                {
                    sw[sCnt].Dispose();
                }
                SqlOK = true;
            }

            dr.Close();

            // A single bad row discards the whole export, as does an export without rows.
            if (csvErrFlg || cnt == 0)
            {
                cnt = 0;
                for (int delcnt = 0; delcnt < wFile.Length; delcnt++)
                {
                    if (wFile[delcnt] != null)
                    {
                        File.Delete(wFile[delcnt]);
                    }
                }
            }

            strMsg = string.Format("{0}の抽出完了:{1}件", "商品マスタ", cnt);
            objDM.EList.Add(strMsg);
            objLog.Write(strMsg, stdLSLog.LOG_INFO);

            if (cnt > 0 && csvErrFlg == false)
            {
                C_INIFileClass objINI = new C_INIFileClass(objDM.CDir + "\\HS.INI");
                DateTime now = System.DateTime.Now;
                objINI.setKeyValue("HSMST", "GM_GETDATE", now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                objINI.setKeyValue("CSV", "GM_Renban", C_Util.getCsvRenbanFromFileName(fName).ToString());
                objINI = null;
            }

            return SqlOK;
        }

        /// <summary>
        /// SHOHIN の値を商品プロパティ名から取得する
        /// lBun1..5 read the joined category code, and the category slot chosen by HSDiv is
        /// turned into its BC genre when ChgGenre maps it. Dates are written as yyyy/MM/dd.
        /// </summary>
        private string getShohinValue(SqlDataReader dr, string item)
        {
            string col;
            if (item.StartsWith("str")) col = item.Substring(3);
            else if (item.StartsWith("date")) col = item.Substring(4);
            else if (item.StartsWith("cy")) col = item.Substring(2);
            else col = item.Substring(1);
            col = col.ToUpper();

            if (item.StartsWith("lBun")) col = "BUNCODE" + item.Substring(4);

            object value = dr[col];
            string ret;
            if (value is DateTime)
            {
                ret = ((DateTime)value).ToString("yyyy/MM/dd");
            }
            else
            {
                ret = value.ToString().Trim();
            }

            if (item == "lBun" + (objDM.IniHSDiv + 1))
            {
                string genre = objGenre.getGenreFromBunrui(ret);
                if (genre != null && genre != "") ret = genre;
            }
            return ret;
        }
        #endregion
    }
}
