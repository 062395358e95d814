/*
 * Gathers a batch of CSV records into one transfer-slip XML request and sends it once, when the
 * loop reaches the final record, so a failure on any earlier record sends nothing. A header record
 * calls ExistCheck, which copies ID, DenpyoNo, Furikaebi and Kosinbi from a slip already stored
 * under the same document key, and those fields decide which header elements are written. Detail
 * records append BEInputFRID elements to one list node that joins the header at the end. Store
 * codes map to warehouse and department codes through C_BmnChgManager. Each failure path logs,
 * adds to the data manager's EList, increments IntErrCount and returns false.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using TORMETO.ApplicationIntegration;
using System.IO;
using MSXML2;
using Util;

namespace HSConv
{
    /// <summary>
    /// Builds one transfer slip from a set of CSV records and sends it through TORMETO Application
    /// Integration as a new slip or as an update of the existing one. The first record whose column
    /// 4 is zero becomes the header, and every other record becomes a detail line.
    /// </summary>
    class C_P_Jnl_Furikae
    {
        #region　【プロパティ】
        /// <summary>
        /// データマネージャクラス
        /// </summary>
        C_DataManager objDM = C_DataManager.Instance;

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// 部門CD変換クラス
        /// </summary>
        C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;

        /// <summary>
        /// Maps a target property name to the CSV column it is read from (Bcno); used to find the
        /// item-code column when IniMasterDirection is 0.
        /// </summary>
        C_DBCDHS_Uri_RecManager objDBCHS = C_DBCDHS_Uri_RecManager.Instance;

        /// <summary>
        /// CSV変換クラス
        /// </summary>
        C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// Id of the slip found by ExistCheck, or empty; it is written into the header only when
        /// non-empty, so a new slip carries no Id.
        /// </summary>
        private string ID;

        /// <summary>
        /// Slip number of the found slip; it is cleared before each lookup and written as DenpyoNo
        /// only when non-empty.
        /// </summary>
        private string DenpyoNo;

        /// <summary>
        /// Update stamp copied from the found slip and sent back as Kosinbi on modify; it stays
        /// empty for a new slip.
        /// </summary>
        private string Kosinbi;

        /// <summary>
        /// Transfer date. It holds the found slip's stored value when one exists, otherwise the CSV
        /// date as eight digits yyyymmdd built from the year, month and day pieces.
        /// </summary>
        private string Furikaebi;

        /// <summary>
        /// Decides Create or Modify when the last record is reached. A header record resets it, and
        /// a failed lookup stops the batch with an error instead of sending the slip.
        /// </summary>
        private bool dataExist = true;
        
        #endregion

        #region　【パブリックメソッド】
        /// <summary>
        /// 振替伝票を秘伝Ｖｉｓｏｒから大臣へ移動
        /// </summary>
        /// <returns>正常:True 異常：False</returns>
        public bool FurikaeDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
        {
            string strCsvRecoredRows = "";
            int intCsvRownum = 0;
            ArrayList alCsvsHeader;
            int intNumber = 0;
            int intTerminalNumber = 0;
            String date = ""; String motocode = "";
            String kingaku = ""; String number = ""; String number2 = "";
            string strRow1 = "";
            string strRow2 = "";
            string strRow4 = "";
            string strRow5 = "";
            string strRow8 = "";            
            string strRow9 = "";
            string strRow10 = "";
            string strHinNum = "";
            // While this is 1, the next detail record creates the InputFRIDList node; each detail
            // raises it, so the list node is created once per call.
            int intRirekiRow = 1;
            string strKanjoData = "";

            string strKoumokuCode = "";

            int i = 0;
            int intRowNumber = 0;
            int intBmnCode = 0;

            intRirekiRow = 1;
            // dataExist is an instance field, so it is reset here and a previous call's lookup
            // result does not carry over into this batch.
            dataExist = true;

            // A single record has no detail lines, so it is only logged as a warning and the call
            // reports success (true) with nothing sent or counted. Columns 2 and 3 of that record
            // supply the date and slip number in the message.
            if (CsvRecoreds.Length == 1)
            {
                strCsvRecoredRows = CsvRecoreds[0];
                alCsvsHeader = new ArrayList(objCSV.CsvToStrings(strCsvRecoredRows));
                string strMsg = "明細レコードが存在しません。日付:[" + alCsvsHeader[2].ToString() + "] 伝票No:[" + alCsvsHeader[3].ToString().ToIntDef(0) + "]";
                objLog.Write(strMsg, stdLSLog.LOG_WARN);
                return true;
            }
            
            // Declared outside the loop so the header nodes built on a header record, and the list
            // built on the first detail, are still there when the last record assembles and sends
            // the request.
            MSXML2.IXMLDOMNode objHeaderElementBE0701 = null;
            MSXML2.IXMLDOMNode objHeaderElementBEInputFRI = null;
            MSXML2.IXMLDOMNode objHeaderElementInputFRIH = null;
            MSXML2.IXMLDOMNode objDetailElements = null;
            MSXML2.IXMLDOMNode det = null;
            MSXML2.IXMLDOMNode TNMdet = null;

            #region　【例外】
            //********************************
            // 例外処理
            //********************************
            for (i = 0; i < CsvRecoreds.Length; i++)
            {
                // Any exception in a record, such as an index error from a row with too few
                // columns or a date string that is too short, ends the whole call through the
                // catch at the bottom with the same logging as the other error paths.
                try
                {
                    strKanjoData = "";
                    string kk_C;

                    strCsvRecoredRows = CsvRecoreds[i];
                    alCsvsHeader = new ArrayList(objCSV.CsvToStrings(strCsvRecoredRows));
                    date = (alCsvsHeader[2] as string);
                    // The date column is cut by fixed positions: characters 0-3 are the year, 5-6
                    // the month and 8-9 the day, so separators are expected at positions 4 and 7
                    // and a string shorter than 10 characters throws.
                    string yyyy = date.Substring(0, 4);
                    string mm = date.Substring(5, 2);
                    string dd = date.Substring(8, 2);
                    motocode = (alCsvsHeader[1] as string);

                    // Column 3 is the slip number and column 4 the row number within the slip;
                    // both go through ToIntDef with 0 as the default and are formatted to at least
                    // four digits, e.g. 7 becomes "0007" while 12345 stays "12345".
                    intNumber = (alCsvsHeader[3].ToString()).ToIntDef(0);
                    number = String.Format("{0:D4}", intNumber);
                    intTerminalNumber = (alCsvsHeader[4].ToString()).ToIntDef(0);
                    number2 = String.Format("{0:D4}", intTerminalNumber);
                    
                    strRow9 = (alCsvsHeader[11] as string);  //仕入先名漢字
                    // Warehouse code for the store in column 1; it is checked for empty just below
                    // before being used as SyukaSokoCode.
                    strRow5 = objBmnChg.getSoukoFromTenpo(motocode);
                    
                    // Columns 30 and 31 are joined into the model number, which is kept to 36 as
                    // measured by LenB by cutting with MidB from the start.
                    strHinNum = alCsvsHeader[30] as string + alCsvsHeader[31];
                    if (strHinNum.LenB() > 36)
                    {
                        strHinNum = strHinNum.MidB(0, 36);
                    }
                        
                    // An unmapped store stops the batch before anything is sent; this check runs
                    // on every record, header or detail.
                    if (strRow5 == "")
                    {
                        string strMsg = "変換先の倉庫コードが存在しません 店舗コード:[" + motocode + "] 日付:[" + date + "] 伝票No:[" + number + "]";
                        objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(strMsg);
                        objDM.IntErrCount++;
                        return false;
                    }

                    // Column 68 of the header record is written as NyukaSokoCode in the header.
                    strRow8 = alCsvsHeader[68] as string;  //補助科目CD


                    #region [コードマスタによる変換]
                    C_DBCDHS_Uri_Rec infDBCHS;
                    // When IniMasterDirection is 0, the column number comes from the mapping entry
                    // for SyohinCode. Any other value picks a fixed column by IniRegisterCode (0 →
                    // 27, 1 → 28, 2 → 30). If the mapping entry is null or IniRegisterCode has
                    // another value, strKoumokuCode is not assigned and keeps the previous
                    // record's value, or "" on the first record.
                    if (objDM.IniMasterDirection == 0)
                    {
                        #region [レコードからプロパティに変換]
                        // 変換先　IP21021 商品コード
                        infDBCHS = objDBCHS.getInfoFromProp("SyohinCode");
                        // カラム番号の取得取得
                        if (infDBCHS != null)
                            strKoumokuCode = alCsvsHeader[infDBCHS.Bcno] as string;
                        #endregion
                    }
                    else
                    {
                        #region [設定値による変換]
                        // コード変換元の判断
                        switch (objDM.IniRegisterCode)
                        {
                            case 0:  // ＢＣ：商品コード
                                strKoumokuCode = alCsvsHeader[27] as string;
                                break;

                            case 1:  // ＩＰ２１：商品コード
                                strKoumokuCode = alCsvsHeader[28] as string;
                                break;

                            case 2: // ＩＰ３１：商品コード
                                strKoumokuCode = alCsvsHeader[30] as string;
                                break;
                        }
                        #endregion
                    }
                    #endregion

                    // Column 25 is the item name, written as SyohinMei only when non-empty; column
                    // 39 is the quantity, written as Suryo exactly as read.
                    strRow10 = alCsvsHeader[25] as string; //商品名
                    kk_C = alCsvsHeader[39] as string;  // 引上数量
                    
                    //ドキュメント番号
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // Document key used both as the lookup code and as every detail's Biko.
                        // The store part comes from StrCurTenpo when IniTenpoVisorUse is false,
                        // otherwise from column 1 left-padded with zeros to four characters. Then
                        // come the two-digit year, month, day and the four-digit slip number.
                        // Example: store "12" and slip 7 give "0012" + YYMMDD + "0007", 14
                        // characters. PadLeft never shortens, so a longer store code gives a
                        // longer key.
                        kingaku = objDM.StrCurTenpo + yyyy.Substring(2, 2) + mm + dd + number;
                    }
                    else
                    {
                        kingaku = motocode.PadLeft(4, '0') + yyyy.Substring(2, 2) + mm + dd + number;
                    }


                    // 単価
                    strRow2 = alCsvsHeader[38] as string;
                    // Column 40 is sent as Kingaku and column 38 as Tanka.
                    strRow4 = alCsvsHeader[40] as string; //行備考
                    double dblStrRow2 = 0d;
                    dblStrRow2 = strRow2.ToDoubleDef(0);
                    if (dblStrRow2 < 0)
                    {
                        dblStrRow2 = dblStrRow2 * -1;
                        strRow2 = dblStrRow2.ToString();
                    }

                    strRow1 = alCsvsHeader[2] as string; //日付

                    //---------------------------
                    // 明細データ
                    //---------------------------
                    MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();

                    //---------------------------
                    //データ作成
                    //---------------------------

                    //*************************
                    // 同一伝票チェック
                    //*************************
                    IIntegratedResult result = null;
                    MSXML2.IXMLDOMNodeList nodes = null;
                    // A zero in column 4 marks a header record. Every such record repeats the
                    // lookup and rebuilds the header nodes.
                    if (intTerminalNumber == 0)
                    {
                        dataExist = true;

                        try
                        {
                            //伝票番号
                            ID = "";
                            //既存伝票番号
                            DenpyoNo = "";
                            //売上日付
                            Furikaebi = "";
                            //Kosinbi
                            Kosinbi = "";
                            //既存データチェック
                            string tmpCode = kingaku;
                            // The lookup uses at most the last 16 characters of the key, so an
                            // 18-character key drops its first two characters. The Biko values
                            // written on the details keep the full key.
                            if (tmpCode.Length > 16)
                            {
                                tmpCode = tmpCode.Substring(tmpCode.Length - 16, 16);
                            }
                            // ExistCheck must run before the header is built. It refills ID,
                            // DenpyoNo, Furikaebi and Kosinbi, which were just cleared, and its
                            // result later selects Modify (true) or Create (false).
                            dataExist = ExistCheck(tmpCode);
                            // For a new slip the transfer date comes from the CSV; for an existing
                            // one ExistCheck has already copied the stored date.
                            if (dataExist == false)
                            {
                                //売上日付
                                Furikaebi = yyyy + mm + dd;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                            dataExist = false;
                            string strMsg = "エラーが発生しました eMsg=" + ex.Message + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                            objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMsg);
                            objDM.IntErrCount++;
                            return false;
                        }

                        //---------------------------
                        // データ作成
                        //---------------------------
                        //ルート要素を作る
                        objHeaderElementBE0701 = dom.createElement("ArrayOfBEInputFRI");
                        // The request nests as ArrayOfBEInputFRI > BEInputFRI > InputFRIH plus
                        // InputFRIDList; the outer two levels are only joined together at the last
                        // record.
                        objHeaderElementBEInputFRI = dom.createElement("BEInputFRI");
                        objHeaderElementInputFRIH = dom.createElement("InputFRIH");

                        //部門
                        intRowNumber = 0;
                        // The department lookup is done only on header records; an empty result
                        // stops the batch the same way as the warehouse check.
                        string intRowNumberTMP = objBmnChg.getBmnFromTenpo(motocode);
                        if (intRowNumberTMP == "")
                        {
                            string strMsg = "変換先の部門コードが存在しません 店舗コード:[" + motocode + "] 日付:[" + date + "] 伝票No:[" + number + "]";
                            objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMsg);
                            objDM.IntErrCount++;
                            return false;
                        }

                        intRowNumber = intRowNumberTMP.ToIntDef(0);
                        intBmnCode = (objBmnChg.getBmnPosFromTenpo(motocode)).ToIntDef(-1);

                        //伝票番号
                        if (ID != "")
                        {
                            // Id, Furikaebi, DenpyoNo and Kosinbi are written only when non-empty.
                            // A new slip therefore sends just Furikaebi and the two warehouse
                            // codes, while a modify sends the stored values back.
                            det = dom.createElement("Id");
                            det.text = ID;
                            objHeaderElementInputFRIH.appendChild(det);
                        }

                        //売上日付
                        if (Furikaebi != "")
                        {
                            det = dom.createElement("Furikaebi");
                            det.text = Furikaebi;
                            objHeaderElementInputFRIH.appendChild(det);
                        }

                        //既存伝票番号
                        if (DenpyoNo != "")
                        {
                            det = dom.createElement("DenpyoNo");
                            det.text = DenpyoNo;
                            objHeaderElementInputFRIH.appendChild(det);
                        }

                        // The warehouse from the store mapping goes out as SyukaSokoCode.
                        // NyukaSokoCode is written even when column 68 is empty.
                        det = dom.createElement("SyukaSokoCode");
                        det.text = strRow5;
                        objHeaderElementInputFRIH.appendChild(det);

                        det = dom.createElement("NyukaSokoCode");
                        det.text = strRow8;
                        objHeaderElementInputFRIH.appendChild(det);

                        //Kosinbi
                        if (Kosinbi != "")
                        {
                            det = dom.createElement("Kosinbi");
                            det.text = Kosinbi;
                            objHeaderElementInputFRIH.appendChild(det);
                        }
                       
                        objHeaderElementBEInputFRI.appendChild(objHeaderElementInputFRIH);
                    }
                    else
                    {
                        //---------------------
                        // 明細部分
                        //---------------------
                        if (intRirekiRow == 1)
                        {
                            // The list node is created only for the first detail; later details
                            // append to the same node.
                            objDetailElements = dom.createElement("InputFRIDList");
                        }

                        // Each detail becomes one BEInputFRID. SyohinCode, Suryo, Tanka, Kingaku
                        // and Biko are always written; SyohinMei and KikakuKataban only when
                        // non-empty.
                        TNMdet = dom.createElement("BEInputFRID");

                        //商品コード
                        det = dom.createElement("SyohinCode");
                        det.text = strKoumokuCode;
                        TNMdet.appendChild(det);

                        //商品名
                        if (strRow10 != "")
                        {
                            det = dom.createElement("SyohinMei");
                            det.text = strRow10;
                            TNMdet.appendChild(det);
                        }

                        //企画型番
                        if (strHinNum != "")
                        {
                            det = dom.createElement("KikakuKataban");
                            det.text = strHinNum;
                            TNMdet.appendChild(det);
                        }


                        //引上数量
                        det = dom.createElement("Suryo");
                        det.text = kk_C;
                        TNMdet.appendChild(det);


                        //引上単価
                        det = dom.createElement("Tanka");
                        det.text = strRow2;
                        TNMdet.appendChild(det);

                        //金額
                        det = dom.createElement("Kingaku");
                        det.text = strRow4;
                        TNMdet.appendChild(det);

                        //備考
                        det = dom.createElement("Biko");
                        // Biko carries the document key, which ExistCheck searches on a later run
                        // to find this slip again.
                        det.text = kingaku;
                        TNMdet.appendChild(det);


                        if (intTerminalNumber != 0)
                            intRirekiRow++;

                        //詳細部分を作る
                        objDetailElements.appendChild(TNMdet);
                    }

                    //最後の行かどうかの判断
                    if (CsvRecoreds.Length - intCsvRownum == 1)
                    {
                        strCsvRecoredRows = CsvRecoreds[0];
                        alCsvsHeader = new ArrayList(objCSV.CsvToStrings(strCsvRecoredRows));
                        string strMsg = "明細レコードが存在しません。日付:[" + alCsvsHeader[2].ToString() + "] 伝票No:[" + alCsvsHeader[3].ToString().ToIntDef(0) + "]";
                        objLog.Write(strMsg, stdLSLog.LOG_WARN);
                        return true;
                    }
                    // Only the last record in the array assembles and sends the request, so at
                    // most one send happens per call.
                    if (i >= CsvRecoreds.Length - 1)
                    {
                        objHeaderElementBEInputFRI.appendChild(objDetailElements);
                        objHeaderElementBE0701.appendChild(objHeaderElementBEInputFRI);
                        dom.appendChild(objHeaderElementBE0701);
                        // The whole serialized document is the request body.
                        strKanjoData = dom.xml;

                        // dataExist false (no stored slip matched the key) leads to Create, true
                        // to Modify; a success adds one to addCnt or updCnt respectively.
                        if (dataExist == false)
                        {
                            try
                            {
                                result = objDM.TormetoApp.Create("InputFRI?CalcTotal=True&CalcTax=True", strKanjoData);
                            }
                            catch (System.Exception e)
                            {
                                string strMsg = "エラーが発生しました eMsg=" + e.Message + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMsg);
                                objDM.IntErrCount++;
                                return false; ;
                            }
                            if (result.Status == IntegratedStatus.Success)
                            {
                                addCnt = addCnt + 1;
                            }
                            else
                            {
                                Console.WriteLine(result.ErrorMessage);
                                // For a rejected request, the reply's BusinessValue is parsed into
                                // the same document and the first result's ErrorMessage is logged.
                                // An exception while reading that reply falls to the outer catch,
                                // which reports its own message instead.
                                dom.loadXML(result.BusinessValue);
                                nodes = dom.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEInputFRI/BEPelrinixIntegrationResultOfBEInputFRI");
                                string strMsg = "エラーが発生しました eMsg=" + nodes[0].selectSingleNode("ErrorMessage").text + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMsg);
                                objDM.IntErrCount++;
                                return false;
                            }
                        }
                        else
                        {
                            try
                            {
                                result = objDM.TormetoApp.Modify("InputFRI?CalcTotal=True&CalcTax=True", strKanjoData);
                            }
                            catch (System.Exception e)
                            {
                                string strMsg = "エラーが発生しました eMsg=" + e.Message + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMsg);
                                objDM.IntErrCount++;
                                return false; ;
                            }

                            if (result.Status == IntegratedStatus.Success)
                            {
                                updCnt = updCnt + 1;
                            }
                            else
                            {
                                Console.WriteLine(result.ErrorMessage);
                                dom.loadXML(result.BusinessValue);
                                nodes = dom.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEInputFRI/BEPelrinixIntegrationResultOfBEInputFRI");
                                string strMsg = "エラーが発生しました eMsg=" + nodes[0].selectSingleNode("ErrorMessage").text + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMsg);
                                objDM.IntErrCount++;
                                return false;
                            }
                        }
                    }
                    #endregion
                }
                catch (System.Exception e)
                {
                    string strMsg = "エラーが発生しました eMsg=" + e.Message + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                    objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strMsg);
                    objDM.IntErrCount++;
                    return false;
                }
            }
            // Reached after the last record's send succeeds. It is also reached at once for an
            // empty array, which sends nothing.
            return true;
        }
        #endregion
        /// <summary>
        /// Searches stored transfer slips by Biko and returns whether one matched. On a match it
        /// copies the first slip's Id, DenpyoNo, Furikaebi and Kosinbi into the instance fields
        /// that the header is built from.
        /// </summary>
        private bool ExistCheck(string code)
        {
            string xmlCondition = funcMakeXmlFriCondition(code);
            IIntegratedResult result = objDM.TormetoApp.FindByCondition("InputFRI", xmlCondition);

            // An empty result is recognized by exact text comparison with the empty array element;
            // any other reply text is parsed as a match.
            if (result.BusinessValue == "<ArrayOfBEInputFRI />")
                return false;

            MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();
            dom.loadXML(result.BusinessValue);
            // When several slips match, only the first InputFRIH is read.
            MSXML2.IXMLDOMNodeList nodes = dom.selectNodes(@"ArrayOfBEInputFRI/BEInputFRI/InputFRIH");
            // If the header lacks any of these nodes, the call throws, and the caller then reports
            // an error and stops.
            ID = nodes[0].selectSingleNode("Id").text;
            DenpyoNo = nodes[0].selectSingleNode("DenpyoNo").text;
            Furikaebi = nodes[0].selectSingleNode("Furikaebi").text;
            Kosinbi = nodes[0].selectSingleNode("Kosinbi").text;

            return true;
        }

        /// <summary>
        /// 振替伝票取得条件XML作成
        /// </summary>
        /// <param name="code">備考</param>
        /// <returns></returns>
        private string funcMakeXmlFriCondition(string code)
        {
            // Builds the condition document BEInputFRICondition with one Biko child holding the
            // code, for use by ExistCheck. Setting text through the DOM escapes XML special
            // characters in the serialized output.
            MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();

            MSXML2.IXMLDOMNode Condition = dom.createElement("BEInputFRICondition");
            MSXML2.IXMLDOMNode Biko = dom.createElement("Biko");
            Biko.text = code;
            Condition.appendChild(Biko);

            dom.appendChild(Condition);

            return dom.xml;
        }
    }
}
