/*
 * Converts the rows of a payment journal CSV into payment slip records in the shared data
 * manager's Nyuden table, adding a new slip or updating an existing one for each row. For each row
 * it builds a slip key from a store prefix, the slip date and the slip number. It looks that key
 * up through the index field chosen by the IniBCDenNo setting, then sets department, customer,
 * bill number and the amount split by payment kind on the Nyuden buffer and saves it. All table
 * access goes through the singleton managers, so the Nyuden buffer and search conditions are
 * shared state that is cleared before each lookup and after each save. The first failing row logs
 * an error, adds it to the data manager's error list and count, and stops the whole batch with
 * false; rows saved before it stay saved.
 */
using System;
using System.Collections;
using System.Data;

namespace HSConv
{
    /// <summary>
    /// Keeps no state between calls except the dataExist flag, which NyukinDenpyoBCtoHS sets again
    /// for every row.
    /// </summary>
    class C_Jnl_Nyukin
    {
        /// <summary>シングルトンパターン：データマネージャーをDMへ定義</summary>
        C_DataManager objDM = C_DataManager.Instance;
        /// <summary>シングルトンパターン：ログアウトプットをobjLog</summary>
        C_LogOutPut objLog = C_LogOutPut.Instance;
        /// <summary>シングルトンパターン：部門変換マネージャをobjBmnChgへ定義</summary>
        C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;
        /// <summary>CSVユーティリティをobjCSVへ定義</summary>
        C_CsvUtil objCSV = new C_CsvUtil();
        /// <summary>シングルトンパターン：得意先変換マネージャをobjTokChgへ定義</summary>
        C_ChgTokuiManager objTokChg = C_ChgTokuiManager.Instance;
        /// <summary>シングルトンパターン：会員変換マネージャをobjMemChgへ定義</summary>
        C_ChgMemManager objMemChg = C_ChgMemManager.Instance;
        /// <summary>データがあるかないか</summary>
        private Boolean dataExist;

        /*************************************************************************
        '  プロシージャ名：NyukinDenpyoBCtoHS
        '  機能　　　　　：入金伝票レコードBCtoHS
        '  返り値　　　　：Boolean =True：正常終了   =False：致命的エラー
        '  引き数　　　　：string() CsvRecoreds：入金ファイルレコード配列
        '  　　　　　　　：ref Integer addCNT　 ：追加件数
        '  　　　　　　　：ref Integer updCNT　 ：更新件数
        '  機能説明　　　：入金ファイル(Jnl_Nyukin)レコードを渡して、HSへ登録する
        '************************************************************************/
        public Boolean NyukinDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
        {
            // dataExist decides later whether the row is added (false) or updated (true); it is
            // set true again for every row, and only the lookup's catch block turns it false.
            dataExist = true;
            ArrayList Rec = new ArrayList();
            int lNo = 0;
            int lTenNo = 0;
            int lRow = 0;

            // 変数取り出し
            String dDate = "";
            String dDateDenNo = "";
            String dDateTenNo = "";
            String dDateTDate = "";

            String strDenNo = "";
            String iTenNo = "";
            String iRow = "";

            String cTokCd = "";
            String cLTan = "";

            String CsvRecord = "";

            //伝票日付ｙｙｙｙ－ｍｍ－ｄｄ変換
            String cyDate = "";
            String cyYear = "";
            String cyMonth = "";
            String cyDay = "";

            int lBmn = 0;
            int lBmnPosFlg = 0;

            String cyNyukinKg = "";

            String tTegataBangou = "";

            // 伝票No作成
            for (int i = 0; i < CsvRecoreds.Length; i++)
            {
                try
                {
                    CsvRecord = CsvRecoreds[i];

                    // CSVの分解
                    Rec = new ArrayList(objCSV.CsvToStrings(CsvRecord));
                    dataExist = true;

                    // Rec[2] must be at least ten characters in yyyy-mm-dd form, because year,
                    // month and day are cut at fixed positions; a shorter value throws, and the
                    // outer catch stops the batch.
                    dDate = Rec[2] as string;
                    cyYear = dDate.Substring(0, 4);
                    cyMonth = dDate.Substring(5, 2);
                    cyDay = dDate.Substring(8, 2);

                    iTenNo = Rec[1] as string;
                    lNo = Util.C_Util.ToIntDef(Rec[3].ToString(), 0);

                    // A non-numeric slip number becomes 0 and gives "0000"; D4 pads to at least
                    // four digits, so slip 7 gives "0007" while 12345 stays five digits and makes
                    // the key longer.
                    strDenNo = string.Format("{0:D4}", lNo);
                    lRow = Util.C_Util.ToIntDef(Rec[4].ToString(), 0);
                    iRow = string.Format("{0:D4}", lRow);

                    cTokCd = Rec[12] as string;
                    cLTan = Rec[13] as string;

                    tTegataBangou = Rec[11] as string;

                    // The key is store prefix + yy + mm + dd + slip number. With IniTenpoVisorUse
                    // off, the prefix is the configured StrCurTenpo rather than the row's own
                    // store, so rows from different stores with the same date and slip number get
                    // the same key.
                    if (!objDM.IniTenpoVisorUse)
                    {
                        dDateDenNo = objDM.StrCurTenpo + cyYear.Substring(2, 2) + cyMonth + cyDay + strDenNo;
                    }
                    else
                    {
                        // The row's store is left-padded to four digits, so store "12" with slip 7
                        // gives "0012" + yymmdd + "0007".
                        dDateDenNo = iTenNo.PadLeft(4, '0') + cyYear.Substring(2, 2) + cyMonth + cyDay + strDenNo;
                    }

                    lBmn = 0;
                    // An empty department code for the store ends the whole batch, not just this
                    // row.
                    string strBmncd = objBmnChg.getBmnFromTenpo(iTenNo);
                    if (strBmncd == "")
                    {
                        string strMSG = "変換先の部門コードが存在しません" + " 店舗コード:[" + iTenNo + "] 日付:[" + dDate + "] 伝票No:[" + strDenNo + "]";
                        objLog.Write(strMSG, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(strMSG);
                        objDM.IntErrCount++;
                        return false;
                    }
                    else
                        lBmn = Util.C_Util.ToIntDef(strBmncd, 0);

                    // A position that is missing or not a number becomes -1; the switch further
                    // down handles only 1 to 5, so any other value leaves every department field
                    // as it was loaded or cleared.
                    lBmnPosFlg = Util.C_Util.ToIntDef(objBmnChg.getBmnPosFromTenpo(iTenNo), -1);

                    // Rec[40] is the payment amount, kept as a string and later placed in one of
                    // the four amount fields.
                    cyNyukinKg = Rec[40] as string;

                    dDateTDate = Rec[2] as string;

                    // 頭伝票ﾚｺｰﾄﾞのﾃﾞｰﾀ種別により
                    try
                    {
                        // Buffer and search conditions are cleared first so that values from the
                        // previous row cannot affect this lookup.
                        objDM.HbOdds.Nyuden.ClearBuffer();
                        objDM.HbOdds.Nyuden.ClearJoken();

                        cyDate = "";
                        String strDenKey = dDateDenNo;

                        // IniBCDenNo picks which index field holds the slip key: 1 to 5 use the
                        // string fields strDumBuf to strDumBuf5, and 6 uses dDumKg. The catch
                        // below treats any exception here, such as GetFirst finding no match, as a
                        // new slip. The same setting picks the field that is written before
                        // saving.
                        switch (objDM.IniBCDenNo)
                        {
                            //   Case 1 : 入金伝票
                            case 1:
                                objDM.HbOdds.Nyuden.SetJokenDumBuf(dDateDenNo, 1);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = objDM.HbOdds.Nyuden.strDumBuf;
                                break;
                            //   Case 2 : 入金伝票相殺
                            case 2:
                                objDM.HbOdds.Nyuden.SetJokenDumBuf2(dDateDenNo, 1);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = objDM.HbOdds.Nyuden.strDumBuf2;
                                break;
                            //   Case 3 : 入金伝票免除
                            case 3:
                                objDM.HbOdds.Nyuden.SetJokenDumBuf3(dDateDenNo, 1);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = objDM.HbOdds.Nyuden.strDumBuf3;
                                break;
                            //   Case 4 : 入金値引
                            case 4:
                                objDM.HbOdds.Nyuden.SetJokenDumBuf4(dDateDenNo, 1);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = objDM.HbOdds.Nyuden.strDumBuf4;
                                break;
                            //   Case 5 : 入金返品
                            case 5:
                                objDM.HbOdds.Nyuden.SetJokenDumBuf5(dDateDenNo, 1);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = objDM.HbOdds.Nyuden.strDumBuf5;
                                break;
                            //    Case 6 : 入金調整
                            case 6:
                                objDM.HbOdds.Nyuden.SetJokenDumKg(dDateDenNo, dDateDenNo);
                                objDM.HbOdds.Nyuden.GetFirst();
                                cyDate = ((double)objDM.HbOdds.Nyuden.dDumKg).ToString();
                                // For setting 6 both sides are compared as formatted doubles, so
                                // leading zeros drop out: a key that starts with "0012" is
                                // compared without those two zeros.
                                strDenKey = Util.C_Util.ToDoubleDef(strDenKey, 0).ToString();
                                break;
                        }

                        // 入金伝票Indexヌルﾁｪｯｸ
                        if (strDenKey != cyDate.Trim())
                        {
                            // Reached when a record was found but its index field differs from the
                            // key, or when IniBCDenNo is outside 1 to 6 so cyDate stays empty;
                            // either case stops the batch.
                            string strMSG = "データ種別に対応する設定が不正です。 日付:[" + dDate + "] 伝票No:[" + lNo + "] BCDenNo:[" + objDM.IniBCDenNo + "]";
                            objLog.Write(strMSG, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMSG);
                            objDM.IntErrCount++;
                            return false;
                        }

                        // The found record's lNo is used to reload the full slip by date and
                        // number after the buffer is cleared, so the later Update writes onto the
                        // stored slip.
                        lTenNo = (int)objDM.HbOdds.Nyuden.lNo;
                        dDateTenNo = lTenNo.ToString();

                        objDM.HbOdds.Nyuden.ClearBuffer();
                        objDM.HbOdds.Nyuden.ClearJoken();

                        objDM.HbOdds.Nyuden.GetData(dDate, lTenNo);
                        dataExist = true;
                    }
                    catch (Exception ex)
                    {
                        //該当データがない場合は新規登録とする
                        Console.WriteLine(ex.Message);
                        // Any exception in the lookup, including one from GetData, turns the row
                        // into an insert with an emptied buffer.
                        objDM.HbOdds.Nyuden.ClearBuffer();
                        dataExist = false;
                    }

                    if (!dataExist)
                    {
                        // Only new slips get the slip date here; an existing slip keeps the one it
                        // has stored.
                        objDM.HbOdds.Nyuden.dateDenDate = dDate;
                    }

                    // 得意先ﾏｽﾀの"ｺｰﾄﾞ"Key検索
                    if (cTokCd != "")
                    {
                        // With IniMemCodeChg on, the CSV customer code is translated to the HS
                        // code first, and an empty result ends the batch.
                        if (objDM.IniMemCodeChg)
                        {
                            String strSplitCode = objTokChg.getHsTokFromBCTok(cTokCd);
                            if (strSplitCode == "")
                            {
                                String strMSG = String.Format("得意先コードの変換ができませんでした。CODE：{0} ", cTokCd) + " 日付:[" + dDate + "] 伝票No:[" + strDenNo + "]";
                                objLog.Write(strMSG, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strMSG);
                                objDM.IntErrCount++;
                                return false;
                            }
                            else
                                cTokCd = strSplitCode;
                        }
                    }
                    if (cTokCd != "")
                    {
                        try
                        {
                            // 得意先マスタを検索
                            objDM.HbOdds.Tok.ClearBuffer();
                            // An exception from GetByCode means the customer is unknown and stops
                            // the batch. A row with an empty customer code skips both this lookup
                            // and SetTokShiInfo, leaving the customer fields as loaded or cleared.
                            objDM.HbOdds.Tok.GetByCode(cTokCd);
                        }
                        catch
                        {
                            String strMSG = "得意先マスタに登録されていません" + " 日付:[" + dDate + "] 伝票No:[" + strDenNo + "] 得意先コード:[" + cTokCd + "]";
                            objLog.Write(strMSG, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strMSG);
                            objDM.IntErrCount++;
                            return false;
                        }
                        // ｺｰﾄﾞに該当するﾚｺｰﾄﾞが見つかった場合
                        objDM.HbOdds.Nyuden.SetTokShiInfo(cTokCd);
                    }
                    //--------------------------------------
                    if (tTegataBangou != "")
                    {
                        // Rec[11] goes into lTan only when it is present, so an empty value on an
                        // update keeps the stored one.
                        objDM.HbOdds.Nyuden.lTan = tTegataBangou;
                    }

                    // 部門登録T/F

                    switch (lBmnPosFlg)
                    {
                        // The department goes into the one department field its position names;
                        // the other four fields are left as they are.
                        case 1:
                            //部門T/Fは1ばん
                            objDM.HbOdds.Nyuden.lBmn1 = lBmn;
                            break;
                        case 2:
                            //部門T/Fは2ばん
                            objDM.HbOdds.Nyuden.lBmn2 = lBmn;
                            break;
                        case 3:
                            //部門T/Fは3ばん
                            objDM.HbOdds.Nyuden.lBmn3 = lBmn;
                            break;
                        case 4:
                            //部門T/Fは4ばん
                            objDM.HbOdds.Nyuden.lBmn4 = lBmn;
                            break;
                        case 5:
                            //部門T/Fは5ばん
                            objDM.HbOdds.Nyuden.lBmn5 = lBmn;
                            break;
                    }

                    // 頭部分終了 

                    int cnyshoriKbn = Util.C_Util.ToIntDef(Rec[8].ToString(), 0);

                    // 入金伝票トレーラーの現金決済区分により
                    objDM.HbOdds.Nyuden.cyGenkinKg = "0";
                    // All four amounts are reset to "0" before one is set, so an update that
                    // changes the payment kind leaves no old amount behind in another field.
                    objDM.HbOdds.Nyuden.cyFurikomiKg = "0";
                    objDM.HbOdds.Nyuden.cyTegataKg = "0";
                    objDM.HbOdds.Nyuden.cySonotaKg = "0";


                    // Rec[8] picks the field: 37 bill, 38 transfer, 39 other. Every other value,
                    // including the 0 that a non-numeric field becomes, goes to cash.
                    switch (cnyshoriKbn)
                    {
                        // 手形
                        case 37:
                            objDM.HbOdds.Nyuden.cyTegataKg = cyNyukinKg;
                            break;
                        // 振込
                        case 38:
                            objDM.HbOdds.Nyuden.cyFurikomiKg = cyNyukinKg;
                            break;
                        // その他
                        case 39:
                            objDM.HbOdds.Nyuden.cySonotaKg = cyNyukinKg;
                            break;
                        default:
                            objDM.HbOdds.Nyuden.cyGenkinKg = cyNyukinKg;
                            break;
                    }
                    //売掛滞留入金の場合
                    if (objDM.IniUrikakeNyukinCreditToOther)
                    {
                        // With IniUrikakeNyukinCreditToOther on and a nonzero Rec[62], kinds 35,
                        // 37, 38 and 39 are all moved into the other-amount field. For example,
                        // kind 35, first placed in cash by the default case, ends with cash "0"
                        // and other equal to the amount. All other kinds keep the split set above.
                        if (Util.C_Util.ToDoubleDef(Rec[62] as string, 0) != 0)
                        {
                            //データ種別で振り分け
                            switch (cnyshoriKbn)
                            {
                                case 37:
                                case 38:
                                case 39:
                                case 35:
                                    objDM.HbOdds.Nyuden.cyGenkinKg = "0";
                                    objDM.HbOdds.Nyuden.cyFurikomiKg = "0";
                                    objDM.HbOdds.Nyuden.cyTegataKg = "0";
                                    objDM.HbOdds.Nyuden.cySonotaKg = cyNyukinKg;
                                    break;
                            }
                        }
                    }

                    // 入金伝票Indexを記録する

                    objDM.HbOdds.Nyuden.dateTdate = dDate;

                    // The key is written into the same index field that IniBCDenNo used for the
                    // lookup, so a later lookup with the same key finds this slip.
                    switch (objDM.IniBCDenNo)
                    {
                        case 1:
                            objDM.HbOdds.Nyuden.strDumBuf = dDateDenNo;
                            break;
                        case 2:
                            objDM.HbOdds.Nyuden.strDumBuf2 = dDateDenNo;
                            break;
                        case 3:
                            objDM.HbOdds.Nyuden.strDumBuf3 = dDateDenNo;
                            break;
                        case 4:
                            objDM.HbOdds.Nyuden.strDumBuf4 = dDateDenNo;
                            break;
                        case 5:
                            objDM.HbOdds.Nyuden.strDumBuf5 = dDateDenNo;
                            break;
                        case 6:
                            // For setting 6 the string key is assigned directly to dDumKg, while
                            // the lookup compared it as a number.
                            objDM.HbOdds.Nyuden.dDumKg = dDateDenNo;
                            break;
                    }

                    if (!dataExist)
                    {
                        // SetAutoNumberOn is called before AddNew for new slips only; existing
                        // slips are written with Update onto the record that GetData loaded.
                        objDM.HbOdds.Nyuden.SetAutoNumberOn();
                        objDM.HbOdds.Nyuden.AddNew();
                        addCnt++;
                    }
                    else
                    {
                        objDM.HbOdds.Nyuden.Update();
                        updCnt++;
                    }

                    //-------------------------------------------------------------------------------------
                    objDM.HbOdds.Nyuden.ClearBuffer();

                }
                catch (Exception e)
                {
                    // Any other error stops the batch, for example a row with fewer than 41
                    // fields; the message shows the raw slip number lNo instead of the padded one.
                    String strMSG = "エラーが発生しました eMsg=" + e.Message + " 日付:[" + dDate + "] 伝票No:[" + lNo + "]";
                    objLog.Write(strMSG, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strMSG);
                    objDM.IntErrCount++;
                    return false;
                }
            }
            // Reached only when every row was added or updated; an empty array returns true and
            // leaves both counts unchanged.
            return (true);
        }
    }
}
