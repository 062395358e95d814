/*
 * Converts one sales slip into a sales-slip record in the Uriden buffer of the shared data
 * manager, then adds or updates that record. The slip arrives as CSV records: a header row
 * followed by detail rows. UriageDenpyoBCtoHS parses each record. From the row whose row number is
 * 0 it fills the header fields: slip kind, customer, department, warehouse and a composite slip
 * key. From the other rows it fills line fields, then copies the remaining CSV columns through the
 * column-mapping manager. Header and lines share one buffer across the loop, so the header must
 * come first and the write happens after the last record. Failures are logged, added to the error
 * list and counted, and the method returns false.
 */
using System;
using System.Data;
using System.Collections;
using HSConv;

namespace HSConv
{
	/// <summary>
	/// Holds singleton managers for data, logging and code conversion, plus a CSV parser and a
	/// tax-rate helper.
	/// </summary>
	class C_Jnl_Uriage
	{
		private C_DataManager objDM = C_DataManager.Instance;
		private C_LogOutPut objLog = C_LogOutPut.Instance;
		private C_BmnChgManager objBmnChg = C_BmnChgManager.Instance;
		private C_ChgMemManager objMemChg = C_ChgMemManager.Instance;
		private C_ChgTokuiManager objTokChg = C_ChgTokuiManager.Instance;
		private C_CsvUtil objCSV = new C_CsvUtil();
		private C_DBCDHS_Uri_RecManager objDBCHS = C_DBCDHS_Uri_RecManager.Instance;
		/// <summary>
		/// Reset to true at the start of each call and set by the header lookup. It is false when
		/// the lookup throws, and then the final step adds a new record instead of updating.
		/// </summary>
		private bool dataExist = true;
		private C_CaseGoodsManager objCaseGCD = C_CaseGoodsManager.Instance;
		private C_TaxRate taxRate = new C_TaxRate();

		public C_Jnl_Uriage()
		{
		}

		/// <summary>
		/// Returns true when the slip is saved, or when it has no usable detail rows (only a
		/// warning is logged). Returns false on any lookup, conversion or runtime error. addCnt or
		/// updCnt rises by one when the slip is written, so callers can total them over many slips.
		/// </summary>
		public Boolean UriageDenpyoBCtoHS(string[] CsvRecoreds, ref int addCnt, ref int updCnt)
		{
			ArrayList csv_Array;
			string strCSV;

			string strMsg;

			int intSeqNo = 0;
			int intRowMei = 0;

			int intKei = 0;

			string strdateY = "";
			string strdateM = "";
			string strdateD = "";

			int intBmnNo = 0;

			string strConDenNo = "";
			string strDenNo = "";
			
			string strCode = "";			//店舗コード
			string strSyouhinCode = "";
			
			string strTokuiShoCode = "";
			string strTantoCode = "";
			
			int intRowDB = 0;

			string outstrRecType = "";
			string strGenTanka = "";
			string strUriKin = "";
			string strSuryo = "";
			
			string strZeiKubunCode = "";
			string strSyohiZeiRate = "";
			
			string strSoukouCode = "";
			
			// One-based index of the next detail line in the buffer. It advances only for detail
			// rows that are actually written.
			int intMeisaiGyo = 1;

			int intSeqNo1 = 0;

			string strSyouhizeiTaisyouKbn = "";

			string strZEIRITSU = "";
			string strZEITEKIYOUB = "";
			int intZEITekiyouCNT = 0;
			
			string strZEISOTO = "";
			string strZEIUTI = "";
			
			string strtmpsyu = "";

			string strMenzei1 = "";
			string strMenzei2 = "";
			string strMenzeiNm = "";

			string strIkkatudenpyou = "";

			// Counts detail rows skipped from output, so that a slip left with nothing but its
			// header can be detected.
			int intMeisaiRecCnt = 0;

			bool bflag = true;

			dataExist = true;

			// A lone record is reported as a slip with no details, and the buffer is cleared
			// without writing.
			if (CsvRecoreds.Length == 1)
			{
				strCSV = CsvRecoreds[0];
				csv_Array = new ArrayList(objCSV.CsvToStrings(strCSV));

                strMsg = "明細レコードが存在しません。日付:[" + csv_Array[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(csv_Array[3].ToString(), 0) + "]";
				objLog.Write(strMsg, stdLSLog.LOG_WARN);
				
				objDM.HbOdds.Uriden.ClearBuffer();
				
				return true;
			}
			
			for (int cuCount = 0; cuCount < CsvRecoreds.Length; cuCount++)
			{
				try
				{

				bflag = true;
				// Reset for every record, so the record-type decision below is made afresh for
				// each detail row.
				outstrRecType = "";
				
				strCSV = CsvRecoreds[cuCount];
				csv_Array = new ArrayList(objCSV.CsvToStrings(strCSV));

				strIkkatudenpyou = csv_Array[2] as string;
	
				// Column 2 is read as a fixed-width date: year at characters 0-3, month at 5-6 and
				// day at 8-9. A shorter value makes Substring throw, which the outer catch reports
				// as an error.
				strdateY = strIkkatudenpyou.Substring(0, 4);
				strdateM = strIkkatudenpyou.Substring(5, 2);
				strdateD = strIkkatudenpyou.Substring(8, 2);

				strCode = csv_Array[1] as string;

				//伝票Noの取得
				intSeqNo = Util.C_Util.ToIntDef(csv_Array[3].ToString(), 0);

				// Pads the slip number to four digits, so 7 becomes "0007". A number of five or
				// more digits stays as it is and lengthens the composite key.
				strDenNo = string.Format("{0:D4}", intSeqNo);
				
				intRowMei = Util.C_Util.ToIntDef(csv_Array[4].ToString(), 0);

				intKei = Util.C_Util.ToIntDef(csv_Array[9].ToString(), 0);

				strTokuiShoCode = csv_Array[12] as string;

				strTantoCode = csv_Array[11] as string;

				//商品コード
				if(objDM.IniMasterDirection == 0)
				{
					// With master direction 0, the product-code column comes from the mapping
					// entry registered under "strSho". Otherwise IniRegisterCode 0-3 picks column
					// 27, 28, 30 or 29. A missing entry or any other code value leaves the product
					// code from the previous record.
					C_DBCDHS_Uri_Rec objhs;
					objhs= objDBCHS.getInfoFromProp("strSho");
					if(objhs != null)
					{
						strSyouhinCode = csv_Array[objhs.Bcno] as string;
					}
				}
				else
				{
					switch(objDM.IniRegisterCode) {
						case 0: strSyouhinCode = csv_Array[27] as string; break;
						case 1: strSyouhinCode = csv_Array[28] as string; break;
						case 2: strSyouhinCode = csv_Array[30] as string; break;
						case 3: strSyouhinCode = csv_Array[29] as string; break;
					}
				}

				strUriKin = csv_Array[38] as string; 
				strSuryo = csv_Array[39] as string; 
				strGenTanka = csv_Array[48] as string; 
				strSyohiZeiRate = csv_Array[49] as string;

				intZEITekiyouCNT = Util.C_Util.ToIntDef(csv_Array[52].ToString(), 0);

				strZEISOTO = csv_Array[65] as string;
				strZEIUTI = csv_Array[66] as string;

				strZeiKubunCode = csv_Array[76] as string;

				strMenzei1 = csv_Array[71] as string;
				strMenzei2 = csv_Array[72] as string;
				strMenzeiNm = csv_Array[59] as string;
				
				// Column 118 holds an explicit tax rate only in longer records. When it is absent
				// or empty, the rate is looked up from the slip date and the first three
				// characters of column 24, or with -1 when column 24 is empty.
				strZEIRITSU = "";
				if(csv_Array.Count > 118)
				{
					strZEIRITSU = csv_Array[118] as string;
				}

				if(strZEIRITSU == "")
				{
					strZEITEKIYOUB = csv_Array[24] as string;
					if(strZEITEKIYOUB != "")
						strZEIRITSU = taxRate.GetZeiritsu(strIkkatudenpyou,Util.C_Util.ToIntDef(strZEITEKIYOUB.Substring(0,3),-1));
					else
						strZEIRITSU = taxRate.GetZeiritsu(strIkkatudenpyou,-1);
				}
				
				strSyouhizeiTaisyouKbn = "";
				// With tax-free slip division on, tax category 0 adds the suffix "0" and
				// categories 1 and 2 add "2" to the slip key. Taxed and tax-free parts of one
				// register slip therefore get different keys. Any other category adds nothing.
				if(objDM.IniTaxFreeSlipDiv)
				{
					if(strZeiKubunCode == "0") strSyouhizeiTaisyouKbn = "0";
					if(strZeiKubunCode == "1") strSyouhizeiTaisyouKbn = "2";
					if(strZeiKubunCode == "2") strSyouhizeiTaisyouKbn = "2";
				}
				
				// The key is the store code, two-digit year, month, day, four-digit slip number
				// and tax suffix. For example, with the store code taken from the CSV, store 12,
				// slip 7 and suffix "2" give "0012" + yy + MM + dd + "0007" + "2".
				if(!objDM.IniTenpoVisorUse)
				{
					strConDenNo =
					objDM.StrCurTenpo + strdateY.Substring(2, 2) + strdateM + strdateD + strDenNo+strSyouhizeiTaisyouKbn;
				}
				else
				{
					strConDenNo =
						strCode.PadLeft(4, '0') + strdateY.Substring(2, 2) + strdateM + strdateD + strDenNo+strSyouhizeiTaisyouKbn;
				}
				
				//伝票ヘッダ
				if (intRowMei == 0)
				{
					try{
						objDM.HbOdds.Uriden.ClearBuffer();
						
						objDM.HbOdds.Uriden.ClearJoken();
							
						string strSyouhin2 = "";
						string strSyouhin = strConDenNo;
						// Looks up an existing slip by the dummy field selected by IniBCDenNo:
						// five text buffers, or for 6 a numeric field. Any exception from the
						// lookup is handled by the catch below as a new slip.
						switch(objDM.IniBCDenNo)
						{
								case 1:
									objDM.HbOdds.Uriden.SetJokenDumBuf(strConDenNo,1);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									strSyouhin2 = objDM.HbOdds.Uriden.strDumBuf;
	
									break;
									
								case 2:
									objDM.HbOdds.Uriden.SetJokenDumBuf2(strConDenNo,1);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									strSyouhin2 = objDM.HbOdds.Uriden.strDumBuf2;
	
									break;
									
								case 3:
									objDM.HbOdds.Uriden.SetJokenDumBuf3(strConDenNo,1);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									strSyouhin2 = objDM.HbOdds.Uriden.strDumBuf3;
	
									break;
									
								case 4:
									objDM.HbOdds.Uriden.SetJokenDumBuf4(strConDenNo,1);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									strSyouhin2 = objDM.HbOdds.Uriden.strDumBuf4;
	
									break;
									
								case 5:
									objDM.HbOdds.Uriden.SetJokenDumBuf5(strConDenNo,1);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									strSyouhin2 = objDM.HbOdds.Uriden.strDumBuf5;
	
									break;
									
								case 6:
									objDM.HbOdds.Uriden.SetJokenDumKg(strConDenNo,strConDenNo);
									
									objDM.HbOdds.Uriden.GetFirst();
									
									double dDumKg = objDM.HbOdds.Uriden.dDumKg;
									strSyouhin2 = dDumKg.ToString();
	
									// For the numeric field, both sides go through
									// double.ToString, so leading zeros in the key (as in "0012…")
									// do not cause a mismatch.
									strSyouhin = Util.C_Util.ToDoubleDef(strSyouhin,0).ToString();
	
									break;
									
						}

						// A found record whose key differs from the composite key is treated as a
						// setting error and aborts the slip. An IniBCDenNo outside 1-6 leaves
						// strSyouhin2 empty, so it always ends here.
						if(strSyouhin != strSyouhin2.Trim())
						{
							strMsg = "データ種別に対応する設定が不正です。 日付:[" + strIkkatudenpyou + "] 伝票No:[" + intSeqNo  + "] BCDenNo:[" + objDM.IniBCDenNo + "]";
							objLog.Write(strMsg, stdLSLog.LOG_ERROR);
							objDM.EList.Add(strMsg);
							objDM.IntErrCount++;
							return false;
						}
	
	
						// Clears the search conditions and reloads the full slip by date and the
						// matched lNo, so the buffer holds the existing header and lines to
						// update.
						intSeqNo1 = objDM.HbOdds.Uriden.lNo;
	
						objDM.HbOdds.Uriden.ClearBuffer();
	
						objDM.HbOdds.Uriden.ClearJoken();
						
						objDM.HbOdds.Uriden.GetData(strIkkatudenpyou,intSeqNo1);
	
						dataExist = true;
					}
					catch(Exception eMsg)
					{
						Console.WriteLine(eMsg.Message);

						objDM.HbOdds.Uriden.ClearBuffer();
						
						dataExist = false;
					}
					
					// A new slip gets only its date here; the other header fields below are filled
					// for both new and existing slips.
					if (!dataExist) 
					{
						//日付
						objDM.HbOdds.Uriden.dateDenDate = strIkkatudenpyou;
					}
					
				
				

					//伝票区分
					switch (intZEITekiyouCNT) {
							
							// Payment codes from column 52 that are grouped below under the
							// credit, e-money, IniGinrenDenku and debit settings, plus code 2,
							// default to slip kind "51". Every other code defaults to "52".
							case 2:
							case 3:
							case 4:
							case 5:

							case 12:
							case 14:
							case 15:
							case 16:
							case 17:
							case 18:
							case 19:
							case 20:
							case 21:
							
							case 8:
							case 22:
							case 23:
							case 24:
								objDM.HbOdds.Uriden.lDshu = "51";break;
							default:
								objDM.HbOdds.Uriden.lDshu = "52";break;
					}

					// With IniHSUriageDenKu set to 1, code 6 also becomes "51".
					if(objDM.IniHSUriageDenKu == 1 )
					{
						if(intZEITekiyouCNT == 6)
						{
							objDM.HbOdds.Uriden.lDshu = "51";
						}
					}
					
					
					// A per-group setting overrides the kind only when it is exactly "51", "52" or
					// "59". An empty or other value keeps the default chosen above.
					switch (intZEITekiyouCNT) {
						case 3:
						case 4:
						case 5:
						case 12:
							if(objDM.IniCreditDenku != "")
							{
								if(objDM.IniCreditDenku == "51" || objDM.IniCreditDenku == "52"  || objDM.IniCreditDenku == "59"   )
								{
									objDM.HbOdds.Uriden.lDshu = objDM.IniCreditDenku;
								}
							}
							break;
						case 14:
						case 15:
						case 16:
						case 17:
							if(objDM.IniEMoneyDenku != "")
							{
								if(objDM.IniEMoneyDenku == "51" || objDM.IniEMoneyDenku == "52"  || objDM.IniEMoneyDenku == "59"  )
								{
									objDM.HbOdds.Uriden.lDshu = objDM.IniEMoneyDenku;
								}
							}
							break;
						case 18:
						case 19:
						case 20:
						case 21:
							if(objDM.IniGinrenDenku != "")
							{
								if(objDM.IniGinrenDenku == "51" || objDM.IniGinrenDenku == "52"  || objDM.IniGinrenDenku == "59" )
								{
									objDM.HbOdds.Uriden.lDshu = objDM.IniGinrenDenku;
								}
							}
							break;
						case 8:
						case 22:
						case 23:
						case 24:
							if(objDM.IniDebitDenku != "")
							{
								if(objDM.IniDebitDenku == "51" || objDM.IniDebitDenku == "52" || objDM.IniDebitDenku == "59" )
								{
									objDM.HbOdds.Uriden.lDshu = objDM.IniDebitDenku;
								}
							}
							break;
						default:
							if(objDM.IniCashDenku != "")
							{
								if(objDM.IniCashDenku == "51" || objDM.IniCashDenku == "52"  || objDM.IniCashDenku == "59" )
								{
									objDM.HbOdds.Uriden.lDshu = objDM.IniCashDenku;
								}
							}
							break;
					}
					
					//免税
					double decSyouhin1;
					double decSyouhin2;
					
					// Columns 71 and 72 are parsed as tax-free amounts, and values that fail to
					// parse count as 0. Any non-zero value marks the slip as tax-free.
					decSyouhin1 = 0;
					try
					{
						decSyouhin1 = Double.Parse(strMenzei1);
					}
					catch{
						decSyouhin1 = 0;
					}

					decSyouhin2 = 0;
					try
					{
						decSyouhin2 = Double.Parse(strMenzei2);
					}
					catch{
						decSyouhin2 = 0;
					}


					bool blF;
					if(decSyouhin1 == 0 && decSyouhin2 == 0)
					{
						blF = false;
					}
					else
					{
						blF = true;
					}
					
					
					// Customer code priority is: the tax-free member code for tax-free slips, then
					// a fixed code for all slips, then CSV column 12. An empty column 12 falls
					// back to the store's mapped member. A non-empty one is converted through the
					// customer table when IniMemCodeChg is on. An unmapped code aborts the slip.
					if(blF && objDM.IniTaxFreeMemCode != "")
					{
					//得意先コード
					strTokuiShoCode = objDM.IniTaxFreeMemCode;
					}
					else
					{
					if(objDM.IniHSAllMemCode != "")
					{
					//得意先コード
					strTokuiShoCode = objDM.IniHSAllMemCode;
					}
					else
					{
					strTokuiShoCode = csv_Array[12] as string;
					
					if(strTokuiShoCode == "")
					{
						strTokuiShoCode = objMemChg.getMemFromTenpo(strCode);
						
						if(strTokuiShoCode == "")
						{
							strMsg = "変換先の顧客コードが存在しません 店舗コード:[" + strCode + "] 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "]";
							objLog.Write(strMsg, stdLSLog.LOG_ERROR);
							objDM.EList.Add(strMsg);
							objDM.IntErrCount++;
							return false;
						}
					}
					else
					{
						if(objDM.IniMemCodeChg)
						{
							string strHsTokCode = objTokChg.getHsTokFromBCTok(strTokuiShoCode); 
							//得意先コード外部変換判定
							if(strHsTokCode == "")
							{
								strMsg = string.Format("得意先コードの変換ができませんでした。CODE：{0} ",strTokuiShoCode) + " 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "]";
								objLog.Write(strMsg, stdLSLog.LOG_ERROR);
								objDM.EList.Add(strMsg);
								objDM.IntErrCount++;
								return false;
							}
							strTokuiShoCode = strHsTokCode;
						}
					}
					}
					}
					
					// A throw from GetByCode is reported as the customer missing from the master.
					// The customer buffer is cleared in finally either way before SetTokShiInfo
					// fills the slip.
					if(strTokuiShoCode != "")
					{
						try{
							objDM.HbOdds.Tok.ClearBuffer();

							objDM.HbOdds.Tok.ClearJoken();
							objDM.HbOdds.Tok.GetByCode(strTokuiShoCode);
						}
						catch{
							strMsg = "得意先マスタに登録されていません 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "] 得意先コード:[" + strTokuiShoCode + "]";
							objLog.Write(strMsg, stdLSLog.LOG_ERROR);
							objDM.EList.Add(strMsg);
							objDM.IntErrCount++;
							return false;
						}
						finally{
							objDM.HbOdds.Tok.ClearBuffer();
						}
						
						objDM.HbOdds.Uriden.SetTokShiInfo(strTokuiShoCode);
					}

					//担当者
					objDM.HbOdds.Uriden.lTan = strTantoCode;
					
					objDM.HbOdds.Uriden.dateSei = strIkkatudenpyou;

					// Tax-free slips take their name from column 59 and get a fixed remark.
					if(blF)
					{
						objDM.HbOdds.Uriden.strNm2 = strMenzeiNm; 
						
						objDM.HbOdds.Uriden.strTek = "免税";
					}
					
					//部門
					intBmnNo = 0;

					// The department number comes from the store mapping. Its position 1-5 picks
					// which of the five department fields receives it; any other position sets
					// none of them.
					strtmpsyu = objBmnChg.getBmnFromTenpo(strCode);
					
					if(strtmpsyu == "")
					{
							strMsg = "変換先の部門コードが存在しません 店舗コード:[" + strCode + "] 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "]";
							objLog.Write(strMsg, stdLSLog.LOG_ERROR);
							objDM.EList.Add(strMsg);
							objDM.IntErrCount++;
							return false;
					}
					
					intBmnNo = Util.C_Util.ToIntDef(strtmpsyu,0);
					
					intRowDB = Util.C_Util.ToIntDef(objBmnChg.getBmnPosFromTenpo(strCode),-1);
					
					switch (intRowDB) {
						case 1:
							objDM.HbOdds.Uriden.lBmn1 = intBmnNo;
							break;
						case 2:
							objDM.HbOdds.Uriden.lBmn2 = intBmnNo;
							break;
						case 3:
							objDM.HbOdds.Uriden.lBmn3 = intBmnNo;
							break;
						case 4:
							objDM.HbOdds.Uriden.lBmn4 = intBmnNo;
							break;
						case 5:
							objDM.HbOdds.Uriden.lBmn5 = intBmnNo;
							break;
					}

					//倉庫コード
					strSoukouCode = objBmnChg.getSoukoFromTenpo(strCode);

					if(strSoukouCode == "")
					{
							strMsg = "変換先の倉庫コードが存在しません 店舗コード:[" + strCode + "] 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "]";
							objLog.Write(strMsg, stdLSLog.LOG_ERROR);
							objDM.EList.Add(strMsg);
							objDM.IntErrCount++;
							return false;
					}
					
					objDM.HbOdds.Uriden.lSouko = strSoukouCode;
					
					// Writes the composite key into the same dummy field used for the lookup, so
					// processing this slip again finds and updates it instead of adding another.
					switch (objDM.IniBCDenNo) {
						case 1:
							objDM.HbOdds.Uriden.strDumBuf = strConDenNo;break;
						case 2:
							objDM.HbOdds.Uriden.strDumBuf2 = strConDenNo;break;
						case 3:
							objDM.HbOdds.Uriden.strDumBuf3 = strConDenNo;break;
						case 4:
							objDM.HbOdds.Uriden.strDumBuf4 = strConDenNo;break;
						case 5:
							objDM.HbOdds.Uriden.strDumBuf5 = strConDenNo;break;
						case 6:
							objDM.HbOdds.Uriden.dDumKg = Util.C_Util.ToDoubleDef(strConDenNo,0);break;
						default:
							break;
					}
					
				}
				else
				{
					//明細
					if(strSyouhinCode == "" || strSyouhinCode.IndexOf("***SOTO") >= 0 || strSyouhinCode.IndexOf("***UCHI") >= 0)
					{
						// Rows with no product code, or with the ***SOTO or ***UCHI markers, are
						// not written as lines and are counted as skipped.
						bflag = false;
						intMeisaiRecCnt++;	//明細数をカウントアップ
					}

					// Discount, voucher and ticket markers are replaced by a configured product
					// code. The code depends on the marker (after-subtotal discount versus
					// before-subtotal for vouchers and tickets) and on column 49: "0" exclusive,
					// "1" inclusive, anything else non-taxable. Tax categories other than 0 and 1
					// use the tax-free codes instead. Column 25 gets a matching label ending with
					// the tax rate and "%".
					if(strSyouhinCode.IndexOf("***NEBIKI") >= 0 || strSyouhinCode.IndexOf("***SYOKEN") >= 0 || strSyouhinCode.IndexOf("***TICKET") >= 0)
					{
						string strCNM = "";
						string strCNM2 = "";
						if(strSyouhinCode.IndexOf("***NEBIKI") >= 0)
						{
							strCNM2 = "小計後値引 ";
						}
						else
						if(strSyouhinCode.IndexOf("***SYOKEN") >= 0 || strSyouhinCode.IndexOf("***TICKET") >= 0)
						{
							strCNM2 = "小計前値引 ";
						}
						
						if(strZeiKubunCode == "0" || strZeiKubunCode == "1")
						{
							if(strSyohiZeiRate == "0")
							{	
								if(strCNM2 == "小計後値引 ")
									strCNM = objDM.IniNebikiSoto;
								else
									strCNM = objDM.IniSyokenSoto;
						
								strCNM2 = "外税" + strCNM2;
							}
							else
							if(strSyohiZeiRate == "1")
							{
								if(strCNM2 == "小計後値引 ")
									strCNM = objDM.IniNebikiUchi;
								else
									strCNM = objDM.IniSyokenUchi;
								strCNM2 = "内税" + strCNM2;
							}
							else
							{
								if(strCNM2 == "小計後値引 ")
									strCNM = objDM.IniNebikiHi;
								else
									strCNM = objDM.IniSyokenHi;
								strCNM2 = "非課税" + strCNM2;
							}
							
							csv_Array[25] = strCNM2 + strZEIRITSU + "%";
						}
						else
						{
							if(strCNM2 == "小計後値引 ")
								strCNM = objDM.IniNebikiMenzei;
							else
								strCNM = objDM.IniSyokenMenzei;
							
							strCNM2 = "免税" + strCNM2 + strZEIRITSU + "%";
							csv_Array[25] = strCNM2;
						}
						
						// When the incoming code is not 12 characters but the configured one is,
						// "0" is inserted after the ninth character, so "123456789012" becomes
						// "1234567890012". Otherwise the configured code is used as is.
						if(strSyouhinCode.Length != 12 && strCNM.Length == 12)
							strSyouhinCode = strCNM.Substring(0,9) + "0" + strCNM.Substring(9,3);
						else
							strSyouhinCode = strCNM;
								
								
						// The replacement code is written back into the CSV columns because the
						// column mapping below copies those columns into the slip.
						if(objDM.IniMasterDirection == 0)
						{
							csv_Array[24] = strSyouhinCode;
							csv_Array[27] = strSyouhinCode;
							csv_Array[28] = strSyouhinCode;
							csv_Array[30] = strSyouhinCode;
							csv_Array[29] = strSyouhinCode;
						}
						else
						{
							switch(objDM.IniRegisterCode) {
								case 0: csv_Array[27] = strSyouhinCode; break;
								case 1: csv_Array[28] = strSyouhinCode; break;
								case 2: csv_Array[30] = strSyouhinCode; break;
								case 3: csv_Array[29] = strSyouhinCode; break;
							}
						}
					}
					
					// Always true here, because the type is reset per record. A value of 3 in
					// column 9 makes the line type "2"; anything else makes it "1".
					if(outstrRecType == "")
					{
						//レコード種別
						if(intKei == 3)
						{
							outstrRecType = "2";
						}
						else
						{
							outstrRecType = "1";
						}
						
						if(objDM.IniTicketNotOutPut == 1)
						{
							// With IniTicketNotOutPut set to 1, voucher and ticket codes (matched
							// by the shorter ***SY and ***TI prefixes) are also skipped.
							if(strSyouhinCode.IndexOf("***SY") >= 0 || strSyouhinCode.IndexOf("***TI") >= 0)
							{
								bflag = false;
								intMeisaiRecCnt++;	//明細数をカウントアップ
							}
						}
					}
					
					// A type-2 row carrying a marker code becomes a type-1 line with its quantity
					// negated, for example 3 becomes -3. The new value is written back to column
					// 39 for the mapping step.
					if(outstrRecType == "2" && strSyouhinCode.IndexOf("***") >= 0)
					{
						outstrRecType = "1";
						int dl = Util.C_Util.ToIntDef(csv_Array[39].ToString(),0);
						int intMinusSu = dl * -1;
						strSuryo = intMinusSu.ToString();
						csv_Array[39] = strSuryo;
					}
					
					if(objDM.IniHSNonPluNotOutPut == true)
					{
						if(strSyouhinCode.IndexOf("NONPLU") >= 0)
						{
							bflag = false;
							intMeisaiRecCnt++;	//明細数をカウントアップ
						}
					}
					
					if(bflag == true)
					{
					//明細種別
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lMshu = outstrRecType;
					
					//数量
					double decSuryo;
					
					decSuryo = 0;
					try
					{
						decSuryo = Double.Parse(strSuryo);
					}
					catch{
						decSuryo = 0;
					}
					
					//商品単価
					int intTanka = 0;
					// The unit price comes from column 65 for exclusive tax and column 66 for
					// inclusive tax. Other rates leave 0.
					if(strSyohiZeiRate == "0")
					{
						intTanka = Util.C_Util.ToIntDef(strZEISOTO,0);
					}
					else
					if(strSyohiZeiRate == "1")
					{
						intTanka = Util.C_Util.ToIntDef(strZEIUTI,0);
					}
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).cySkg = intTanka;
					
					//課税区分
					string strKazeiKubun = "0";
					// Voucher and discount codes outside tax category 0 get tax category "0".
					// Other lines get "2" for exclusive, "1" for inclusive and "0" for anything
					// else.
					if(((strSyouhinCode.IndexOf("***SYOKEN") >= 0) || (strSyouhinCode.IndexOf("***NEBIKI") >= 0)) && strZeiKubunCode != "0")
					{
						strKazeiKubun = "0";
					}
					else
					{
						if(strSyohiZeiRate == "0")
						{	
							strKazeiKubun = "2";
						}
						else
						if(strSyohiZeiRate == "1")
						{
							strKazeiKubun = "1";
						}
					}	
					
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lZeiKbn = strKazeiKubun;
					
					// Rate "2" keeps tax index "0". Other rates get an index from the date,
					// department and tax rate.
					string strZeiIdx = "0";
					if(strSyohiZeiRate != "2")
					{
						strZeiIdx = taxRate.GetTaxIdx(strIkkatudenpyou,intBmnNo,strZEIRITSU);
					}
					
					//税率
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).ChangeZeiRitsu(strZeiIdx);
					
					// The cost amount below is cost unit price times quantity, for example 120 × 3
					// = 360. A value that fails to parse counts as 0.
					double decGenTanka;
					decGenTanka = 0;
					try
					{
						decGenTanka = Double.Parse(strGenTanka);
					}
					catch{
						decGenTanka = 0;
					}
					
					//原単価
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).cyGtkg = decGenTanka;
					
					//原価金額
					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).cyGkg = decGenTanka * decSuryo;

					//倉庫コード
					string strMeiSoukoCode = objBmnChg.getSoukoFromTenpo(strCode);
					// The warehouse is looked up again for each line, and a missing mapping aborts
					// the slip.
					if (strMeiSoukoCode == "")
					{
						strMsg = "変換先の倉庫コードが存在しません 店舗コード:[" + strCode + "] 日付:[" + strIkkatudenpyou + "] 伝票No:[" + strDenNo + "]";
						objLog.Write(strMsg, stdLSLog.LOG_ERROR);
						objDM.EList.Add(strMsg);
						objDM.IntErrCount++;
						return false;
					}

					objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lSouko = strMeiSoukoCode;

					}

				//(粗利金額計算)
				if (objDM.IniKeisanCode != 0 && objDM.IniArariRitu != "割当なし" && objDM.IniArari != "割当なし")
				{
					C_AccUriageJnl objUJ2 = new C_AccUriageJnl();
					try {

						objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lCalc = objDM.IniKeisanCode;

						//粗利額
						double decArari = Util.C_Util.ToDoubleDef(strUriKin, 0) - Util.C_Util.ToDoubleDef(strGenTanka, 0);
						if (Double.IsNaN(decArari))
						{
							decArari = 0;
						}

						//原価率
						Double temp1;
						// The profit amount is column 38 minus column 48. The cost rate is cost ×
						// 100 ÷ sales, cut to one digit more than IniArariDigit and then rounded
						// by IniArariFraction: 1 rounds half away from zero, 2 takes the ceiling,
						// anything else truncates. For example, 33.33 at one digit gives 33.3,
						// 33.4 or 33.3, so the profit rate is about 66.7, 66.6 or 66.7.
						temp1 = Util.C_Util.ToDoubleDef(strGenTanka, 0) * 100 / Util.C_Util.ToDoubleDef(strUriKin, 0);
						temp1 = Util.C_Util.ToRoundDown(temp1, objDM.IniArariDigit + 1);

						// Digits 0-4 give a scale of 1 to 10000 for ceiling and truncation. Any
						// other digit count keeps 1, which rounds those modes to whole numbers.
						int powNum = 1;
						switch (objDM.IniArariDigit)
						{
							case 0: { powNum = 1; } break;
							case 1: { powNum = 10; } break;
							case 2: { powNum = 100; } break;
							case 3: { powNum = 1000; } break;
							case 4: { powNum = 10000; } break;
						}
						
						if (objDM.IniArariFraction == 1)
						{
							//四捨五入
							temp1 = System.Math.Round(temp1, objDM.IniArariDigit, System.MidpointRounding.AwayFromZero);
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
						// Zero sales with zero cost give 0/0; the resulting NaN rate is stored as
						// 0.
						if (Double.IsNaN(decArariRitu))
						{
							decArariRitu = 0;
						}
						objUJ2.setUriageMeisai(objUJ2.getPropFromName(objDM.IniArariRitu), decArariRitu.ToString(), "1", intMeisaiGyo);
						objUJ2.setUriageMeisai(objUJ2.getPropFromName(objDM.IniArari),   decArari.ToString(), "1", intMeisaiGyo);
					} finally {
						objUJ2 = null;
					}
				}

					// When the column 24 code ends in IniCaseEdaCode and is registered as case
					// goods, the line gets the per-case count and takes the CSV quantity as the
					// case count. Column 39 becomes pieces, so 2 cases of 12 give 24. A code
					// shorter than three characters makes Substring throw and aborts the slip.
					if (objDM.IniUseCase == true)
					{


						string strSyouhinCode1 = csv_Array[24].ToString();
						if (strSyouhinCode1.Length > 0)
						{

							string strEda = strSyouhinCode1.Substring(strSyouhinCode1.Length - 3, 3);
							if (strEda == objDM.IniCaseEdaCode)
							{
								C_CaseGoods objCaseG;
								objCaseG = objCaseGCD.getInfoFromGcode(strSyouhinCode1);

								if (objCaseG != null)
								{
									objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lIri = objCaseG.IIrisu;

									int intSu1;
									intSu1 = Util.C_Util.ToIntDef(csv_Array[39].ToString(), 0);
									objDM.HbOdds.Uriden.Mei(intMeisaiGyo).lHako = intSu1;
									csv_Array[39] = (intSu1 * objCaseG.IIrisu).ToString();
								}
							}
						}


					}
					


				}
				
				
				//--------------------
				//ここからオリジナルの転送の書き込み処理
				//--------------------
				if (bflag)
				{
					
					// Copies every mapped CSV column into the slip. Entries with Detail "1" go to
					// the current line on detail rows; the rest go to the header on the header
					// row. Entries with Sgno 1, columns past the end of the record and empty
					// values are skipped. Mapped values can overwrite fields set above.
					C_AccUriageJnl objUJ = new C_AccUriageJnl();
					string strDBData = "";
					
					
					for (int intRows = 0; intRows < objDBCHS.getCount(); intRows++)
					{
						for (int intCols = 0; intCols < objDBCHS.getInfo(intRows).Hscount; intCols++)
						{
							
							if (objDBCHS.getInfo(intRows).Sgno(intCols) != 1)
							{
								if(intRows < csv_Array.Count)
								{
									strDBData = csv_Array[intRows] as string;
														
									if ((strDBData != "") && (strDBData != null))
									{
										if (objDBCHS.getInfo(intRows).Detail(intCols) != "1")
										{
											if (intRowMei == 0) //ヘッダの場合
											{
												objUJ.setUriageDenpyo(objDBCHS.getInfo(intRows).Name(intCols), strDBData, objDBCHS.getInfo(intRows).Type(intCols));
											}
										}
										else
										{
											if (intRowMei != 0) 
											{
												objUJ.setUriageMeisai(objDBCHS.getInfo(intRows).Name(intCols), strDBData, objDBCHS.getInfo(intRows).Type(intCols), intMeisaiGyo);
							
											}
										}
									}
								}
							}
						}
					}
					
					objUJ = null;

					// Only written detail rows advance the line index, so skipped rows leave no
					// gaps.
					if(intRowMei != 0)
					{
						//明細行
						intMeisaiGyo++;
					}

				}
				// When all records but one have been skipped, the slip counts as header-only: a
				// warning is logged and nothing is written. For example, a header and two skipped
				// details give 3 - 2 = 1.
				if(CsvRecoreds.Length - intMeisaiRecCnt == 1)
				{
					
					strCSV = CsvRecoreds[0];
					csv_Array = new ArrayList(objCSV.CsvToStrings(strCSV));

					strMsg = "明細レコードが存在しません。日付:[" + csv_Array[2] + "] 伝票No:[" + Util.C_Util.ToIntDef(csv_Array[3].ToString(), 0) + "]";
					objLog.Write(strMsg, stdLSLog.LOG_WARN);
					
					objDM.HbOdds.Uriden.ClearBuffer();
				
					return true;
				}
				
				// The slip is written once, on the last record, with all lines in the buffer. New
				// slips get an automatic number.
				if(cuCount >= CsvRecoreds.Length -1)
				{
				//新規の場合
				if (!dataExist) 
				{
					objDM.HbOdds.Uriden.SetAutoNumberOn();
					objDM.HbOdds.Uriden.AddNew();
					
					addCnt = addCnt + 1;
				}
				else
				{
					objDM.HbOdds.Uriden.Update();
					updCnt = updCnt + 1;
				}

				objDM.HbOdds.Uriden.ClearBuffer();
				}
				}
				catch(Exception eMsg)
				{
					// Any unexpected exception stops the whole slip, and false is returned without
					// clearing the buffer.
					strMsg = "エラーが発生しました eMsg=" + eMsg.Message + " 日付:[" + strIkkatudenpyou + "] 伝票No:[" + intSeqNo + "]";
					objLog.Write(strMsg, stdLSLog.LOG_ERROR);
					objDM.EList.Add(strMsg);
					objDM.IntErrCount++;
					return false;
				}
			}

			// Clears the shared buffer so the next slip starts empty.
			objDM.HbOdds.Uriden.ClearBuffer();

			return true;
		}
	}
}
