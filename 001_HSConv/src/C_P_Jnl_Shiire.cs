//仕入伝票csvファイル読み込み情報格納クラス
using System;
using System.Collections;
using Util;
using TORMETO.ApplicationIntegration;
namespace HSConv
{

	/// <summary>
	/// 仕入伝票csv情報格納クラス
	/// </summary>
	class C_P_Jnl_Shiire
	{
        #region[設定]
        /// <summary>
        /// Shared singletons: objDM supplies the settings flags, the error list and count, the
        /// integration client (TormetoApp) and HbOdds; objBmnChg maps a store code to department
        /// and warehouse codes; objDBCHS lists, per CSV column, the extra XML items that column
        /// feeds.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;
        private C_DBCDHS_Sii_RecManager objDBCHS = C_DBCDHS_Sii_RecManager.Instance;
        private C_ChgMemManager objMemChg = C_ChgMemManager.Instance;
        private C_TaxRate taxRate = new C_TaxRate();
        private C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// Whether the slip being built already exists at the target; true leads to Modify on the
        /// last record, false to Create. It is set from ExistCheck each time a header record (line
        /// No 0) is read.
        /// </summary>
        private bool dataExist = true;
        /// <summary>
        /// ID, DenpyoNo, Kosinbi and Shirebi are filled by ExistCheck from the existing slip and
        /// written back into the header so Modify addresses that slip; they are cleared at each
        /// header.
        /// </summary>
        private string ID;
        private string DenpyoNo;
        private string Kosinbi;
        private string Shirebi;

        #endregion

        /// <summary>
        /// 仕入伝票データ取込
        /// </summary>
        /// <param name="CsvRecoreds">csv伝票レコードデータ</param>
        /// <param name="addCnt">新規追加件数</param>
        /// <param name="updCnt">更新件数</param>
        /// <returns>bool</returns>
        public bool ShiireDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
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
            //伝票区分
            int iDenku = 0;
            //取引区分
            int iTrkbn = 0;
            //仕先コード
            string Shizaicode = "";
            //仕先名１
            string Shiresakimei1 = "";

            //単価
            string tanka_str = "";
            //数量
            string suryo_str = "";
            //税区分（csv）
            string zeikbn = "";
            //税率
            string w_zeiritsu = "";
            //csv60列目
            string col60Value = "";
            //csv61列目
            string col61Value = "";
            //規格型番
            string kikaku = "";
            //区
            string ku = "";

            // Year, month and day cut from the chosen date and used for the slip key and the
            // purchase date.
            string Y, M, D;
            string Value = "";
            string w_Value = "";

            //ＰＣＡ用 伝票
            MSXML2.DOMDocument60 doc_HSJnl;
            MSXML2.IXMLDOMNode root_HSJnl, root_Shohin, A_node, moto_node;
            MSXML2.IXMLDOMNode meisai_node = null;
            MSXML2.IXMLDOMNode temp_node;
            MSXML2.IXMLDOMNodeList List;
            IIntegratedResult obj;
            string XmlString = "";

            // Reset on each call so a value left by a previous slip does not decide Create or
            // Modify here.
            dataExist = true;
            // A single record means a header with no detail lines. It is only logged, the
            // library's buffer is cleared when there is one (UseSalesOP=1 only), and true is
            // returned so the batch goes on.
            if (CsvRecoreds.Length == 1)
            {
                CsvRecord_String = CsvRecoreds[0];
                CsvRecored = new ArrayList(objCSV.CsvToStrings(CsvRecord_String));
                // The date (column 2) and slip No (column 3, read as an int with 0 on failure)
                // identify the empty slip in the warning.
                string strMessage = "明細レコードが存在しません。日付:[" + CsvRecored[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(CsvRecored[3].ToString(), 0) + "]";
                objLog.Write(strMessage, stdLSLog.LOG_WARN);
                if (objDM.HbOdds != null)
                {
                    objDM.HbOdds.Shiden.ClearBuffer();
                }
                return true;
            }

            // 初回のみ取得 
            root_HSJnl = null;
            // These nodes live across loop iterations: the header record creates the slip nodes,
            // the detail records add to them, and the last record assembles and sends them.
            A_node = null;
            moto_node = null;
            root_Shohin = null;
            meisai_node = null;

            //明細件数分データ作成
            for (int i = 0; i < CsvRecoreds.Length; i++)
            {
                // Each record is handled inside its own try; any exception not handled earlier is
                // caught at the end of the loop, logged and counted, and the whole slip returns
                // false.
                try
                {
                    XmlString = "";

                    //1レコード分を取得
                    CsvRecord_String = CsvRecoreds[i];
                    CsvRecored = new ArrayList(objCSV.CsvToStrings(CsvRecord_String));

                    // The slip date defaults to column 2, expected as yyyy-MM-dd since Y, M and D
                    // are cut at positions 0, 5 and 8.
                    Date = CsvRecored[2] as string;
                    //新在庫関連
                    Value = CsvRecored[59] as string;
                    // When the IniSDenpyouDaySet setting is on and column 59 is not empty, column
                    // 59 is read as yyyyMMdd and turned into yyyy-MM-dd; it replaces the date only
                    // if IsDate accepts it, otherwise column 2 stays.
                    if (Value != "" && objDM.IniSDenpyouDaySet)
                    {
                        w_Value = Value.Substring(0, 4) + "-" + Value.Substring(4, 2) + "-" + Value.Substring(6, 2);
                        if (Util.C_Util.IsDate(w_Value))
                        {
                            Date = w_Value;
                        }
                        else
                        {
                            Date = CsvRecored[2] as string;
                        }
                    }
                    Y = Date.Substring(0, 4);
                    M = Date.Substring(5, 2);
                    D = Date.Substring(8, 2);

                    //店舗コードの取得
                    TenpoCode = CsvRecored[1] as string;

                    //伝票Noを取得して数値型に変換
                    DenNo = Util.C_Util.ToIntDef(CsvRecored[3].ToString(), 0);
                    //伝票№文字列化
                    strDenNo = string.Format("{0:D4}", DenNo);

                    //行Noを取得して数値型に変換
                    GyoNo = Util.C_Util.ToIntDef(CsvRecored[4].ToString(), 0);

                    //仕先コードの取得
                    Shizaicode = CsvRecored[12] as string;               
                    // Supplier code (column 12) and supplier name 1 (column 13) go into the
                    // header; the name element is written only when not empty.
                    Shiresakimei1 = CsvRecored[13] as string;                

                    //伝票区分を取得して数値型に変換
                    iDenku = Util.C_Util.ToIntDef(CsvRecored[8].ToString(), 0);

                    //取引区分を取得して数値型に変換
                    iTrkbn = Util.C_Util.ToIntDef(CsvRecored[9].ToString(), 0);

                    // Columns 60 and 61 are kept aside before the mapping loop, which may blank
                    // them in the record.
                    col61Value = CsvRecored[61] as string;
                    col60Value = CsvRecored[60] as string;

                    //単価
                    tanka_str = CsvRecored[38] as string;
                    //数量
                    suryo_str = CsvRecored[39] as string;
                    //税区分
                    zeikbn = CsvRecored[49] as string;

                    //規格型番
                    kikaku = (CsvRecored[30] as string) + CsvRecored[31];
                    // Spec/model No is columns 30 and 31 joined; when LenB reports more than 36,
                    // MidB keeps the part from 0 to 36.
                    if (Util.C_Util.LenB(kikaku) > 36) {
                        kikaku = Util.C_Util.MidB(kikaku, 0, 36);
                    }

                    //税率
                    w_zeiritsu = "";
                    // Tax rate: column 118 is used when the record has it and it is not empty;
                    // otherwise GetZeiritsu is asked with the slip date and the first three
                    // characters of column 24 as an int, or -1 when column 24 is empty or not
                    // numeric.
                    if (CsvRecored.Count > 118)
                    {
                        w_zeiritsu = CsvRecored[118] as string;
                    }
                    if (w_zeiritsu == "")
                    {
                        Value = CsvRecored[24] as string;
                        if (Value != "")
                        {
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
                        // Slip key = store + yyMMdd + slip No with at least four digits, from the
                        // current store setting or, with IniTenpoVisorUse, from column 1 padded to
                        // four digits. Example: store "12", slip No 7 gives "0012" + yyMMdd +
                        // "0007", 14 characters.
                        NewDenNo = objDM.StrCurTenpo + Y.Substring(2, 2) + M + D + strDenNo;
                    }
                    else
                    {
                        NewDenNo = TenpoCode.PadLeft(4, '0') + Y.Substring(2, 2) + M + D + strDenNo;
                    }

                    // A fresh document is made for each record; nodes built in earlier iterations
                    // stay in the variables above and are attached to the document of the last
                    // record.
                    doc_HSJnl = new MSXML2.DOMDocument60();
                    List = null;
                    obj = null;

                    //区
                    if (iTrkbn == 3)
                    {
                        // Only trade type 3 gives 区 "1"; every other trade type gives "0".
                        ku = "1";
                    }
                    else
                    {
                        ku = "0";
                    }

                    //---行Noが0ならヘッダ
                    if (GyoNo == 0)
                    {
                        // Header record: decides whether the slip exists and builds the InputNYKH
                        // header node.
                        dataExist = true;
                        try
                        {
                            ID = "";
                            DenpyoNo = "";
                            Kosinbi = "";
                            Shirebi = "";

                            Value = NewDenNo;
                            // The key used for the lookup keeps at most its last 16 characters; a
                            // 20-character key loses its first four.
                            if (Value.Length > 16)
                            {
                                Value = Value.Substring(Value.Length - 16, 16);
                            }
                            // ExistCheck searches by Tekiyo, the field in which the header below
                            // stores the full slip key.
                            dataExist = ExistCheck(Value);

                            if (!dataExist) {
                                // A new slip takes the purchase date from the chosen slip date as
                                // yyyyMMdd; an existing one keeps the Shirebi read by ExistCheck.
                                Shirebi = Y + M + D;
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

                        // Structure sent: ArrayOfBEInputNYK / BEInputNYK / InputNYKH (header) plus
                        // InputNYKDList holding one BEInputNYKD per detail line.
                        root_HSJnl = doc_HSJnl.createElement("ArrayOfBEInputNYK");
                        A_node = doc_HSJnl.createElement("BEInputNYK");
                        moto_node = doc_HSJnl.createElement("InputNYKH");

                        //伝区
                        Value = "0";
                        // Slip type 3 gives Denku "1"; types 2 and 71 and any other value give
                        // "0".
                        if (iDenku == 2 || iDenku == 71)
                        {
                            Value = "0";
                        }
                        else if (iDenku == 3)
                        {
                            Value = "1";
                        }

                        // Id, DenpyoNo and Kosinbi are only known for an existing slip, so they
                        // are written only when ExistCheck filled them.
                        if (ID != "")
                        {
                            temp_node = doc_HSJnl.createElement("Id");
                            temp_node.text = ID;
                            moto_node.appendChild(temp_node);
                        }

                        temp_node = doc_HSJnl.createElement("Denku");
                        temp_node.text = Value;
                        moto_node.appendChild(temp_node);

                        temp_node = doc_HSJnl.createElement("Shirebi");
                        temp_node.text = Shirebi;
                        moto_node.appendChild(temp_node);

                        // Seisanbi takes the same value as Shirebi.
                        temp_node = doc_HSJnl.createElement("Seisanbi");
                        temp_node.text = Shirebi;
                        moto_node.appendChild(temp_node);

                        if (DenpyoNo != "")
                        {
                            temp_node = doc_HSJnl.createElement("DenpyoNo");
                            temp_node.text = DenpyoNo;
                            moto_node.appendChild(temp_node);
                        }

                        temp_node = doc_HSJnl.createElement("ShiresakiCode");
                        temp_node.text = Shizaicode;
                        moto_node.appendChild(temp_node);

                        if (Shiresakimei1 != "")
                        {
                            temp_node = doc_HSJnl.createElement("ShiresakiMei1");
                            temp_node.text = Shiresakimei1;
                            moto_node.appendChild(temp_node);
                        }

                        if (Kosinbi != "")
                        {
                            temp_node = doc_HSJnl.createElement("Kosinbi");
                            temp_node.text = Kosinbi;
                            moto_node.appendChild(temp_node);
                        }

                        // Tekiyo carries the full slip key so the next run's ExistCheck finds this
                        // slip again.
                        temp_node = doc_HSJnl.createElement("Tekiyo");
                        temp_node.text = NewDenNo;
                        moto_node.appendChild(temp_node);
                    }
                    else
                    {
                        // The list of detail lines is created on index 1, so the header must be
                        // record 0 and the first detail record 1.
                        if (i == 1)
                        {
                            root_Shohin = doc_HSJnl.createElement("InputNYKDList");
                        }

                        //伝票|商品データ
                        meisai_node = doc_HSJnl.createElement("BEInputNYKD");
                        
                        //部門振替
                        Value = objBmnChg.getBmnFromTenpo(TenpoCode);
                        // A store without a department mapping logs an error, adds it to EList,
                        // raises the error count and abandons the whole slip with false, so
                        // nothing is sent for it.
                        if (Value == "")
                        {
                            string strMessage = "変換先の部門コードが存在しません 店舗コード:[" + TenpoCode + "]";
                            objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMessage);
                            //エラー処理
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }
                        // The department belongs to the slip header, so it is written there once,
                        // with the first detail line.
                        if (i == 1)
                        {
                            // The department element is appended to the header after the mapped
                            // header items that the header record already added.
                            temp_node = doc_HSJnl.createElement("BumonCode");
                            temp_node.text = Value;
                            moto_node.appendChild(temp_node);
                        }

                        // Tax mapping from column 49: "0" gives ZeiKubun 2 with ZeikomiKubun 0,
                        // "1" gives 2 with 1, and any other value gives 0 with 0.
                        string zeikubun = "2";
                        string zeikomikubun = "0";
                        if (zeikbn == "0")
                        {
                            zeikomikubun = "0";
                        }
                        else if (zeikbn == "1")
                        {
                            zeikomikubun = "1";
                        }
                        else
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
                        if (zeikubun != "0") {
                            // The tax rate is written only when ZeiKubun is not "0", so a CSV tax
                            // class other than "0" or "1" sends no rate.
                            temp_node = doc_HSJnl.createElement("ZeiRitsu");
                            temp_node.text = w_zeiritsu;
                            meisai_node.appendChild(temp_node);
                        }

                        //規格型番
                        if (kikaku != "") {
                            temp_node = doc_HSJnl.createElement("KikakuKataban");
                            temp_node.text = kikaku;
                            meisai_node.appendChild(temp_node);
                        }

                        //区
                        temp_node = doc_HSJnl.createElement("Ku");
                        temp_node.text = ku;
                        meisai_node.appendChild(temp_node);

                        //単価
                        double tanka = 0d;
                        try
                        {
                            // An unparsable unit price becomes 0, and a negative one is made
                            // positive.
                            tanka = double.Parse(tanka_str);
                        }
                        catch
                        {
                            tanka = 0d;
                        }
                        if (tanka < 0d)
                        {
                            tanka *= -1d;
                        }

                        //数量
                        double suryo = 0d;
                        try
                        {
                            // An unparsable quantity also becomes 0, but its sign is kept.
                            suryo = double.Parse(suryo_str);
                        }
                        catch
                        {
                            suryo = 0d;
                        }

                        temp_node = doc_HSJnl.createElement("Tanka");
                        temp_node.text = tanka.ToString();
                        meisai_node.appendChild(temp_node);

                        temp_node = doc_HSJnl.createElement("Kingaku");
                        // Amount = unit price × quantity, so its sign follows the quantity.
                        // Example: price "-150", quantity "-2" give Tanka 150 and Kingaku -300.
                        temp_node.text = (tanka * suryo).ToString();
                        meisai_node.appendChild(temp_node);

                        //倉庫
                        Value = objBmnChg.getSoukoFromTenpo(TenpoCode);
                        // A store without a warehouse mapping ends the slip with false in the same
                        // way as a missing department.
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
                    }

                    //項目設定情報に従いcsvの値を設定
                    Value = "";
                    // For each CSV column, each item that objDBCHS lists for it is skipped when
                    // its Sgno is 1, when the record has no such column, or when the value is
                    // empty; otherwise it becomes an element named by Name.
                    for (int col = 0; col < objDBCHS.getCount(); col++)
                    {
                        for (int idx = 0; idx < objDBCHS.getInfo(col).Hscount; idx++)
                        {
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
                            // Items whose Detail is not "1" are written only on the header record,
                            // into InputNYKH; items with Detail "1" only on detail records, into
                            // the current BEInputNYKD.
                            if (objDBCHS.getInfo(col).Detail(idx) != "1")
                            {
                                //ヘッダ項目
                                if (GyoNo == 0 && !string.IsNullOrEmpty(itemName))
                                {
                                    // If either column 60 or column 61 is "0", whichever of the
                                    // two is being written goes out as an empty element instead of
                                    // its value.
                                    if (col == 60 || col == 61)
                                    {
                                        if (col60Value == "0" || col61Value == "0")
                                        {
                                            CsvRecored[col] = "";
                                        }
                                    }
                                    temp_node = doc_HSJnl.createElement(itemName);
                                    temp_node.text = CsvRecored[col] as string;
                                    moto_node.appendChild(temp_node);
                                }
                            }
                            else
                            {
                                //明細項目
                                if (GyoNo != 0 && !string.IsNullOrEmpty(itemName))
                                {
                                    temp_node = doc_HSJnl.createElement(itemName);
                                    temp_node.text = CsvRecored[col] as string;
                                    meisai_node.appendChild(temp_node);
                                }
                            }
                        }
                    }

                    // The header node joins the slip node once; each detail node joins the detail
                    // list in record order.
                    if (GyoNo == 0)
                    {
                        A_node.appendChild(moto_node);
                    }
                    else
                    {
                        root_Shohin.appendChild(meisai_node);
                    }

                    //--最終レコードで登録
                    if (i == CsvRecoreds.Length - 1)
                    {
                        // On the last record the tree is closed up and serialized; with a header
                        // and no details, root_Shohin is still null here.
                        A_node.appendChild(root_Shohin);
                        root_HSJnl.appendChild(A_node);
                        doc_HSJnl.appendChild(root_HSJnl);

                        XmlString = doc_HSJnl.xml;
                        // The query string asks the target to compute totals and tax; Create
                        // registers a new slip and Modify updates the one found by ExistCheck.
                        if (!dataExist) {
                            try {
                                obj = objDM.TormetoApp.Create(("InputNYK?CalcTotal=True&CalcTax=True"), XmlString);
                            }
                            catch (Exception ex) {
                                // An exception from the call is logged with date and slip No,
                                // added to EList and counted, and the slip returns false.
                                string strMessage = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }

                            // A non-zero Status means the target refused the slip; its
                            // BusinessValue is read as a result list and the first entry's
                            // ErrorMessage is logged.
                            if ((obj.Status != 0)) {
                                Console.WriteLine(obj.ErrorMessage);
                                doc_HSJnl.loadXML(obj.BusinessValue);
                                List = doc_HSJnl.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEInputNYK/BEPelrinixIntegrationResultOfBEInputNYK");
                                string strMessage = "エラーが発生しました eMsg=" + List[0].selectSingleNode("ErrorMessage").text + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }
                            // addCnt and updCnt are ref counters owned by the caller, raised only
                            // after a successful call, so a failed slip changes neither.
                            addCnt = addCnt + 1;
                        }
                        else {
                            try {
                                // Update path, with the same error handling as the Create path.
                                obj = objDM.TormetoApp.Modify(("InputNYK?CalcTotal=True&CalcTax=True"), XmlString);
                            }
                            catch (Exception ex) {
                                string strMessage = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }

                            if ((obj.Status != 0)) {
                                Console.WriteLine(obj.ErrorMessage);
                                doc_HSJnl.loadXML(obj.BusinessValue);
                                List = doc_HSJnl.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEInputNYK/BEPelrinixIntegrationResultOfBEInputNYK");
                                string strMessage = "エラーが発生しました eMsg=" + List[0].selectSingleNode("ErrorMessage").text + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                                objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMessage);
                                //エラー処理
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return false;
                            }
                            updCnt = updCnt + 1;
                        }
                    }
                }
                catch (Exception ex) {
                    // Catches any exception from the record steps, including the one rethrown by
                    // the lookup, and reports it the same way.
                    string strMessage = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + Date + "] 伝票No:[" + DenNo + "]";
                    objLog.Write(strMessage, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strMessage);
                    //エラー処理
                    objDM.IntErrCount = objDM.IntErrCount + 1;
                    return false;
                }
            }
            // Reached only when every record was processed and the last one was sent successfully.
            return true;
        }

        /// <summary>
        /// Looks up a purchase slip whose Tekiyo equals code; returns false when the result is the
        /// empty list, otherwise stores the first match's Id, DenpyoNo, Shirebi and Kosinbi in the
        /// fields and returns true.
        /// </summary>
        private bool ExistCheck(string code)
        {
            IIntegratedResult obj;
            MSXML2.DOMDocument60 doc_HSJnl;
            MSXML2.IXMLDOMNodeList List;
            string condition;

            condition = funcMakeXmlFriCondition(code);
            obj = objDM.TormetoApp.FindByCondition("InputNYK", condition);
            // No match is recognised only by this exact serialized form of an empty result list.
            if (obj.BusinessValue == "<ArrayOfBEInputNYK />")
            {
                return false;
            }
            else
            {
                doc_HSJnl = new MSXML2.DOMDocument60();
                doc_HSJnl.loadXML(obj.BusinessValue);
                List = doc_HSJnl.selectNodes("ArrayOfBEInputNYK/BEInputNYK/InputNYKH");
                // When several slips match, only the first one's values are kept.
                ID = List[0].selectSingleNode("Id").text;
                DenpyoNo = List[0].selectSingleNode("DenpyoNo").text;
                Shirebi = List[0].selectSingleNode("Shirebi").text;
                Kosinbi = List[0].selectSingleNode("Kosinbi").text;

                return true;
            }

        }

        /// <summary>
        /// Builds the search condition XML, a BEInputNYKCondition element with one Tekiyo child
        /// holding code, and returns it as a string.
        /// </summary>
        private string funcMakeXmlFriCondition(string code)
        {
            MSXML2.DOMDocument60 Doc;
            MSXML2.IXMLDOMNode Element;
            MSXML2.IXMLDOMNode Element2;

            Doc = new MSXML2.DOMDocument60();
            Element = Doc.createElement("BEInputNYKCondition");
            Element2 = Doc.createElement("Tekiyo");
            Element2.text = code;
            Element.appendChild(Element2);
            Doc.appendChild(Element);
            return Doc.xml;
        }
	}
}
