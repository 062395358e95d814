/*
 * Converts one slip's CSV records into a warehouse-to-warehouse transfer slip held in the shared
 * C_DataManager (objDM.HbOdds.Souden). The record with detail number 0 builds a lookup key from
 * store, date and slip number, then loads a matching existing slip or prepares a new one and fills
 * its header fields. Each later record becomes one detail line, unless its product has stock
 * control switched off. The slip buffer is shared across loop passes, so the header record has to
 * come before its details. Only the last record saves the slip, with AddNew or Update, and raises
 * addCnt or updCnt.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace HSConv
{
    /// <summary>
    /// 倉庫間移動伝票(BC→HS)データ操作クラス
    /// </summary>
    /// <remarks>
    /// 倉庫間移動伝票(BC→HS)データを操作するクラスです
    /// </remarks>
    class C_Jnl_Furikae
    {
        /// <summary> データ管理モジュール </summary>
        private C_DataManager objDM = C_DataManager.Instance;

        /// <summary> ログ出力モジュール </summary>
        private C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary> 部門変換モジュール </summary>
        private C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;

        /// <summary> ＤＢ設定モジュール </summary>
        private C_DBCDHS_Uri_RecManager objDBCHS = C_DBCDHS_Uri_RecManager.Instance;

        /// <summary> CSVユーティリティクラスのインスタンス </summary>
        private C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary> 事例原価マスタと原価マスタのレコード管理クラスのインスタンス取得 </summary>
        private C_CaseGoodsManager objCaseGCD = C_CaseGoodsManager.Instance;

		/// <summary> 更新・登録を行うデータが存在するかどうかを確認する</summary>
		private bool dataExist = true;

        /// <summary>
        /// 倉庫間移動伝票(BC→HS)データ変換メソッド
        /// </summary>
        /// <param name="CsvRecoreds">レコード</param>
        /// <returns>false:失敗、true:成功</returns>
        /// <remarks>倉庫間移動伝票(BC→HS)データの変換を行います</remarks>
        public bool FurikaeDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
        {
            //レコードから１行分読み込む
            string strRecord = "";

            //分割データ用
            System.Collections.ArrayList alData;

            //伝票番号
            int iDenpyoNo = 0;

            //明細番号
            int iMeisaiNo = 0;

            //部門コード
            int intBumonCode = 0;

            //部門位置
            int intBumonPos = 0;

            //日付
            string strDenpyoDate = "";

            //データ種別からの伝票番号
            string strDataDenpyoNo = "";

            //明細番号(文字列)
            string strCaseGCode = "";

            //店舗用
            string strTenpo = "";

            //得意先
            string strTokuisakiCode = "";

            //入庫倉庫
            string strShiresakiCode = "";

            //倉庫
            string strSoukoCode = "";

            //商品コード
            string strShohinCode = "";

            //商品名
            string strName = "";

            //抽出日付
            string strExtDate = "";

            //数量
            string strNum = "";

            //既存伝票の伝票番号
            string strDenNo = "";

            // The year, month and day parts are used only to build the slip lookup key.
            string strYear = "";
            string strMonth = "";
            string strDate = "";

            //伝票検索用キー
            string strDenKey = "";

            // When the master direction is 0, this column-mapping entry gives the column index
            // (Bcno) of the product code.
            C_DBCDHS_Uri_Rec uriRec;

            // caseGID is the 1-based detail line passed to Souden.Mei and advances only when a
            // line is written, so skipped products leave no gap. caseOkosi counts skipped detail
            // records, and boolAddLineF marks whether the current record may be added.
            int caseGID = 1;
            int caseOkosi = 0;
            bool boolAddLineF = true;

            //明細行番号を初期化
            caseGID = 1;

			//boolean 明細登録可能か
            dataExist = true;

            //レコードの行数が1の場合は明細なしとしてtrueを返す
            if (CsvRecoreds.Length == 1)
            {
                // A single record means a header with no details: a warning with columns 2 and 3
                // is logged and the buffer is cleared.
                strRecord = CsvRecoreds[0];

                //レコードを「,」で分割し、arrayListに格納する
                alData = new ArrayList(objCSV.CsvToStrings(strRecord));

                string strErrLog = "明細レコードが存在しません。"
                    + "日付:[" + alData[2] + "] " + "伝票No:["
                    + Util.C_Util.ToIntDef(alData[3].ToString(), 0) + "]";

                //ログ出力
                objLog.Write(strErrLog, stdLSLog.LOG_WARN);

                //倉庫間移動伝票を閉じる
                objDM.HbOdds.Souden.ClearBuffer();
                // Nothing is saved and no error is counted. The case is treated as success.
                return (true);

            }

            // An exception in any record ends the whole conversion with false; it does not skip
            // just that record. An empty array skips the loop and returns true.
            for (int iCnt = 0; iCnt < CsvRecoreds.Length; iCnt++)
            {

                try
                {
                    //マスタの明細追加フラグ
                    boolAddLineF = true;

                    //レコードから１行分読み込む
                    strRecord = CsvRecoreds[iCnt];

                    //レコードを「,」で分割し、arrayListに格納する
                    alData = new ArrayList(objCSV.CsvToStrings(strRecord));

                    //抽出日付
                    strDenpyoDate = alData[2] as string;
                    // The fixed positions 0-3, 5-6 and 8-9 fit a ten-character year/month/day text
                    // with one-character separators. A shorter value throws, and the outer catch
                    // reports it.
                    strYear = strDenpyoDate.Substring(0, 4);
                    strMonth = strDenpyoDate.Substring(5, 2);
                    strDate = strDenpyoDate.Substring(8, 2);

                    //データ種別からの店舗コードの取得
                    strTenpo = alData[1] as string;

                    //データ種別からの伝票番号の取得
                    iDenpyoNo = Util.C_Util.ToIntDef(alData[3].ToString(), 0);
                    //文字列に返還
                    strDataDenpyoNo = String.Format("{0:D4}", iDenpyoNo);

                    //データ種別からの明細番号の取得
                    iMeisaiNo = Util.C_Util.ToIntDef(alData[4].ToString(), 0);
                    //文字列に返還
                    strCaseGCode = String.Format("{0:D4}", iMeisaiNo);

                    //11:得意先
                    strTokuisakiCode = alData[11] as string;

                    //倉庫
                    strSoukoCode = objBmnChg.getSoukoFromTenpo(strTenpo);
                    // The warehouse mapping is checked on every record, detail lines included. A
                    // store with no mapping aborts the slip before anything is saved.
                    if (strSoukoCode == "")
                    {
                        String strErrLog1 = "変換先の倉庫コードが存在しません 店舗コード:["
                                            + strTenpo + "] 日付:["
                                            + strDenpyoDate + "] 伝票No:["
                                            + strDataDenpyoNo + "]";

                        // ログ出力
                        objLog.Write(strErrLog1, stdLSLog.LOG_ERROR);
                        // The message list and error count belong to the shared data manager, so
                        // totals build up across calls.
                        objDM.EList.Add(strErrLog1);
                        objDM.IntErrCount = objDM.IntErrCount + 1;
                        return (false);
                    }

                    //入庫倉庫コードの取得
                    strShiresakiCode = alData[68] as string;

                    //マスタ導入方向が0の場合
                    if (objDM.IniMasterDirection == 0)
                    {
                        //商品コードの取得
                        uriRec = objDBCHS.getInfoFromProp("strSho");
                        // With no mapping entry, the product code keeps the previous record's
                        // value, because the variable is declared outside the loop.
                        if (uriRec != null)
                        {
                            strShohinCode = alData[uriRec.Bcno] as string;
                        }
                    }
                    else
                    {
                        // IniRegisterCode 0, 1 or 2 selects column 27, 28 or 30. Any other value
                        // leaves the product code from the earlier record.
                        switch (objDM.IniRegisterCode)
                        {
                            case 0:
                                strShohinCode = alData[27] as string;
                                break;
                            case 1:
                                strShohinCode = alData[28] as string;
                                break;
                            case 2:
                                strShohinCode = alData[30] as string;
                                break;
                        }
                    }

                    // The name comes from column 25. The quantity comes from column 39 and may be
                    // replaced below by boxes times pieces per box.
                    strName = alData[25] as string;

                    strNum = alData[39] as string;

                    //伝票検索用キー(店舗コード＋年月日＋伝票番号)
                    if (!objDM.IniTenpoVisorUse)
                    {
                        // The key is the store code, two-digit year, month, day and four-digit
                        // slip number. Without the store-visor option it uses the current store
                        // from the data manager, unpadded, instead of column 1.
                        strDenKey = objDM.StrCurTenpo + strYear.Substring(2, 2) + strMonth + strDate + strDataDenpyoNo;
                    }
                    else
                    {
                        // The record's own store is padded to four digits. For example, store "12"
                        // with slip 7 gives "0012" + YYMMDD + "0007".
                        strDenKey = strTenpo.PadLeft(4, '0') + strYear.Substring(2, 2) + strMonth + strDate + strDataDenpyoNo;
                    }

                    strExtDate = alData[2] as string;

                    //明細番号0の行の場合は伝票の新規作成もしくは既存伝票の変更
                    if (iMeisaiNo == 0)
                    {
                        //ＩＤの設定情報を初期化
                        dataExist = true;

                        //部門コード(文字列)
                        string strBumonCode;

                        // Any exception while searching or loading is taken to mean no existing
                        // slip. The buffer is cleared and dataExist turns false, so the final step
                        // adds a new slip.
                        try
                        {
                            // Clearing the buffer and conditions first keeps values from the
                            // previous slip out of the search and out of the new header.
                            objDM.HbOdds.Souden.ClearBuffer();
                            objDM.HbOdds.Souden.ClearJoken();

                            //伝票から取得した値
                            string strBufValue = "";

                            //比較用の検索キー
                            string strJokenKey = strDenKey;

                            //データ存在確認
                            switch (objDM.IniBCDenNo)
                            {
                                // IniBCDenNo picks which spare field stores the key. The same
                                // field is written back further down, so the next run with this
                                // key finds this slip.
                                case 1:
                                    objDM.HbOdds.Souden.SetJokenDumBuf(strDenKey, 1);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = objDM.HbOdds.Souden.strDumBuf;
                                    break;
                                case 2:
                                    objDM.HbOdds.Souden.SetJokenDumBuf2(strDenKey, 1);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = objDM.HbOdds.Souden.strDumBuf2;
                                    break;
                                case 3:
                                    objDM.HbOdds.Souden.SetJokenDumBuf3(strDenKey, 1);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = objDM.HbOdds.Souden.strDumBuf3;
                                    break;
                                case 4:
                                    objDM.HbOdds.Souden.SetJokenDumBuf4(strDenKey, 1);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = objDM.HbOdds.Souden.strDumBuf4;
                                    break;
                                case 5:
                                    objDM.HbOdds.Souden.SetJokenDumBuf5(strDenKey, 1);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = objDM.HbOdds.Souden.strDumBuf5;
                                    break;
                                // Case 6 uses a numeric field, so both sides are turned into
                                // double and back into text before comparing. Leading zeros in the
                                // key are lost on both sides alike.
                                case 6:
                                    objDM.HbOdds.Souden.SetJokenDumKg(strDenKey, strDenKey);
                                    objDM.HbOdds.Souden.GetFirst();
                                    strBufValue = ((double)objDM.HbOdds.Souden.dDumKg).ToString();
                                    strJokenKey = Util.C_Util.ToDoubleDef(strJokenKey, 0d).ToString();
                                    break;
                            }

                            // A mismatch between the key and the field read back is reported as a
                            // wrong setting and aborts with false. With IniBCDenNo outside 1-6 the
                            // read-back text stays empty, so this always fails.
                            if (strJokenKey != strBufValue.Trim())
                            {
                                String strErrLog1 = "データ種別に対応する設定が不正です。 日付:[" + strDenpyoDate
                                                    + "] 伝票No:[" + iDenpyoNo
                                                    + "] BCDenNo:[" + objDM.IniBCDenNo + "]";

                                // ログ出力
                                objLog.Write(strErrLog1, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(strErrLog1);
                                objDM.IntErrCount = objDM.IntErrCount + 1;
                                return (false);
                            }

                            //既存伝票の読込
                            int intDenNo = objDM.HbOdds.Souden.lNo;
                            // lNo is the number of the slip found by the search.
                            strDenNo = intDenNo.ToString();

                            // The found slip is reloaded in full by date and number, so the Update
                            // at the last record rewrites it with this run's header and lines.
                            objDM.HbOdds.Souden.ClearBuffer();
                            objDM.HbOdds.Souden.ClearJoken();
                            objDM.HbOdds.Souden.GetData(strDenpyoDate, intDenNo);
                            dataExist = true;
                        }
                        catch (Exception ex)
                        {
                            // The exception text goes only to the console. No error is counted,
                            // and processing continues as a new slip.
                            Console.WriteLine(ex.Message);

                            //倉庫間移動伝票を閉じる
                            objDM.HbOdds.Souden.ClearBuffer();
                            dataExist = false;
                        }

                        // For a new slip only the slip date is set here. The false flag later
                        // steers the save to AddNew with auto numbering.
                        if (!dataExist)
                        {
                            objDM.HbOdds.Souden.dateDenDate = strDenpyoDate;
                        }

                        //部門コードの取得
                        intBumonCode = 0;
                        // A store with no department mapping aborts with an error, after the slip
                        // has already been loaded into the buffer.
                        strBumonCode = objBmnChg.getBmnFromTenpo(strTenpo);
                        if (strBumonCode == "")
                        {
                            String strErrLog1 = "変換先の部門コードが存在しません 店舗コード:["
                                                + strTenpo + "] 日付:["
                                                + strDenpyoDate + "] 伝票No:["
                                                + strDataDenpyoNo + "]";

                            // ログ出力
                            objLog.Write(strErrLog1, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(strErrLog1);
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return (false);
                        }
                        intBumonCode = Util.C_Util.ToIntDef(strBumonCode, 0);
                        // The mapped position picks which of the five department fields gets the
                        // code. A position outside 1-5, such as the -1 fallback, sets none of
                        // them.
                        intBumonPos = Util.C_Util.ToIntDef(objBmnChg.getBmnPosFromTenpo(strTenpo), -1);

                        switch (intBumonPos)
                        {
                            case 1:
                                objDM.HbOdds.Souden.lBmn1 = intBumonCode;
                                break;
                            case 2:
                                objDM.HbOdds.Souden.lBmn2 = intBumonCode;
                                break;
                            case 3:
                                objDM.HbOdds.Souden.lBmn3 = intBumonCode;
                                break;
                            case 4:
                                objDM.HbOdds.Souden.lBmn4 = intBumonCode;
                                break;
                            case 5:
                                objDM.HbOdds.Souden.lBmn5 = intBumonCode;
                                break;
                        }

                        //出庫倉庫
                        objDM.HbOdds.Souden.lShukkoSouko = strSoukoCode;
                        //入庫倉庫
                        objDM.HbOdds.Souden.lNyukoSouko = strShiresakiCode;
                        // Column 11 sets the person field only when it is not empty. An existing
                        // slip keeps its stored value otherwise.
                        if (strTokuisakiCode != "")
                        {
                            //担当者
                            objDM.HbOdds.Souden.lTan = strTokuisakiCode;
                        }

                        // The key is written into the field used for the search, so a rerun
                        // updates this slip instead of adding a duplicate. Case 6 assigns the key
                        // text to the numeric field.
                        switch (objDM.IniBCDenNo)
                        {
                            case 1:
                                objDM.HbOdds.Souden.strDumBuf = strDenKey;
                                break;
                            case 2:
                                objDM.HbOdds.Souden.strDumBuf2 = strDenKey;
                                break;
                            case 3:
                                objDM.HbOdds.Souden.strDumBuf3 = strDenKey;
                                break;
                            case 4:
                                objDM.HbOdds.Souden.strDumBuf4 = strDenKey;
                                break;
                            case 5:
                                objDM.HbOdds.Souden.strDumBuf5 = strDenKey;
                                break;
                            case 6:
                                objDM.HbOdds.Souden.dDumKg = strDenKey;
                                break;
                        }

                    }
                    else
                    {
                        // For a detail record the product is read by code to get its stock-control
                        // flag. If the lookup throws, the empty catch leaves boolAddLineF true and
                        // the line is still added.
                        try
                        {
                            objDM.HbOdds.Sho.ClearBuffer();
                            objDM.HbOdds.Sho.ClearJoken();
                            objDM.HbOdds.Sho.GetByCode(strShohinCode);
                            int iLZkf = objDM.HbOdds.Sho.lZkf;

                            // A flag of 0 skips the line. A one-line warning goes to the log and a
                            // two-line variant to the message list. IntErrCount is not raised, but
                            // caseOkosi counts the skip.
                            if (iLZkf == 0)
                            {
                                String strErrLog1 = " 在庫管理[0:しない]の商品は倉庫間移動伝票への登録を行いません。"
                                            + "日付:[" + strDenpyoDate + "] 伝票No:[" + iDenpyoNo + "] 明細No:[" + iMeisaiNo + "] 商品コード:[" + strShohinCode + "]";
                                objLog.Write(strErrLog1, stdLSLog.LOG_WARN);

                                strErrLog1 = " 在庫管理[0:しない]の商品は倉庫間移動伝票への登録を行いません。" + "\r\n" + "   "
                                            + "日付:[" + strDenpyoDate + "] 伝票No:[" + iDenpyoNo + "] 明細No:[" + iMeisaiNo + "] 商品コード:[" + strShohinCode + "]";
                                objDM.EList.Add(strErrLog1);

                                boolAddLineF = false;

                                caseOkosi++;

                            }
                        }
                        catch(Exception ex)
                        {
                        }
                        finally
                        {
                            //商品情報の破棄
                            objDM.HbOdds.Sho.ClearBuffer();
                        }

                        // Only records not skipped above reach the line-filling steps.
                        if (boolAddLineF)
                        {

                            //Case条件と、Case原価マスタを元に明細情報を登録
                            if (objDM.IniUseCase)
                            {
                                //Case条件と、Case原価マスタから取得
                                String strCaseGCD = alData[24].ToString();

                                // The case master applies only when the feature is on, column 24
                                // has at least three characters and its last three equal
                                // IniCaseEdaCode. For example, "12345001" with code "001" matches.
                                if (strCaseGCD.Length >= 3)
                                {
                                    //最後の3桁の枝番コードにて、Caseマスタを利用するか、本処理でデータ連携するかの判別
                                    String strCaseGCDEda = strCaseGCD.Substring(strCaseGCD.Length - 3, 3);

                                    //判別結果、Case原価マスタを利用する部分の処理開始
                                    if (strCaseGCDEda == objDM.IniCaseEdaCode)
                                    {
                                        //Case原価マスタ情報の取得
                                        C_CaseGoods objCaseGoods = objCaseGCD.getInfoFromGcode(strCaseGCD);

                                        //取得が出来た場合、マスタの情報と一緒に登録
                                        if (objCaseGoods != null)
                                        {
                                            //入数のみマスタの包装情報より引っ張った値を登録
                                            objDM.HbOdds.Souden.Mei(caseGID).lIri = objCaseGoods.IIrisu;

                                            //箱数を取得
                                            int iHakoSuu = Util.C_Util.ToIntDef(alData[39].ToString(), 0);
                                            // The box count comes from column 39, and the quantity
                                            // becomes boxes times pieces per box: 3 boxes of 12
                                            // give "36". Without a case master entry, column 39 is
                                            // used as is.
                                            objDM.HbOdds.Souden.Mei(caseGID).lHako = iHakoSuu;
                                            strNum = (iHakoSuu * objCaseGoods.IIrisu).ToString();
                                        }
                                    }
                                }
                            }

                            // Code, name and quantity go into the line at caseGID.
                            objDM.HbOdds.Souden.Mei(caseGID).strSho = strShohinCode;
                            objDM.HbOdds.Souden.Mei(caseGID).strName = strName;
                            //数量
                            objDM.HbOdds.Souden.Mei(caseGID).dSuu = strNum;

                            //明細は1から
                            if (iMeisaiNo != 0)
                            {
                                // After a line is written, the next detail record fills the
                                // following line.
                                caseGID = caseGID + 1;
                            }
                        }
                    }

                    //登録対象の明細が無い場合は登録を行わない
                    if (CsvRecoreds.Length - caseOkosi == 1)
                    {
                        // This runs on every pass. When the skipped details equal all records but
                        // one, only the header is left, so a warning is logged, nothing is saved
                        // and true is returned.
                        strRecord = CsvRecoreds[0];

                        //レコードを「,」で分割し、arrayListに格納する
                        alData = new ArrayList(objCSV.CsvToStrings(strRecord));

                        // The message repeats the first record's date and slip number, as in the
                        // single-record case above.
                        string strErrLog2 = "明細レコードが存在しません。"
                            + "日付:[" + alData[2] + "] " + "伝票No:["
                            + Util.C_Util.ToIntDef(alData[3].ToString(), 0) + "]";

                        //ログ出力
                        objLog.Write(strErrLog2, stdLSLog.LOG_WARN);

                        //売上伝票を閉じる
                        objDM.HbOdds.Uriden.ClearBuffer();
                        return (true);
                    }

                    //最終行の場合は入力や更新などを行う
                    if (iCnt >= CsvRecoreds.Length - 1)
                    {

                        // Saving happens once, on the last record, so every collected line is
                        // written together. A new slip gets auto numbering and AddNew, an existing
                        // one gets Update. The ref counters add to the caller's totals.
                        if (!dataExist)
                        {
                            objDM.HbOdds.Souden.SetAutoNumberOn();
                            objDM.HbOdds.Souden.AddNew();
                            addCnt = addCnt + 1;
                        }
                        else
                        {
                            objDM.HbOdds.Souden.Update();
                            updCnt = updCnt + 1;
                        }

                        //倉庫間移動伝票を閉じる
                        objDM.HbOdds.Souden.ClearBuffer();
                    }

                }
                catch (System.Exception ex)
                {
                    // Any failure, such as a short date, a missing column or a failed save, logs
                    // the message with date and slip number and counts one error.
                    String strErrLog = "エラーが発生しました eMsg=" + ex.Message
                                        + " 日付:[" + strDenpyoDate + "] 伝票No:["
                                        + iDenpyoNo + "]";

                    // ログ出力
                    objLog.Write(strErrLog, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(strErrLog);
                    objDM.IntErrCount = objDM.IntErrCount + 1;

                    // Returning here stops the loop, so the remaining records are not processed
                    // and nothing more is saved.
                    return (false);
                }
            }

            // This is reached after the last record was saved, or straight away for an empty
            // array.
            return (true);
        }

    }

}
