/*
 * Converts one purchase slip, given as CSV records with the header record (kind 0) expected first
 * and detail lines after it, into the Shiden slip buffer held by the shared C_DataManager, then
 * adds or updates that slip. The header record builds a slip key from store, date and slip number
 * and looks it up in the configured dummy field. That lookup decides between updating an existing
 * slip and adding a new one, and the header also sets department, warehouse and slip type. Detail
 * records fill line i with kind, amount, tax class and warehouse, every record then passes through
 * the C_DBCDHS_Sii_Rec column mapping, and the slip is written only after the last record. Errors
 * are logged, appended to EList, counted in IntErrCount and end the conversion with false.
 */
namespace HSConv
{
  using System;
  using System.Collections;
  using Microsoft.CSharp.RuntimeBinder;
  /// <summary>
  /// 仕入データ抽出クラス
  /// </summary>
  class C_Jnl_Shiire
  {
    # region 私有变量

    /// <summary>
    /// Shared singletons: objDM holds the settings, the error list and count, and the Shiden slip
    /// buffer that every step below writes into, so buffer contents carry over between records
    /// until ClearBuffer is called.
    /// </summary>
    C_DataManager objDM = C_DataManager.Instance;
    C_LogOutPut objLog = C_LogOutPut.Instance;
    C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;
    C_DBCDHS_Sii_RecManager objDBCHS = C_DBCDHS_Sii_RecManager.Instance;
    C_ChgMemManager objMemChg = C_ChgMemManager.Instance;
    C_CaseGoodsManager objCaseGCD = C_CaseGoodsManager.Instance;
    C_TaxRate taxRate = new C_TaxRate();
    C_CsvUtil objCSV = new C_CsvUtil();

    /// <summary>
    /// Set by the header record's lookup (true when an existing slip was loaded) and read when the
    /// last record is processed to choose Update over AddNew; reset at the start of each call.
    /// </summary>
    private bool dataExist = true;

    # endregion

    /// <summary>
    /// 指定仕入データをBCから変換する
    /// </summary>
    /// <param name="CsvRecoreds">仕入データのCSVレコード</param>
    /// <returns>正常終了時は true、エラー時は false</returns>
    public bool ShiireDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
    {
      C_AccShiireJnl objAccShiireJnl = null;

      string strIn = "";
      int iDenNo = 0;
      int iDenKbn = 0;
      int iTenno = 0;
      int iTenpo = 0;

      int iBmn = 0;
      int iBmnPos = -1;

      string strTenpo = "";
      string strDenNo = "";
      string strDenKbn = "";
      string strBarc = "";

      string strOteMei = "";

      string strTKey = "";

      string strZeiFhsonota = "";
      int iWhsonota = 0;
      string strWsonmei = "";
      string strBsonmei = "";
      string strDoukoWNo;

      string strYear, strMonth, strDay;
      string strUriageNo = "";
      string strLno = "";
      string strCalcuDate = "";
      string strCalcuDay = "";
      string strBkYmj = "";
      string strCmpNo = "";

      string strBmnCheck;
      string strSoukoCheck;

      dataExist = true;

      // A slip made of a single record has no detail lines: a warning with the date (column 2) and
      // slip number (column 3) is logged, the buffer is cleared and true is returned without
      // adding or updating anything.
      if (CsvRecoreds.Length == 1)
      {
        string strTmpCsv = CsvRecoreds[0];

        var StringList = new ArrayList(objCSV.CsvToStrings(strTmpCsv));

        string sLogMsg = "明細レコードが存在しません。" 
                         + "日付:[" + StringList[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(StringList[3].ToString(), 0) + "]";
        objLog.Write(sLogMsg, stdLSLog.LOG_WARN);
        objDM.HbOdds.Shiden.ClearBuffer();
        return true;
      }


      for (int i = 0; i < CsvRecoreds.Length; i++)
      {
        try
        {

          string strTmpCsv = CsvRecoreds[i];

          var StringList = new ArrayList(objCSV.CsvToStrings(strTmpCsv));

          //レコード区分の取得
          iDenNo = Util.C_Util.ToIntDef(StringList[3].ToString(), 0);
          // Column 3 is the slip number and column 4 the record kind; kind 0 marks the header, any
          // other value a detail line. Both are zero-padded to four digits, so 7 becomes "0007".
          strDenNo = string.Format("{0:D4}", iDenNo);
          iDenKbn = Util.C_Util.ToIntDef(StringList[4].ToString(), 0);
          strDenKbn = string.Format("{0:D4}", iDenKbn);

          strOteMei = StringList[12] as string;

          if (iDenKbn == 0)
          {
            // strIn is set only from the header, so detail records reuse the header's date; a
            // detail record reached before any header leaves strIn empty, and the Substring calls
            // below then throw into the outer catch.
            strIn = StringList[2] as string;
            strCalcuDate = StringList[59] as string;
            if (strCalcuDate != "" &&  objDM.IniSDenpyouDaySet)
            {
              // When enabled, the yyyyMMdd value in column 59 is rewritten as yyyy-MM-dd; only if
              // that is a valid date does it replace column 2, so the column mapping below also
              // sees it, otherwise the column 2 date is kept.
              strCalcuDay = strCalcuDate.Substring(0,4) + "-" + strCalcuDate.Substring(4, 2) + "-" + strCalcuDate.Substring(6, 2);
              strIn = strCalcuDay;
              if (Util.C_Util.IsDate(strCalcuDay))
              {
                strIn = strCalcuDay;                 

                StringList[2] = strIn;
              }
              else
              {
                strIn = StringList[2] as string;                 
              }
            }
          }

          // Fixed positions assume a yyyy-MM-dd style string: characters 0–3, 5–6 and 8–9.
          strYear  = strIn.Substring(0, 4);
          strMonth = strIn.Substring(5, 2);
          strDay   = strIn.Substring(8, 2);

          strTenpo = StringList[1] as string;
          strTKey = StringList[13] as string;
          iTenno = Util.C_Util.ToIntDef(StringList[8].ToString(), 0);
          iTenpo = Util.C_Util.ToIntDef(StringList[9].ToString(), 0);
          // The barcode column comes from the "strSho" mapping entry when IniMasterDirection is 0,
          // otherwise column 27, 28 or 30 by IniRegisterCode; any other code keeps the previous
          // value.
          if (objDM.IniMasterDirection == 0)
          {
            C_DBCDHS_Sii_Rec objHS = objDBCHS.getInfoFromProp("strSho");
            strBarc = StringList[objHS.Bcno] as string;
          }
          else
          {
            switch (objDM.IniRegisterCode)
            {
              case 0:
                strBarc = StringList[27] as string;
                break;
              case 1:
                strBarc = StringList[28] as string;
                break;
              case 2:
                strBarc = StringList[30] as string;
                break;
            }
          }
          //自店税込有無
          strZeiFhsonota = StringList[49] as string;

          iWhsonota = Util.C_Util.ToIntDef(StringList[52].ToString(), 0);
          strWsonmei = StringList[65] as string;
          strBsonmei = StringList[66] as string;

          strDoukoWNo = StringList[76] as string;

          //店舗Visor利用設定を追加
          if (!objDM.IniTenpoVisorUse)
          {
            // Slip key: store code (the current store, or column 1 padded to four digits) followed
            // by yyMMdd and the four-digit slip number; store "12" with slip 7 gives "0012" +
            // yyMMdd + "0007".
            strUriageNo = objDM.StrCurTenpo + strYear.Substring(2, 2) + strMonth + strDay + strDenNo;

          }
          else
          {
            strUriageNo = strTenpo.PadLeft(4, '0') + strYear.Substring(2, 2) + strMonth + strDay + strDenNo;
          }

          if (iDenKbn == 0)
          {
            dataExist = true;
            try
            {
              // Buffer and search conditions are cleared first so a previous slip's values do not
              // leak into this one.
              objDM.HbOdds.Shiden.ClearBuffer();

              objDM.HbOdds.Shiden.ClearJoken();

              strBkYmj = "";
              strCmpNo = strUriageNo;

              // IniBCDenNo picks the dummy field that stores the slip key (1–5 text buffers, 6 the
              // numeric dDumKg); the first slip matching the key is fetched and that field read
              // back. For 6 both sides are compared as numbers turned back into strings, so
              // leading zeros drop out.
              switch (objDM.IniBCDenNo)
              {
                case 1:
                  objDM.HbOdds.Shiden.SetJokenDumBuf(strUriageNo, 1);
                  objDM.HbOdds.Shiden.GetFirst();
                  strBkYmj = objDM.HbOdds.Shiden.strDumBuf;
                  break;

                case 2:
                  objDM.HbOdds.Shiden.SetJokenDumBuf2(strUriageNo, 1);
                  objDM.HbOdds.Shiden.GetFirst();
                  strBkYmj = objDM.HbOdds.Shiden.strDumBuf2;
                  break;
                case 3:
                  objDM.HbOdds.Shiden.SetJokenDumBuf3(strUriageNo, 1);
                  objDM.HbOdds.Shiden.GetFirst();
                  strBkYmj = objDM.HbOdds.Shiden.strDumBuf3;
                  break;
                case 4:
                  objDM.HbOdds.Shiden.SetJokenDumBuf4(strUriageNo, 1);
                  objDM.HbOdds.Shiden.GetFirst();
                  strBkYmj = objDM.HbOdds.Shiden.strDumBuf4;
                  break;
                case 5:
                  objDM.HbOdds.Shiden.SetJokenDumBuf5(strUriageNo, 1);
                  objDM.HbOdds.Shiden.GetFirst();
                  strBkYmj = objDM.HbOdds.Shiden.strDumBuf5;
                  break;
                case 6:
                  objDM.HbOdds.Shiden.SetJokenDumKg(strUriageNo, strUriageNo);
                  objDM.HbOdds.Shiden.GetFirst();
                  double dDumKg = objDM.HbOdds.Shiden.dDumKg;
                  strBkYmj = dDumKg.ToString();
                  strCmpNo = Util.C_Util.ToDoubleDef(strCmpNo, 0).ToString();
                  break;

              }

              // A mismatch, including any IniBCDenNo outside 1–6 where strBkYmj stays empty, means
              // the configured field does not hold the key and the whole conversion fails. If the
              // lookup throws instead, the catch below marks the slip as new.
              if (strCmpNo != strBkYmj.Trim())
              {
                string sLogMsg = "データ種別に対応する設定が不正です。"
                              + " 日付:[" + strIn + "] 伝票No:[" + iDenNo + "] BCDenNo:[" + objDM.IniBCDenNo + "]";
                objLog.Write(sLogMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(sLogMsg);
                objDM.IntErrCount += 1;
                return false;
              }

              // The found slip's line number and the date reload the full existing slip into the
              // buffer for updating.
              int iLno;
              iLno = objDM.HbOdds.Shiden.lNo;
              strLno = iLno.ToString();
              objDM.HbOdds.Shiden.ClearBuffer();

              objDM.HbOdds.Shiden.ClearJoken();

              objDM.HbOdds.Shiden.GetData(strIn, iLno);


              dataExist = true;
            }
            catch (Exception ex)
            {
              // Any failure in the lookup is treated as no existing slip: the buffer is cleared,
              // the slip date is set just below, and dataExist false leads to AddNew at the end.
              Console.WriteLine(ex.Message);
              objDM.HbOdds.Shiden.ClearBuffer();
              dataExist = false;
            }
           
            if (!dataExist) 
            {
              objDM.HbOdds.Shiden.dateDenDate = strIn;
            }

            // Column 8 value 2 or 71 sets slip type "11" and 3 sets "12"; other values keep what
            // the buffer holds.
            if (iTenno == 2 || iTenno == 71)
            {
              objDM.HbOdds.Shiden.lDshu = "11";
            }
            else if (iTenno == 3)
            {
              objDM.HbOdds.Shiden.lDshu = "12";
            }
            

            objDM.HbOdds.Shiden.SetTokShiInfo(strOteMei);
            
            
            iBmn = 0;

            // The department mapped from the store is required; its position (1–5) chooses which
            // lBmn field receives it, and any other position sets none. iBmn is kept for the
            // detail lines' tax-rate lookup.
            strBmnCheck = objBmnChg.getBmnFromTenpo(strTenpo);
            if (strBmnCheck == "")
            {
              string sLogMsg = "変換先の部門コードが存在しません" 
                               + " 店舗コード:[" + strTenpo + "] 日付:[" + strIn + "] 伝票No:[" + strDenNo + "]";
              objLog.Write(sLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(sLogMsg);
              objDM.IntErrCount += 1;
              return false;
            }
            
            iBmn = Util.C_Util.ToIntDef(strBmnCheck, 0);

            iBmnPos = Util.C_Util.ToIntDef(objBmnChg.getBmnPosFromTenpo(strTenpo), -1);
            switch (iBmnPos)
            {
              case 1:
                objDM.HbOdds.Shiden.lBmn1 = iBmn;
                break;
              case 2:
                objDM.HbOdds.Shiden.lBmn2 = iBmn;
                break;
              case 3:
                objDM.HbOdds.Shiden.lBmn3 = iBmn;
                break;
              case 4:
                objDM.HbOdds.Shiden.lBmn4 = iBmn;
                break;
              case 5:
                objDM.HbOdds.Shiden.lBmn5 = iBmn;
                break;

        
            }


            // The warehouse mapped from the store is required as well; an empty result aborts the
            // conversion.
            strSoukoCheck = objBmnChg.getSoukoFromTenpo(strTenpo);
            if (strSoukoCheck == "")
            {
              string sLogMsg = "変換先の倉庫コードが存在しません" 
                              + " 店舗コード:[" + strTenpo + "] 日付:[" + strIn + "] 伝票No:[" + strDenNo + "]";
              objLog.Write(sLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(sLogMsg);
              objDM.IntErrCount += 1;
              return false;
            }
            objDM.HbOdds.Shiden.lSouko = strSoukoCheck;   

            // The slip key is written into the same dummy field used for the lookup, so a later
            // run of the same slip finds and updates it.
            switch (objDM.IniBCDenNo)
            {
              case 1:
                objDM.HbOdds.Shiden.strDumBuf = strUriageNo;
                break;
              case 2:
                objDM.HbOdds.Shiden.strDumBuf2 = strUriageNo;
                break;
              case 3:
                objDM.HbOdds.Shiden.strDumBuf3 = strUriageNo;
                break;
              case 4:
                objDM.HbOdds.Shiden.strDumBuf4 = strUriageNo;
                break;
              case 5:
                objDM.HbOdds.Shiden.strDumBuf5 = strUriageNo;
                break;
              case 6:
                objDM.HbOdds.Shiden.dDumKg = strUriageNo;
                break;
            }


          }
          else //明細
          {
            // Detail data goes into Mei(i), indexed by the record's position in CsvRecoreds;
            // column 9 value 3 gives line kind "2", anything else "1".
            if (iTenpo == 3)
            {
              objDM.HbOdds.Shiden.Mei(i).lMshu = "2";
            }
            else
            {
              objDM.HbOdds.Shiden.Mei(i).lMshu = "1";
            }

            int iAmt = 0;

            if (strZeiFhsonota == "0")
            {
              iAmt = Util.C_Util.ToIntDef(strWsonmei, 0);
            }
            else if (strZeiFhsonota == "1")
            {
              iAmt = Util.C_Util.ToIntDef(strBsonmei, 0);
            }
            objDM.HbOdds.Shiden.Mei(i).cySkg = iAmt;

            string szei = "0";

            if (strZeiFhsonota == "0")
            {
              szei = "2";
            }
            else if (strZeiFhsonota == "1")
            {
              szei = "1";
            }
            objDM.HbOdds.Shiden.Mei(i).lZeiKbn = szei;

            // Tax-rate index comes from the slip date, the header's department and column 118,
            // unless the tax flag is "2", which keeps index "0".
            string strZeiKb = "0";

            if (strZeiFhsonota != "2")
            {
              strZeiKb = taxRate.GetTaxIdx(strIn, iBmn, StringList[118] as string);
            }
            objDM.HbOdds.Shiden.Mei(i).ChangeZeiRitsu(strZeiKb);

            // The warehouse is looked up again for each detail line and, as for the header, a
            // missing one aborts.
            strSoukoCheck = objBmnChg.getSoukoFromTenpo(strTenpo);
            if (strSoukoCheck == "")
            {
              string sLogMsg = "変換先の倉庫コードが存在しません" 
                              +" 店舗コード:[" + strTenpo + "] 日付:[" + strIn + "] 伝票No:[" + strDenNo + "]";
              objLog.Write(sLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(sLogMsg);
              objDM.IntErrCount += 1;
              return false;
            }
            objDM.HbOdds.Shiden.Mei(i).lSouko = strSoukoCheck;            
            
          }



          // Case goods: when the last three characters of the goods code (column 24) equal
          // IniCaseEdaCode and a case record exists, the box count from column 39 is stored and
          // column 39 becomes boxes times pieces per case (5 × 12 = 60) before the mapping loop
          // reads it.
          if (objDM.IniUseCase)
          {
            string strTmpGcd = StringList[24].ToString();

            if (strTmpGcd.Length >= 3)
            {
              string strTmp = strTmpGcd.Substring(strTmpGcd.Length - 3, 3);
              if (strTmp == objDM.IniCaseEdaCode)
              {
                C_CaseGoods objCase = objCaseGCD.getInfoFromGcode(strTmpGcd);
                if (objCase != null)
                {
                  objDM.HbOdds.Shiden.Mei(i).lIri = objCase.IIrisu;
                  int iHako = Util.C_Util.ToIntDef(StringList[39].ToString(), 0);
                  objDM.HbOdds.Shiden.Mei(i).lHako = iHako;
                  StringList[39] = (iHako * objCase.IIrisu).ToString();
                }
              }
            }
          }


          // Column mapping: j is the CSV column, and each of its k targets, unless Sgno is 1,
          // receives the non-empty value; targets with Detail "1" are filled only from detail
          // records at line i, the rest only from the header.
          objAccShiireJnl = new C_AccShiireJnl();

          string temp = "";

          for (int j = 0; j < objDBCHS.getCount(); j++)
          {
            for (int k = 0; k < objDBCHS.getInfo(j).Hscount; k++ )
            {
              if (objDBCHS.getInfo(j).Sgno(k) != 1)
              {
                if (j < StringList.Count)
                {
                  temp = StringList[j] as string;

                  if (temp != "" && temp != null)
                  {
                    if (objDBCHS.getInfo(j).Detail(k) != "1" ) 
                    {
                      if (iDenKbn == 0)
                      {
                        objAccShiireJnl.setShiireDenpyo(objDBCHS.getInfo(j).Name(k), temp, objDBCHS.getInfo(j).Type(k));
                      }
                    }
                    else
                    {
                      
                      if (iDenKbn != 0)
                      {
                        objAccShiireJnl.setShiireMeisai(objDBCHS.getInfo(j).Name(k), temp, objDBCHS.getInfo(j).Type(k), i);
                      }
                    
                    }
                  }
                }
              }
            }
          }

          objAccShiireJnl = null;

          // The slip is saved once, on the last record: a new slip gets automatic numbering and
          // AddNew, an existing one Update, and the matching counter is increased.
          if (i == (CsvRecoreds.Length - 1))
          {
            if (!dataExist)
            {
              objDM.HbOdds.Shiden.SetAutoNumberOn();
              objDM.HbOdds.Shiden.AddNew();
              addCnt += 1;
            }
            else
            {
              objDM.HbOdds.Shiden.Update();
              updCnt += 1;
            }

            objDM.HbOdds.Shiden.ClearBuffer();
          }
        }
        catch (Exception ex)
        {

          // Any exception while processing a record is logged with the date and slip number,
          // counted, and ends the conversion with false; records after it are not processed.
          string sLogMsg = "エラーが発生しました" 
                          + " eMsg=" + ex.Message
                          + " 日付:[" + strIn + "] 伝票No:[" + iDenNo + "]";
          objLog.Write(sLogMsg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(sLogMsg);
          objDM.IntErrCount += 1;
          return false;
        }
      }
      // Clears the buffer so the next call starts empty.
      objDM.HbOdds.Shiden.ClearBuffer();
      return true;
    }
  }
}
