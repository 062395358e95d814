/*
 * Moves warehouse rows between store CSV files and the package warehouse master in both
 * directions, with state shared through the C_DataManager singleton: the HbOdds.Sou record buffer,
 * the message list EList, the error count and the INI settings. Import reads each row's code and
 * name, looks the code up with GetByCode, and adds or updates a record depending on whether that
 * lookup threw. Export reads table SOUKO once, opens one TM writer per shop, and writes every
 * valid row to each writer. It then keeps or deletes the files as a group and records the run's
 * time and file number in HS.INI.
 */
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
    /// Moves warehouse master rows between store CSV files and the sales-management package's
    /// warehouse master (HBODDSLib Sou): BCtoHS imports rows and getMstNounyu exports them.
    /// </summary>
    class C_Mst_ShipTo : I_Conv
    {
        /// <summary>
        /// Header captions of the TM layout; only the first one is read here, to recognise the
        /// header row, while the export writes the same captions as a literal string.
        /// </summary>
        private string[] StoItem = { "会社コード", "店舗コード", "店舗名", "店舗略称", "住所", "ＴＥＬ", "ＦＡＸ", "郵便番号", "切出日時" };
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_CsvUtil objCSV = new C_CsvUtil();

        public bool BCtoHS(string[] file, ArrayList line)
        {
            return ShipToMasterBCtoHS(file, line);
        }

        // The checks are those of the TORMETO warehouse import: the same CSV, the same rules.
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return new C_P_Mst_ShipTo().ShipToParamCheck(lno, ref line);
        }

        /// <summary>
        /// Processes rows in order and stops at the first failure. Rows already added or updated
        /// stay written, and false is returned.
        /// </summary>
        public bool ShipToMasterBCtoHS(string[] file, ArrayList line)
        {
            bool blnExist = true;
            // inti counts data rows only, because a header row leaves through continue before
            // inti++; with a header and three data rows, a failure on the third data row is
            // reported as "3件目".
            int inti = 0, intIns = 0, intUpd = 0, intTemp;
            string errMSG;

            for (int intj = 0; intj < file.Length; intj++)
            {
                try
                {
                    System.Windows.Forms.Application.DoEvents();

                    blnExist = true;
                    // Reassigning the by-value parameter replaces the list locally; the caller's
                    // ArrayList is left as it was.
                    line = new ArrayList(objCSV.CsvToStrings(file[intj]));

                    //項目名行読み飛ばし
                    if (line[0].ToString() == StoItem[0]) { continue; }

                    //必要な項目を取得
                    // ShipToParamCheck has already required a numeric code of at most 4
                    // characters. Going through int drops leading zeros, so "0012" becomes 12.
                    intTemp = C_Util.ToIntDef(line[(int)eShipTo.Sto_SCode] as string, -1);
                    string tmpstr2 = line[(int)eShipTo.Sto_SName] as string;

                    //倉庫マスタの存在チェック
                    try
                    {
                        objDM.HbOdds.Sou.ClearBuffer();
                        objDM.HbOdds.Sou.ClearJoken();
                        // Any exception from GetByCode, not only a missing code, is treated as
                        // "not found" and leads to AddNew.
                        objDM.HbOdds.Sou.GetByCode(intTemp);
                    }
                    catch (Exception)
                    {
                        // The buffer is emptied again after a failed lookup, so a new record is
                        // built only from the values set below.
                        objDM.HbOdds.Sou.ClearBuffer();
                        blnExist = false;
                    }

                    //倉庫コードが存在しない場合は取込値をセットする
                    if (blnExist == false)
                    {
                        // Only a new record gets lCode; an existing one keeps the key that
                        // GetByCode loaded.
                        objDM.HbOdds.Sou.lCode = intTemp;
                    }
                    // When the name column is empty, the stored name is kept.
                    if (tmpstr2 != "")
                    {
                        objDM.HbOdds.Sou.strNm1 = tmpstr2;
                    }

                    if (blnExist == false)
                    {
                        objDM.HbOdds.Sou.AddNew();
                        intIns = intIns + 1;
                    }
                    else
                    {
                        objDM.HbOdds.Sou.Update();
                        intUpd = intUpd + 1;
                    }
                    // Clearing after each write leaves the shared Sou buffer empty for the next
                    // row and for other callers.
                    objDM.HbOdds.Sou.ClearBuffer();
                }
                catch (Exception ex)
                {
                    errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(errMSG, LogMsgType.Error);
                    objDM.EList.Add(errMSG);
                    objDM.IntErrCount = objDM.IntErrCount + 1;
                    return false;
                }

                inti++;
            }

            errMSG = string.Format("取込完了 新規：{0}件  更新：{1}件", intIns, intUpd);
            objLog.Write(errMSG, LogMsgType.Normal);
            objDM.EList.Add(errMSG);

            return true;
        }

        /// <summary>
        /// Writes one CSV per shop code holding the warehouses of table SOUKO changed since the
        /// stored TM_GETDATE (all of them when none is stored). The files are kept only if at
        /// least one row was written and no row failed validation.
        /// </summary>
        public bool getMstNounyu(C_SQLServerUtil mssqlUtil, string[] shopCode)
        {
            // Both the files and their header are written in Shift_JIS.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter[] sw = new StreamWriter[1];
            SqlDataReader dr = null;

            // MaxValue counts valid database rows, not written lines: three valid rows and two
            // shops give 3, with six data lines plus two headers.
            int MaxValue = 0;
            string[] cols = new string[9];
            int colmax = 9;
            string sb;

            bool flg = false;
            int errMax = 0;
            // Set by any rejected row; it later causes every file of this run to be deleted.
            bool bkFlg = false;
            string[] newFile = new string[1];
            string files = "";
            string outMsg = "";

            try
            {
                // Rows with a blank code or an ICODE of zero or less are never exported.
                string sql = " SELECT * FROM SOUKO WHERE LTRIM(RTRIM(CODE)) <> '' AND ICODE > 0 ";
                if (objDM.IniTM_GetDate != null && objDM.IniTM_GetDate != "")
                {
                    sql += " AND DATETIME2 >= @GetDate ";
                }
                sql += "ORDER BY CODE;";

                // The parameter is always supplied, with "" when no date is stored, even when the
                // SQL does not reference @GetDate.
                dr = mssqlUtil.SelectSQL(sql, new SqlParameter("@GetDate", objDM.IniTM_GetDate ?? ""));
                if (dr == null)
                {
                    // A null reader ends the application after the message box rather than
                    // returning to the caller.
                    MessageBox.Show(string.Format("テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]", "SOUKO", sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (dr != null)
                {
                    dr.Close();
                }
                string errMSG = "エラーが発生しました eMsg=" + ex.Message;
                objLog.Write(errMSG, LogMsgType.Error);
                objDM.EList.Add(errMSG);
                return false;
            }

            // Without rows no file is opened, newFile keeps its single null entry, and the method
            // returns false.
            if (dr.HasRows)
            {
                outMsg = string.Format("{0}の抽出処理開始 ", "倉庫マスタ");
                objDM.EList.Add(outMsg);
                objLog.Write(outMsg, LogMsgType.Normal);

                Array.Resize(ref newFile, shopCode.Length);
                Array.Resize(ref sw, shopCode.Length);

                for (int i = 0; i < shopCode.Length; i++)
                {
                    string path;
                    if (objDM.IniTenpoVisorUse == false)
                    {
                        path = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                    }
                    else
                    {
                        path = objDM.CDir + "\\TRANS\\";
                    }

                    // The file name gets the counter from IniTMCsvRenban; the name of the last
                    // shop's file is kept in files for the INI update.
                    files = C_Util.getFileName("TM", path, objDM.IniTMCsvRenban);
                    newFile[i] = files;
                    // Opened in append mode, so an existing file of the same name is extended, not
                    // replaced.
                    sw[i] = new StreamWriter(files, true, enc);

                    // ヘッダー情報を書き込みPOS側の倉庫名称を更新される
                    sw[i].WriteLine("\"会社コード\",\"店舗コード\",\"店舗名\",\"店舗略称\",\"住所\",\"ＴＥＬ\",\"ＦＡＸ\",\"郵便番号\",\"切出日時\"");
                }

                while (dr.Read())
                {
                    System.Windows.Forms.Application.DoEvents();

                    cols = new string[9];
                    for (int intm = 0; intm < colmax; intm++)
                    {
                        cols[intm] = "";
                    }

                    cols[0] = objDM.IniCompany; //会社コード
                    // The warehouse code and name go under the captions 店舗コード and 店舗名; columns 3
                    // to 8 stay empty.
                    cols[1] = dr["CODE"].ToString().Trim();
                    cols[2] = dr["NM1"].ToString().Trim();

                    // Each failing check is logged on its own, so one row can add two messages
                    // while still counting as one rejection.
                    errMax = 0;
                    if (C_Util.CheckSuji(cols[1], "4") == false)
                    {
                        string errMSG = string.Format("倉庫マスタ 値が不正です。{0} [{1}]", "CODE(倉庫コード)", cols[1]);
                        objLog.Write(errMSG, LogMsgType.Error);
                        objDM.EList.Add(errMSG);
                        errMax++;
                    }

                    if (cols[2] == "")
                    {
                        string errMSG = string.Format("倉庫マスタ 値が不正です。{0} [{1}]", "NM1(倉庫名称)", cols[2]) +
                                        " 倉庫コード [" + cols[1] + "]";
                        objLog.Write(errMSG, LogMsgType.Error);
                        objDM.EList.Add(errMSG);
                        errMax++;
                    }
                    else
                    {
                        if (cols[2].Length > 20)
                        {
                            cols[2] = C_Util.SubstringB(cols[2], 0, 20);
                        }
                    }

                    if (errMax == 0)
                    {
                        // A valid row is written identically to every shop's file.
                        for (int i = 0; i < shopCode.Length; i++)
                        {
                            sb = "";
                            for (int intm = 0; intm < colmax; intm++)
                            {
                                // Ｔxtファイルを出力する為に、項目に引用符をつける
                                sb += "\"" + cols[intm] + "\"";
                                if (intm != colmax - 1)
                                {
                                    sb += ",";
                                }
                            }
                            sw[i].WriteLine(sb);
                        }
                        MaxValue++;
                    }
                    else
                    {
                        bkFlg = true;
                    }
                }

                for (int i = 0; i < shopCode.Length; i++)
                {
                    sw[i].Dispose();
                }

                flg = true;
            }

            dr.Close();

            // If nothing was written or any row was rejected, all files are deleted and the count
            // is reported as 0. TM_GETDATE is then left unchanged.
            if (bkFlg || MaxValue == 0)
            {
                MaxValue = 0;
                for (int i = 0; i < newFile.Length; i++)
                {
                    if (newFile[i] != null)
                    {
                        File.Delete(newFile[i]);
                    }
                }
            }

            outMsg = string.Format("{0}の抽出完了:{1}件", "倉庫マスタ", MaxValue);
            objDM.EList.Add(outMsg);
            objLog.Write(outMsg, LogMsgType.Normal);

            if (MaxValue > 0 && !bkFlg)
            {
                // TM_GETDATE takes the completion time, so the next run selects only rows whose
                // DATETIME2 is at or after that moment.
                C_INIFileClass objIni = new C_INIFileClass(objDM.CDir + "\\HS.INI");
                DateTime GetDate = System.DateTime.Now;
                objIni.setKeyValue("HSMST", "TM_GETDATE", GetDate.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                objIni.setKeyValue("CSV", "TM_Renban", C_Util.getCsvRenbanFromFileName(files).ToString());
                objIni = null;
            }

            // True means rows were read, even when a rejected row caused every file to be deleted.
            return flg;
        }

        /// <summary>
        /// The ordinals 0 to 2 are column indexes into an import row; only Sto_SCode and Sto_SName
        /// are read.
        /// </summary>
        private enum eShipTo
        {
            Sto_CCode,     //会社コード
            Sto_SCode,     //店舗コード
            Sto_SName,     //店舗名
        }
    }
}
