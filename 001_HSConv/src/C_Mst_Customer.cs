/*
 * Moves customer records in both directions between store CSV files and the sales-management
 * customer master. The import path splits each CSV line with C_CsvUtil and maps its columns
 * through eCustomer. It then adds or updates one record at a time through the shared Tok buffer of
 * C_DataManager, clearing that buffer before each lookup and after each write. The export path
 * queries table TOKUI through a caller-supplied C_SQLServerUtil, checks and trims each row, and
 * writes it once per shop code, optionally reshaped to the 27-column eCustomerTV layout. Both
 * paths report through the shared log and the EList list, and only a complete export with no
 * failed record updates HS.INI.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

using Util;

namespace HSConv
{
    /// <summary>
    /// 得意先マスタ（顧客台帳）の取込と出力（販管 HBODDSLib 得意先 Tok / SQLServer TOKUI）
    /// </summary>
    class C_Mst_Customer : I_Conv
    {
        C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;
        C_CsvUtil objCSV = new C_CsvUtil();
        C_ChgTokuiManager objTok = C_ChgTokuiManager.Instance;
        C_ChgMemManager objChgMem = C_ChgMemManager.Instance;
        // ヘッダ行の先頭項目名 (C_P_Mst_Customer の CusItem[0] と同じ)
        private const string CusHeader = "会社コード";



        /// <summary>
        /// 顧客I/F
        /// </summary>
        private enum eCustomer
        {
            /// <summary>
            /// Column positions of the customer CSV, used both for reading on import and for
            /// writing on export. The 43 members cover indices 0 to 42. The export writes 44
            /// columns, so index 43 (the 更新日時 heading) has no member and stays blank.
            /// </summary>
            Cus_CCode = 0,            //会社コード
            Cus_CusCode,              //顧客コード
            Cus_SCode,                //店舗コード
            Cus_NKana,                //カナ読み
            Cus_Tel,                  //電話番号
            Cus_Tel2,                 //携帯電話番号
            Cus_Name,                 //名前
            Cus_Address,              //住所
            Cus_ZCode,                //郵便番号
            Cus_Dob,                  //誕生日
            Cus_RegDate,              //登録日
            Cus_LimDate,              //会員期限日
            Cus_Sex,                  //性別
            Cus_Area,                 //地区
            Cus_Black,                //ブラック
            Cus_CRank,                //会員ランク
            Cus_State,                //客状態
            Cus_CNo,                  //会員番号
            Cus_UpdDate,              //変更年月日
            Cus_DM,                   //DM区分
            Cus_EMail,                //電子メールアドレス
            Cus_MMail,                //携帯メールアドレス
            Cus_MSend,                //メール送信
            Cus_Remarks,              //備考
            Cus_TBNo,                 //適用売価No
            Cus_RaitenD,              //最終来店日
            Cus_Point,                //ポイント
            Cus_CPoint,               //預りポイント
            Cus_IPoint,               //発行ポイント最終
            Cus_IPDate,               //発行ポイント最終日
            Cus_UPoint,               //使用ポイント最終
            Cus_UPDate,               //使用ポイント最終日
            Cus_Yobi1,                //予備１
            Cus_Yobi2,                //予備２
            Cus_Yobi3,                //予備３
            Cus_Yobi4,                //予備４
            Cus_Yobi5,                //予備５
            Cus_Yobi6,                //予備６
            Cus_Yobi7,                //予備７
            Cus_Yobi8,                //予備８
            Cus_Yobi9,                //予備９
            Cus_Control,              //操作処理
            Cus_ODate,                //切出日時
        }

        /// <summary>
        /// 顧客台帳(TenpoVisor)
        /// </summary>
        private enum eCustomerTV
        {
            /// <summary>
            /// Column positions of the shorter TenpoVisor layout, one per slot of the 27-element
            /// array in makeTenpoVisorCSV. Compared with eCustomer, the shop and customer codes
            /// swap places, DM moves before the status column, and the visit, point and spare
            /// columns are absent.
            /// </summary>
            Cus_CCode = 0,            //会社コード
            Cus_SCode,                //店舗コード
            Cus_CusCode,              //顧客コード
            Cus_NKana,                //カナ読み
            Cus_Tel,                  //電話番号
            Cus_Tel2,                 //携帯電話番号
            Cus_Name,                 //名前
            Cus_Address,              //住所
            Cus_ZCode,                //郵便番号
            Cus_Dob,                  //誕生日
            Cus_RegDate,              //登録日
            Cus_LimDate,              //会員期限日
            Cus_Sex,                  //性別
            Cus_Area,                 //地区
            Cus_Black,                //ブラック
            Cus_CRank,                //会員ランク
            Cus_DM,                   //DM区分
            Cus_State,                //客状態
            Cus_CNo,                  //会員番号
            Cus_UpdDate,              //変更年月日
            Cus_EMail,                //電子メールアドレス
            Cus_MMail,                //携帯メールアドレス
            Cus_MSend,                //メール送信
            Cus_Remarks,              //備考
            Cus_TBNo,                 //適用売価No
            Cus_Control,              //操作処理
            Cus_ODate,                //切出日時
        }
        public bool BCtoHS(string[] file, ArrayList line)
        {
            // The whole file goes to the import routine. The line argument is only a work area,
            // which the routine replaces on every row.
            return CustomerMasterBCtoHS(file, line);
        }

        // The checks are those of the TORMETO customer import: the same CSV, the same rules.
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return new C_P_Mst_Customer().CustomerParamCheck(lno, ref line);
        }

        #region 顧客マスタ BC⇒HS
        /// <summary>
        /// A code that GetByCode does not find is added; a found one is updated. Empty optional
        /// CSV fields leave the stored values as they are. The first row that throws stops the
        /// file, and rows already written stay written.
        /// </summary>
        public bool CustomerMasterBCtoHS(string[] file, ArrayList line)
        {
            // Reused for every row: true means the lookup found the code and the row updates the
            // record, and false means the row adds a new one.
            bool blnRt = true;                 //判定フラグ
            int NCount = 0;                     //件数
            int InCount = 0;                    //登録件数
            int UpCount = 0;                    //更新件数
            int TaxFraction = 0;                //端数処理区分

            string Code = "";                   //コード
            string StrKanaKey = "";             //カナ読み
            string Tel = "";                    //TEL
            string Fax = "";                    //FAX
            string Name = "";                   //得意先名
            string StrAdd1 = "";                //住所１
            string StrAdd2 = "";                //住所２
            string ZCode = "";                  //郵便番号
            string StaffId = "";                //担当者
            string EMail = "";                  //E-MAIL
            string StrMsg = "";                 //メッセージ

            //顧客台帳
            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    // Lets the form repaint and handle input between rows during a long import.
                    System.Windows.Forms.Application.DoEvents();

                    string StrAry = "";
                    blnRt = true;

                    #region CSVから顧客情報取得

                    /* 1行取得 */
                    line = new ArrayList(objCSV.CsvToStrings(file[i]));

                    // ヘッダ行は読み飛ばす
                    if (line[0].ToString() == CusHeader)
                    {
                        // The continue skips NCount++ at the end of the loop. So NCount counts
                        // data rows only, and the error message numbers rows from 1 after the
                        // heading.
                        continue;
                    }

                    //ワーク1に取得情報格納
                    Code = line[(int)eCustomer.Cus_CusCode] as string;              //得意先CD
                    StrKanaKey = line[(int)eCustomer.Cus_NKana] as string;          //カナ検索
                    Tel = line[(int)eCustomer.Cus_Tel] as string;                   //TEL
                    Fax = line[(int)eCustomer.Cus_Tel2] as string;                  //FAX
                    Name = line[(int)eCustomer.Cus_Name] as string;                 //得意先名
                    // ParamCheck stores the int 0 for an invalid area, so the value is read
                    // through ToString.
                    StaffId = line[(int)eCustomer.Cus_Area].ToString();             //担当者
                    ZCode = line[(int)eCustomer.Cus_ZCode] as string;               //郵便番号

                    StrAry = line[(int)eCustomer.Cus_Address] as string;
                    // An address over 40 bytes is split: the first 40 bytes go to address line 1
                    // and the rest (at most 36 bytes after ParamCheck) to address line 2.
                    if (C_Util.LenB(StrAry) > 40)
                    {
                        StrAdd1 = C_Util.MidB(StrAry, 0, 40);                      //住所1
                        StrAdd2 = C_Util.MidB(StrAry, 40, C_Util.LenB(StrAry) - 40); //住所2
                    }
                    else
                    {
                        StrAdd1 = StrAry;
                        StrAdd2 = "";
                    }

                    EMail = line[(int)eCustomer.Cus_EMail] as string;               //EMAIL

                    #endregion

                    #region 得意先マスタへセット

                    // 得意先マスタの存在チェック
                    try
                    {
                        // Clears the shared buffer and its search condition so that no field or
                        // condition from the previous row leaks into this lookup.
                        objDM.HbOdds.Tok.ClearBuffer();
                        objDM.HbOdds.Tok.ClearJoken();
                        // A found code loads its stored values into the buffer. The assignments
                        // below overwrite only those values whose CSV field is non-empty.
                        objDM.HbOdds.Tok.GetByCode(Code);
                    }
                    catch (System.Exception)
                    {
                        // Any exception from the lookup counts as "not found": the buffer is
                        // emptied and the row becomes an insert.
                        objDM.HbOdds.Tok.ClearBuffer();
                        blnRt = false;
                    }

                    // 新規の時だけコードをセットする
                    if (!blnRt)
                    {
                        // Only new records get the code written. An existing record keeps the code
                        // it was found by.
                        objDM.HbOdds.Tok.strCode = Code;
                    }

                    //顧客名
                    if (Name != "")
                    {
                        // For a new record, a field that is skipped because it is empty keeps
                        // whatever value ClearBuffer left in the buffer.
                        objDM.HbOdds.Tok.strNm1 = Name;
                    }
                    //カナ読み
                    if (StrKanaKey != "")
                    {
                        objDM.HbOdds.Tok.strKcode = StrKanaKey;
                    }
                    //郵便番号
                    if (ZCode != "")
                    {
                        objDM.HbOdds.Tok.strZip = ZCode;
                    }
                    //住所1
                    if (StrAdd1 != "")
                    {
                        objDM.HbOdds.Tok.strAdd1 = StrAdd1;
                    }
                    //住所2
                    if (StrAdd2 != "")
                    {
                        objDM.HbOdds.Tok.strAdd2 = StrAdd2;
                    }
                    //TEL
                    if (Tel != "")
                    {
                        objDM.HbOdds.Tok.strTel = Tel;
                    }
                    //FAX
                    if (Fax != "")
                    {
                        objDM.HbOdds.Tok.strFax = Fax;
                    }
                    //メールアドレス
                    if (EMail != "")
                    {
                        objDM.HbOdds.Tok.strMail = EMail;
                    }
                    // The staff is set only when the setting asks for it; its value comes from
                    // the Area column, not from a staff column.
                    if (objDM.IniHSMMSTStaffSet == 1)
                    {
                        //担当者
                        objDM.HbOdds.Tok.lTan = C_Util.ToIntDef(StaffId, 0);
                    }

                    //請求締日
                    objDM.HbOdds.Tok.lShime = objDM.IniHSSeikyuSimeDate;

                    // 消費税端数処理 (the package counts from 1, as in the supplier master)
                    TaxFraction = objDM.IniTAXFRACTION;
                    // For example, with IniUsOP set to 1, a stored fraction setting of 1 (四捨五入 in
                    // E_TaxFraction) is written as 2. With any other IniUsOP value it is written
                    // unchanged as 1.
                    if (objDM.IniUsOP == 1) TaxFraction++;
                    objDM.HbOdds.Tok.lZeiHasuShori = TaxFraction;

                    #endregion

                    // The lookup result decides between insert and update, and the two counters
                    // feed the completion message.
                    if (!blnRt)
                    {
                        objDM.HbOdds.Tok.AddNew();
                        InCount++;
                    }
                    else
                    {
                        objDM.HbOdds.Tok.Update();
                        UpCount++;
                    }
                    // Clearing after the write keeps this row's values out of the next row's
                    // lookup.
                    objDM.HbOdds.Tok.ClearBuffer();
                }
                catch (Exception ex)
                {
                    //エラー
                    StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + ex.Message
                    + " 顧客コード:" + Code
                    + " ファイル:" + objDM.StrCurImpFileName;
                    // The message is logged, added to EList and counted. Returning false then
                    // stops the file, so no later row is processed.
                    objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(StrMsg);
                    objDM.IntErrCount++;
                    return false;
                }

                NCount++;
            }

            //完了メッセージ
            StrMsg = string.Format("取込完了 新規：{0}件  更新：{1}件", InCount, UpCount);
            // Reports how many records were added and how many were updated, both in the log and
            // in EList.
            objLog.Write(StrMsg, stdLSLog.LOG_INFO);
            objDM.EList.Add(StrMsg);

            // Returns true whenever the loop finishes, even when the file held only the heading
            // row.
            return true;
        }
        #endregion

        #region "得意先マスタ HS⇒BC"
        /// <summary>
        /// Exports customers of table TOKUI to one CSV file per shop. Only rows changed since the
        /// last run are read when a previous run time is stored; the member codes of the shops,
        /// the tax-free code and the all-members code are never exported. A single invalid record
        /// causes all output files to be deleted. The stored time and file sequence are only
        /// advanced when at least one record was written and no record failed.
        /// </summary>
        public bool getMstTokui(C_SQLServerUtil mssqlUtil, string[] shopCode)
        {
            // Every output file is written in Shift_JIS, both the headings and the values.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // Starts with one slot and is resized to the shop count only when the query returns
            // rows.
            StreamWriter[] sw = new StreamWriter[1];
            SqlDataReader dr = null;
            bool Rt = false;                    //メソッド戻り値用
            int NCount = 0;                     //件数
            string StrPath = "";                //出力ファイル名
            // Field count of the line being written. It is reset for each output from the array
            // length: 44 for the standard layout, 27 for TenpoVisor.
            int CusReco = 44;                   //CSVレコード数

            string StrMsg = "";                 //メッセージ

            bool abortopFlg = false;
            // Names of the opened files, one per shop, kept so that all of them can be deleted if
            // the run fails.
            string[] strSaveFile = new string[1];
            // Holds the most recently opened file name. After the loop this is the last shop's
            // file, and its sequence number is the one saved to HS.INI.
            string strTmpFile = "";
            string[] strCsvWork = new string[44];
            string sql = "";

            try
            {
                List<SqlParameter> prms = new List<SqlParameter>();
                // For example, with two converted member codes and a tax-free code, the condition
                // begins CODE NOT IN (@Mem0,@Mem1,@Mem2) AND. The tests for a non-blank CODE and a
                // positive ICODE follow.
                sql = " SELECT * FROM TOKUI WHERE " + getExclMemcode(prms) + "LTRIM(RTRIM(CODE)) <> '' AND ICODE > 0 ";
                // With no stored extraction time, every qualifying row is read. Otherwise only
                // rows whose DATETIME2 is at or after that time are read.
                if (objDM.IniMM_GetDate != null && objDM.IniMM_GetDate != "")
                {
                    sql += " AND DATETIME2 >= @GetDate ";
                    prms.Add(new SqlParameter("@GetDate", objDM.IniMM_GetDate));
                }
                // Ordering by CODE makes each shop file list customers in code order.
                sql += "ORDER BY CODE;";

                dr = mssqlUtil.SelectSQL(sql, prms.ToArray());
                // A null reader is treated as fatal: a stop message is shown and the application
                // is asked to exit.
                if (dr == null)
                {
                    MessageBox.Show(string.Format("テーブル[{0}]の読込でエラーが発生しました。\r\nSQL:[{1}]", "TOKUI", sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The reader is closed here only if it was obtained before the exception.
                if (dr != null)
                {
                    dr.Close();
                }
                StrMsg = string.Format("エラーが発生しました。[{0}]", " eMsg=" + ex.Message);
                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(StrMsg);
                return false;
            }

            // With no rows, no file is opened and Rt stays false. The run then ends with a zero
            // count and no INI change.
            if (dr.HasRows)
            {
                //開始メッセージ
                StrMsg = string.Format("{0}の抽出処理開始 ", "得意先マスタ");
                objDM.EList.Add(StrMsg);
                objLog.Write(StrMsg, stdLSLog.LOG_INFO);

                //店舗分フィル
                Array.Resize(ref strSaveFile, shopCode.Length);
                Array.Resize(ref sw, shopCode.Length);

                #region &&& 出力ファイル名決定
                for (int i = 0; i < shopCode.Length; i++)
                {
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // Standard mode writes into each shop's Down folder. TenpoVisor mode puts
                        // every shop's file into the shared TRANS folder.
                        StrPath = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                    }
                    else
                    {
                        StrPath = objDM.CDir + "\\TRANS\\";
                    }

                    // C_Util.getFileName builds an MM file name in that folder from the stored
                    // sequence IniMMCsvRenban. The writer opens that file in append mode.
                    strTmpFile = C_Util.getFileName("MM", StrPath, objDM.IniMMCsvRenban);
                    strSaveFile[i] = strTmpFile;
                    sw[i] = new StreamWriter(strTmpFile, true, enc);
                    //見出し
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // Only the standard layout gets a heading row, and its 44 headings match
                        // the 44 elements of strCsvWork.
                        sw[i].WriteLine("\"会社コード\",\"顧客コード\",\"店舗コード\",\"カナ読み\",\"電話番号\",\"携帯電話番号\",\"名前\",\"住所\",\"郵便番号\",\"誕生日\",\"登録日\",\"会員期限日\",\"性別\",\"地区\",\"ブラック\",\"会員ランク\",\"客状態\",\"会員番号\",\"変更年月日\",\"DM区分\",\"電子メールアドレス\",\"携帯メールアドレス\",\"メール送信\",\"備考\",\"適用売価No\",\"最終来店日\",\"ポイント\",\"預りポイント\",\"発行ポイント最終\",\"発行ポイント最終日\",\"使用ポイント最終\",\"使用ポイント最終日\",\"予備１\",\"予備２\",\"予備３\",\"予備４\",\"予備５\",\"予備６\",\"予備７\",\"予備８\",\"予備９\",\"操作処理\",\"切出日時\",\"更新日時\"");
                    }
                }
                #endregion

                bool blnErr = false;
                //顧客レコード
                while (dr.Read())
                {
                    // Keeps the form responsive while rows are read.
                    System.Windows.Forms.Application.DoEvents();
                    //初期化
                    strCsvWork = new string[44];
                    // Every column starts empty, and only the columns set below carry data.
                    for (int j = 0; j < strCsvWork.Length; j++)
                    {
                        strCsvWork[j] = "";
                    }

                    // Flags and numeric codes default to "0" rather than blank.
                    strCsvWork[(int)eCustomer.Cus_Sex] = "0";
                    strCsvWork[(int)eCustomer.Cus_Area] = "0";
                    strCsvWork[(int)eCustomer.Cus_Black] = "0";
                    strCsvWork[(int)eCustomer.Cus_MSend] = "0";
                    strCsvWork[(int)eCustomer.Cus_TBNo] = "0";

                    //会社CD
                    strCsvWork[(int)eCustomer.Cus_CCode] = objDM.IniCompany;
                    //顧客CD
                    strCsvWork[(int)eCustomer.Cus_CusCode] = dr["CODE"].ToString().Trim();
                    // Only code, kana, phone, fax, name, address, zip and mail come from TOKUI.
                    // All other columns keep their blank or "0" defaults.
                    strCsvWork[(int)eCustomer.Cus_NKana] = dr["KCODE"].ToString().Trim();
                    strCsvWork[(int)eCustomer.Cus_Tel] = dr["TEL"].ToString().Trim();
                    strCsvWork[(int)eCustomer.Cus_Tel2] = dr["FAX"].ToString().Trim();
                    // A blank NM1 is written as the fixed placeholder name, so the name column is
                    // never empty.
                    if (dr["NM1"].ToString().Trim() == "")
                    {
                        strCsvWork[(int)eCustomer.Cus_Name] = "得意先名未設定";
                    }
                    else
                    {
                        strCsvWork[(int)eCustomer.Cus_Name] = dr["NM1"].ToString().Trim();
                    }
                    // ADD1 and ADD2 are joined into one address, the reverse of the 40-byte split
                    // that the import makes.
                    strCsvWork[(int)eCustomer.Cus_Address] = dr["ADD1"].ToString().Trim() + dr["ADD2"].ToString().Trim();
                    strCsvWork[(int)eCustomer.Cus_ZCode] = dr["ZIP"].ToString().Trim();
                    strCsvWork[(int)eCustomer.Cus_EMail] = dr["MAIL"].ToString().Trim();

                    // Reset for each row. Any failed check below sets it, and a set flag keeps the
                    // row out of every shop file.
                    blnErr = false;
                    if (objDM.IniMemCodeChg)
                    {
                        // An empty result from getBCTokFromHsTok means the code has no mapping,
                        // and the row fails.
                        string c = objTok.getBCTokFromHsTok(strCsvWork[(int)eCustomer.Cus_CusCode]);
                        if (c == "")
                        {
                            string Msg = string.Format("得意先コードの変換ができませんでした。CODE：{0} ", strCsvWork[(int)eCustomer.Cus_CusCode]);
                            objLog.Write(Msg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(Msg);
                            blnErr = true;
                        }
                        else
                        {
                            strCsvWork[(int)eCustomer.Cus_CusCode] = c;
                        }
                    }
                    else
                    {
                        //顧客コード
                        if (!C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_CusCode], "10"))
                        {
                            // With conversion off, the raw code must pass C_Util.CheckSuji with
                            // "10", or the row fails.
                            StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "CODE(得意先コード)", strCsvWork[(int)eCustomer.Cus_CusCode]);
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            blnErr = true;
                        }
                    }

                    //カナ読み
                    if (strCsvWork[(int)eCustomer.Cus_NKana].Length > 10)
                    {
                        // When the kana's character length exceeds 10, it is cut with
                        // C_Util.SubstringB to 10. The name follows the same rule at 40, the
                        // address at 80 and the mail address at 60.
                        strCsvWork[(int)eCustomer.Cus_NKana] = C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_NKana], 0, 10);
                    }
                    //顧客名
                    if (strCsvWork[(int)eCustomer.Cus_Name].Length > 40)
                    {
                        strCsvWork[(int)eCustomer.Cus_Name] = C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_Name], 0, 40);
                    }
                    //TEL
                    if (strCsvWork[(int)eCustomer.Cus_Tel] != "")
                    {
                        // Hyphens and parentheses are removed before the check. For example,
                        // (03)1234-5678 becomes 0312345678, which is then checked with "11". The
                        // stripped form is what gets written.
                        strCsvWork[(int)eCustomer.Cus_Tel] = strCsvWork[(int)eCustomer.Cus_Tel].Replace("-", "").Replace("(", "").Replace(")", "");
                        if (!C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_Tel], "11"))
                        {
                            StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "TEL(電話番号)", strCsvWork[(int)eCustomer.Cus_Tel])
                                        + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            blnErr = true;
                        }
                    }
                    //FAX
                    if (strCsvWork[(int)eCustomer.Cus_Tel2] != "")
                    {
                        // The fax number gets the same stripping and the same "11" check as the
                        // phone number.
                        strCsvWork[(int)eCustomer.Cus_Tel2] = strCsvWork[(int)eCustomer.Cus_Tel2].Replace("-", "").Replace("(", "").Replace(")", "");
                        if (!C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_Tel2], "11"))
                        {
                            StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "FAX(FAX番号)", strCsvWork[(int)eCustomer.Cus_Tel2])
                                        + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            blnErr = true;
                        }
                    }
                    //二つの住所は２つ分まとめて80桁まで使用可能
                    if (strCsvWork[(int)eCustomer.Cus_Address].Length > 80)
                    {
                        strCsvWork[(int)eCustomer.Cus_Address] = C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_Address], 0, 80);
                    }
                    //郵便番号
                    if (strCsvWork[(int)eCustomer.Cus_ZCode] != "")
                    {
                        // For example, 123-4567 becomes 1234567, which is then checked with "7".
                        strCsvWork[(int)eCustomer.Cus_ZCode] = strCsvWork[(int)eCustomer.Cus_ZCode].Replace("-", "");
                        if (!C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_ZCode], "7"))
                        {
                            StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "ZIP(郵便番号)", strCsvWork[(int)eCustomer.Cus_ZCode])
                                        + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            blnErr = true;
                        }
                    }
                    //EMAIL
                    if (strCsvWork[(int)eCustomer.Cus_EMail].Length > 60)
                    {
                        strCsvWork[(int)eCustomer.Cus_EMail] = C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_EMail], 0, 60);
                    }

                    //値に不正なものがなければ振り分けを行って出力を行う
                    if (!blnErr)
                    {
                        //振り分け実行
                        for (int j = 0; j < shopCode.Length; j++)
                        {
                            // strCsvOut starts as the same array as strCsvWork, not a copy.
                            string[] strCsvOut = strCsvWork;
                            // Because the array is shared, this writes the shop code into
                            // strCsvWork itself, and makeTenpoVisorCSV then copies it from there.
                            // Each shop's pass overwrites the previous shop's code.
                            strCsvOut[(int)eCustomer.Cus_SCode] = shopCode[j];
                            if (objDM.IniTenpoVisorUse)
                            {
                                // In TenpoVisor mode, a new 27-element array replaces the shared
                                // one for this shop only.
                                strCsvOut = makeTenpoVisorCSV(strCsvWork);
                            }
                            CusReco = strCsvOut.Length;

                            //CSV作成
                            string tmpStr = "";
                            for (int b = 0; b < CusReco; b++)
                            {
                                // Each value is wrapped in double quotes, and values are joined by
                                // commas with none after the last one.
                                tmpStr = tmpStr + "\"" + strCsvOut[b] + "\"";
                                if (b != CusReco - 1)
                                {
                                    tmpStr = tmpStr + ",";
                                }
                            }
                            //書き出し
                            sw[j].WriteLine(tmpStr);
                        }
                        // NCount counts customers, not lines, so one customer written to three
                        // shops adds 1.
                        NCount++;
                    }
                    else
                    {
                        // The loop keeps going so that every bad row is logged, but this flag
                        // later removes all the files.
                        abortopFlg = true;
                    }
                }
                for (int j = 0; j < shopCode.Length; j++)
                {
                    // Writers are closed here, before any deletion below.
                    sw[j].Dispose();
                }
                Rt = true;
            }

            // Closes the reader whether or not rows existed.
            dr.Close();

            // A bad row, or no written row, deletes every file opened in this run, so shops never
            // receive a partial or empty file. The reported count then becomes 0.
            if (abortopFlg || NCount == 0)
            {
                NCount = 0;
                for (int j = 0; j < strSaveFile.Length; j++)
                {
                    if (strSaveFile[j] != null)
                    {
                        File.Delete(strSaveFile[j]);
                    }
                }
            }

            //完了メッセージ
            StrMsg = string.Format("{0}の抽出完了:{1}件", "得意先マスタ", NCount);
            objDM.EList.Add(StrMsg);
            objLog.Write(StrMsg, stdLSLog.LOG_INFO);

            //INI更新
            if (NCount > 0 && !abortopFlg)
            {
                // HS.INI sits in CDir, the same folder the output paths start from.
                C_INIFileClass objINI = new C_INIFileClass(objDM.CDir + "\\HS.INI");
                System.DateTime execTime = System.DateTime.Now;
                // 処理INIファイル 抽出処理日時の更新
                objINI.setKeyValue("HSMST", "MM_GETDATE", execTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                //CSV連番
                objINI.setKeyValue("CSV", "MM_Renban", C_Util.getCsvRenbanFromFileName(strTmpFile).ToString());
                objINI = null;
            }

            // Returns true whenever rows were read, even if the files were then deleted because of
            // a bad row.
            return Rt;
        }
        #endregion

        /// <summary>
        /// Builds a "CODE NOT IN (@Mem0,@Mem1) AND " prefix listing the converted member codes plus
        /// the tax-free and all-members codes, one parameter each (added to prms). Returns empty
        /// when nothing is listed.
        /// </summary>
        private string getExclMemcode(List<SqlParameter> prms)
        {
            // Collects the converted member codes from C_ChgMemManager in order, then the tax-free
            // code and the all-members code when they are set.
            List<string> codes = new List<string>();
            for (int i = 0; i < objChgMem.getCount(); i++)
            {
                // A null member code is listed as an empty string.
                codes.Add(objChgMem.getInfo(i).Membercode ?? "");
            }

            //非課税会員コード
            if (objDM.IniTaxFreeMemCode != "")
            {
                codes.Add(objDM.IniTaxFreeMemCode ?? "");
            }

            //全員会員コード
            if (objDM.IniHSAllMemCode != "")
            {
                codes.Add(objDM.IniHSAllMemCode ?? "");
            }

            string rt = "";
            // Each code gets its own parameter, named by its position, so the codes never appear
            // in the SQL text.
            for (int i = 0; i < codes.Count; i++)
            {
                rt += (i == 0 ? "" : ",") + "@Mem" + i;
                prms.Add(new SqlParameter("@Mem" + i, codes[i]));
            }

            // With no codes, the prefix stays empty and the WHERE clause begins directly with the
            // CODE blank test.
            if (rt != "")
            {
                rt = "CODE NOT IN (" + rt + ") AND ";
            }

            return rt;
        }
        /// <summary>
        /// TenpoVisorCSV項目作成
        /// </summary>
        /// <param name="CsvRecord">Pca顧客マスタCSV項目</param>
        /// <returns>店舗ビジョンCSV項目</returns>
        private string[] makeTenpoVisorCSV(string[] CsvRecord)
        {
            // Holds 27 slots, one per eCustomerTV member, each filled from the matching eCustomer
            // column. The 16 eCustomer columns without a counterpart are dropped, and so is the
            // unnamed last column.
            string[] strCsvTV = new string[27];

            strCsvTV[(int)eCustomerTV.Cus_CCode] = CsvRecord[(int)eCustomer.Cus_CCode];
            // The shop code here is the one the caller has just written into the shared array.
            strCsvTV[(int)eCustomerTV.Cus_SCode] = CsvRecord[(int)eCustomer.Cus_SCode];
            strCsvTV[(int)eCustomerTV.Cus_CusCode] = CsvRecord[(int)eCustomer.Cus_CusCode];
            strCsvTV[(int)eCustomerTV.Cus_NKana] = CsvRecord[(int)eCustomer.Cus_NKana];
            strCsvTV[(int)eCustomerTV.Cus_Tel] = CsvRecord[(int)eCustomer.Cus_Tel];
            strCsvTV[(int)eCustomerTV.Cus_Tel2] = CsvRecord[(int)eCustomer.Cus_Tel2];
            strCsvTV[(int)eCustomerTV.Cus_Name] = CsvRecord[(int)eCustomer.Cus_Name];
            strCsvTV[(int)eCustomerTV.Cus_Address] = CsvRecord[(int)eCustomer.Cus_Address];
            strCsvTV[(int)eCustomerTV.Cus_ZCode] = CsvRecord[(int)eCustomer.Cus_ZCode];
            strCsvTV[(int)eCustomerTV.Cus_Dob] = CsvRecord[(int)eCustomer.Cus_Dob];
            strCsvTV[(int)eCustomerTV.Cus_RegDate] = CsvRecord[(int)eCustomer.Cus_RegDate];
            strCsvTV[(int)eCustomerTV.Cus_LimDate] = CsvRecord[(int)eCustomer.Cus_LimDate];
            strCsvTV[(int)eCustomerTV.Cus_Sex] = CsvRecord[(int)eCustomer.Cus_Sex];
            strCsvTV[(int)eCustomerTV.Cus_Area] = CsvRecord[(int)eCustomer.Cus_Area];
            strCsvTV[(int)eCustomerTV.Cus_Black] = CsvRecord[(int)eCustomer.Cus_Black];
            strCsvTV[(int)eCustomerTV.Cus_CRank] = CsvRecord[(int)eCustomer.Cus_CRank];

            strCsvTV[(int)eCustomerTV.Cus_DM] = CsvRecord[(int)eCustomer.Cus_DM];
            strCsvTV[(int)eCustomerTV.Cus_State] = CsvRecord[(int)eCustomer.Cus_State];
            strCsvTV[(int)eCustomerTV.Cus_CNo] = CsvRecord[(int)eCustomer.Cus_CNo];
            strCsvTV[(int)eCustomerTV.Cus_UpdDate] = CsvRecord[(int)eCustomer.Cus_UpdDate];
            strCsvTV[(int)eCustomerTV.Cus_EMail] = CsvRecord[(int)eCustomer.Cus_EMail];
            strCsvTV[(int)eCustomerTV.Cus_MMail] = CsvRecord[(int)eCustomer.Cus_MMail];
            strCsvTV[(int)eCustomerTV.Cus_MSend] = CsvRecord[(int)eCustomer.Cus_MSend];
            strCsvTV[(int)eCustomerTV.Cus_Remarks] = CsvRecord[(int)eCustomer.Cus_Remarks];
            strCsvTV[(int)eCustomerTV.Cus_TBNo] = CsvRecord[(int)eCustomer.Cus_TBNo];
            strCsvTV[(int)eCustomerTV.Cus_Control] = CsvRecord[(int)eCustomer.Cus_Control];
            strCsvTV[(int)eCustomerTV.Cus_ODate] = CsvRecord[(int)eCustomer.Cus_ODate];

            return strCsvTV;
        }

    }
}
