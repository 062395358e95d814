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
    /// Converts supplier master data in both directions: SupplierParamCheck checks and trims one
    /// parsed CSV row, SupplierMasterBCtoHS writes CSV rows into the supplier record held by the
    /// data manager, and getMstSiire reads the SHIIRE table and writes one CSV file per shop code.
    /// </summary>
    class C_Mst_Supplier : I_Conv
    {
        /// <summary>
        /// Shared singleton that holds the supplier record buffer, INI settings, current file name,
        /// error list and error counter used by every method here.
        /// </summary>
        C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;
        /// <summary>
        /// Splits one raw CSV line into its fields during the import.
        /// </summary>
        C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// Column headings in CSV order, one per eSupplier value of the same index, so
        /// SupItem[(int)eSupplier.Sup_SCode] is the heading of column 1; the heading of column 0
        /// also identifies a header row in SupplierParamCheck.
        /// </summary>
        string[] SupItem =
                        {
                     "会社コード"                    ,
                     "仕入先コード"                  ,
                     "仕入先カナ"                    ,
                     "仕入先名1"                     ,
                     "仕入先名2"                     ,
                     "郵便番号"                      ,
                     "住所1"                         ,
                     "住所2"                         ,
                     "TEL"                           ,
                     "FAX"                           ,
                     "TEL2"                          ,
                     "仕入先部署名"                  ,
                     "役職名"                        ,
                     "仕入先担当"                    ,
                     "敬称"                          ,
                     "取引区分"                      ,
                     "締めグループ"                  ,
                     "締め日サイクル"                ,
                     "仕入締日"                      ,
                     "支払サイクル"                  ,
                     "支払日"                        ,
                     "支払種別1"                     ,
                     "支払種別2"                     ,
                     "銀行名"                        ,
                     "支店名"                        ,
                     "預金種別"                      ,
                     "口座番号"                      ,
                     "手数料負担"                    ,
                     "税転嫁"                        ,
                     "掛率"                          ,
                     "買掛残高"                      ,
                     "与信枠"                        ,
                     "備考"                          ,
                     "切出日時"                      };


        /// <summary>
        /// Zero-based column positions of a supplier CSV row, used for import, checking and export
        /// alike.
        /// </summary>
        enum eSupplier : int
        {
            Sup_CCode = 0             ,
            Sup_SCode = 1             ,
            Sup_SKana = 2             ,
            Sup_SName1 = 3            ,
            Sup_SName2 = 4            ,
            Sup_ZCode = 5             ,
            Sup_Address1 = 6          ,
            Sup_Address2 = 7          ,
            Sup_Tel = 8               ,
            Sup_Fax = 9               ,
            Sup_Tel2 = 10             ,
            Sup_Busyo = 11            ,
            Sup_Yakusyoku = 12        ,
            Sup_STanto = 13        ,
            Sup_Ryaku = 14         ,
            Sup_TKubun = 15        ,
            Sup_Group = 16         ,
            Sup_SCycle1 = 17       ,
            Sup_SDay1 = 18         ,
            Sup_SCycle2 = 19       ,
            Sup_SDay2 = 20         ,
            Sup_SKind1 = 21        ,
            Sup_SKind2 = 22        ,
            Sup_Bank = 23          ,
            Sup_Branch = 24        ,
            Sup_YKind = 25         ,
            Sup_BankNo = 26        ,
            Sup_TFutan = 27        ,
            Sup_ZTenka = 28        ,
            Sup_Kakeritsu = 29     ,
            Sup_KKakeZan = 30       ,
            Sup_Yoshin = 31           ,
            Sup_Bikou = 32            ,
            Sup_ODate = 33            ,
            /// <summary>
            /// Not a column but the column count, 34: it sizes each export record and is the full
            /// width demanded on the ImportLine row.
            /// </summary>
            Sup_Num = 34           ,
        }







        /// <summary>
        /// インターフェイスBCtoHS実装 CSVの取込
        /// </summary>
        /// <returns></returns>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return SupplierMasterBCtoHS(file, line);
        }

        /// <summary>
        /// インターフェイスParamCheck実装 読込メソッド
        /// </summary>
        /// <returns></returns>
        /// 値の調整も行うので考えて使ってください
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return SupplierParamCheck(lno, ref line);
        }

        /// <summary>
        /// Imports already-read CSV lines one by one: each line is parsed, looked up by supplier
        /// code and either added as a new record or written over the existing one. The first
        /// failing line stops the run and returns false, while lines before it have already been
        /// added or updated. The line argument is replaced for each row, so its content on entry is
        /// not read.
        /// </summary>
        public bool SupplierMasterBCtoHS(string[] file, ArrayList line)
        {

            bool res = true;
            // Counts processed rows only for the error message, which reports lngRow + 1 as the
            // one-based row that failed.
            int lngRow = 0;
            int insertCnt = 0;
            int updateCnt = 0;
            int itemcnt;

            string code = "";
            string ckana = "";
            string nm1 = "";
            string nm2 = "";
            string zip = "";
            string add1 = "";
            string add2 = "";
            string tel = "";
            string fax = "";
            string sentannm = "";
            string kei = "";
            string shime = "";
            int def = 0;

            //下位件数分ループ
            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    // Lets the Windows Forms message loop run between rows so the window keeps
                    // responding during a long import.
                    Application.DoEvents();
                    string item = "";
                    res = true;

                    item = file[i];
                    // Only columns up to Sup_SDay2 (index 20) are read below, which is the minimum
                    // width SupplierParamCheck requires of every row.
                    line = new ArrayList(objCSV.CsvToStrings(item));

                    code = ((String)line[(int)eSupplier.Sup_SCode]); ;
                    ckana = ((String)line[(int)eSupplier.Sup_SKana]);
                    nm1 = ((String)line[(int)eSupplier.Sup_SName1]);
                    nm2 = ((String)line[(int)eSupplier.Sup_SName2]);
                    zip = ((String)line[(int)eSupplier.Sup_ZCode]);
                    add1 = ((String)line[(int)eSupplier.Sup_Address1]);
                    add2 = ((String)line[(int)eSupplier.Sup_Address2]);
                    tel = ((String)line[(int)eSupplier.Sup_Tel]);
                    fax = ((String)line[(int)eSupplier.Sup_Fax]);

                    sentannm = ((String)line[(int)eSupplier.Sup_STanto]);
                    kei = ((String)line[(int)eSupplier.Sup_Ryaku]);

                    // Column 20 goes into lShime; a value that does not convert falls back to 30,
                    // the same default SupplierParamCheck puts in for days outside 1 to 31.
                    shime = ((String)line[(int)eSupplier.Sup_SDay2]);
                    def = Util.C_Util.ToIntDef(shime, 30);
                    // 締め日をデフォルト指定する
                    try
                    {
                        // An exception from GetByCode is taken as no record for this code: the
                        // buffer is cleared and res = false turns this row into an insert instead
                        // of an update.
                        objDM.HbOdds.Shi.GetByCode(code);
                    }
                    catch (System.Exception)
                    {
                        objDM.HbOdds.Shi.ClearBuffer();
                        res = false;
                    }

                    if (!res)
                    {
                        // After ClearBuffer the buffer holds no code, so it must be set before
                        // AddNew; on the update path the record loaded by GetByCode keeps its own
                        // code.
                        objDM.HbOdds.Shi.strCode = code;
                    }


                    objDM.HbOdds.Shi.strKcode = ckana;
                    objDM.HbOdds.Shi.strNm1 = nm1;
                    objDM.HbOdds.Shi.strNm2 = nm2;
                    objDM.HbOdds.Shi.strZip = zip;
                    objDM.HbOdds.Shi.strAdd1 = add1;
                    objDM.HbOdds.Shi.strAdd2 = add2;
                    objDM.HbOdds.Shi.strTel = tel;
                    objDM.HbOdds.Shi.strFax = fax;

                    objDM.HbOdds.Shi.strSenTanNm = sentannm;
                    objDM.HbOdds.Shi.strKei = kei;
                    objDM.HbOdds.Shi.lShime = def;
                   // 2013/04/17 消費税　外税税計算処理 start
                    itemcnt = 0;
                    // The tax rounding value is IniTAXFRACTION only when IniHSSmstTAXFRACTION is
                    // 1, otherwise 0, plus one when IniUsOP is 1. For example IniTAXFRACTION 2
                    // with both flags at 1 gives 3; with only IniUsOP at 1 it gives 1.
                    if (objDM.IniHSSmstTAXFRACTION == 1)
                    {
                        itemcnt = objDM.IniTAXFRACTION;
                    }
                    if (objDM.IniUsOP==1)itemcnt++;
                    objDM.HbOdds.Shi.lZeiHasuShori = itemcnt;
                   // 2013/04/17 消費税　外税税計算処理 end

                    if (!res)
                    {
                        objDM.HbOdds.Shi.AddNew();
                        insertCnt++;
                    }
                    else
                    {
                        objDM.HbOdds.Shi.Update();
                        updateCnt++;
                    }
                    // Clearing after each save keeps this supplier's values in the shared buffer
                    // from carrying over into the next row.
                    objDM.HbOdds.Shi.ClearBuffer();
                }
                catch (System.Exception ex)
                {
                    // Startダイアログは出力しない
                    string msg = (lngRow + 1) + "件目でエラーが発生しました" + " eMsg=" + ex.Message
                                   + " ファイル:" + objDM.StrCurImpFileName;

                    objLog.Write(msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(msg);
                    objDM.IntErrCount++;
                    // Returns at once, so the summary below is written only when every line
                    // succeeded.
                    return false;
                }

                lngRow++;
            }

            // The insert and update totals go both to the log and to the on-screen message list.
            string strMsg = string.Format("取込完了 新規：{0}件  更新：{1}件", insertCnt, updateCnt);
            objLog.Write(strMsg, stdLSLog.LOG_INFO);
            objDM.EList.Add(strMsg);

            return true;
        }





        //********************************
        // 仕入先用 項目チェックメソッド
        //********************************
        public bool SupplierParamCheck(int lno, ref ArrayList line)
        {
            // Returns false with a logged message on the first fatal problem; otherwise shortens
            // or replaces values directly inside line, so the caller receives the adjusted row.
            // Only the code and name 1 can reject a row; the other columns are truncated or
            // defaulted.
            string strChk = "";
            int lngLen;

            // ----------------------
            // インポート
            // ----------------------

            // ----------------------
            // 項目数チェック
            // ----------------------
            strChk = line[(int)eSupplier.Sup_CCode] as String;
            if (strChk != SupItem[(int)eSupplier.Sup_CCode])
            {
                // The full column count is checked only on the line at ImportLine; other rows
                // must at least hold every column read below.
                if ((line.Count < (int)eSupplier.Sup_Num && lno == objDM.ImportLine) || line.Count <= (int)eSupplier.Sup_SDay2)
                {
                    string msg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count)
                    + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(msg);
                    objDM.IntErrCount++;
                    return false;
                }
            }
            else
            {
                // A first column equal to the heading 会社コード marks a header row, which is accepted
                // without further checks while ImportLine moves on by one, changing the line
                // number on which the full-width check applies.
                objDM.ImportLine++;
                return true;
            }
            int Sup_Code;
            // The code is rejected when it is the string "0", longer than 10 characters, or turned
            // by ToIntDef into the fallback -1; an 11-character code fails on length alone.
            lngLen = line[(int)eSupplier.Sup_SCode].ToString().Length;
            Sup_Code = Util.C_Util.ToIntDef(line[(int)eSupplier.Sup_SCode].ToString(), -1);
            strChk = line[(int)eSupplier.Sup_SCode] as String;
            if (strChk == "0" || 10 < lngLen || Sup_Code == -1)
            {
                string strMsg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno,
                             "エラー項目:" + SupItem[(int)eSupplier.Sup_SCode], strChk)
                             + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(strMsg);
                objDM.IntErrCount++;
                return false;
            }

            strChk = line[(int)eSupplier.Sup_SKana] as String;
            // A kana value failing CheckKanaEisuu is blanked instead of rejecting the row, then
            // anything longer than 5 characters keeps only its first 5.
            if (!C_Util.CheckKanaEisuu(strChk))
            {
                line[(int)eSupplier.Sup_SKana] = "";
                strChk = "";
            }
            if (5 < strChk.Length)
            {
                line[(int)eSupplier.Sup_SKana] = strChk.Substring(0, 5);
                strChk = line[(int)eSupplier.Sup_SKana] as String;
            }



            // Name 1 is the only column besides the code whose value can stop the import; an empty
            // value is fatal, while one longer than 40 characters is cut to 40.
            strChk = line[(int)eSupplier.Sup_SName1] as String;
            if (strChk == "")
            {
                string strMsg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno,
                           "エラー項目:" + SupItem[(int)eSupplier.Sup_SName1], "値が空です")
                          + " CODE:" + line[(int)eSupplier.Sup_CCode]
                          + " ファイル:" + objDM.StrCurImpFileName;

                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(strMsg);
                objDM.IntErrCount++;
                return false;
            }
            if (40 < strChk.Length)
            {
                line[(int)eSupplier.Sup_SName1] = strChk.Substring(0, 40);
                strChk = line[(int)eSupplier.Sup_SName1] as String;
            }


            strChk = line[(int)eSupplier.Sup_SName2] as String;
            if (20 < strChk.Length)
            {
                line[(int)eSupplier.Sup_SName2] = strChk.Substring(0, 20);
                strChk = line[(int)eSupplier.Sup_SName2] as String;
            }



            // The postal code is only cut to 7 characters with no format check; name 2, TEL, FAX
            // and contact are cut the same way to 20, 15, 15 and 30.
            strChk = line[(int)eSupplier.Sup_ZCode] as String;
            if (7 < strChk.Length)
            {
                line[(int)eSupplier.Sup_ZCode] = strChk.Substring(0, 7);
                strChk = line[(int)eSupplier.Sup_ZCode] as String;
            }



            // Address 1 beyond 40 characters spills into Address 2: the excess is placed in front
            // of the existing Address 2, which is then itself cut to 40. With a 50-character
            // Address 1 and Address 2 "XY", Address 2 becomes the last 10 characters of Address 1
            // plus "XY", 12 in all.
            strChk = line[(int)eSupplier.Sup_Address1] as String;
            if (40 < strChk.Length)
            {
                line[(int)eSupplier.Sup_Address1] = strChk.Substring(0, 40);
                line[(int)eSupplier.Sup_Address2] = strChk.Substring(40, strChk.Length - 40) + line[(int)eSupplier.Sup_Address2];
                strChk = line[(int)eSupplier.Sup_Address2] as String;
            }


            strChk = line[(int)eSupplier.Sup_Address2] as String;
            if (40 < strChk.Length)
            {
                line[(int)eSupplier.Sup_Address2] = strChk.Substring(0, 40);
                strChk = line[(int)eSupplier.Sup_Address2] as String;
            }


            strChk = line[(int)eSupplier.Sup_Tel] as String;
            if (15 < strChk.Length)
            {
                line[(int)eSupplier.Sup_Tel] = strChk.Substring(0, 15);
                strChk = line[(int)eSupplier.Sup_Tel] as String;
            }


            strChk = line[(int)eSupplier.Sup_Fax] as String;
            if (15 < strChk.Length)
            {
                line[(int)eSupplier.Sup_Fax] = strChk.Substring(0, 15);
                strChk = line[(int)eSupplier.Sup_Fax] as String;
            }

            strChk = line[(int)eSupplier.Sup_STanto] as String;
            if (30 < strChk.Length)
            {
                line[(int)eSupplier.Sup_STanto] = strChk.Substring(0, 30);
                strChk = line[(int)eSupplier.Sup_STanto] as String;
            }

            // The honorific is cut to 4 characters, and an empty value becomes 様, so each accepted
            // row carries one.
            strChk = line[(int)eSupplier.Sup_Ryaku] as String;
            if (4 < strChk.Length)
            {
                line[(int)eSupplier.Sup_Ryaku] = strChk.Substring(0, 4);
                strChk = line[(int)eSupplier.Sup_Ryaku] as String;
            }
            if (strChk == "")
            {
                line[(int)eSupplier.Sup_Ryaku] = "様";
                strChk = line[(int)eSupplier.Sup_Ryaku] as String;
            }

            // A day outside 1 to 31, including text that converts to the fallback 0, is replaced
            // by 30; "0" or "45" become 30, while "25" stays.
            strChk = line[(int)eSupplier.Sup_SDay2] as String;
            lngLen = Util.C_Util.ToIntDef(strChk, 0);
            if (lngLen < 1 || 31 < lngLen)
            {
                line[(int)eSupplier.Sup_SDay2] = 30;

            }
            return true;
        }

        // CSV作成 S
        public bool getMstSiire(C_SQLServerUtil mssqlUtil, string[] shopCode)
        {
            // Exports the SHIIRE table to one Shift_JIS CSV per shop code, checking each row; rows
            // with errors are left out, and if any occurred every file of this run is deleted and
            // 0 rows are reported. Returns true only when the query returned rows.
            Encoding textEncoding = Encoding.GetEncoding("Shift_JIS");
            StreamWriter[] Sfile = new StreamWriter[1];
            int cnt = 0;
            string[] rec = new string[(int)eSupplier.Sup_Num];
            int intRecNum = (int)eSupplier.Sup_Num;
            string str;
            bool SqlOK = false;
            int chkSu = 0;
            bool csvErrFlg = false;
            string[] wFile = new string[1];
            string fName = "";

            SqlDataReader dr = null;
            string strMsg = "";

            // 日時抽出対応 2008/05/22
            try
            {
                // Only rows with a non-blank CODE and ICODE above 0 are exported, in CODE order;
                // when IniSI_GetDate is set, only rows whose DATETIME2 is at or after it, with
                // single quotes doubled inside the literal.
                string sql = " SELECT * FROM SHIIRE WHERE LTRIM(RTRIM(CODE)) <> '' AND ICODE > 0 ";
                if (objDM.IniSI_GetDate != null && objDM.IniSI_GetDate != "")
                {
                    sql += " AND DATETIME2 >= '" + objDM.IniSI_GetDate.Replace("'", "''") + "' ";
                }
                sql += "ORDER BY CODE;";

                dr = mssqlUtil.SelectSQL(sql);
                // A null reader from SelectSQL closes the whole application after the message box,
                // not only this export.
                if (dr == null)
                {
                    MessageBox.Show(string.Format("テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]", "SHIIRE", sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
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

            // With no rows no file is created, SqlOK stays false and the method returns false
            // although no error was logged.
            if (dr.HasRows)
            {
                strMsg = string.Format("{0}の抽出処理開始 ", "仕入先マスタ");
                objDM.EList.Add(strMsg);
                objLog.Write(strMsg, stdLSLog.LOG_INFO);


                Array.Resize(ref wFile, shopCode.Length);
                Array.Resize(ref Sfile, shopCode.Length);
                Array.Resize(ref wFile, shopCode.Length);

                // One writer per shop code; when IniTenpoVisorUse is set every shop writes into
                // the shared TRANS folder instead of its own Down folder.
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

                    // The name comes from getFileName with prefix SI and the sequence setting;
                    // wFile keeps every name for deletion later, and fName ends up holding the
                    // last shop's name, from which the sequence number saved to the INI is taken.
                    fName = Util.C_Util.getFileName("SI", SavePath, objDM.IniSICsvRenban);
                    wFile[sCnt] = fName;

                    if (!File.Exists(wFile[sCnt]))
                    {
                        // Both branches open in append mode, so an existing file of the same name
                        // keeps its content and the new rows follow it.
                        Sfile[sCnt] = new StreamWriter(fName, true, textEncoding);
                    }
                    else
                    {
                        Sfile[sCnt] = new StreamWriter(fName, true, textEncoding);
                    }

                    // 移行ビジョンのファイルにはヘッダを付けない
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // Header text in the same order as SupItem.
                        Sfile[sCnt].WriteLine("\"会社コード\",\"仕入先コード\",\"仕入先カナ\",\"仕入先名1\",\"仕入先名2\",\"郵便番号\",\"住所1\",\"住所2\",\"TEL\",\"FAX\",\"TEL2\",\"仕入先部署名\",\"役職名\",\"仕入先担当\",\"敬称\",\"取引区分\",\"締めグループ\",\"締め日サイクル\",\"仕入締日\",\"支払サイクル\",\"支払日\",\"支払種別1\",\"支払種別2\",\"銀行名\",\"支店名\",\"預金種別\",\"口座番号\",\"手数料負担\",\"税転嫁\",\"掛率\",\"買掛残高\",\"与信枠\",\"備考\",\"切出日時\"");
                    }
                }

                // 20160105 移行ビジョン対応時、移行ビジョンで行抽出せず、本件んで抽出するので、Readはそのままにしてます。
                while (dr.Read())
                {
                    System.Windows.Forms.Application.DoEvents();

                    // A fresh record per row; the literals set the fixed values exported for
                    // columns not filled from SHIIRE below, such as 1 for 取引区分 and 0 for the
                    // payment and bank columns.
                    rec = new string[intRecNum];

                    rec[0] = "";
                    rec[1] = "";
                    rec[2] = "";
                    rec[3] = "";
                    rec[4] = "";
                    rec[5] = "";
                    rec[6] = "";
                    rec[7] = "";
                    rec[8] = "";
                    rec[9] = "";
                    rec[10] = "";
                    rec[11] = "";
                    rec[12] = "";
                    rec[13] = "";
                    rec[14] = "";
                    rec[15] = "1";
                    rec[16] = "";
                    rec[17] = "0";
                    rec[18] = "";
                    rec[19] = "0";
                    rec[20] = "";
                    rec[21] = "0";
                    rec[22] = "0";
                    rec[23] = "0";
                    rec[24] = "0";
                    rec[25] = "1";
                    rec[26] = "0";
                    rec[27] = "1";
                    rec[28] = "1";
                    rec[29] = "";
                    rec[30] = "0";
                    rec[31] = "0";
                    rec[32] = "";
                    rec[33] = "";

                    // The company code from the settings fills column 0 of every row.
                    rec[0] = objDM.IniCompany;
                    // コードマッピング処理追加
                    C_ChgShiireManager chgManager = C_ChgShiireManager.Instance;

                    string shiireCode = dr["CODE"].ToString().Trim();
                    // The HS supplier code is mapped through C_ChgShiireManager; an empty result
                    // means no mapping and counts as an error for this row.
                    string convertedShiireCode = chgManager.getShiireFromHsShiire(shiireCode);
                    rec[1] = convertedShiireCode;

                    rec[2] = dr["KCODE"].ToString().Trim();
                    rec[3] = dr["NM1"].ToString().Trim();
                    rec[4] = dr["NM2"].ToString().Trim();
                    rec[5] = dr["ZIP"].ToString().Trim();
                    rec[6] = dr["ADD1"].ToString().Trim();
                    rec[7] = dr["ADD2"].ToString().Trim();
                    rec[8] = dr["TEL"].ToString().Trim();
                    rec[9] = dr["FAX"].ToString().Trim();
                    rec[13] = dr["SENTANNM"].ToString().Trim();
                    rec[14] = dr["KEI"].ToString().Trim();
                    rec[20] = dr["SHIME"].ToString().Trim();

                    // chkSu counts this row's errors; each check logs its own message, so one row
                    // can report several problems.
                    chkSu = 0;


                    if (convertedShiireCode == "")
                    {
                        string tmpMsg = "変換先の仕入先コードが存在しません。CODE:[" + shiireCode + "]";

                        objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(tmpMsg);
                        chkSu++;
                    }
                    else
                    {
                        // The mapped code is checked with CheckSuji and "15" only when a mapping
                        // exists, so an unmapped code yields one message, not two.
                        if (!Util.C_Util.CheckSuji(rec[1], "15"))
                        {
                            string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "CODE(仕入先コード)", rec[1]);
                            objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(tmpMsg);
                            chkSu++;
                        }
                    }


                    // Over-long text is passed through SubstringB rather than treated as an error,
                    // with limits of 20 for kana, 40 for name 1, 20 for name 2, 40 for each
                    // address, 20 for the contact and 10 for the honorific.
                    if (rec[2].Length > 20)
                    {
                        rec[2] = Util.C_Util.SubstringB(rec[2], 0, 20);
                    }


                    // An empty name 1 is an error here, matching the fatal check on import.
                    if (rec[3] == "")
                    {
                        string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "NM1(仕入先名称１)", rec[3])
                                      + " CODE [" + rec[1] + "]";
                        objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(tmpMsg);
                        chkSu++;
                    }
                    else
                    {
                        if (rec[3].Length > 40)
                        {
                            rec[3] = Util.C_Util.SubstringB(rec[3], 0, 40);
                        }
                    }

                    if (rec[4].Length > 20)
                    {
                        rec[4] = Util.C_Util.SubstringB(rec[4], 0, 20);
                    }


                    // Hyphens are removed before CheckSuji with "7", so "123-4567" is tested as
                    // "1234567"; an empty value skips the check.
                    if (rec[5] != "")
                    {
                        rec[5] = rec[5].Replace("-", "");
                        if (!Util.C_Util.CheckSuji(rec[5], "7"))
                        {
                            string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "ZIP(郵便番号)", rec[5])
                                          + " CODE [" + rec[1] + "]";
                            objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(tmpMsg);
                            chkSu++;
                        }
                    }

                    if (rec[6].Length > 40)
                    {
                        rec[6] = Util.C_Util.SubstringB(rec[6], 0, 40);
                    }

                    if (rec[7].Length > 40)
                    {
                        rec[7] = Util.C_Util.SubstringB(rec[7], 0, 40);
                    }

                    if (rec[8] != "")
                    {
                        // Hyphens and brackets are stripped before CheckHanEisu with "15", so
                        // "(03)1234-5678" is tested as "0312345678"; FAX below is handled the same
                        // way, and empty numbers skip the check.
                        rec[8] = rec[8].Replace("-", "");
                        rec[8] = rec[8].Replace("(", "");
                        rec[8] = rec[8].Replace(")", "");
                        if (!Util.C_Util.CheckHanEisu(rec[8], "15"))
                        {
                            string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "TEL(電話番号)", rec[8])
                                          + " CODE [" + rec[1] + "]";
                            objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(tmpMsg);
                            chkSu++;
                        }
                    }

                    if (rec[9] != "")
                    {
                        rec[9] = rec[9].Replace("-", "");
                        rec[9] = rec[9].Replace("(", "");
                        rec[9] = rec[9].Replace(")", "");
                        if (!Util.C_Util.CheckHanEisu(rec[9], "15"))
                        {
                            string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "FAX(電話番号)", rec[9])
                                          + " CODE [" + rec[1] + "]";
                            objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(tmpMsg);
                            chkSu++;
                        }
                    }

                    if (rec[13].Length > 20)
                    {
                        rec[13] = Util.C_Util.SubstringB(rec[13], 0, 20);
                    }

                    if (rec[14].Length > 10)
                    {
                        rec[14] = Util.C_Util.SubstringB(rec[14], 0, 10);
                    }

                    // Column 20 must be 1 to 31 or exactly 99; "0", "32" and an empty value, which
                    // converts to 0, are errors.
                    if ((Util.C_Util.ToIntDef(rec[20], 0) < 1 || Util.C_Util.ToIntDef(rec[20], 0) > 31) && !(Util.C_Util.ToIntDef(rec[20], 0) == 99))
                    {
                        string tmpMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "SHIME(支払日)", rec[20])
                                      + " CODE [" + rec[1] + "]";
                        objLog.Write(tmpMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(tmpMsg);
                        chkSu++;
                    }

                    // A row without errors is written to every shop file, each field in double
                    // quotes and separated by commas, and counted once in cnt however many shops
                    // there are.
                    if (chkSu == 0)
                    {
                        for (int sCnt = 0; sCnt < shopCode.Length; sCnt++)
                        {
                            str = "";
                            //項目数分ループ
                            for (int i = 0; i < intRecNum; i++)
                            {
                                str += "\"" + rec[i] + "\"";
                                if (i != (intRecNum - 1))
                                    str += ",";
                            }
                            Sfile[sCnt].WriteLine(str);
                        }
                        cnt++;
                    }
                    else
                    {
                        // A failed row is left out but reading goes on, so every bad row in the
                        // table gets its messages logged.
                        csvErrFlg = true;
                    }
                }
                for (int sCnt = 0; sCnt < shopCode.Length; sCnt++)
                {
                    // Writers are closed here, before the files can be deleted below.
                    Sfile[sCnt].Dispose();
                }
                SqlOK = true;
            }

            dr.Close();

            // A single bad row discards the whole export: every file of this run is deleted and
            // the reported count becomes 0.
            if (csvErrFlg)
            {
                cnt = 0;

                for (int delcnt = 0; delcnt < wFile.Length; delcnt++)
                {
                    File.Delete(wFile[delcnt]);
                }
            }

            strMsg = string.Format("{0}の抽出完了:{1}件", "仕入先マスタ", cnt);

            objDM.EList.Add(strMsg);
            objLog.Write(strMsg, stdLSLog.LOG_INFO);

            // Settings change only after an export with at least one row and no errors:
            // HSMST/SI_GETDATE gets the current time with milliseconds and CSV/SI_Renban the
            // sequence number from the last file name.
            if (cnt > 0 && csvErrFlg == false)
            {
                C_INIFileClass objINI = new C_INIFileClass(objDM.CDir + "\\HS.INI");

                // PCAの時系列処理確認用
                DateTime now = System.DateTime.Now;
                objINI.setKeyValue("HSMST", "SI_GETDATE", now.ToString("yyyy-MM-dd HH:mm:ss.fff"));

                objINI.setKeyValue("CSV", "SI_Renban", C_Util.getCsvRenbanFromFileName(fName).ToString());

                objINI = null;
            }

            // True whenever the query returned rows, even when the files were deleted because of
            // errors.
            return SqlOK;
        }
    }
}
