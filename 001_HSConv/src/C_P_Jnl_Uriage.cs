//売上伝票csvファイル読み込み情報格納クラス(PCA)
using System;
using System.Collections;
using Util;
using TORMETO.ApplicationIntegration;
namespace HSConv
{
	/// <summary>
	/// 売上伝票csv情報格納クラス
	/// One sales slip (header row first, then its detail rows) becomes one InputURI slip. The slip
	/// key is written to Biko of every detail line and is looked up there on a rerun, so an
	/// imported slip is modified instead of created twice.
	/// </summary>
	class C_P_Jnl_Uriage
	{
        #region[設定]
        /// <summary>
        /// Shared singleton that carries the settings read here (the Ini* values), the error list
        /// EList, the error counter IntErrCount, the current store StrCurTenpo and the application
        /// object used for Find, FindByCondition, Create and Modify. Every error path below adds
        /// one message to EList and adds one to IntErrCount before it returns false.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        /// <summary>
        /// Maps a store code to a department code for the header and to a warehouse code for each
        /// kept detail line. An empty result for either is reported as an error and stops the slip.
        /// </summary>
        private C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;
        /// <summary>
        /// Column mapping table. getInfo(col) describes CSV column col with Hscount target items,
        /// each with Name, Sgno (1 means skip) and Detail ("1" means detail item, anything else
        /// header item). getInfoFromProp("SyohinCode") gives the column that holds the product
        /// code.
        /// </summary>
        private C_DBCDHS_Uri_RecManager objDBCHS = C_DBCDHS_Uri_RecManager.Instance;
        /// <summary>
        /// Gives the customer for a store, used only when the CSV customer column is empty and no
        /// fixed customer is configured.
        /// </summary>
        private C_ChgMemManager objMemChg = C_ChgMemManager.Instance;
        /// <summary>
        /// Converts a CSV customer code to the target customer code when IniMemCodeChg is set. An
        /// empty result stops the slip.
        /// </summary>
        private C_ChgTokuiManager objTokChg = C_ChgTokuiManager.Instance;
        /// <summary>
        /// Looks up a case product by code to get its units per case (IIrisu).
        /// </summary>
        private C_CaseGoodsManager objCaseGCD = C_CaseGoodsManager.Instance;
        /// <summary>
        /// Supplies the tax rate text from the slip date and a tax code when column 118 gives none.
        /// </summary>
        private C_TaxRate taxRate = new C_TaxRate();
        private C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// Per-slip state set at the header row: true sends the slip with Modify and counts it as
        /// an update, false sends it with Create and counts it as new. It is reset at the start of
        /// each call and again at each header.
        /// </summary>
        private bool dataExist = true;
        /// <summary>
        /// ID, DenpyoNo, Kosinbi and Syukabi are instance fields because ExistCheck fills them and
        /// the header build reads them. They are cleared at each header, so a value from an earlier
        /// call on the same instance does not reach a new slip; ExistCheck must run before the
        /// header nodes are built.
        /// </summary>
        private string ID;
        private string DenpyoNo;
        private string Kosinbi;
        private string Syukabi;

        #endregion

        /// <summary>
        /// 売上伝票データ取込
        /// </summary>
        /// <param name="CsvRecoreds">csv伝票レコードデータ</param>
        /// <param name="addCnt">新規追加件数</param>
        /// <param name="updCnt">更新件数</param>
        /// <returns>bool</returns>
        public bool UriageDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
        {
            //csv１レコード分
            ArrayList CsvRecored;
            //csv文字列型へ
            string CsvRecord_String = "";
            //伝票No
            int DenNo = 0;
            //行No
            int GyoNo = 0;
            //日付
            string Date = "";
            //店舗コード文字列
            string TenpoCode = "";
            //伝票No文字列
            string strDenNo = "";
            //new伝票No文字列
            string NewDenNo = "";
            //取引区分
            int iTrkbn = 0;
            //得意先コード
            string strTokuiCode = "";
            //得意先名１
            string strTokuiMei = "";
            //担当者コード
            string strTantoCode = "";
            //商品コード
            string strSyouhinCode = "";
            //単価
            string tanka_str = "";
            //数量
            string suryo_str = "";
            //金額
            string kingaku_str = "";
            //原価
            string genka_str = "";
            //税種別（csv）
            string zeikbn = "";
            //免税区分（csv）
            string menzeikbn = "";
            //税率
            string w_zeiritsu = "";
            //csv60列目
            string col60Value = "";
            //csv61列目
            string col61Value = "";
            //スキップした明細数
            int intMeisaiRecCnt = 0;
            //出力対象明細か
            bool bflag = true;

            // Taken from fixed positions of the date text (0–3, 5–6, 8–9), so the date must be
            // laid out as YYYY?MM?DD with one separator character at 4 and 7; a shorter date makes
            // Substring throw, which the record handler reports.
            string Y, M, D;
            // Scratch text reused for the slip key, the tax code, the department code, the
            // warehouse code and each mapped column value; each use reads it right after it is
            // set.
            string Value = "";

            //ＰＣＡ用 伝票
            MSXML2.DOMDocument60 doc_HSJnl = new MSXML2.DOMDocument60();
            // Created on the header row and kept across the following detail rows, which append to
            // root_Meisai. The records must therefore begin with the row whose line number is 0; a
            // detail row before any header finds root_Meisai null and the record handler stops the
            // slip.
            MSXML2.IXMLDOMNode root_HSJnl = null, root_Meisai = null, A_node = null, moto_node = null;
            // Node for the current detail row; created only when the row is kept, and appended to
            // root_Meisai after the mapped detail items are added.
            MSXML2.IXMLDOMNode meisai_node = null;
            MSXML2.IXMLDOMNode temp_node;
            MSXML2.IXMLDOMNodeList List;
            IIntegratedResult obj;
            // Serialised only once, at the last record, from the fully assembled document.
            string XmlString = "";

            dataExist = true;
            // A single record means a header with no detail lines. It is only logged and true is
            // returned so the batch goes on.
            if (CsvRecoreds.Length == 1)
            {
                CsvRecord_String = CsvRecoreds[0];
                CsvRecored = new ArrayList(objCSV.CsvToStrings(CsvRecord_String));
                // Column 2 is the date and column 3 the slip number, shown as an integer so
                // leading zeros are dropped.
                string strMessage = "明細レコードが存在しません。日付:[" + CsvRecored[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(CsvRecored[3].ToString(), 0) + "]";
                objLog.Write(strMessage, stdLSLog.LOG_WARN);
                return true;
            }

            //明細件数分データ作成
            for (int i = 0; i < CsvRecoreds.Length; i++)
            {
                // Any exception in a record lands in the handler at the end of the loop, which
                // logs it with this record's date and slip number and returns false. Nothing is
                // sent before the last record, so a failure on an earlier row saves nothing for
                // the slip.
                try
                {
                    // Header rows keep bflag true, so the column mapping below always runs for
                    // them; only detail rows can turn it false.
                    bflag = true;

                    //1レコード分を取得
                    CsvRecord_String = CsvRecoreds[i];
                    // Every index below is a fixed CSV position. Columns up to 76 are read on
                    // every record, so each record needs at least 77 columns; a shorter one throws
                    // and stops the slip.
                    CsvRecored = new ArrayList(objCSV.CsvToStrings(CsvRecord_String));

                    Date = CsvRecored[2] as string;
                    Y = Date.Substring(0, 4);
                    M = Date.Substring(5, 2);
                    D = Date.Substring(8, 2);

                    //店舗コードの取得
                    TenpoCode = CsvRecored[1] as string;

                    //伝票Noを取得して数値型に変換
                    DenNo = Util.C_Util.ToIntDef(CsvRecored[3].ToString(), 0);
                    // Pads the slip number to four digits: 7 gives "0007"; 12345 keeps all five
                    // digits; a non-numeric value becomes 0 and gives "0000".
                    strDenNo = string.Format("{0:D4}", DenNo);

                    //行Noを取得して数値型に変換
                    GyoNo = Util.C_Util.ToIntDef(CsvRecored[4].ToString(), 0);

                    //取引区分を取得して数値型に変換(3:返品)
                    iTrkbn = Util.C_Util.ToIntDef(CsvRecored[9].ToString(), 0);

                    strTantoCode = CsvRecored[11] as string;
                    strTokuiCode = CsvRecored[12] as string;
                    strTokuiMei = CsvRecored[13] as string;

                    //商品コード
                    if (objDM.IniMasterDirection == 0)
                    {
                        // With IniMasterDirection 0 the product code comes from the column mapped
                        // to SyohinCode; otherwise IniRegisterCode 0, 1, 2 and 3 select columns
                        // 27, 28, 30 and 29.
                        C_DBCDHS_Uri_Rec objhs = objDBCHS.getInfoFromProp("SyohinCode");
                        if (objhs != null)
                        {
                            strSyouhinCode = CsvRecored[objhs.Bcno] as string;
                        }
                    }
                    else
                    {
                        switch (objDM.IniRegisterCode)
                        {
                            case 0: strSyouhinCode = CsvRecored[27] as string; break;
                            case 1: strSyouhinCode = CsvRecored[28] as string; break;
                            case 2: strSyouhinCode = CsvRecored[30] as string; break;
                            case 3: strSyouhinCode = CsvRecored[29] as string; break;
                        }
                    }
                    // An empty code lets the IndexOf tests below run without a null check; such a
                    // detail line is then skipped.
                    if (strSyouhinCode == null)
                    {
                        strSyouhinCode = "";
                    }

                    tanka_str = CsvRecored[38] as string;
                    suryo_str = CsvRecored[39] as string;
                    kingaku_str = CsvRecored[40] as string;
                    genka_str = CsvRecored[48] as string;
                    // Tax type: "0" tax-excluded, "1" tax-included, any other value tax-exempt, as
                    // read by the discount naming and the ZeiKubun logic below. In column 76 the
                    // values "0" and "1" count as taxable sales and any other value as tax-free.
                    zeikbn = CsvRecored[49] as string;
                    menzeikbn = CsvRecored[76] as string;

                    // Both card columns are saved here because the mapping loop writes "" into
                    // CsvRecored[60] before it reaches column 61; the saved copies keep the test
                    // for column 61 the same as the test for column 60.
                    col60Value = CsvRecored[60] as string;
                    col61Value = CsvRecored[61] as string;

                    //税率
                    w_zeiritsu = "";
                    // Column 118 exists only in longer records. When it is absent or empty, the
                    // rate is derived from the date and the first three characters of column 24.
                    if (CsvRecored.Count > 118)
                    {
                        w_zeiritsu = CsvRecored[118] as string;
                    }
                    if (w_zeiritsu == "")
                    {
                        Value = CsvRecored[24] as string;
                        if (Value != "")
                        {
                            // Only the first three characters of column 24 form the tax code; a
                            // non-numeric prefix becomes -1, the same as an empty column. A value
                            // shorter than three characters makes Substring throw and stops the
                            // slip.
                            w_zeiritsu = taxRate.GetZeiritsu(Date, Util.C_Util.ToIntDef(Value.Substring(0, 3), -1));
                        }
                        else
                        {
                            w_zeiritsu = taxRate.GetZeiritsu(Date, -1);
                        }
                    }

                    //伝票№作成（店舗＋年＋月＋日＋伝票№）
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // Slip key is store + two-digit year + month + day + four-digit slip
                        // number, e.g. store "0012" and slip "0007" give "0012" + yymmdd + "0007",
                        // 14 characters. This form uses the store currently being imported instead
                        // of the CSV store column.
                        NewDenNo = objDM.StrCurTenpo + Y.Substring(2, 2) + M + D + strDenNo;
                    }
                    else
                    {
                        // Pads the CSV store code to at least four characters, e.g. "12" becomes
                        // "0012"; a longer code is kept whole, which can make the key longer than
                        // 14.
                        NewDenNo = TenpoCode.PadLeft(4, '0') + Y.Substring(2, 2) + M + D + strDenNo;
                    }

                    //---行Noが0ならヘッダ
                    if (GyoNo == 0)
                    {
                        // Set before the lookup so the catch below can mark the slip as not
                        // registered before rethrowing.
                        dataExist = true;
                        try
                        {
                            // Cleared before ExistCheck, which fills them again only when a slip
                            // with this key is found.
                            ID = "";
                            DenpyoNo = "";
                            Kosinbi = "";
                            Syukabi = "";

                            Value = NewDenNo;
                            if (Value.Length > 16)
                            {
                                // Keeps only the last 16 characters of the key, e.g. an
                                // 18-character key loses its first two.
                                Value = Value.Substring(Value.Length - 16, 16);
                            }
                            // The key is looked up in Biko of the stored slip's lines, where the
                            // detail build below writes it.
                            dataExist = ExistCheck(Value);

                            if (!dataExist)
                            {
                                // An update keeps the date that ExistCheck read from the stored
                                // slip.
                                Syukabi = Y + M + D;
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            // If the lookup throws, the slip is not registered and the error is
                            // passed to the outer handler, which logs it and stops the slip.
                            dataExist = false;
                            throw;
                        }

                        //免税
                        // Tax-free when either tax-free amount parses to a nonzero value.
                        bool blF = !(Util.C_Util.ToDoubleDef(CsvRecored[71] as string, 0) == 0 && Util.C_Util.ToDoubleDef(CsvRecored[72] as string, 0) == 0);

                        // Customer priority: the fixed tax-free customer, then the fixed customer
                        // for all slips, then the CSV customer (converted when set), then the
                        // store's customer. The CSV name is sent only with the CSV customer.
                        bool bCsvTokui = false;
                        // Tax-free slips use the fixed tax-free customer only when one is
                        // configured; otherwise they follow the same order as other slips.
                        if (blF && objDM.IniTaxFreeMemCode != "")
                        {
                            //得意先コード
                            strTokuiCode = objDM.IniTaxFreeMemCode;
                        }
                        else if (objDM.IniHSAllMemCode != "")
                        {
                            //得意先コード
                            strTokuiCode = objDM.IniHSAllMemCode;
                        }
                        else if (strTokuiCode == "")
                        {
                            // Used only when the CSV customer column is empty and no fixed
                            // customer is configured.
                            strTokuiCode = objMemChg.getMemFromTenpo(TenpoCode);
                            if (strTokuiCode == "")
                            {
                                string strMessage = "変換先の顧客コードが存在しません 店舗コード:[" + TenpoCode + "] 日付:[" + Date + "] 伝票No:[" + strDenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }
                        }
                        else
                        {
                            bCsvTokui = true;
                            // Without IniMemCodeChg the CSV customer code is sent as it stands.
                            if (objDM.IniMemCodeChg)
                            {
                                string strHsTokCode = objTokChg.getHsTokFromBCTok(strTokuiCode);
                                //得意先コード外部変換判定
                                if (strHsTokCode == "")
                                {
                                    string strMessage = string.Format("得意先コードの変換ができませんでした。CODE：{0} ", strTokuiCode) + " 日付:[" + Date + "] 伝票No:[" + strDenNo + "]";
                                    objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                    objDM.EList.Add(strMessage);
                                    //エラー処理
                                    objDM.IntErrCount = objDM.IntErrCount + 1;
                                    return false;
                                }
                                strTokuiCode = strHsTokCode;
                            }
                        }

                        // Only checks that the customer exists in the customer master.
                        if (!TokuiExistCheck(strTokuiCode))
                        {
                            string strMessage = "得意先マスタに登録されていません 日付:[" + Date + "] 伝票No:[" + strDenNo + "] 得意先コード:[" + strTokuiCode + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMessage);
                            //エラー処理
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }

                        //部門振替
                        Value = objBmnChg.getBmnFromTenpo(TenpoCode);
                        if (Value == "")
                        {
                            string strMessage = "変換先の部門コードが存在しません 店舗コード:[" + TenpoCode + "] 日付:[" + Date + "] 伝票No:[" + strDenNo + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMessage);
                            //エラー処理
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }

                        // The document is ArrayOfBEInputURI / BEInputURI / (InputURIH,
                        // InputURIDList); the parts are created here and joined only at the last
                        // record.
                        root_HSJnl = doc_HSJnl.createElement("ArrayOfBEInputURI");
                        A_node = doc_HSJnl.createElement("BEInputURI");
                        moto_node = doc_HSJnl.createElement("InputURIH");
                        root_Meisai = doc_HSJnl.createElement("InputURIDList");

                        // Id is present only when ExistCheck found a stored slip, and then carries
                        // that slip's id for the Modify call.
                        if (ID != "")
                        {
                            temp_node = doc_HSJnl.createElement("Id");
                            temp_node.text = ID;
                            moto_node.appendChild(temp_node);
                        }

                        // Always sent: the CSV date as yyyyMMdd digits for a new slip, the stored
                        // slip's date for an update.
                        temp_node = doc_HSJnl.createElement("Syukabi");
                        temp_node.text = Syukabi;
                        moto_node.appendChild(temp_node);

                        if (DenpyoNo != "")
                        {
                            temp_node = doc_HSJnl.createElement("DenpyoNo");
                            temp_node.text = DenpyoNo;
                            moto_node.appendChild(temp_node);
                        }

                        temp_node = doc_HSJnl.createElement("SyukasakiCode");
                        temp_node.text = strTokuiCode;
                        moto_node.appendChild(temp_node);

                        // The CSV customer name goes out only with the CSV customer; a fixed,
                        // store-derived or empty name sends no SyukasakiMei1.
                        if (bCsvTokui && strTokuiMei != "")
                        {
                            temp_node = doc_HSJnl.createElement("SyukasakiMei1");
                            temp_node.text = strTokuiMei;
                            moto_node.appendChild(temp_node);
                        }

                        //免税の場合は免税名称
                        if (blF && (CsvRecored[59] as string) != "")
                        {
                            temp_node = doc_HSJnl.createElement("SyukasakiMei2");
                            temp_node.text = CsvRecored[59] as string;
                            moto_node.appendChild(temp_node);
                        }

                        //担当者
                        if (strTantoCode != "")
                        {
                            temp_node = doc_HSJnl.createElement("TantosyaCode");
                            temp_node.text = strTantoCode;
                            moto_node.appendChild(temp_node);
                        }

                        // Value still holds the department code found above for this store.
                        temp_node = doc_HSJnl.createElement("BumonCode");
                        temp_node.text = Value;
                        moto_node.appendChild(temp_node);

                        //データ区分(1:売上)
                        // The API finds only slips of the sales kind, so the slip is stored as one
                        // and a rerun finds it again.
                        temp_node = doc_HSJnl.createElement("SyukaDataKubun");
                        temp_node.text = "1";
                        moto_node.appendChild(temp_node);

                        // Kosinbi is present only when ExistCheck found a stored slip.
                        if (Kosinbi != "")
                        {
                            temp_node = doc_HSJnl.createElement("Kosinbi");
                            temp_node.text = Kosinbi;
                            moto_node.appendChild(temp_node);
                        }
                    }
                    else
                    {
                        //明細
                        if (strSyouhinCode == "" || strSyouhinCode.IndexOf("***SOTO") >= 0 || strSyouhinCode.IndexOf("***UCHI") >= 0)
                        {
                            // Lines with no product code or with the ***SOTO or ***UCHI markers
                            // are not sent and are counted as skipped.
                            bflag = false;
                        }

                        // Discount and coupon lines are replaced by the product code configured for
                        // their tax type, and the name tells the kind and the rate. A 12-character
                        // setting becomes 13 by inserting "0" after the ninth character when the
                        // CSV code is not 12 long.
                        if (bflag && (strSyouhinCode.IndexOf("***NEBIKI") >= 0 || strSyouhinCode.IndexOf("***SYOKEN") >= 0 || strSyouhinCode.IndexOf("***TICKET") >= 0))
                        {
                            // strCNM receives the configured product code and strCNM2 the line
                            // name; ***NEBIKI is named after-subtotal, ***SYOKEN and ***TICKET
                            // before-subtotal.
                            string strCNM = "";
                            string strCNM2 = "";
                            if (strSyouhinCode.IndexOf("***NEBIKI") >= 0)
                            {
                                strCNM2 = "小計後値引 ";
                            }
                            else
                            {
                                strCNM2 = "小計前値引 ";
                            }

                            // Taxable sales pick the setting for the tax type (0 excluded, 1
                            // included, other exempt); any other tax-free value picks the tax-free
                            // setting.
                            if (menzeikbn == "0" || menzeikbn == "1")
                            {
                                if (zeikbn == "0")
                                {
                                    strCNM = (strCNM2 == "小計後値引 ") ? objDM.IniNebikiSoto : objDM.IniSyokenSoto;
                                    strCNM2 = "外税" + strCNM2;
                                }
                                else if (zeikbn == "1")
                                {
                                    strCNM = (strCNM2 == "小計後値引 ") ? objDM.IniNebikiUchi : objDM.IniSyokenUchi;
                                    strCNM2 = "内税" + strCNM2;
                                }
                                else
                                {
                                    strCNM = (strCNM2 == "小計後値引 ") ? objDM.IniNebikiHi : objDM.IniSyokenHi;
                                    strCNM2 = "非課税" + strCNM2;
                                }
                            }
                            else
                            {
                                strCNM = (strCNM2 == "小計後値引 ") ? objDM.IniNebikiMenzei : objDM.IniSyokenMenzei;
                                strCNM2 = "免税" + strCNM2;
                            }
                            // Overwrites the product name column, so SyohinMei below carries the
                            // built name, e.g. "外税小計後値引 " + "10" + "%" when the rate is 10.
                            CsvRecored[25] = strCNM2 + w_zeiritsu + "%";

                            // Example: setting "123456789012" with a marker code of another length
                            // gives "123456789" + "0" + "012" = "1234567890012"; a setting of any
                            // other length is used as it is.
                            if (strSyouhinCode.Length != 12 && strCNM.Length == 12)
                                strSyouhinCode = strCNM.Substring(0, 9) + "0" + strCNM.Substring(9, 3);
                            else
                                strSyouhinCode = strCNM;
                        }

                        // Tested on the code after the replacement above, so it removes only codes
                        // that still contain ***SY or ***TI.
                        if (bflag && objDM.IniTicketNotOutPut == 1)
                        {
                            if (strSyouhinCode.IndexOf("***SY") >= 0 || strSyouhinCode.IndexOf("***TI") >= 0)
                            {
                                bflag = false;
                            }
                        }

                        // Drops lines whose code contains NONPLU when IniHSNonPluNotOutPut is set.
                        if (bflag && objDM.IniHSNonPluNotOutPut)
                        {
                            if (strSyouhinCode.IndexOf("NONPLU") >= 0)
                            {
                                bflag = false;
                            }
                        }

                        // The skipped count is compared with the record count at the last record
                        // to tell whether any detail line is left.
                        if (!bflag)
                        {
                            //明細数をカウントアップ
                            intMeisaiRecCnt++;
                        }
                        else
                        {
                            //伝票|商品データ
                            meisai_node = doc_HSJnl.createElement("BEInputURID");

                            temp_node = doc_HSJnl.createElement("SyohinCode");
                            temp_node.text = strSyouhinCode;
                            meisai_node.appendChild(temp_node);

                            if ((CsvRecored[25] as string) != "")
                            {
                                temp_node = doc_HSJnl.createElement("SyohinMei");
                                temp_node.text = CsvRecored[25] as string;
                                meisai_node.appendChild(temp_node);
                            }

                            // Tax type 0 gives taxable/tax-excluded and 1 taxable/tax-included;
                            // 2, and discount or coupon lines of tax-free sales, give tax-exempt
                            // (0) with no ZeiRitsu.
                            string zeikubun = "2";
                            // Defaults give taxable and tax-excluded; the checks below change one
                            // of the two values.
                            string zeikomikubun = "0";
                            // The code tested here is the one after the replacement above, so this
                            // branch applies only to codes that still contain these markers.
                            if (((strSyouhinCode.IndexOf("***SYOKEN") >= 0) || (strSyouhinCode.IndexOf("***NEBIKI") >= 0)) && menzeikbn != "0")
                            {
                                zeikubun = "0";
                            }
                            else if (zeikbn == "1")
                            {
                                zeikomikubun = "1";
                            }
                            else if (zeikbn != "0")
                            {
                                zeikubun = "0";
                            }

                            //税区分
                            temp_node = doc_HSJnl.createElement("ZeiKubun");
                            temp_node.text = zeikubun;
                            meisai_node.appendChild(temp_node);

                            //税込区分
                            temp_node = doc_HSJnl.createElement("ZeikomiKubun");
                            temp_node.text = zeikomikubun;
                            meisai_node.appendChild(temp_node);

                            //税率(税区分"0"=非課税以外の値を指定)
                            if (zeikubun != "0")
                            {
                                temp_node = doc_HSJnl.createElement("ZeiRitsu");
                                temp_node.text = w_zeiritsu;
                                meisai_node.appendChild(temp_node);
                            }

                            //倉庫
                            Value = objBmnChg.getSoukoFromTenpo(TenpoCode);
                            if (Value == "")
                            {
                                string strMessage = "変換先の倉庫コードが存在しません 店舗コード:[" + TenpoCode + "] 日付:[" + Date + "] 伝票No:[" + strDenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }
                            temp_node = doc_HSJnl.createElement("SokoCode");
                            temp_node.text = Value;
                            meisai_node.appendChild(temp_node);

                            // Unparseable quantity or amount becomes 0.
                            double suryo = Util.C_Util.ToDoubleDef(suryo_str, 0);
                            double kingaku = Util.C_Util.ToDoubleDef(kingaku_str, 0);

                            //ケース商品
                            // A case product (code ending in the case suffix) is sent as cases
                            // times units per case, e.g. 3 cases of 12 gives 36.
                            if (objDM.IniUseCase && strSyouhinCode.Length >= 3 && strSyouhinCode.Substring(strSyouhinCode.Length - 3, 3) == objDM.IniCaseEdaCode)
                            {
                                // When no case record matches, the line is sent with its CSV
                                // quantity and without Irisu or Hakosu.
                                C_CaseGoods objCaseG = objCaseGCD.getInfoFromGcode(strSyouhinCode);
                                if (objCaseG != null)
                                {
                                    temp_node = doc_HSJnl.createElement("Irisu");
                                    temp_node.text = objCaseG.IIrisu.ToString();
                                    meisai_node.appendChild(temp_node);

                                    temp_node = doc_HSJnl.createElement("Hakosu");
                                    // Hakosu keeps the case count from the CSV before it is
                                    // multiplied below.
                                    temp_node.text = suryo.ToString();
                                    meisai_node.appendChild(temp_node);

                                    // Conversion comes before the return sign flip, so a return of
                                    // 3 cases of 12 is sent as -36.
                                    suryo = suryo * objCaseG.IIrisu;
                                }
                            }

                            // A return slip (取引区分 3) books every line with the quantity and
                            // amount negated.
                            if (iTrkbn == 3)
                            {
                                // Only quantity and amount change sign; Tanka and the margin
                                // values stay as in the CSV.
                                suryo = suryo * -1d;
                                kingaku = kingaku * -1d;
                            }

                            temp_node = doc_HSJnl.createElement("Suryo");
                            temp_node.text = suryo.ToString();
                            meisai_node.appendChild(temp_node);

                            temp_node = doc_HSJnl.createElement("Tanka");
                            temp_node.text = Util.C_Util.ToDoubleDef(tanka_str, 0).ToString();
                            meisai_node.appendChild(temp_node);

                            temp_node = doc_HSJnl.createElement("Kingaku");
                            temp_node.text = kingaku.ToString();
                            meisai_node.appendChild(temp_node);

                            //(粗利金額計算)
                            // The margin and margin rate go to the detail items named by the
                            // Arari and ArariRitu settings.
                            if (objDM.IniKeisanCode != 0 && objDM.IniArariRitu != "割当なし" && objDM.IniArari != "割当なし")
                            {
                                //粗利額
                                double decArari = Util.C_Util.ToDoubleDef(tanka_str, 0) - Util.C_Util.ToDoubleDef(genka_str, 0);

                                //原価率
                                double temp1 = Util.C_Util.ToDoubleDef(genka_str, 0) * 100 / Util.C_Util.ToDoubleDef(tanka_str, 0);
                                // The cost ratio is first cut to one digit more than
                                // IniArariDigit, then rounded to IniArariDigit by the chosen rule.
                                // Example: cost 70, price 90, digit 1: 77.777… becomes 77.77,
                                // rounding half away gives 77.8, margin rate 22.2 and margin 20.
                                temp1 = Util.C_Util.ToRoundDown(temp1, objDM.IniArariDigit + 1);

                                // Scale factor for ceiling and truncation, e.g. digit 1 gives 10,
                                // so 77.77 rounds up to 77.8 and truncates to 77.7.
                                double powNum = Math.Pow(10, objDM.IniArariDigit);
                                if (objDM.IniArariFraction == 1)
                                {
                                    //四捨五入
                                    temp1 = Math.Round(temp1, objDM.IniArariDigit, MidpointRounding.AwayFromZero);
                                }
                                else if (objDM.IniArariFraction == 2)
                                {
                                    //切り上げ
                                    temp1 = Math.Ceiling(temp1 * powNum) / powNum;
                                }
                                else
                                {
                                    //切り捨て
                                    temp1 = Math.Truncate(temp1 * powNum) / powNum;
                                }
                                //粗利率
                                double decArariRitu = 100 - temp1;
                                // A unit price of 0 makes the cost ratio infinite or not a number;
                                // the margin rate is then sent as 0.
                                if (Double.IsNaN(decArariRitu) || Double.IsInfinity(decArariRitu))
                                {
                                    decArariRitu = 0;
                                }

                                // Element names come from the Arari and ArariRitu settings; the
                                // guard skips both when either is "割当なし" or IniKeisanCode is 0.
                                temp_node = doc_HSJnl.createElement(objDM.IniArariRitu);
                                temp_node.text = decArariRitu.ToString();
                                meisai_node.appendChild(temp_node);

                                temp_node = doc_HSJnl.createElement(objDM.IniArari);
                                temp_node.text = decArari.ToString();
                                meisai_node.appendChild(temp_node);
                            }

                            //備考(伝票キー)
                            temp_node = doc_HSJnl.createElement("Biko");
                            // The full key is written here, while the lookup at the header uses
                            // the key cut to 16 characters.
                            temp_node.text = NewDenNo;
                            meisai_node.appendChild(temp_node);
                        }
                    }

                    //項目設定情報に従いcsvの値を設定
                    if (GyoNo == 0 || bflag)
                    {
                        // Mapped CSV columns are added after the fixed elements. A target is
                        // skipped when its Sgno is 1, when the record has no such column, when the
                        // value is empty or when the target name is empty.
                        for (int col = 0; col < objDBCHS.getCount(); col++)
                        {
                            for (int idx = 0; idx < objDBCHS.getInfo(col).Hscount; idx++)
                            {
                                // col >= CsvRecored.Count lets short records skip mappings for
                                // columns they lack instead of throwing.
                                if (objDBCHS.getInfo(col).Sgno(idx) == 1 || col >= CsvRecored.Count)
                                {
                                    continue;
                                }
                                Value = CsvRecored[col] as string;
                                if (string.IsNullOrEmpty(Value))
                                {
                                    continue;
                                }
                                string itemName = objDBCHS.getInfo(col).Name(idx);
                                if (string.IsNullOrEmpty(itemName))
                                {
                                    continue;
                                }
                                // Header items are taken only from the header row and detail items
                                // only from kept detail rows; other combinations add nothing.
                                if (objDBCHS.getInfo(col).Detail(idx) != "1")
                                {
                                    //ヘッダ項目
                                    if (GyoNo == 0)
                                    {
                                        // A card column (60/61) is blanked when either of them is
                                        // "0", i.e. the sale was not paid by card.
                                        if ((col == 60 || col == 61) && (col60Value == "0" || col61Value == "0"))
                                        {
                                            // Blanking the column keeps nothing of it in the
                                            // record for the rest of the loop.
                                            CsvRecored[col] = "";
                                            continue;
                                        }
                                        temp_node = doc_HSJnl.createElement(itemName);
                                        temp_node.text = Value;
                                        moto_node.appendChild(temp_node);
                                    }
                                }
                                else
                                {
                                    //明細項目
                                    if (GyoNo != 0)
                                    {
                                        // meisai_node is this row's node, because detail rows
                                        // reach this loop only when bflag is true.
                                        temp_node = doc_HSJnl.createElement(itemName);
                                        temp_node.text = Value;
                                        meisai_node.appendChild(temp_node);
                                    }
                                }
                            }
                        }
                    }

                    if (GyoNo != 0 && bflag)
                    {
                        // Appended after its mapped items so the node is complete when it joins
                        // the list.
                        root_Meisai.appendChild(meisai_node);
                    }

                    //--最終レコードで登録
                    if (i == CsvRecoreds.Length - 1)
                    {
                        // When every detail line was skipped, the slip is dropped with an
                        // informational log rather than saving a header alone.
                        if (CsvRecoreds.Length - intMeisaiRecCnt == 1)
                        {
                            // CsvRecored holds the last row here, so the header row is parsed
                            // again for the date and slip number in the message.
                            CsvRecored = new ArrayList(objCSV.CsvToStrings(CsvRecoreds[0]));
                            string strMessage = "明細レコードが存在しません。日付:[" + CsvRecored[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(CsvRecored[3].ToString(), 0) + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_WARN);
                            return true;
                        }

                        // The document is joined exactly once, at the last record, so one call
                        // sends one slip.
                        A_node.appendChild(moto_node);
                        A_node.appendChild(root_Meisai);
                        root_HSJnl.appendChild(A_node);
                        doc_HSJnl.appendChild(root_HSJnl);

                        // The xml property gives the serialised document that is sent as the
                        // request body.
                        XmlString = doc_HSJnl.xml;
                        try
                        {
                            // Create is used when no slip with this key exists, and Modify
                            // otherwise. Both ask the package to total the slip and its tax.
                            if (!dataExist)
                            {
                                // CalcTotal and CalcTax in the query ask for the slip totals and
                                // tax to be calculated when the slip is saved.
                                obj = objDM.TormetoApp.Create(("InputURI?CalcTotal=True&CalcTax=True"), XmlString);
                            }
                            else
                            {
                                obj = objDM.TormetoApp.Modify(("InputURI?CalcTotal=True&CalcTax=True"), XmlString);
                            }
                        }
                        catch (Exception ex)
                        {
                            // DenNo is the integer slip number, so the message shows it without
                            // the four-digit padding.
                            string strMessage = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMessage);
                            //エラー処理
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }

                        // The first error message is read from the returned result XML.
                        if (obj.Status != IntegratedStatus.Success)
                        {
                            // Only the first result's ErrorMessage is put into the log and EList;
                            // a result without it makes this code throw, which the record handler
                            // reports.
                            Console.WriteLine(obj.ErrorMessage);
                            MSXML2.DOMDocument60 doc_Result = new MSXML2.DOMDocument60();
                            doc_Result.loadXML(obj.BusinessValue);
                            List = doc_Result.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEInputURI/BEPelrinixIntegrationResultOfBEInputURI");
                            string strMessage = "エラーが発生しました eMsg=" + List[0].selectSingleNode("ErrorMessage").text + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMessage);
                            //エラー処理
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }

                        // Counters change only after a successful save; the caller's totals gain
                        // exactly one per saved slip.
                        if (!dataExist)
                        {
                            addCnt = addCnt + 1;
                        }
                        else
                        {
                            updCnt = updCnt + 1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strMessage = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                    objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strMessage);
                    //エラー処理
                    objDM.IntErrCount = objDM.IntErrCount + 1;
                    return false;
                }
            }
            // Also reached when the slip was saved, because the last iteration is the one that
            // sends it.
            return true;
        }

        /// <summary>
        /// Looks up an existing sales slip whose line Biko equals code. It returns false only when
        /// the result is exactly the empty-array XML. On a match it fills ID, DenpyoNo, Syukabi and
        /// Kosinbi from the first hit.
        /// </summary>
        private bool ExistCheck(string code)
        {
            IIntegratedResult obj;
            MSXML2.DOMDocument60 doc_HSJnl;
            MSXML2.IXMLDOMNodeList List;
            MSXML2.IXMLDOMNode Element;
            MSXML2.IXMLDOMNode Element2;

            // Builds <BEInputURICondition><Biko>code</Biko></BEInputURICondition> as the search
            // condition.
            doc_HSJnl = new MSXML2.DOMDocument60();
            Element = doc_HSJnl.createElement("BEInputURICondition");
            Element2 = doc_HSJnl.createElement("Biko");
            Element2.text = code;
            Element.appendChild(Element2);
            doc_HSJnl.appendChild(Element);

            obj = objDM.TormetoApp.FindByCondition("InputURI", doc_HSJnl.xml);
            // Only this exact text means no match; any other reply is parsed as a hit, and a reply
            // without the expected nodes makes the reads below throw, which the header catch
            // passes on after setting dataExist to false.
            if (obj.BusinessValue == "<ArrayOfBEInputURI />")
            {
                return false;
            }

            doc_HSJnl = new MSXML2.DOMDocument60();
            doc_HSJnl.loadXML(obj.BusinessValue);
            List = doc_HSJnl.selectNodes("ArrayOfBEInputURI/BEInputURI/InputURIH");
            // Only the first hit is used; further slips with the same Biko are ignored.
            ID = List[0].selectSingleNode("Id").text;
            DenpyoNo = List[0].selectSingleNode("DenpyoNo").text;
            Syukabi = List[0].selectSingleNode("Syukabi").text;
            Kosinbi = List[0].selectSingleNode("Kosinbi").text;
            return true;
        }

        /// <summary>
        /// 得意先存在チェック
        /// True when the customer master holds code.
        /// </summary>
        private bool TokuiExistCheck(string code)
        {
            // The code is appended to the query as it is; the customer exists only when the call
            // succeeds and the reply is not the empty MasterTms array.
            IIntegratedResult obj = objDM.TormetoApp.Find("MasterTms?Code=" + code);
            return obj.Status == IntegratedStatus.Success && obj.BusinessValue != "<ArrayOfBEMasterTms />";
        }
	}
}
