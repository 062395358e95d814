/*
 * Handles records independently: each one is parsed, looked up, built into a complete
 * ArrayOfBEInputNKN request and sent before the next record is read, so when a later record fails
 * the earlier ones stay sent and counted. The document key from store, date and slip number goes
 * to ExistCheck, which fills ID, DenpyoNo, Nyukinbi and Kosinbi from a stored slip, and the key is
 * then written back as Tekiyo. Store codes map to department codes and, when IniMemCodeChg is on,
 * customer codes are converted. Each failure path logs, adds to EList, increments IntErrCount and
 * returns false.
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
    /// Sends each CSV record as its own payment slip through TORMETO Application Integration. A slip
    /// whose Tekiyo key already exists is modified, and any other is created.
    /// </summary>
    class C_P_Jnl_Nyukin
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
        /// CSV変換クラス
        /// </summary>
        C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// 得意先CD変換クラス
        /// </summary>
        C_ChgTokuiManager objTokChg = C_ChgTokuiManager.Instance;

        /// <summary>
        /// 担当者CD変換クラス
        /// </summary>
        C_ChgMemManager objMemChg = C_ChgMemManager.Instance;

        /// <summary>
        /// Id of the matched slip; it is sent only when non-empty, so a new slip carries no Id.
        /// </summary>
        private string ID;

        /// <summary>
        /// Number of the matched slip; a new slip sends "0" in its place.
        /// </summary>
        private string DenpyoNo;

        /// <summary>
        /// Update stamp of the matched slip, sent as Kosinbi only on modify.
        /// </summary>
        private string Kosinbi;

        /// <summary>
        /// Payment date. It holds the stored slip's value when one was found, otherwise the CSV
        /// date as eight digits yyyymmdd.
        /// </summary>
        private string Nyukinbi;

        /// <summary>
        /// True when ExistCheck found a slip for the current record; it selects Modify over Create
        /// and is reset for each record.
        /// </summary>
        private bool dataExist;

        #endregion

        #region　【パブリックメソッド】
        /// <summary>
        /// 入金伝票を秘伝Ｖｉｓｏｒから大臣へ移動
        /// </summary>
        /// <returns>正常:True 異常：False</returns>
        public bool NyukinDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
        {
            dataExist = true;

            ArrayList alCsvsHeader;
            int intNumber = 0;                              //伝票番号
            int intNumber2 = 0;                             //詳細番号  
            int intBmnCode = 0;
            int intBmnPos = 0;
            String date = "";                               //売上日付
            String motocode = "";
            String oldnumber = "";String oldnumber2 = "";
            String tokui = "";

            string strRow3 = "";
            string strRow9 = "";   //得意先名
            string strRow10 = "";
            string strRow13 = "";  //入金額
            string strKanjoData = "";

            // Each pass is a full create-or-modify for one record; an empty array sends nothing
            // and returns true.
            for (int i = 0; i < CsvRecoreds.Length; i++)
            {
                try
                {
                    strKanjoData = "";
                    string strCsvRecoredRows = CsvRecoreds[i];
                    alCsvsHeader = new ArrayList(objCSV.CsvToStrings(strCsvRecoredRows));
                    dataExist = true;


                    // The date is cut by fixed positions (year 0-3, month 5-6, day 8-9); a string
                    // shorter than 10 characters throws and ends the batch through the outer
                    // catch.
                    date = (alCsvsHeader[2] as string);
                    string yyyy = date.Substring(0, 4);
                    string mm = date.Substring(5, 2);
                    string dd = date.Substring(8, 2);

                    motocode = (alCsvsHeader[1] as string);
                    // Column 3 is the slip number, parsed with ToIntDef (default 0) and formatted
                    // to at least four digits ("0007" for 7) for use in the key.
                    intNumber = (alCsvsHeader[3].ToString()).ToIntDef(0);
                    oldnumber = String.Format("{0:D4}", intNumber);
                    intNumber2 = (alCsvsHeader[4].ToString()).ToIntDef(0);
                    oldnumber2 = String.Format("{0:D4}", intNumber2);



                    tokui = (alCsvsHeader[12] as string);  //得意先コード
                    strRow9 = (alCsvsHeader[13] as string);  //得意先名
                    strRow3 = (alCsvsHeader[11] as string);

                    //ドキュメントのキー
                    string motoNumber = "";
                    // The key's store part is StrCurTenpo when IniTenpoVisorUse is false,
                    // otherwise column 1 padded with zeros to four characters. It is followed by
                    // YYMMDD and the four-digit slip number. Example: store "12" and slip 7 give
                    // "0012" + YYMMDD + "0007", 14 characters.
                    if (!objDM.IniTenpoVisorUse)
                    {
                        motoNumber = objDM.StrCurTenpo + yyyy.Substring(2, 2) + mm + dd + oldnumber;
                    }
                    else
                    {
                        motoNumber = motocode.PadLeft(4, '0') + yyyy.Substring(2, 2) + mm + dd + oldnumber;
                    }

                    intBmnCode = 0;
                    string TmpBmnPos = objBmnChg.getBmnFromTenpo(motocode);
                    // An unmapped store stops the batch; records sent before this one stay sent.
                    if (TmpBmnPos == "")
                    {
                        string strMsg = "変換先の部門コードが存在しません 店舗コード:[" + motocode + "] 日付:[" + date + "] 伝票No:[" + oldnumber + "]";
                        objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(strMsg);
                        objDM.IntErrCount++;
                        return false;
                    }
                    intBmnCode = TmpBmnPos.ToIntDef(0);
                    intBmnPos = (objBmnChg.getBmnPosFromTenpo(motocode)).ToIntDef(-1);

                    //入金額
                    strRow13 = alCsvsHeader[40] as string;
                    //日付
                    strRow10 = alCsvsHeader[2] as string;

                    // A fresh document per record, so nothing from the previous record's request
                    // carries over.
                    MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();
                    MSXML2.IXMLDOMNode det = null;

                    // The fields are cleared right before the lookup so a miss leaves them empty.
                    // The lookup must come before the XML is built, because those fields decide
                    // which elements and values are written.
                    try
                    {
                        //---------------------------
                        // 既存データチェック
                        //---------------------------

                        ID = "";
                        DenpyoNo = "";
                        Nyukinbi = "";
                        Kosinbi = "";

                        string tmpCode = motoNumber;
                        // The lookup uses at most the last 16 characters of the key (an
                        // 18-character key loses its first two), while Tekiyo below stores the
                        // full key.
                        if (tmpCode.Length > 16)
                        {
                            tmpCode = tmpCode.Substring(tmpCode.Length - 16, 16);
                        }
                        dataExist = ExistCheck(tmpCode);
                        if (dataExist == false)
                        {
                            Nyukinbi = yyyy + mm + dd;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The lookup error is rethrown to the outer catch, which logs it and
                        // returns false.
                        Console.WriteLine(ex.Message);
                        dataExist = false;
                        throw;
                    }

                    //ルート要素を作る
                    MSXML2.IXMLDOMNode objHeaderElementBE0208 = dom.createElement("ArrayOfBEInputNKN");
                    // BEInputNKN holds every field directly, with no separate header node, inside
                    // ArrayOfBEInputNKN.
                    MSXML2.IXMLDOMNode objHeaderElementBEInputNKN = dom.createElement("BEInputNKN");

                    //伝票番号
                    if (ID != "")
                    {
                        det = dom.createElement("Id");
                        det.text = ID;
                        objHeaderElementBEInputNKN.appendChild(det);
                    }

                    //入金日
                    det = dom.createElement("Nyukinbi");
                    // Nyukinbi is always written: the stored date on modify, the CSV date on
                    // create.
                    det.text = Nyukinbi;
                    objHeaderElementBEInputNKN.appendChild(det);

                    //伝票番号
                    det = dom.createElement("DenpyoNo");
                    // A new slip sends DenpyoNo "0"; a modify sends the stored number.
                    if (DenpyoNo == "")
                    {
                        det.text = "0";
                    }
                    else
                    {
                        det.text = DenpyoNo;
                    }
                    objHeaderElementBEInputNKN.appendChild(det);

                    //得意先
                    if (tokui != "")
                    {
                        // With IniMemCodeChg on, the customer code from column 12 is converted,
                        // and a code that cannot be converted stops the batch. With it off, the
                        // column value goes out unchanged. An empty customer column skips both the
                        // conversion and the element.
                        if (objDM.IniMemCodeChg == true)
                        {
                            string savedTok = objTokChg.getHsTokFromBCTok(tokui);
                            if (savedTok == "")
                            {
                                string strMsg = string.Format("得意先コードの変換ができませんでした。CODE：{0} ", tokui) + " 日付:[" + date + "] 伝票No:[" + oldnumber + "]";
                                objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMsg);
                                objDM.IntErrCount++;
                                return false;
                            }
                            tokui = savedTok;
                        }

                        det = dom.createElement("TokuisakiCode");
                        det.text = tokui;
                        objHeaderElementBEInputNKN.appendChild(det);
                    }

                    //得意先
                    if (strRow9 != "")
                    {
                        det = dom.createElement("TokuisakiMei1");
                        det.text = strRow9;
                        objHeaderElementBEInputNKN.appendChild(det);
                    }

                    // Column 8 routes the amount from column 40: 37 → Tegata, 38 → Furikomi, 39 →
                    // Sonota, anything else → Genkin, and the other three stay "0". Example: code
                    // 38 with amount "5000" sends Furikomi 5000 and zero in the rest.
                    int intTmpSkbn = alCsvsHeader[8].ToString().ToIntDef(0);
                    string temp1 = "0";
                    string temp2 = "0";
                    string temp3 = "0";
                    string temp4 = "0";
                    switch (intTmpSkbn)
                    {
                        case 37:
                            temp3 = strRow13;
                            break;

                        case 38:
                            temp2 = strRow13;
                            break;

                        case 39:
                            temp4 = strRow13;
                            break;
                        default :
                            temp1 = strRow13;
                            break;
                    }

                    //オプション　売掛入金現金振込→売掛入金選択、相殺
                    if (objDM.IniUrikakeNyukinCreditToOther == true
                        && (alCsvsHeader[62] as string).ToDoubleDef(0) != 0)
                    {
                        // With IniUrikakeNyukinCreditToOther on and column 62 non-zero, codes 35,
                        // 37, 38 and 39 move the whole amount to Sonota; other codes keep their
                        // Genkin placement. Example: code 38 with "5000" then sends Sonota 5000
                        // instead of Furikomi.
                        switch (intTmpSkbn)
                        {
                            case 37:
                            case 38:
                            case 39:
                            case 35:
                                temp1 = "0";
                                temp2 = "0";
                                temp3 = "0";
                                temp4 = strRow13;
                                break;
                        }
                    }

                    // All four payment elements are written, holding "0" where no amount was
                    // routed.
                    det = dom.createElement("Genkin");
                    det.text = temp1;
                    objHeaderElementBEInputNKN.appendChild(det);

                   
                    det = dom.createElement("Furikomi");
                    det.text = temp2;
                    objHeaderElementBEInputNKN.appendChild(det);
                                        
                    det = dom.createElement("Tegata");
                    det.text = temp3;
                    objHeaderElementBEInputNKN.appendChild(det);
                   
                    det = dom.createElement("Sonota");
                    det.text = temp4;
                    objHeaderElementBEInputNKN.appendChild(det);

                    //更新処理時に設定する
                    if (Kosinbi != "")
                    {
                        det = dom.createElement("Kosinbi");
                        det.text = Kosinbi;
                        objHeaderElementBEInputNKN.appendChild(det);
                    }
                    // Tekiyo carries the full document key, which ExistCheck searches on later
                    // runs to find this slip again.
                    det = dom.createElement("Tekiyo");
                    det.text = motoNumber;
                    objHeaderElementBEInputNKN.appendChild(det);
                    objHeaderElementBE0208.appendChild(objHeaderElementBEInputNKN);
                    dom.appendChild(objHeaderElementBE0208);
                    
                    strKanjoData = dom.xml;

                    IIntegratedResult result = null;
                    MSXML2.IXMLDOMNodeList nodes = null;
                    // Create when no stored slip matched, Modify otherwise. A success adds one to
                    // addCnt or updCnt, and any failure returns before the next record is read.
                    if (dataExist == false)
                    {
                        try
                        {
                            result = objDM.TormetoApp.Create("InputNKN", strKanjoData);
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
                            // For a rejected request, BusinessValue is parsed and the first
                            // result's ErrorMessage is logged. An exception while reading that
                            // reply reaches the outer catch instead.
                            dom.loadXML(result.BusinessValue);
                            nodes = dom.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEInputNKN/BEPelrinixIntegrationResultOfBEInputNKN");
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
                            result = objDM.TormetoApp.Modify("InputNKN", strKanjoData);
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
                            nodes = dom.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEInputNKN/BEPelrinixIntegrationResultOfBEInputNKN");
                            string strMsg = "エラーが発生しました eMsg=" + nodes[0].selectSingleNode("ErrorMessage").text + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                            objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMsg);
                            objDM.IntErrCount++;
                            return false;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Catches anything thrown for this record, including rethrown lookup errors
                    // and rows with too few columns, and ends the whole batch.
                    string strMsg = "エラーが発生しました eMsg=" + e.Message + " 日付:[" + date + "] 伝票No:[" + intNumber + "]";
                    objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strMsg);
                    objDM.IntErrCount++;
                    return false;
                }
            }
            // Reached only after every record was sent successfully, or at once for an empty
            // array.
            return true;
        }
        #endregion
        /// <summary>
        /// Searches stored payment slips by Tekiyo and returns whether one matched. On a match it
        /// copies the first slip's Id, DenpyoNo, Nyukinbi and Kosinbi into the fields used when the
        /// request is built.
        /// </summary>
        private bool ExistCheck(string code)
        {
            string xmlCondition = funcMakeXmlNknCondition(code);
            IIntegratedResult result = objDM.TormetoApp.FindByCondition("InputNKN", xmlCondition);

            // An empty result is recognized by exact text comparison with the empty array element;
            // any other reply is parsed as a match.
            if (result.BusinessValue == "<ArrayOfBEInputNKN />")
                return false;

            MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();
            dom.loadXML(result.BusinessValue);
            MSXML2.IXMLDOMNodeList nodes = dom.selectNodes(@"ArrayOfBEInputNKN/BEInputNKN");
            // Here the fields sit directly under BEInputNKN. If a matched slip lacks one of them,
            // the call throws, the caller rethrows, and the batch ends with false.
            ID = nodes[0].selectSingleNode("Id").text;
            DenpyoNo = nodes[0].selectSingleNode("DenpyoNo").text;
            Nyukinbi = nodes[0].selectSingleNode("Nyukinbi").text;
            Kosinbi = nodes[0].selectSingleNode("Kosinbi").text;

            return true;
        }

        /// <summary>
        /// 入金条件XML作成
        /// </summary>
        /// <param name="code">摘要</param>
        /// <returns></returns>
        private string funcMakeXmlNknCondition(string code)
        {
            // Builds the condition document BEInputNKNCondition with one Tekiyo child holding the
            // code. The local is named Biko, but the element it creates is Tekiyo.
            MSXML2.DOMDocument60 dom = new MSXML2.DOMDocument60();

            MSXML2.IXMLDOMNode Condition = dom.createElement("BEInputNKNCondition");
            MSXML2.IXMLDOMNode Biko = dom.createElement("Tekiyo");
            Biko.text = code;
            Condition.appendChild(Biko);

            dom.appendChild(Condition);

            return dom.xml;
        }
    }
}
