/*
 * Imports department rows from CSV text into a product-category master held by an external
 * integration service, and exports that master back to per-shop CSV files. On import, BCtoHS hands
 * the rows to BumonMasterBCtoHS, which looks each code up with ExistCheck and then sends XML
 * through Create or Modify. Only after every row is sent does it write the collected tax rate and
 * flag pairs to the ChgGenre table in SQLite and to the in-memory conversion master. ParamCheck
 * validates rows separately, and a header row advances objDM.ImportLine. getMstBumon reads one
 * category back and maps each code to a department code through the conversion manager before
 * writing Shift_JIS files. Settings, counters, the screen error list and the department buffer all
 * live on the shared objDM singleton.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Util;
using MSXML2;
using TORMETO.ApplicationIntegration;
using System.Windows.Forms;
using System.Data.SQLite;

namespace HSConv
{
    /// <summary>
    /// The instance fields BumonCode and Kosinbi carry ExistCheck's result into the XML for the
    /// current row, and they are overwritten for every row.
    /// </summary>
    class C_P_Mst_Bumon : I_P_Conv
    {
        #region 内部構造体定義
        /// <summary>
        /// Tax pair for one department, kept as raw CSV text until all rows have been sent to the
        /// service.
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
        #endregion

        #region Local Valiable
        /// <summary>
        /// Column headings of the import CSV, in column order. A row whose first field equals the
        /// first heading is treated as the header row. The heading at the department-code position
        /// labels code errors.
        /// </summary>
        private string[] BmnItem = new string[] {
                    "会社コード","店舗コード","部門コード","部門名","部門名カナ",
                    "切出日時","免税区分","部門割当キー","基本税種別","ポイント付加","R印刷",
                    "原価率","税率","軽減税率対象"};

        /// <summary>
        /// Column positions matching BmnItem. Bmn_Num equals 14, the field count of a full row.
        /// </summary>
        private enum eBumon
        {
            Bmn_CCode = 0,
            Bmn_SCode,
            Bmn_BmnCD,
            Bmn_BmnNM,
            Bmn_BKana,
            Bmn_Date,
            Bmn_Kind,
            Bmn_AsgKey,
            Bmn_SZKind,
            Bmn_PFlag,
            Bmn_RPint,
            Bmn_GRate,
            Bmn_TRate,
            Bmn_TFlag,
            Bmn_Num
        }
        //商品区分表
        private string[] KubunCD = new string[] { "21", "22", "23", "24", "25" };
        #region 共通クラス変数
        /// <summary>
        /// Both fields are set per row by BumonMasterBCtoHS and ExistCheck. BumonCode is sent as
        /// SyohinKubunCode, and Kosinbi is the stored update value sent back on Modify.
        /// </summary>
        private string BumonCode;
        private string Kosinbi;
        private bool bFlg = false;

        /// <summary>
        /// Singletons shared with the rest of the program, so counters and lists written here stay
        /// visible after these methods return.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_CsvUtil objCSV = new C_CsvUtil();
        private C_ChgGenreManager objChgGenre = C_ChgGenreManager.Instance;
        #endregion

        #region 部門取込み用
        private string[] strBumonTbl = new string[1];
        private string kubun;
        #endregion

        #endregion

        /// <summary>
        /// BC⇒HS変換
        /// </summary>
        /// <param name="file"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return BumonMasterBCtoHS(file, line);
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <param name="lno">行番号</param>
        /// <param name="line">CSVデータ</param>
        /// <returns></returns>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return BumonParamCheck(lno, ref line);
        }

        /// <summary>
        /// 商品区分の取込処理
        /// </summary>
        /// <param name="file">取込ファイル</param>
        /// <param name="line">対象ファイル</param>
        /// <returns></returns>
        public bool BumonMasterBCtoHS(string[] file, ArrayList line)
        {
            // bumakecount indexes the next free slot in objDM.IniBumondData. Resetting it together
            // with BumonClear makes the buffer describe only this file.
            objDM.bumakecount = 0;

            bool ret = true;
            int ichk = 0;
            int cntIns = 0;
            int cntUpd = 0;
            int BmnCode;
            string BmnNM;
            string XmlData = "";
            string InLog;
            Dictionary<string, UpdTblData> arrUpdTbl = new Dictionary<string, UpdTblData>();        // 税額情報更新用
            
            putMessages();
            // IniBumonMst must be 1 to 5; for example, 2 selects KubunCD[1], which is "22". Any
            // other value throws here, before the per-row try, so the exception leaves this
            // method.
            kubun = KubunCD[objDM.IniBumonMst - 1];

            BumonClear();

            // ichk advances only for rows that reach the end of the loop body. Header rows and
            // rows skipped in visor mode do not count, so the number shown in error messages is
            // that count plus one, not the file line.
            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    Application.DoEvents();

                    string sTmp = "";
                    XmlData = "";
                    ret = true;
                    sTmp = file[i];   //部門

                    // The incoming line argument is not used; each row is re-split from file[i].
                    line = new ArrayList(objCSV.CsvToStrings(sTmp));

                    if (line[0].ToString() == BmnItem[0]) //見出し行
                    {
                        continue;
                    }

                    string sBumonCD = line[2] as string;
                    // A non-numeric code becomes 0, and leading zeros drop out: "007" gives 7, so
                    // the service sees "7" while arrUpdTbl keeps "007".
                    BmnCode = C_Util.ToIntDef(sBumonCD, 0);
                    BmnNM = line[3] as string;
                    var bumon_part = line[7] as string;

                    //画像データ取得用に保持
                    if (bumon_part != "" && objDM.IniBumonUriMst)
                    {
                        // When IniBumonUriMst is on, rows with a non-empty allocation key are
                        // copied into the next buffer slot for later image retrieval. Rows without
                        // a key leave no gap, because bumakecount only rises here.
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
                        objDM.IniBumondData[objDM.bumakecount].Bmn_Kind = line[6] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_Date = line[5] as string;
                        objDM.IniBumondData[objDM.bumakecount].Bmn_PFlag = line[9] as string;
                        objDM.bumakecount++;
                    }

                    // In visor mode rows are only buffered. There is no service call and no tax
                    // table update, and the method returns true after the loop without the
                    // completion log.
                    if (objDM.IniTenpoVisorUse)
                        continue;

                    // 軽減税率は後でSQLを更新するためにここで一時保持しておく
                    if (14 <= line.Count)
                    {
                        // Columns 12 and 13 are read only when the row has all 14 fields, so a
                        // shorter row leaves that code out of the tax update.
                        string sTaxRate = line[12] as string;
                        string sTaxFlag = line[13] as string;
                        // The key is the raw code column. A later row with the same department
                        // code replaces the earlier entry.
                        arrUpdTbl[sBumonCD] = new UpdTblData(sTaxRate, sTaxFlag);
                    }

                    // Both fields are cleared before the lookup so that values from the previous
                    // row cannot reach this row's XML.
                    BumonCode = "";
                    Kosinbi = "";
                    // ret becomes true when the code already exists, and ExistCheck then fills
                    // BumonCode and Kosinbi from the stored record. When the code is absent, the
                    // parsed numeric code becomes the new record's code.
                    ret = ExistCheck(BmnCode.ToString());
                    if (!ret)
                    {
                        BumonCode = BmnCode.ToString();
                    }

                    // Insert or Update
                    DOMDocument60 cmm = new DOMDocument60();
                    // The XML is a one-element list holding KubunId and SyohinKubunCode.
                    // SyohinKubunMei and Kosinbi are added only when non-empty, so a new record
                    // never carries Kosinbi.
                    IXMLDOMNode cmn, cmo, cmp;
                    IIntegratedResult cmq = null;

                    IXMLDOMNodeList cmr = null;

                    cmn = cmm.createElement("ArrayOfBEMasterSyohinKubun");  //単数形:BEMasterSyohinKubun 複数形:BEMasterSyohinKubun
                    cmo = cmm.createElement("BEMasterSyohinKubun");         //単数形:BEMasterSyohinKubun 複数形:BEMasterSyohinKubun
                    cmp = cmm.createElement("KubunId");
                    cmp.text = kubun;
                    cmo.appendChild(cmp);
                    cmp = cmm.createElement("SyohinKubunCode");
                    cmp.text = BumonCode;
                    cmo.appendChild(cmp);
                    if (BmnNM != "")
                    {
                        cmp = cmm.createElement("SyohinKubunMei");
                        cmp.text = BmnNM;
                        cmo.appendChild(cmp);
                    }
                    if (Kosinbi != "")
                    {
                        cmp = cmm.createElement("Kosinbi");
                        cmp.text = Kosinbi;
                        cmo.appendChild(cmp);
                    }
                    cmn.appendChild(cmo);
                    cmm.appendChild(cmn);

                    XmlData = cmm.xml;

                    // 新規
                    if (!ret)
                    {
                        try
                        {
                            // New codes go through Create. The failure branches below return false
                            // at once.
                            cmq = objDM.TormetoApp.Create("MasterSyohinKubun", (XmlData));

                            cntIns++;
                        }
                        catch (Exception ex)
                        {
                            // Any failure aborts the whole import. Rows already sent stay stored,
                            // later rows are not sent, and the tax table step after the loop never
                            // runs.
                            string strLog = (ichk + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(strLog, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strLog);

                            //エラー時続行フラグのチェック
                            objDM.IntErrCount++;
                            return false;
                        }
                        if (cmq.Status != IntegratedStatus.Success)
                        {
                            System.Console.WriteLine(cmq.ErrorMessage);
                            // On a non-success status the document is reloaded with the service's
                            // result list, and the ErrorMessage of the first entry is logged.
                            cmm.loadXML(cmq.BusinessValue);
                            cmr = (IXMLDOMNodeList)cmm.selectNodes(
                                    "ArrayOfBEPelrinixIntegrationResultOfBEMasterSyohinKubun/BEPelrinixIntegrationResultOfBEMasterSyohinKubun");
                            string strLog = (ichk + 1) + "件目でエラーが発生しました eMsg=" +
                                cmr[0].selectSingleNode(
                                    "ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(strLog, stdLSLog.LOG_ERROR);
                            // 画面への出力用リスト
                            objDM.EList.Add(strLog);

                            //エラー時続行フラグのチェック
                            objDM.IntErrCount++;
                            return false;
                        }
                        // 更新
                    }
                    else
                    {
                        try
                        {
                            // Existing codes go through Modify with the same XML, which includes
                            // the Kosinbi read by ExistCheck.
                            cmq = objDM.TormetoApp.Modify("MasterSyohinKubun", (XmlData));

                            cntUpd++;
                        }
                        catch (Exception ex)
                        {
                            string strLog = (ichk + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(strLog, stdLSLog.LOG_ERROR);
                            // 画面への出力用リスト
                            objDM.EList.Add(strLog);

                            //エラー時続行フラグのチェック
                            objDM.IntErrCount++;
                            return false;
                        }
                        if (cmq.Status != IntegratedStatus.Success)
                        {
                            System.Console.WriteLine(cmq.ErrorMessage);
                            cmm.loadXML(cmq.BusinessValue);
                            cmr = (IXMLDOMNodeList)cmm.selectNodes(
                                    "ArrayOfBEPelrinixIntegrationResultOfBEMasterSyohinKubun/BEPelrinixIntegrationResultOfBEMasterSyohinKubun");
                            string strLog = (ichk + 1) + "件目でエラーが発生しました eMsg=" +
                                cmr[0].selectSingleNode(
                                    "ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(strLog, stdLSLog.LOG_ERROR);
                            // 画面への出力用リスト
                            objDM.EList.Add(strLog);

                            //エラー時続行フラグのチェック
                            objDM.IntErrCount++;
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the Create and Modify calls, such as CSV parsing, a
                    // short row or the ExistCheck lookup, and aborts the same way.
                    string strLog = (ichk + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(strLog, stdLSLog.LOG_ERROR);
                    // 画面への出力用リスト
                    objDM.EList.Add(strLog);

                    //エラー時続行フラグのチェック
                    objDM.IntErrCount++;
                    return false;
                }

                ichk++;
            }

            if (objDM.IniTenpoVisorUse)
            {
                return true;
            }


            // 取り込んだ部門の軽減税率情報をSQLに反映
            if (0 < arrUpdTbl.Count)
            {
                // The database file is chosen by IniUsOP. A failed connection returns false with
                // nothing logged, after every service write has already succeeded.
                C_SQLiteUtil sql = new C_SQLiteUtil();
                if (!sql.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]))
                {
                    // エラー処理
                    return false;
                }

                SQLiteDataReader oDr;
                string strSql;

                foreach(KeyValuePair<string, UpdTblData> item in arrUpdTbl)
                {
                    // ToSqlValue leaves numbers bare and quotes everything else. For example, key
                    // "12" is written as 12 and "A1" as 'A1'. "010" also parses as a number, is
                    // written bare, and SQLite reads it as 10.
                    strSql = "SELECT * FROM ChgGenre WHERE hsdiv = " + ToSqlValue(item.Key) + ";";
                    oDr = sql.getRecord(strSql);

                    // If a row for this hsdiv exists, only its tax columns are updated. Otherwise
                    // a row holding just hsdiv, taxrate and taxflag is inserted.
                    if (oDr.HasRows)
                    {
                        strSql = "UPDATE ChgGenre " +
                                 "SET taxrate = " + ToSqlValue(item.Value.taxrate) + "," +
                                 "taxflag = " + ToSqlValue(item.Value.taxflag) + " " +
                                 "WHERE hsdiv = " + ToSqlValue(item.Key) + ";";
                        sql.Exec(strSql);
                    }
                    else
                    {
                        strSql = "INSERT INTO ChgGenre (hsdiv, taxrate, taxflag) " +
                                 "VALUES (" + ToSqlValue(item.Key) + "," + 
                                              ToSqlValue(item.Value.taxrate) + "," + 
                                              ToSqlValue(item.Value.taxflag) + ")";
                        sql.Exec(strSql);
                    }
                    // The reader is closed before the next key's query. The in-memory conversion
                    // master then receives the same pair, keyed by the raw CSV code.
                    oDr.Close();

                    // 変換マスタも更新
                    objChgGenre.setTaxInfo(item.Key, item.Value.taxrate, item.Value.taxflag);
                }

                sql.CloseSQLite();
            }

            // Counts cover service calls only; rows skipped as headers are not included.
            InLog = string.Format("取込完了 新規：{0}件  更新：{1}件", cntIns, cntUpd);

            objLog.Write(InLog, stdLSLog.LOG_INFO);
            objDM.EList.Add(InLog);

            return true;
        }

        /// <summary>
        /// 部門情報クリア
        /// </summary>
        private void BumonClear()
        {
            // Blanks every slot up to IniBumondDataMax, including Bmn_RPint, which the import
            // never fills.
            for (var i = 0; i < objDM.IniBumondDataMax; i++)
            {
                objDM.IniBumondData[i].Bmn_Exest = false;
                objDM.IniBumondData[i].Bmn_CCode = "";
                objDM.IniBumondData[i].Bmn_SCode = "";
                objDM.IniBumondData[i].Bmn_BmnCD = "";
                objDM.IniBumondData[i].Bmn_BmnNM = "";
                objDM.IniBumondData[i].Bmn_BKana = "";
                objDM.IniBumondData[i].Bmn_Date = "";
                objDM.IniBumondData[i].Bmn_Kind = "";
                objDM.IniBumondData[i].Bmn_AsgKey = "";
                objDM.IniBumondData[i].Bmn_SZKind = "";
                objDM.IniBumondData[i].Bmn_PFlag = "";
                objDM.IniBumondData[i].Bmn_RPint = "";
                objDM.IniBumondData[i].Bmn_TRate = "";
                objDM.IniBumondData[i].Bmn_TFlag = "";
            }
        }

        /// <summary>
        /// 部門パラメータチェック
        /// </summary>
        /// <param name="lno"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool BumonParamCheck(int lno, ref ArrayList line)
        {
            string tmp = "";
            int iTmp = 0;

            // The header row is recognised by its first field alone and skips every check below.
            tmp = line[0].ToString();
            if (tmp != BmnItem[0])
            {
                // The full field count is checked only on the row numbered ImportLine. A header row
                // advances ImportLine, so the check falls on the first data row after it. Fewer
                // than 14 fields aborts the import. Other rows must at least reach the allocation
                // key, which is always read.
                if ((line.Count < (int)eBumon.Bmn_Num && lno == objDM.ImportLine) || line.Count <= (int)eBumon.Bmn_AsgKey)
                {
                    string strLog = "項目数が不正なため取込を中止します 項目数:" + String.Format("{0}", line.Count) + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(strLog, stdLSLog.LOG_ERROR);
                    // 画面への出力用リスト
                    objDM.EList.Add(strLog);

                    //エラー時続行フラグのチェック
                    objDM.IntErrCount++;

                    return false;
                }
            }
            else
            {
                // Moving ImportLine past the header shifts the full field-count check onto the
                // next row.
                objDM.ImportLine++;
                return true;
            }

            // The code must parse as an int and be at most 5 characters long. "12345" and "-1234"
            // pass; "123456" and "12a" fail and abort the import.
            tmp = line[(int)eBumon.Bmn_BmnCD].ToString();
            if (tmp.Length > 5 || !int.TryParse(tmp, out iTmp))
            {
                string strLog = String.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + BmnItem[(int)eBumon.Bmn_BmnCD], tmp) + " ファイル:" + objDM.StrCurImpFileName;

                objLog.Write(strLog, stdLSLog.LOG_ERROR);
                // 画面への出力用リスト
                objDM.EList.Add(strLog);

                //エラー時続行フラグのチェック
                objDM.IntErrCount++;

                return false;
            }

            tmp = line[(int)eBumon.Bmn_BmnNM].ToString();

            // An empty name is replaced in the list with a placeholder. tmp still holds the
            // original empty text, so the length check below leaves the placeholder alone.
            if (tmp == "")
            {
                line[(int)eBumon.Bmn_BmnNM] = "部門名未入力";
            }

            // A name longer than 30 by C_Util.LenB is cut with C_Util.MidB to 30.
            if (C_Util.LenB(tmp) > 30) //Util.Define.Genre_LEN halfwidth size
            {
                line[(int)eBumon.Bmn_BmnNM] = C_Util.MidB(tmp,0, 30);
            }

            return true;
        }

        /// <summary>
        /// 取込開始メッセージ出力
        /// </summary>
        private void putMessages()
        {
            string strMessage = "";
            // Only 1 to 5 are recognised. For any other value, the no-target message is still
            // logged, but BumonMasterBCtoHS then fails when it indexes KubunCD.
            switch (objDM.IniBumonMst)
            {
                case 1:
                    strMessage += "商品区分１ ";
                    break;
                case 2:
                    strMessage += "商品区分２ ";
                    break;
                case 3:
                    strMessage += "商品区分３ ";
                    break;
                case 4:
                    strMessage += "商品区分４ ";
                    break;
                case 5:
                    strMessage += "商品区分５ ";
                    break;
            }

            if (strMessage == "")
            {
                strMessage = "取込先の設定(商品区分１～５)がありません";
            }
            else
            {
                strMessage += "へ取込を行います";
            }
            objLog.Write(strMessage, stdLSLog.LOG_INFO);
            // HSCore実行時はログ出力なし
            if (!objDM.IniTenpoVisorUse)
            {
                // The log line is always written; the screen list receives it only outside visor
                // mode.
                objDM.EList.Add(strMessage);
            }
        }

        /// <summary>
        /// 商品区分抽出処理
        /// </summary>
        /// <param name="shopCode"></param>
        /// <returns></returns>
        public bool getMstBumon(string[] shopCode)
        {
            // Every output file is written in Shift_JIS.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            StreamWriter[] sw = new StreamWriter[1];
            int iOutCnt = 0;
            string[] strOutData = new string[14];
            int iOutColCount = 14;
            string tmp;
            bool bExtracted = false;
            bool bErrFg = false;
            int iErrCnt = 0;
            string[] strPCFileName = new string[1];
            string strFileName = "";
            string strLogInfo = "";
            string msg = "";
            // IniHSDiv is zero-based: 0 names category 1 and queries KubunId 21.
            string strKubunName = "商品区分" + (objDM.IniHSDiv + 1).ToString() + "マスタ ";
            string strKubunID = "SHOBUN" + (objDM.IniHSDiv + 1).ToString();
            IIntegratedResult cmn = null;

            IXMLDOMNodeList cmo = null;
            DOMDocument60 cmm = new DOMDocument60();
            
            try
            {
                // If the lookup throws, the method logs the error and returns false before any
                // file is opened.
                cmn = objDM.TormetoApp.Find("MasterSyohinKubun?KubunId=" + (21 + objDM.IniHSDiv).ToString());
            }
            catch (Exception ex)
            {
                string strLog = "エラーが発生しました eMsg=" + ex.Message;
                objLog.Write(strLog, stdLSLog.LOG_ERROR);
                // 画面への出力用リスト
                objDM.EList.Add(strLog);

                return false;
            }
            // Only a successful, non-empty result opens files. Otherwise bExtracted stays false
            // and nothing is written or deleted.
            if (cmn.Status == IntegratedStatus.Success && cmn.BusinessValue != "<ArrayOfBEMasterSyohinKubun />")
            {
                //抽出開始
                strLogInfo = string.Format("{0}の抽出処理開始 ", strKubunName);
                objDM.EList.Add(strLogInfo);
                objLog.Write(strLogInfo, stdLSLog.LOG_INFO);
                // One writer and one file name per shop, at the same index as shopCode.
                Array.Resize(ref strPCFileName, shopCode.Length);
                Array.Resize(ref sw, shopCode.Length);
                cmm.loadXML(cmn.BusinessValue);
                // cmo is assigned only when the root element has child nodes.
                if (cmm.firstChild.hasChildNodes())
                {
                    cmo = (IXMLDOMNodeList)cmm.selectNodes("ArrayOfBEMasterSyohinKubun/BEMasterSyohinKubun");
                }

                for (int i = 0; i < shopCode.Length; i++)
                {
                    //PC別出力フォルダ取得
                    string strDownDir;
                    // Outside visor mode each shop gets its own Down folder under CDir. In visor
                    // mode every shop uses CDir\TRANS.
                    if (!objDM.IniTenpoVisorUse)
                    {
                        strDownDir = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                    }
                    else
                    {
                        strDownDir = objDM.CDir + "\\TRANS\\";
                    }

                    //ファイル名作成
                    strFileName = C_Util.getFileName("BM", strDownDir, objDM.IniBMCsvRenban);

                    strPCFileName[i] = strFileName;

                    if (!File.Exists(strPCFileName[i]))
                    {
                        // Writers append in Shift_JIS, whether or not the file already exists.
                        sw[i] = new StreamWriter(strFileName, true, encoding);
                    }
                    else
                    {
                        sw[i] = new StreamWriter(strFileName, true, encoding);
                    }

                    // A heading line is written at the top of each shop's output before any
                    // records.
                    sw[i].WriteLine("\"会社コード\",\"店舗コード\",\"担当者コード\",\"担当者名\",\"種別\"");
                }

                for (int i = 0; i < cmo.length; i++)
                {
                    Application.DoEvents();

                    var ct = 0;

                    // A fresh set of 14 empty columns per record keeps values from the previous
                    // record from carrying over.
                    strOutData = new string[iOutColCount];
                    for (ct = 0; ct < iOutColCount; ct++)
                    {
                        strOutData[ct] = "";
                    }

                    strOutData[(int)eSyohinKubun.会社コード] = objDM.IniCompany;

                    // tmp is the service's own code. It is mapped to a department code here, and
                    // it is also the key for the tax lookups below.
                    tmp = cmo[i].selectSingleNode("SyohinKubunCode").text.Trim();
                    //分類コードから部門コードに変換
                    strOutData[(int)eSyohinKubun.商品区分] = objChgGenre.getGenreFromBunrui(tmp);
                    strOutData[(int)eSyohinKubun.商品区分名] = cmo[i].selectSingleNode("SyohinKubunMei").text.ToString().Trim();


                    // An unmapped code logs a warning and skips the record. It also sets bErrFg,
                    // which later deletes every output file.
                    if (strOutData[(int)eSyohinKubun.商品区分] == null || strOutData[(int)eSyohinKubun.商品区分] == "")
                    {
                        string strLog = string.Format("部門変換マスタに登録してください。{0}{1}", "分類コード[" + cmo[i].selectSingleNode("SyohinKubunCode").text.Trim(), "] 分類コード[" + strOutData[(int)eSyohinKubun.商品区分名] + "]");
                        objLog.Write(strLog, stdLSLog.LOG_WARN);
                        objDM.EList.Add(strLog);
                        bErrFg = true;
                        continue;
                    }
                    strOutData[(int)eSyohinKubun.単価単位キー] = "";
                    strOutData[(int)eSyohinKubun.ポイント付加] = "";
                    strOutData[(int)eSyohinKubun.ポイント加算率] = "";
                    strOutData[(int)eSyohinKubun.予備1] = "";
                    strOutData[(int)eSyohinKubun.棚番No] = "";
                    strOutData[(int)eSyohinKubun.原価率] = "";
                    // The tax rate and flag come from the conversion master, keyed by the service
                    // code rather than the mapped department code.
                    strOutData[(int)eSyohinKubun.税率] = objChgGenre.getTaxRate(tmp);
                    strOutData[(int)eSyohinKubun.軽減税率対象] = objChgGenre.getTaxFlag(tmp);

                    iErrCnt = 0;

                    //チェック
                    if (!C_Util.CheckSuji(strOutData[(int)eSyohinKubun.商品区分], "4"))
                    {
                        string strLog = string.Format(strKubunName + "値が不正です。{0} [{1}]", "CODE(部門コード)", strOutData[(int)eSyohinKubun.商品区分]);
                        objLog.Write(strLog, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(strLog);
                        iErrCnt++;
                    }
                    if (strOutData[(int)eSyohinKubun.商品区分名] == "")
                    {
                        string strLog = string.Format(strKubunName + "値が不正です。{0} [{1}]", "NAME(部門名)", strOutData[(int)eSyohinKubun.商品区分名]) + " CODE [" + strOutData[(int)eSyohinKubun.商品区分] + "]";
                        objLog.Write(strLog, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(strLog);
                        iErrCnt++;
                    }
                    else
                    {
                        // The length check counts characters, while the cut to 20 uses
                        // C_Util.SubstringB.
                        if (strOutData[(int)eSyohinKubun.商品区分名].Length > 20)
                        {
                            strOutData[(int)eSyohinKubun.商品区分名] = C_Util.SubstringB(strOutData[(int)eSyohinKubun.商品区分名], 0, 20);
                        }
                    }

                    if (iErrCnt == 0)
                    {
                        //店舗別に設定
                        for (int j = 0; j < shopCode.Length; j++)
                        {
                            // Each valid record goes to every shop's file, differing only in the
                            // store code column. iOutCnt counts records: 3 shops and 10 valid
                            // records give 30 lines and an iOutCnt of 10.
                            strOutData[(int)eSyohinKubun.店舗コード] = shopCode[j];

                            msg = "";
                            for (int x = 0; x < iOutColCount; x++)
                            {
                                // Each value is wrapped in double quotes and separated by commas,
                                // with no comma after the last column.
                                msg += "\"" + strOutData[x] + "\"";
                                if (x != iOutColCount - 1)
                                {
                                    msg += ",";
                                }
                            }
                            sw[j].WriteLine(msg);
                        }
                        iOutCnt++;
                    }
                    else
                    {
                        bErrFg = true;
                    }

                }

                //StreamWriterを閉じる
                for (int i = 0; i < shopCode.Length; i++)
                {
                    // Dispose flushes and closes each writer, which is needed before the files can
                    // be deleted below.
                    sw[i].Dispose();
                }

                //抽出終了
                bExtracted = true;     //部門取違えﾁｪｯｸ用：抽出時は部門か商品区分のみ
            }

            // Any error discards the whole run: every shop file is deleted and the reported count
            // becomes 0.
            if (bErrFg)
            {
                // 取込中止の場合、ファイルを削除する
                iOutCnt = 0;
                for (int i = 0; i < strPCFileName.Length; i++)
                {
                    File.Delete(strPCFileName[i]);
                }
            }
   
            strLogInfo = string.Format("{0}の抽出完了:{1}件", strKubunName, iOutCnt);
            objDM.EList.Add(strLogInfo);
            objLog.Write(strLogInfo, stdLSLog.LOG_INFO);

            // The extraction time is recorded in HS.INI only after a clean run that wrote at least
            // one record.
            if (iOutCnt > 0 && bErrFg == false)
            {
                C_INIFileClass objINI = new C_INIFileClass(objDM.CDir +"\\HS.INI");

                DateTime now = DateTime.Now;
                objINI.setKeyValue("HSMST", "BM_GETDATE", now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                objINI = null;
            }

            // bExtracted is true whenever the service returned records, even if the files were
            // deleted, so callers cannot tell success from the return value alone.
            return bExtracted;
        }

        /// <summary>
        /// 変換マスタの設定
        /// </summary>
        /// <param name="file"></param>
        private void setChgGenre(string[] file)
        {
            // For each CSV row, sets chggenre.reserve to column 6 on the row whose bcgenre is the
            // department code. When no such row exists, it inserts one with hsdiv and bcgenre both
            // set to that code.
            C_SQLiteUtil sql = new C_SQLiteUtil();

            bool bR = sql.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

            string strBumonCD = "";
            string strSKubunCD = "";

            for (int i = 0; i < file.Length; i++)
            {
                ArrayList line;
                string sTmp = "";
                string strOperate = "";

                sTmp = file[i];   //部門
                line = new ArrayList(objCSV.CsvToStrings(sTmp));

                strBumonCD = EscapeSql(line[2] as string);             //部門コード
                strSKubunCD = EscapeSql(line[6] as string);            //商品区分コード
                strOperate = "update chggenre set reserve = '" + strSKubunCD + "' WHERE bcgenre = '" + strBumonCD + "';" +
                             "insert into chggenre(hsdiv, bcgenre, reserve) " +
                             "select '" + strBumonCD + "','" + strBumonCD + "','" + strSKubunCD + "' " +
                             "where not exists(select 1 from chggenre where bcgenre = '" + strBumonCD + "');";
                // The update runs first, and the insert's NOT EXISTS condition then skips codes
                // that already have a row, so each code is either updated or inserted once.
                sql.Exec(strOperate);
            }
            sql.CloseSQLite();
            sql = null;
        }

        /// <summary>
        /// SQL文字列のエスケープ
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // null becomes "", and single quotes are doubled: "O'K" becomes "O''K".
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// SQL値の生成（数値以外は文字列リテラル）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToSqlValue(string value)
        {
            decimal d;
            // Only an optional leading sign and a decimal point are accepted, under the invariant
            // culture. "8" and "-0.5" are returned bare; "1,000", "1e3", " 8", "" and null are
            // quoted, with null giving ''.
            if (value != null && decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                return value;
            }
            return "'" + EscapeSql(value) + "'";
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool ExistCheck(string code)
        {
            // Looks up the code within the current category. Exceptions from the lookup propagate
            // to the per-row catch in BumonMasterBCtoHS.
            IIntegratedResult cmn = objDM.TormetoApp.Find("MasterSyohinKubun?KubunId=" + kubun + "&Code=" + code);

            // "Not found" is an exact match on the empty-list text, so any other response is
            // parsed as a hit.
            if (cmn.BusinessValue == "<ArrayOfBEMasterSyohinKubun />")
            {
                return false;
            }
            DOMDocument60 cmm = new DOMDocument60();            
            cmm.loadXML(cmn.BusinessValue);
            IXMLDOMNodeList cmo = (IXMLDOMNodeList)cmm.selectNodes("ArrayOfBEMasterSyohinKubun/BEMasterSyohinKubun");
            
            // The first match supplies the stored code and update value used by the following
            // Modify.
            BumonCode = cmo[0].selectSingleNode("SyohinKubunCode").text;
            Kosinbi = cmo[0].selectSingleNode("Kosinbi").text;

            return true;
        
        }
    }
}
