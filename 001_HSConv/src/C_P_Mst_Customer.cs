/*
 * Moves customer master data in both directions between CSV rows and the MasterTms entity reached
 * through objDM.TormetoApp. On import, CustomerParamCheck normalises one parsed row at a time
 * (header detection, code order, code conversion, trimming and truncation). CustomerMasterBCtoHS
 * then walks the raw rows, asks ExistCheck whether each code exists, and sends a one-record XML
 * through Create or Modify, stopping at the first failure. On export, getMstTokui fetches either
 * all MasterTms records or only those whose Kosinbi lies between the INI's MM_GETDATE and
 * DtExecDateTime, checks each one, and writes it to one Shift_JIS CSV per shop code, reshaped by
 * makeTenpoVisorCSV in TenpoVisor mode. ExistCheck hands the found code and Kosinbi back through
 * the KokyakuCode and Kosinbi fields, so the caller clears them before every call.
 */
using System;
using System.Text;
using System.Collections;
using MSXML2;
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using System.IO;

namespace HSConv
{
    /// <summary>
    /// Implements I_P_Conv by routing BCtoHS and ParamCheck to the customer-specific methods.
    /// objDM, objLog, objTok and objChgMem are taken from their Instance properties rather than
    /// created here, so settings, logging and code maps come from those shared objects.
    /// </summary>
    class C_P_Mst_Customer : I_P_Conv
    {
        /// <summary>
        /// Supplies the Ini* settings, CDir, ImportLine, the current file name, the error list
        /// EList and the TormetoApp used for every MasterTms call in this class.
        /// </summary>
        C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;
        /// <summary>
        /// Splits one raw CSV row into column strings for CustomerMasterBCtoHS; unlike the other
        /// helpers it is created with new for each instance of this class.
        /// </summary>
        C_CsvUtil objCSV = new C_CsvUtil();
        /// <summary>
        /// Maps customer codes between the two systems when IniMemCodeChg is set: getHsTokFromBCTok
        /// on import, getBCTokFromHsTok on export. An empty result from either is treated as a
        /// failed mapping.
        /// </summary>
        C_ChgTokuiManager objTok = C_ChgTokuiManager.Instance;
        /// <summary>
        /// Source of the member codes that getExclMemcode lists for exclusion.
        /// </summary>
        C_ChgMemManager objChgMem = C_ChgMemManager.Instance;
        /// <summary>
        /// Set by CustomerMasterBCtoHS and ExistCheck: the code of the matching MasterTms record
        /// when one exists, otherwise the incoming CSV code; it is sent as both TokuisakiCode and
        /// SeikyusakiCode.
        /// </summary>
        private string KokyakuCode;
        /// <summary>
        /// Kosinbi value of the existing record as read by ExistCheck; it stays empty for new
        /// codes, so the Kosinbi element only goes out with Modify.
        /// </summary>
        private string Kosinbi;
        /// <summary>
        /// Header labels; entry 0 is what marks a row as the header in both import methods, and the
        /// labels are also looked up by index for error text.
        /// </summary>
        private string[] CusItem = new string[]{
                                                  "会社コード"                  //0
                                                , "店舗コード"                  //1
                                                , "顧客コード"                  //2
                                                , "カナ読み"                    //3
                                                , "電話番号"                    //4
                                                , "携帯電話番号"                //5
                                                , "名前"                        //6
                                                , "住所"                        //7
                                                , "郵便番号"                    //8
                                                , "誕生日"                      //9
                                                , "登録日"                      //10
                                                , "会員期限日"                  //11
                                                , "性別"                        //12
                                                , "地区"                        //13
                                                , "ブラック"                    //14
                                                , "会員ランク"                  //15
                                                , "客状態"                      //16
                                                , "会員番号"                    //17
                                                , "変更年月日"                  //18
                                                , "DM区分"                      //19
                                                , "電子メールアドレス"          //20
                                                , "携帯メールアドレス"          //21
                                                , "メール送信"                  //22
                                                , "備考"                        //23
                                                , "適用売価No"                  //24
                                                , "最終来店日"                  //25
                                                , "ポイント"                    //26
                                                , "預りポイント"                //27
                                                , "発行ポイント最終"            //28
                                                , "発行ポイント最終日"          //29
                                                , "使用ポイント最終"            //30
                                                , "使用ポイント最終日"          //31
                                                , "予備１"                      //32
                                                , "予備２"                      //33
                                                , "予備３"                      //34
                                                , "予備４"                      //35
                                                , "予備５"                      //36
                                                , "予備６"                      //37
                                                , "予備７"                      //38
                                                , "予備８"                      //39
                                                , "予備９"                      //40
                                                , "操作処理"                    //41
                                                , "切出日時"                    //42
                                                , "更新日時"                    //43
                                              };



        /// <summary>
        /// 顧客I/F
        /// </summary>
        private enum eCustomer
        {
            /// <summary>
            /// Column positions of the 44-column customer CSV, used both to read import rows and to
            /// fill export rows; Cus_Num equals 44, the same count as CusReco and the strCsvWork
            /// size in getMstTokui.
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
            Cus_UDate,                //更新日時
            Cus_Num                   //カウンタ   
        }

        /// <summary>
        /// 顧客台帳(TenpoVisor)
        /// </summary>
        private enum eCustomerTV
        {
            /// <summary>
            /// Column positions of the 27-column TenpoVisor layout. Compared with eCustomer, store
            /// code and customer code trade places, DM sits before State, and the visit, point,
            /// spare and update-time columns are absent; Cus_Num equals 27, the size
            /// makeTenpoVisorCSV allocates.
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
            Cus_Num                   //カウンタ   
        }
        /// <summary>
        /// Interface entry for import; all work and the true/false outcome come from
        /// CustomerMasterBCtoHS.
        /// </summary>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return CustomerMasterBCtoHS(file, line);
        }

        /// <summary>
        /// Interface entry for per-row checking; the normalised values CustomerParamCheck writes
        /// into line are visible to the caller through the ref argument.
        /// </summary>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return CustomerParamCheck(lno, ref line);
        }

        #region 顧客マスタ BC⇒HS
        /// <summary>
        /// Imports every row of file into MasterTms. For each row it parses the CSV, skips a
        /// header, reads the needed columns, splits the address, asks ExistCheck whether the code
        /// exists, builds a one-record XML and calls Create for a new code or Modify for an
        /// existing one. The first exception or non-success status logs the row, increments
        /// objDM.IntErrCount and returns false, leaving the rows already sent in place; only a full
        /// pass logs the new and updated totals and returns true.
        /// </summary>
        public bool CustomerMasterBCtoHS(string[] file, ArrayList line)
        {
            // Reset at the start of each row, then holds ExistCheck's answer: false leads to
            // Create, true to Modify.
            bool blnRt = true;                 //判定フラグ
            // Counts finished data rows only; header rows skip the increment, so NCount + 1 in
            // error messages is the 1-based number of the failing data row. Example: a header plus
            // three rows failing on the third reports 3件目.
            int NCount = 0;                     //件数
            // InCount and UpCount rise as soon as Create or Modify returns, before the status is
            // checked; a failed status returns false anyway, so the totals are only reported after
            // a complete pass.
            int InCount = 0;                    //登録件数
            int UpCount = 0;                    //更新件数
            // Taken from objDM.IniTAXFRACTION for every row and sent as SyohizeiHasu; the CSV has
            // no column for it.
            int TaxFraction = 0;                //端数処理区分

            // Declared outside the loop so every catch block below can put Code into its message.
            string Code = "";                   //コード
            string StrKanaKey = "";             //カナ読み
            string Tel = "";                    //TEL
            string Fax = "";                    //FAX
            string Name = "";                   //得意先名
            string StrAdd1 = "";                //住所１
            string StrAdd2 = "";                //住所２
            string ZCode = "";                  //郵便番号
            string StaffId = "";                //先方担当者ID
            string EMail = "";                  //E-MAIL
            string MMail = "";                  //携帯メール
            string StrMsg = "";                 //メッセージ

            //顧客台帳
            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    // Lets the Windows Forms message loop run between rows so the window keeps
                    // responding during a long import.
                    System.Windows.Forms.Application.DoEvents();

                    #region 変数初期化

                    string Reco = "";
                    string StrAry = "";
                    blnRt = true;

                    #endregion

                    #region CSVから顧客情報取得

                    // A row that cannot be parsed or has too few columns for the indexes below
                    // throws into the outer catch, which ends the import.
                    Reco = file[i];

                    /* 1行取得 */
                    line = new ArrayList(objCSV.CsvToStrings(Reco));

                    // A row whose first column equals the header label 会社コード is skipped without
                    // counting it.
                    if (line[0].ToString() == CusItem[(int)eCustomer.Cus_CCode])
                    {
                        continue;
                    }

                    //ワーク1に取得情報格納
                    Code = line[(int)eCustomer.Cus_CusCode] as string;              //得意先CD

                    // Columns are read through eCustomer positions, and the mapping is by position
                    // rather than by name: the Cus_Tel2 column feeds the FAX element and the
                    // Cus_Area column feeds SenpoTantosyaId.
                    StrKanaKey = line[(int)eCustomer.Cus_NKana] as string;          //カナ検索
                    Tel = line[(int)eCustomer.Cus_Tel] as string;                   //TEL
                    Fax = line[(int)eCustomer.Cus_Tel2] as string;                  //FAX
                    Name = line[(int)eCustomer.Cus_Name] as string;                 //得意先名
                    StaffId = line[(int)eCustomer.Cus_Area] as string;              //先方担当者ID
                    ZCode = line[(int)eCustomer.Cus_ZCode] as string;               //郵便番号

                    // Read with as string, so a non-string entry would come through as null rather
                    // than throw here.
                    StrAry = line[(int)eCustomer.Cus_Address] as string;
                    // Addresses longer than 40 by LenB are split at that point: MidB gives the
                    // first 40 to Jyusyo1 and the rest to Jyusyo2. Example: LenB 56 gives MidB(s,
                    // 0, 40) and MidB(s, 40, 16); an address already capped at 76 by
                    // CustomerParamCheck leaves at most 36 for Jyusyo2.
                    if (Util.C_Util.LenB(StrAry) > 40)
                    {
                        StrAdd1 = Util.C_Util.MidB(StrAry, 0, 40);                      //住所1

                        StrAdd2 = Util.C_Util.MidB(StrAry, 40, Util.C_Util.LenB(StrAry) - 40); //住所2
                    }
                    else
                    {
                        // At 40 or less the whole address goes to Jyusyo1 and Jyusyo2 is cleared,
                        // so no value carries over from the previous row.
                        StrAdd1 = StrAry;
                        StrAdd2 = "";
                    }

                    EMail = line[(int)eCustomer.Cus_EMail] as string;               //EMAIL
                    MMail = line[(int)eCustomer.Cus_MMail] as string;               //携帯メール

                    #endregion

                    #region XML生成

                    // A new document per row, so each Create or Modify call carries exactly one
                    // BEMasterTms.
                    MSXML2.DOMDocument60 doc = new DOMDocument60();
                    IXMLDOMNode node;
                    IXMLDOMNode Root;
                    IIntegratedResult TORMETO = null;
                    IXMLDOMNode dataTop;
                    MSXML2.IXMLDOMNodeList selNodes = null;
                    string xmlString = "";

                    // Cleared before ExistCheck because ExistCheck only assigns these when a
                    // record is found; without this, a new code would inherit the previous row's
                    // code and Kosinbi.
                    KokyakuCode = "";
                    Kosinbi = "";
                    // ExistCheck queries MasterTms by code; true means the record exists and
                    // KokyakuCode and Kosinbi now hold its values, false means the row is new.
                    // Exceptions from the lookup reach the outer catch.
                    blnRt = ExistCheck(Code.ToString());
                    if (blnRt == false)
                    {
                        // New record: the incoming code becomes the key sent as TokuisakiCode and
                        // SeikyusakiCode.
                        KokyakuCode = Code;
                    }

                    // Payload shape: an ArrayOfBEMasterTms root holding one BEMasterTms whose
                    // child elements are the fields appended below.
                    Root = doc.createElement("ArrayOfBEMasterTms");

                    //配列
                    node = doc.createElement("BEMasterTms");

                    // TokuisakiCode is written unconditionally, unlike the optional elements that
                    // follow.
                    dataTop = doc.createElement("TokuisakiCode");
                    dataTop.text = KokyakuCode;
                    node.appendChild(dataTop);

                    //顧客名
                    if (Name != "")
                    {
                        // Each optional element from here to the mail address is appended only
                        // when its value is non-empty, so a blank CSV column produces no element
                        // at all rather than an empty one.
                        dataTop = doc.createElement("TokuisakiMei1");
                        dataTop.text = Name;
                        node.appendChild(dataTop);
                    }

                    //カナ読み
                    if (StrKanaKey != "")
                    {
                        dataTop = doc.createElement("KanaSakuin");
                        dataTop.text = StrKanaKey;
                        node.appendChild(dataTop);
                    }

                    //郵便番号
                    if (ZCode != "")
                    {
                        dataTop = doc.createElement("YubinBango");
                        dataTop.text = ZCode;
                        node.appendChild(dataTop);
                    }

                    //住所1
                    if (StrAdd1 != "")
                    {
                        dataTop = doc.createElement("Jyusyo1");
                        dataTop.text = StrAdd1;
                        node.appendChild(dataTop);
                    }

                    //住所2
                    if (StrAdd2 != "")
                    {
                        dataTop = doc.createElement("Jyusyo2");
                        dataTop.text = StrAdd2;
                        node.appendChild(dataTop);
                    }

                    //TEL
                    if (Tel != "")
                    {
                        dataTop = doc.createElement("AitesakiTelNo");
                        dataTop.text = Tel;
                        node.appendChild(dataTop);
                    }

                    //FAX
                    if (Fax != "")
                    {
                        dataTop = doc.createElement("AitesakiFaxNo");
                        dataTop.text = Fax;
                        node.appendChild(dataTop);
                    }

                    //メールアドレス
                    if (EMail != "")
                    {
                        dataTop = doc.createElement("AitesakiMailAddress");
                        dataTop.text = EMail;
                        node.appendChild(dataTop);
                    }

                    // SenpoTantosyaId is sent only when IniHSMMSTStaffSet is 1, and then even when
                    // the area value is empty.
                    if (objDM.IniHSMMSTStaffSet == 1)
                    {
                        //先方担当者ID
                        dataTop = doc.createElement("SenpoTantosyaId");
                        dataTop.text = StaffId;
                        node.appendChild(dataTop);
                    }

                    //先方担当者メールアドレス
                    if (MMail != "")
                    {
                        dataTop = doc.createElement("SenpoTantosyaMailAddress");
                        dataTop.text = MMail;
                        node.appendChild(dataTop);
                    }


                    //顧客コード
                    dataTop = doc.createElement("SeikyusakiCode");
                    // SeikyusakiCode repeats KokyakuCode for every row, new or existing.
                    dataTop.text = KokyakuCode;
                    node.appendChild(dataTop);

                    // SeikyuShimebi and Kaisyubi both take IniHSSeikyuSimeDate, so the two values
                    // are always equal for imported customers.
                    dataTop = doc.createElement("SeikyuShimebi");
                    dataTop.text = objDM.IniHSSeikyuSimeDate.ToString();
                    node.appendChild(dataTop);

                    dataTop = doc.createElement("Kaisyubi");
                    dataTop.text = objDM.IniHSSeikyuSimeDate.ToString();
                    node.appendChild(dataTop);

                    TaxFraction = objDM.IniTAXFRACTION;

                    dataTop = doc.createElement("SyohizeiHasu");
                    dataTop.text = TaxFraction.ToString();
                    node.appendChild(dataTop);


                    // Kosinbi is non-empty only after ExistCheck found the record, so this element
                    // accompanies Modify and never Create.
                    if (Kosinbi != "")
                    {
                        dataTop = doc.createElement("Kosinbi");
                        dataTop.text = Kosinbi;
                        node.appendChild(dataTop);
                    }

                    //構造に追加
                    Root.appendChild(node);
                    doc.appendChild(Root);

                    // doc.xml serialises the whole payload; this string is what Create or Modify
                    // receives.
                    xmlString = doc.xml;

                    #endregion

                    // blnRt still holds ExistCheck's result here: false selects Create, true
                    // selects Modify.
                    if (!blnRt)
                    {
                        try
                        {
                            // An exception here ends the import at once; the row number, code and
                            // file name are logged and added to EList.
                            TORMETO = objDM.TormetoApp.Create("MasterTms", xmlString);
                            InCount++;
                        }
                        catch (Exception ex)
                        {
                            StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + ex.Message
                                + " 顧客コード:" + Code
                                + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            objDM.IntErrCount++;
                            return false;
                        }

                        // The empty branch means success needs no further action; any other status
                        // is treated as a row failure.
                        if (TORMETO.Status == IntegratedStatus.Success)
                        {
                        }
                        else
                        {
                            // On failure the reply's BusinessValue is loaded into the same doc,
                            // replacing the request, and the ErrorMessage of the first result node
                            // goes into the logged message.
                            System.Console.WriteLine(TORMETO.ErrorMessage);
                            doc.loadXML(TORMETO.BusinessValue);
                            selNodes = doc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterTms/BEPelrinixIntegrationResultOfBEMasterTms");

                            StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + selNodes[0].selectSingleNode("ErrorMessage").text
                                    + " 顧客コード:" + Code
                                    + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            objDM.IntErrCount++;
                            return false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Modify mirrors the Create branch: same payload, same error handling,
                            // counted in UpCount.
                            TORMETO = objDM.TormetoApp.Modify("MasterTms", xmlString);
                            UpCount++;
                        }
                        catch (Exception ex)
                        {
                            StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + ex.Message
                                + " 顧客コード:" + Code
                                + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            objDM.IntErrCount++;
                            return false;
                        }

                        if (TORMETO.Status == IntegratedStatus.Success)
                        {
                        }
                        else
                        {
                            System.Console.WriteLine(TORMETO.ErrorMessage);
                            doc.loadXML(TORMETO.BusinessValue);
                            selNodes = doc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterTms/BEPelrinixIntegrationResultOfBEMasterTms");

                            StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + selNodes[0].selectSingleNode("ErrorMessage").text
                                    + " 顧客コード:" + Code
                                    + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            objDM.IntErrCount++;
                            return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    //エラー
                    StrMsg = (NCount + 1) + "件目でエラーが発生しました eMsg=" + ex.Message
                    + " 顧客コード:" + Code
                    + " ファイル:" + objDM.StrCurImpFileName;
                    // The outer catch covers parsing, indexing, ExistCheck and XML building; like
                    // the inner handlers it stops the import and returns false.
                    objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(StrMsg);
                    objDM.IntErrCount++;
                    return false;
                }

                // Reached only by data rows that finished without returning, so NCount tracks
                // successful rows.
                NCount++;
            }

            //完了メッセージ
            StrMsg = string.Format("取込完了 新規：{0}件  更新：{1}件", InCount, UpCount);
            // The totals are logged only when every row succeeded, for example 取込完了 新規：3件  更新：2件.
            objLog.Write(StrMsg, stdLSLog.LOG_INFO);
            objDM.EList.Add(StrMsg);

            return true;
        }
        #endregion

        #region 顧客台帳チェック
        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool CustomerParamCheck(int lno, ref ArrayList line)
        {
            // Checks and normalises one parsed row in place before import. A header row advances
            // objDM.ImportLine and passes; a data row is rejected for too few columns or an
            // unusable customer code, and otherwise has its fields cleaned, blanked or truncated.
            // A false return is logged to objLog and EList; IntErrCount is left alone.
            string tmpStr;
            tmpStr = line[0].ToString();

            // Any first column other than the header label marks a data row.
            if (tmpStr != CusItem[0])
            {
                // A row short of 44 columns is rejected when lno equals ImportLine. Other rows
                // must at least hold column 21, the last one the code indexes.
                if ((line.Count < 44
                    && lno == objDM.ImportLine) || line.Count <= (int)eCustomer.Cus_MMail)
                {
                    //引数不正エラー
                    string Msg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count)
                        + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(Msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(Msg);
                    return false;
                }
            }
            else
            {
                //ヘッダーを処理件数に加えない
                objDM.ImportLine = objDM.ImportLine + 1;
                // Header row: ImportLine was advanced so the header is not counted as a processed
                // row, and no field checks run.
                return true;
            }
            string AryS = "";       //TempArray(1)
            string AryC = "";       //TempArray(2)

            // The values at positions 2 and 1 are read first so they can be exchanged if they
            // arrived in the other order.
            AryS = line[(int)eCustomer.Cus_SCode] as string;      //TempArray1
            AryC = line[(int)eCustomer.Cus_CusCode] as string;    //TempArray
            // A value at the store-code position that is non-empty and not 4 characters long is
            // taken as a customer code, so positions 1 and 2 are exchanged. Example: 0001 at
            // position 1 and 12345 at position 2 become 12345 and 0001; an empty or 4-character
            // store value leaves the row as it is.
            if (AryS.Length != 4)
            {
                if (AryS != "")
                {
                    //BCのマスタ設計バグ対応　ソートを入替え
                    line[(int)eCustomer.Cus_CusCode] = AryS;
                    line[(int)eCustomer.Cus_SCode] = AryC;
                }
            }
            //顧客CD
            tmpStr = line[(int)eCustomer.Cus_CusCode].ToString();
            // With IniMemCodeChg on, the code is mapped through objTok and an empty mapping aborts
            // the row; with it off, only a length above 10 aborts.
            if (objDM.IniMemCodeChg)
            {
                string code = objTok.getHsTokFromBCTok(tmpStr);
                if (code == "")
                {
                    //コード変換できない時setupinfoが入っていないのでエラー終了
                    string Msg = string.Format("得意先コードの変換ができませんでした。CODE：{0} ", line[(int)eCustomer.Cus_CusCode])
                                    + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(Msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(Msg);
                    return false;
                }
                else
                {
                    // The mapped code replaces the incoming one, so the caller sees the converted
                    // value.
                    line[(int)eCustomer.Cus_CusCode] = code;
                }
            }
            else
            {
                // Example: an 11-character code is rejected, a 10-character code passes unchanged.
                if (10 < tmpStr.Length)
                {
                    //エラー
                    string Msg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + CusItem[(int)eCustomer.Cus_CusCode], tmpStr)
                                    + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(Msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(Msg);
                    return false;
                }
            }

            //カナ検索
            tmpStr = line[(int)eCustomer.Cus_NKana] as string;
            // Full-width and half-width spaces are both removed before the character check, so
            // spacing between words alone never blanks the reading.
            tmpStr = tmpStr.Replace("　", "");
            tmpStr = tmpStr.Replace(" ", "");
            line[(int)eCustomer.Cus_NKana] = tmpStr;
            //半角カナ英数以外は空にする
            if (!Util.C_Util.CheckKanaEisuu(tmpStr))
            {
                // A reading that fails CheckKanaEisuu is blanked rather than rejected; the row
                // still passes.
                line[(int)eCustomer.Cus_NKana] = "";
                tmpStr = "";
            }
            // The cleaned reading is then cut to 5 characters; a 7-character reading keeps its
            // first 5.
            if (5 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_NKana] = tmpStr.Substring(0, 5);
            }
            //TEL
            tmpStr = line[(int)eCustomer.Cus_Tel].ToString();
            // Hyphens and parentheses are stripped, then the number is cut to 13 characters.
            // Example: (03)1234-5678 becomes 0312345678, 10 characters, kept whole.
            tmpStr = tmpStr.Replace("-", "");
            tmpStr = tmpStr.Replace("(", "");
            tmpStr = tmpStr.Replace(")", "");
            if (13 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_Tel] = tmpStr.Substring(0, 13);
            }
            else
            {
                line[(int)eCustomer.Cus_Tel] = tmpStr;
            }
            //FAX
            tmpStr = line[(int)eCustomer.Cus_Tel2].ToString();
            // The Cus_Tel2 column gets the same cleanup and 13-character limit.
            tmpStr = tmpStr.Replace("-", "");
            tmpStr = tmpStr.Replace("(", "");
            tmpStr = tmpStr.Replace(")", "");
            if (13 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_Tel2] = tmpStr.Substring(0, 13);
            }
            else
            {
                line[(int)eCustomer.Cus_Tel2] = tmpStr;
            }
            //顧客名
            if (line[(int)eCustomer.Cus_Name].ToString().Trim() == "")
            {
                // A blank or whitespace-only name is replaced with a placeholder, so the name
                // column is never empty after this check.
                line[(int)eCustomer.Cus_Name] = "得意先名称未設定";
            }

            tmpStr = line[(int)eCustomer.Cus_Name].ToString();
            // The name limit is measured with LenB and cut with MidB, while the phone and mail
            // limits use Length and Substring.
            if (40 < Util.C_Util.LenB(tmpStr))
            {
                line[(int)eCustomer.Cus_Name] = Util.C_Util.MidB(tmpStr, 0, 40);   //得意先名
            }
            //住所
            tmpStr = line[(int)eCustomer.Cus_Address].ToString();
            // Addresses are capped at 76 by LenB; the import later splits at 40, so a capped
            // address yields 40 for Jyusyo1 and 36 for Jyusyo2.
            if (76 < Util.C_Util.LenB(tmpStr))
            {
                line[(int)eCustomer.Cus_Address] = Util.C_Util.MidB(tmpStr, 0, 76);
            }
            //郵便番号
            tmpStr = line[(int)eCustomer.Cus_ZCode].ToString();
            // The postal code loses its hyphens and is cut to 8 characters; 123-4567 becomes
            // 1234567.
            tmpStr = tmpStr.Replace("-", "");
            if (8 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_ZCode] = tmpStr.Substring(0, 8);
            }
            else
            {
                line[(int)eCustomer.Cus_ZCode] = tmpStr;
            }
            //地区
            tmpStr = line[(int)eCustomer.Cus_Area].ToString();
            // Area falls back to the integer 0, not the string 0, when it is longer than 8
            // characters or ToIntDef returns -1; a 9-character value becomes 0 whatever it holds.
            if (8 < tmpStr.Length || Util.C_Util.ToIntDef(tmpStr, -1) == -1)
            {
                line[(int)eCustomer.Cus_Area] = 0;
            }
            //会員ランク
            tmpStr = line[(int)eCustomer.Cus_CRank].ToString();
            // Member rank follows the same rule as area: over 8 characters or a -1 from ToIntDef
            // gives 0.
            if (8 < tmpStr.Length || Util.C_Util.ToIntDef(tmpStr, -1) == -1)
            {
                line[(int)eCustomer.Cus_CRank] = 0;
            }
            //EMAIL
            tmpStr = line[(int)eCustomer.Cus_EMail].ToString();
            // Both mail columns are only cut to 40 characters; their format is not checked.
            if (40 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_EMail] = tmpStr.Substring(0, 40);
            }
            //携帯メール
            tmpStr = line[(int)eCustomer.Cus_MMail].ToString();
            if (40 < tmpStr.Length)
            {
                line[(int)eCustomer.Cus_MMail] = tmpStr.Substring(0, 40);
            }

            // Reaching here means the row is accepted, possibly with blanked or truncated fields.
            return true;
        }
        #endregion

        #region "得意先マスタ HSFIEX⇒BC"
        /// <summary>
        /// Exports MasterTms customers to CSV, one file per entry of shopCode. Each record is
        /// copied into a 44-column work row, converted and checked, and if valid written to every
        /// shop file with that shop's code. A single invalid record aborts the run: later records
        /// are still checked and logged, but at the end every file is deleted and NCount reset to
        /// 0. Returns true whenever a non-empty result was processed up to closing the writers,
        /// even if the files were then deleted; HS.INI advances only after a run that wrote at
        /// least one record without abort.
        /// </summary>
        public bool getMstTokui(string[] shopCode)
        {
            MSXML2.IXMLDOMNodeList cusNodes = null;
            MSXML2.DOMDocument60 XmlDoc = new DOMDocument60();
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // One writer per shop once resized; index j in sw, strSaveFile and shopCode refers to
            // the same shop.
            StreamWriter[] sw = new StreamWriter[1];
            bool Rt = false;                    //メソッド戻り値用
            int NCount = 0;                     //件数
            string StrPath = "";                //出力ファイル名
            // Columns written per row; stays 44 unless TenpoVisor mode sets it to the converted
            // row's length.
            int CusReco = 44;                   //CSVレコード数

            string StrMsg = "";                 //メッセージ

            // Set by any invalid record; it triggers deletion of all output files and suppresses
            // the INI update.
            bool abortopFlg = false;
            string[] strSaveFile = new string[1];
            string strTmpFile = "";
            // Work row in eCustomer order, rebuilt for every record.
            string[] strCsvWork = new string[44];

            #region XML生成
            string xmlCondition = "";
            IIntegratedResult TORMETO2 = null;

            try
            {
                // With a stored last-extract time, only records whose Kosinbi falls in the range
                // from funcMakeXmlTokuisakiCondition are requested; without one, the full master
                // is fetched.
                if (objDM.IniMM_GetDate != null && objDM.IniMM_GetDate != "")
                {
                    xmlCondition = funcMakeXmlTokuisakiCondition();

                    TORMETO2 = objDM.TormetoApp.FindByCondition("MasterTms", xmlCondition);
                }
                else
                {
                    TORMETO2 = objDM.TormetoApp.Find("MasterTms");
                }
            }
            catch (Exception ex)
            {
                // A failed query, including a date that cannot be parsed while building the
                // condition, returns false before any file is created.
                StrMsg = string.Format("エラーが発生しました。[{0}]", " eMsg=" + ex.Message);
                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(StrMsg);
                return false;
            }
            #endregion

            //抽出成功
            if (TORMETO2.Status == IntegratedStatus.Success)
            {
                // An empty-array reply means nothing to extract: no files are opened, Rt stays
                // false and the completion message reports 0.
                if (TORMETO2.BusinessValue != "<ArrayOfBEMasterTms />")
                {

                    //開始メッセージ
                    StrMsg = string.Format("{0}の抽出処理開始 ", "得意先マスタ");
                    // The start message is only logged when there is data to extract.
                    objDM.EList.Add(StrMsg);
                    objLog.Write(StrMsg, stdLSLog.LOG_INFO);

                    //店舗分フィル
                    Array.Resize(ref strSaveFile, shopCode.Length);
                    // sw and strSaveFile get one slot per shop code.
                    Array.Resize(ref sw, shopCode.Length);
                    Array.Resize(ref strSaveFile, shopCode.Length);

                    #region &&& 出力ファイル名決定

                    // The reply is parsed once; cusNodes then lists every BEMasterTms to export,
                    // and it is assigned only when the root has children.
                    XmlDoc.loadXML(TORMETO2.BusinessValue);
                    if ((XmlDoc.firstChild.hasChildNodes()))
                    {
                        //顧客情報取得
                        cusNodes = XmlDoc.selectNodes("ArrayOfBEMasterTms/BEMasterTms");
                    }

                    // Every shop's file is opened and headed before any record is written.
                    for (int i = 0; i < shopCode.Length; i++)
                    {
                        // Normal mode writes to CDir\<shop>\Down\; TenpoVisor mode puts every
                        // shop's file under CDir\TRANS\.
                        if (!objDM.IniTenpoVisorUse)
                        {
                            StrPath = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                        }
                        else
                        {
                            StrPath = objDM.CDir + "\\TRANS\\";
                        }

                        // getFileName builds the MM file name in StrPath from IniMMCsvRenban; each
                        // path is kept so it can be deleted on abort, and the last one also feeds
                        // the MM_Renban update.
                        strTmpFile = Util.C_Util.getFileName("MM", StrPath, objDM.IniMMCsvRenban);
                        strSaveFile[i] = strTmpFile;

                        // Both branches open the file the same way, in append mode with Shift_JIS,
                        // so an existing file is extended rather than overwritten.
                        if (!File.Exists(strSaveFile[i]))
                        {
                            sw[i] = new StreamWriter(
                                                     strTmpFile,
                                                     true,
                                                     enc);
                        }
                        else
                        {
                            sw[i] = new StreamWriter(
                                                     strTmpFile,
                                                     true,
                                                     enc);
                        }
                        //見出し
                        if (!objDM.IniTenpoVisorUse)
                        {
                            // The header row is written only in normal mode, with customer code
                            // second and store code third as in eCustomer; TenpoVisor files start
                            // directly with data.
                            sw[i].WriteLine("\"会社コード\",\"顧客コード\",\"店舗コード\",\"カナ読み\",\"電話番号\",\"携帯電話番号\",\"名前\",\"住所\",\"郵便番号\",\"誕生日\",\"登録日\",\"会員期限日\",\"性別\",\"地区\",\"ブラック\",\"会員ランク\",\"客状態\",\"会員番号\",\"変更年月日\",\"DM区分\",\"電子メールアドレス\",\"携帯メールアドレス\",\"メール送信\",\"備考\",\"適用売価No\",\"最終来店日\",\"ポイント\",\"預りポイント\",\"発行ポイント最終\",\"発行ポイント最終日\",\"使用ポイント最終\",\"使用ポイント最終日\",\"予備１\",\"予備２\",\"予備３\",\"予備４\",\"予備５\",\"予備６\",\"予備７\",\"予備８\",\"予備９\",\"操作処理\",\"切出日時\",\"更新日時\"");
                        }

                    }

                    #endregion

                    // blnErr is per record; intErr counts every failed check across the run.
                    bool blnErr = false;
                    int intErr = 0;
                    //顧客レコード
                    for (int i = 0; i < cusNodes.length; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        //XMLから取得するマスタ項目設定
                        //初期化
                        strCsvWork = new string[44];
                        // Every column starts empty, then five columns default to 0 so they are
                        // never blank in the output; the area's 0 is overwritten just below from
                        // TokuisakiKubun3.
                        for (int j = 0; j < strCsvWork.Length; j++)
                        {
                            strCsvWork[j] = "";
                        }

                        strCsvWork[(int)eCustomer.Cus_Sex] = "0";
                        strCsvWork[(int)eCustomer.Cus_Area] = "0";
                        strCsvWork[(int)eCustomer.Cus_Black] = "0";
                        strCsvWork[(int)eCustomer.Cus_MSend] = "0";
                        strCsvWork[(int)eCustomer.Cus_TBNo] = "0";


                        //顧客レコードからXMLで値取得
                        //会社CD
                        strCsvWork[(int)eCustomer.Cus_CCode] = objDM.IniCompany;

                        //顧客CD
                        strCsvWork[(int)eCustomer.Cus_CusCode] = cusNodes[i].selectSingleNode("TokuisakiCode").text;

                        strCsvWork[(int)eCustomer.Cus_NKana] = cusNodes[i].selectSingleNode("KanaSakuin").text;
                        strCsvWork[(int)eCustomer.Cus_Tel] = cusNodes[i].selectSingleNode("AitesakiTelNo").text;
                        strCsvWork[(int)eCustomer.Cus_Tel2] = cusNodes[i].selectSingleNode("AitesakiFaxNo").text;
                        // An empty TokuisakiMei1 is replaced by a placeholder name.
                        if (cusNodes[i].selectSingleNode("TokuisakiMei1").text == "")
                        {
                            strCsvWork[(int)eCustomer.Cus_Name] = "得意先名未設定";
                        }
                        else
                        {
                            strCsvWork[(int)eCustomer.Cus_Name] = cusNodes[i].selectSingleNode("TokuisakiMei1").text;
                        }

                        // Jyusyo1 and Jyusyo2 are joined back into the single address column, the
                        // reverse of the split at 40 done on import.
                        strCsvWork[(int)eCustomer.Cus_Address] = cusNodes[i].selectSingleNode("Jyusyo1").text;
                        strCsvWork[(int)eCustomer.Cus_Address] = strCsvWork[(int)eCustomer.Cus_Address] + cusNodes[i].selectSingleNode("Jyusyo2").text;
                        strCsvWork[(int)eCustomer.Cus_ZCode] = cusNodes[i].selectSingleNode("YubinBango").text;
                        // The area column takes TokuisakiKubun3, replacing the 0 default; an empty
                        // node text leaves the area empty, and its range check below is then
                        // skipped.
                        strCsvWork[(int)eCustomer.Cus_Area] = cusNodes[i].selectSingleNode("TokuisakiKubun3").text;
                        strCsvWork[(int)eCustomer.Cus_EMail] = cusNodes[i].selectSingleNode("AitesakiMailAddress").text;
                        // The Cus_MMail column is read from SenpoTantosyaMailAddress, the element
                        // the import fills from the same column.
                        strCsvWork[(int)eCustomer.Cus_MMail] = cusNodes[i].selectSingleNode("SenpoTantosyaMailAddress ").text;

                        #region TVへは項目が必要な項目が格納されている文字列レコードを送信

                        // Every check below runs even after an earlier one fails, so one record
                        // can log several errors.
                        blnErr = false;
                        if (objDM.IniMemCodeChg)
                        {
                            // With IniMemCodeChg on, the code is mapped back through objTok; an
                            // empty result marks the record invalid and leaves the unmapped code
                            // in the row.
                            string c = objTok.getBCTokFromHsTok(strCsvWork[(int)eCustomer.Cus_CusCode]);
                            if (c == "")
                            {
                                string Msg = string.Format("得意先コードの変換ができませんでした。CODE：{0} ", strCsvWork[(int)eCustomer.Cus_CusCode]);
                                objLog.Write(Msg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(Msg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                            else
                            {
                                strCsvWork[(int)eCustomer.Cus_CusCode] = c;
                            }
                        }
                        else
                        {
                            //顧客コード
                            if (!Util.C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_CusCode], "10"))
                            {
                                // Without mapping, the code must pass CheckSuji with "10" or the
                                // record is invalid.
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "得意先コード", strCsvWork[(int)eCustomer.Cus_CusCode]);
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                        }
                        
                        //カナ読み
                        if (strCsvWork[(int)eCustomer.Cus_NKana].Length > 10)
                        {
                            // Readings longer than 10 characters are cut to 10 with SubstringB.
                            strCsvWork[(int)eCustomer.Cus_NKana] = Util.C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_NKana], 0, 10);
                        }
                        //顧客名
                        if (strCsvWork[(int)eCustomer.Cus_Name] == "")
                        {
                            StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "TokuisakiMei1(得意先名1)", strCsvWork[(int)eCustomer.Cus_Name])
                                        + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                            objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                            objDM.EList.Add(StrMsg);
                            blnErr = true;
                            intErr = intErr + 1;
                        }
                        else
                        {
                            if (strCsvWork[(int)eCustomer.Cus_Name].Length > 40)
                            {
                                // Names longer than 40 characters are cut to 40 with SubstringB.
                                strCsvWork[(int)eCustomer.Cus_Name] = Util.C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_Name], 0, 40);
                            }
                        }
                        //TEL
                        if (strCsvWork[(int)eCustomer.Cus_Tel] != "")
                        {
                            // Separators are stripped before CheckSuji with "11"; 03-1234-5678 is
                            // checked as 0312345678. An empty phone skips both steps.
                            strCsvWork[(int)eCustomer.Cus_Tel] = strCsvWork[(int)eCustomer.Cus_Tel].Replace("-", "");
                            strCsvWork[(int)eCustomer.Cus_Tel] = strCsvWork[(int)eCustomer.Cus_Tel].Replace("(", "");
                            strCsvWork[(int)eCustomer.Cus_Tel] = strCsvWork[(int)eCustomer.Cus_Tel].Replace(")", "");
                            if (!Util.C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_Tel], "11"))
                            {
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "AitesakiTelNo(相手先TEL)", strCsvWork[(int)eCustomer.Cus_Tel])
                                            + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                        }
                        //FAX
                        if (strCsvWork[(int)eCustomer.Cus_Tel2] != "")
                        {
                            // The Cus_Tel2 column follows the same rule as the first phone.
                            strCsvWork[(int)eCustomer.Cus_Tel2] = strCsvWork[(int)eCustomer.Cus_Tel2].Replace("-", "");
                            strCsvWork[(int)eCustomer.Cus_Tel2] = strCsvWork[(int)eCustomer.Cus_Tel2].Replace("(", "");
                            strCsvWork[(int)eCustomer.Cus_Tel2] = strCsvWork[(int)eCustomer.Cus_Tel2].Replace(")", "");
                            if (!Util.C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_Tel2], "11"))
                            {
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "AitesakiFaxNo(相手先FAX)", strCsvWork[(int)eCustomer.Cus_Tel2])
                                            + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                        }
                        
                        //二つの住所は２つ分まとめて80桁まで使用可能
                        if (strCsvWork[(int)eCustomer.Cus_Address].Length > 80)
                        {
                            // The joined address is limited to 80 with SubstringB once its Length
                            // exceeds 80.
                            strCsvWork[(int)eCustomer.Cus_Address] = Util.C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_Address], 0, 80);
                        }
                        //郵便番号
                        if (strCsvWork[(int)eCustomer.Cus_ZCode] != "")
                        {
                            // A non-empty postal code loses its hyphens and must pass CheckSuji
                            // with "7"; 123-4567 is checked as 1234567.
                            strCsvWork[(int)eCustomer.Cus_ZCode] = strCsvWork[(int)eCustomer.Cus_ZCode].Replace("-", "");
                            if (!Util.C_Util.CheckSuji(strCsvWork[(int)eCustomer.Cus_ZCode], "7"))
                            {
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "YubinBango(郵便番号)", strCsvWork[(int)eCustomer.Cus_ZCode])
                                            + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;

                            }
                        }
                        //地区
                        if (strCsvWork[(int)eCustomer.Cus_Area] != "")
                        {
                            //区分数値チェック
                            if (Util.C_Util.ToIntDef(strCsvWork[(int)eCustomer.Cus_Area], -1) < 0 ||
                                Util.C_Util.ToIntDef(strCsvWork[(int)eCustomer.Cus_Area], -1) > 999)
                            {
                                // Area must give a ToIntDef result from 0 to 999, else the record
                                // is invalid; 1000 fails.
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "TokuisakiKubun1(得意先区分1)", strCsvWork[(int)eCustomer.Cus_Area])
                                            + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                        }
                        //会員ランク
                        if (strCsvWork[(int)eCustomer.Cus_CRank] != "")
                        {
                            //区分数値チェック
                            if (Util.C_Util.ToIntDef(strCsvWork[(int)eCustomer.Cus_CRank], -1) < 0 || 
                                Util.C_Util.ToIntDef(strCsvWork[(int)eCustomer.Cus_CRank], -1) > 9)
                            {
                                // Member rank, when present, must give a value from 0 to 9.
                                StrMsg = string.Format("得意先マスタ 値が不正です。{0} [{1}]", "TokuisakiKubun3(得意先区分3)", strCsvWork[(int)eCustomer.Cus_CRank])
                                            + " 得意先コード [" + strCsvWork[(int)eCustomer.Cus_CusCode] + "]";
                                objLog.Write(StrMsg, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(StrMsg);
                                blnErr = true;
                                intErr = intErr + 1;
                            }
                        }
                        //EMAIL
                        if (strCsvWork[(int)eCustomer.Cus_EMail].Length > 60)
                        {
                            // Mail addresses longer than 60 characters are cut to 60 with
                            // SubstringB.
                            strCsvWork[(int)eCustomer.Cus_EMail] = Util.C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_EMail], 0, 60);
                        }
                        //携帯メール
                        if (strCsvWork[(int)eCustomer.Cus_MMail].Length > 60)
                        {
                            strCsvWork[(int)eCustomer.Cus_MMail] = Util.C_Util.SubstringB(strCsvWork[(int)eCustomer.Cus_MMail], 0, 60);
                        }

                        #endregion

                        //値に不正なものがなければ振り分けを行って出力を行う
                        if (!blnErr)
                        {
                            //振り分け実行
                            for (int j = 0; j < shopCode.Length; j++)
                            {
                                // Each shop receives the same record with only the shop code
                                // changed. In TenpoVisor mode the converted 27-column array is
                                // written instead, and CusReco follows its length.
                                strCsvWork[(int)eCustomer.Cus_SCode] = shopCode[j];
                                // Assigning the array shares it rather than copying it, so in
                                // normal mode the row written is strCsvWork itself, carrying this
                                // shop's code.
                                string[] strOutWork = strCsvWork;

                                if (objDM.IniTenpoVisorUse)
                                {
                                    // The converted copy has 27 entries. strCsvWork keeps the
                                    // full layout for the next shop.
                                    strOutWork = makeTenpoVisorCSV(strCsvWork);
                                    CusReco = strOutWork.Length;
                                }

                                //CSV作成
                                string tmpStr = "";
                                // Each field is wrapped in double quotes and the fields are joined
                                // by commas with none after the last; C1, 123 and an empty field
                                // give "C1","123","".
                                for (int b = 0; b < CusReco; b++)
                                {
                                    tmpStr = tmpStr + "\"" + strOutWork[b] + "\"";
                                    if (b != CusReco - 1)
                                    {
                                        //カンマをくっつけて
                                        tmpStr = tmpStr + ",";
                                    }
                                }

                                //書き出し
                                sw[j].WriteLine(tmpStr);
                            }
                            // NCount counts records, not lines: a record written to three shop
                            // files adds 1.
                            NCount++;
                        }
                        else
                        {
                            // An invalid record is written to no file; the loop continues so that
                            // all errors are logged.
                            abortopFlg = true;
                        }

                    }
                    // Writers are closed before any deletion below, so no file is still held open.
                    for (int j = 0; j < shopCode.Length; j++)
                    {
                        sw[j].Dispose();
                    }
                    // Rt becomes true here even when abortopFlg later causes the files to be
                    // deleted.
                    Rt = true;
                }
            }

            if (abortopFlg)
            {
                // On abort the whole extract is discarded: NCount goes to 0 and every file opened
                // in this run is deleted.
                NCount = 0;

                // strSaveFile holds every path opened above, one per shop.
                for (int j = 0; j < strSaveFile.Length; j++)
                {
                    File.Delete(strSaveFile[j]);
                }
            }

            //完了メッセージ
            StrMsg = string.Format("{0}の抽出完了:{1}件", "得意先マスタ", NCount);
            // Reports the record count, 0 after an abort or an empty result.
            objDM.EList.Add(StrMsg);
            objLog.Write(StrMsg, stdLSLog.LOG_INFO);

            //調整とINI更新
            if (NCount > 0)
            {
                // HS.INI is updated only when at least one record was written and nothing aborted:
                // MM_GETDATE gets the current local time as yyyy-MM-dd HH:mm:ss.fff, which the
                // next run parses as KosinbiFrom, and MM_Renban gets the sequence read from the
                // last shop's file name. Otherwise the next run starts from the same MM_GETDATE.
                if (!abortopFlg)
                {
                    //INIファイル取得　INIファイル日付取得
                    C_INIFileClass objINI = new C_INIFileClass(objDM.CDir + "\\HS.INI");

                    #region INI更新
                    //会社の現在時刻を取得
                    System.DateTime execTime = System.DateTime.Now;

                    // 処理INIファイル 抽出処理日時の更新
                    objINI.setKeyValue("HSMST", "MM_GETDATE", execTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));

                    //CSV連番
                    objINI.setKeyValue("CSV", "MM_Renban", Util.C_Util.getCsvRenbanFromFileName(strTmpFile).ToString());


                    objINI = null;
                    #endregion

                }
            }

            // False after a failed status or an empty result; true after records were processed,
            // whether or not the files were kept.
            return Rt;
        }

        #endregion      


        /// <summary>
        /// Builds a filter prefix that excludes member codes: each code held by objChgMem, then the
        /// tax-free and all-member codes from the INI when set, each in single quotes with embedded
        /// quotes doubled. Example: codes A01 and B'2 plus tax-free code T give CODE NOT IN
        /// ('A01','B''2','T') AND ; with nothing to exclude the result is an empty string.
        /// </summary>
        private string getExclMemcode()
        {
            string rt = "";

            // A comma goes between member codes only after the first one; a null Membercode
            // becomes ''.
            for (int i = 0; i < objChgMem.getCount(); i++)
            {
                if (rt != "")
                {
                    rt += ",";
                }
                rt = rt + "'" + (objChgMem.getInfo(i).Membercode ?? "").Replace("'", "''") + "'";
            }

            //非課税会員コード
            if (objDM.IniTaxFreeMemCode != "")
            {
                rt = rt + ",'" + (objDM.IniTaxFreeMemCode ?? "").Replace("'", "''") + "'";
            }

            //全員会員コード
            if (objDM.IniHSAllMemCode != "")
            {
                rt = rt + ",'" + (objDM.IniHSAllMemCode ?? "").Replace("'", "''") + "'";
            }

            if (rt != "")
            {
                rt = "CODE NOT IN (" + rt + ") AND ";
            }

            return rt;
        }
        /// <summary>
        /// Looks up MasterTms by code and reports whether it exists. A reply of exactly
        /// &lt;ArrayOfBEMasterTms /&gt; means none; otherwise the first BEMasterTms in the reply
        /// supplies KokyakuCode and Kosinbi as a side effect for CustomerMasterBCtoHS. The fields
        /// are not cleared here, and exceptions from Find or parsing are not caught here; they
        /// reach the caller's row handler.
        /// </summary>
        private bool ExistCheck(string code)
        {
            IIntegratedResult TORMETO = null;
            string xmlCondition = "";

            MSXML2.IXMLDOMNodeList selNodes;

            xmlCondition = "";
            // The lookup is a query-style string on MasterTms rather than the condition XML that
            // getMstTokui uses.
            xmlCondition = "MasterTms?Code=" + code;

            TORMETO = objDM.TormetoApp.Find(xmlCondition);

            //該当なし
            if (TORMETO.BusinessValue == "<ArrayOfBEMasterTms />")
            {
                // Only this exact empty-array text counts as not found; any other reply is parsed
                // as a hit.
                return false;
            }
            else
            {
                //得意先マスタに存在する場合は
                //得意先コードと更新日を保持し、Trueを返す
                MSXML2.DOMDocument60 XmlDoc = new DOMDocument60();
                XmlDoc.loadXML(TORMETO.BusinessValue);

                selNodes = XmlDoc.selectNodes("ArrayOfBEMasterTms/BEMasterTms");

                // Only the first match is used, and the stored code is the one from the reply
                // rather than the CSV value.
                KokyakuCode = selNodes[0].selectSingleNode("TokuisakiCode").text;
                Kosinbi = selNodes[0].selectSingleNode("Kosinbi").text;

            }

            return true;
        }

        /// <summary>
        /// 抽出条件のXML作成
        /// </summary>
        /// <returns></returns>
        private string funcMakeXmlTokuisakiCondition()
        {
            // Builds the BEMasterTmsCondition XML for FindByCondition: KosinbiFrom from the INI's
            // MM_GETDATE and KosinbiTo from DtExecDateTime, both written as
            // yyyy-MM-ddTHH:mm:ss.fff.
            string strMakeXml = "";
            MSXML2.DOMDocument60 XmlDoc = new DOMDocument60();
            MSXML2.IXMLDOMNode parentNode;
            MSXML2.IXMLDOMNode dataTop;
            DateTime tmpDate;

            parentNode = XmlDoc.createElement("BEMasterTmsCondition");

            //抽出開始
            dataTop = XmlDoc.createElement("KosinbiFrom");
            // MM_GETDATE is stored as yyyy-MM-dd HH:mm:ss.fff; if DateTime.Parse cannot read it,
            // the exception reaches getMstTokui's catch, which logs it and returns false.
            tmpDate = DateTime.Parse(objDM.IniMM_GetDate);
            dataTop.text = tmpDate.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            parentNode.appendChild(dataTop);

            //抽出終了
            dataTop = XmlDoc.createElement("KosinbiTo");
            // The upper bound is DtExecDateTime, while getMstTokui stores the time of the INI
            // update as the next lower bound.
            dataTop.text = objDM.DtExecDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            parentNode.appendChild(dataTop);
            XmlDoc.appendChild(parentNode);

            strMakeXml = XmlDoc.xml;

            return strMakeXml;
        }

        /// <summary>
        /// TenpoVisorCSV項目作成
        /// </summary>
        /// <param name="CsvRecord">Pca顧客マスタCSV項目</param>
        /// <returns>店舗ビジョンCSV項目</returns>
        private string[] makeTenpoVisorCSV(string[] CsvRecord)
        {
            // Copies 27 of the 44 columns into TenpoVisor order. Store code and customer code
            // trade places, DM moves from position 19 to 16, and State, CNo and UpdDate each move
            // up one; visit date, points, spare columns and update time are dropped. The result is
            // a fresh array, so the caller's strCsvWork stays intact for the next shop.
            string[] strCsvTV = new string[27];

            strCsvTV[(int)eCustomerTV.Cus_CCode] = CsvRecord[(int)eCustomer.Cus_CCode];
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

            // DM is placed ahead of State in this layout, which is why the two enums differ from
            // this position onward.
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
