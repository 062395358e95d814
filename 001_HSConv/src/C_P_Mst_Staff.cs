/*
 * Moves staff master data both ways between CSV files and the TORMETO integration API. On import,
 * StaffParamCheck validates and adjusts each parsed row. StaffMasterBCtoHS then builds one
 * MasterTantosya XML document per row and sends it to Create or Modify, depending on whether
 * ExistCheck found the code. ExistCheck leaves the found record's code and update time in the
 * TantosyaCode and Kosinbi fields, which the import reads right after the call. On export,
 * getMstTantou reads every MasterTantosya record, writes those updated after the stored cutoff to
 * one Shift_JIS CSV file per shop code, and moves the cutoff in HS.INI forward only on a clean
 * run. Errors go to the shared log and to objDM.EList; import errors also raise objDM.IntErrCount
 * and stop at the first failing row.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace HSConv
{
  /// <summary>
  /// 担当者マスタインポート
  /// </summary>
  internal class C_P_Mst_Staff : I_P_Conv
  {
    #region 列挙
    /// <summary>
    /// Column positions of a staff CSV row, used both to read import rows and to fill export rows;
    /// Tan_Num is the column count (5), not a column.
    /// </summary>
    private enum eTanto
    {
      Tan_CCode = 0,   // 会社コード	
      Tan_SCode = 1,   // 店舗コード	
      Tan_TCode = 2,   // 担当者コード	
      Tan_TName = 3,   // 担当者名	
      Tan_Kind = 4,    // 種別	
      Tan_Num = 5,     // 項目数
    }
    #endregion

    #region フィールド
    /// <summary>
    /// Header names in column order; TanItem[0] detects the header row in StaffParamCheck and
    /// TanItem[Tan_TCode] names the failing column in error messages.
    /// </summary>
    private string[] TanItem = new string[] { "会社コード", "店舗コード", "担当者コード", "担当者名", "種別" };

    // 共通
    private C_DataManager objDM = C_DataManager.Instance;
    private C_LogOutPut objLog = C_LogOutPut.Instance;
    private C_CsvUtil objCSV = new C_CsvUtil();
    // プロパティ
    private string TantosyaCode;
    /// <summary>
    /// Together with TantosyaCode, set by ExistCheck for an existing record and cleared by
    /// StaffMasterBCtoHS before each lookup; the import reads both to fill the XML it sends.
    /// </summary>
    private string Kosinbi;
    #endregion

    #region プロパティ
    #endregion

    #region メソッド

    /// <summary>
    /// BC担当者マスタをHS担当者マスタに変換する。
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    public bool BCtoHS(string[] file, ArrayList line)
    {
      // The caller's ArrayList is never replaced, since StaffMasterBCtoHS only reassigns its own
      // copy of the reference.
      return StaffMasterBCtoHS(file, line);
    }

    /// <summary>
    /// パラメタの正当性チェック
    /// </summary>
    /// <param name="success"></param>
    /// <param name="line"></param>
    /// <returns></returns>
    public bool ParamCheck(int lno, ref ArrayList line)
    {
      // Passes the same list object, so the name replacements made in StaffParamCheck are seen by
      // the caller.
      return StaffParamCheck(lno, ref line);
    }

    /// <summary>
    /// POSレジ取込：担当者マスタのインポート
    /// </summary>
    /// <returns></returns>
    public bool StaffMasterBCtoHS(string[] file, ArrayList line)
    {
      bool         result = true;    // リターン値
      // Counts data rows handled without error; the header row skips the increment through
      // continue, so cnt + 1 in error messages is the failing data row's position, not its line
      // number in the file.
      int          cnt = 0;          // カウンタ
      int          AddCnt = 0;
      int          UpdCnt = 0;
      string       xmlstr = "";      // XMLのPOST電文
      string       tnm = "";
      string       msg;              // エラーメッセージ

      for (int i = 0; i < file.Length; i++)
      {
        try
        {
          System.Windows.Forms.Application.DoEvents();   // 強制終了できないため
          string sLine;

          sLine = "";
          xmlstr = "";
          result = true;
          sLine = file[i];
          // 1行読込み
          line = new ArrayList(objCSV.CsvToStrings(sLine));
          if (line[0].ToString() == "会社コード") continue;

          // 他社コードをHSの店舗コードに変換する。
          string Sc = line[2] as string;
          // ExistCheck and the new-record XML use the string form of this integer rather than the
          // raw column text.
          int sCd = Util.C_Util.ToIntDef(Sc, 0);

          // 担当者名
          tnm = line[3] as string;

          // マスタの存在チェック
          TantosyaCode = "";
          Kosinbi      = "";
          // Any exception from ExistCheck reaches the outer catch and ends the import; result
          // false selects Create below, true selects Modify.
          result = ExistCheck(sCd.ToString());
          if (!result)
          {
            // For a new record the code comes from this row; for an existing one TantosyaCode
            // keeps the value ExistCheck read back from the API.
            TantosyaCode = sCd.ToString();
          }

          MSXML2.DOMDocument60 objXmlDoc = new MSXML2.DOMDocument60();
          MSXML2.IXMLDOMNode objChildNode, objXmlRoot, objGchildNode;
          TORMETO.ApplicationIntegration.IIntegratedResult objIntResult = null;
          MSXML2.IXMLDOMNodeList TormetoReponces = null;

          // Builds a one-element ArrayOfBEMasterTantosya; TantosyaMei and Kosinbi are added only
          // when non-empty, so a new record's XML carries no Kosinbi and a blank name is left out.
          objXmlRoot = objXmlDoc.createElement("ArrayOfBEMasterTantosya");
          objChildNode = objXmlDoc.createElement("BEMasterTantosya");
          objGchildNode = objXmlDoc.createElement("TantosyaCode");
          objGchildNode.text = TantosyaCode;
          objChildNode.appendChild(objGchildNode);

          if (tnm != "")
          {
            objGchildNode = objXmlDoc.createElement("TantosyaMei");
            objGchildNode.text = tnm;
            objChildNode.appendChild(objGchildNode);
          }

          if (Kosinbi != "")
          {
            objGchildNode = objXmlDoc.createElement("Kosinbi");
            objGchildNode.text = Kosinbi;
            objChildNode.appendChild(objGchildNode);
          }

          objXmlRoot.appendChild(objChildNode);
          objXmlDoc.appendChild(objXmlRoot);

          xmlstr = objXmlDoc.xml;

          // TORMETO API連携を使って担当者レコードを追加する
          if (result == false)
          {
            //担当者マスタ追加
            try
            {
              // The counter is raised as soon as the call returns, before its status is checked;
              // every failure returns, so the final counts never include a failed row.
              objIntResult = objDM.TormetoApp.Create("MasterTantosya", xmlstr);
              AddCnt++;
            }
            catch (Exception ex)
            {
              msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(msg);
              objDM.IntErrCount += 1;
              return false;
            }
            if (objIntResult.Status == TORMETO.ApplicationIntegration.IntegratedStatus.Success)
            {
            }
            else
            {
              Console.WriteLine(objIntResult.ErrorMessage);
              objXmlDoc.loadXML(objIntResult.BusinessValue);
              // The failure reply is parsed into the same document, and the first result node's
              // ErrorMessage becomes the logged reason.
              TormetoReponces = objXmlDoc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterTantosya/BEPelrinixIntegrationResultOfBEMasterTantosya");
              msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + TormetoReponces[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(msg);
              objDM.IntErrCount += 1;
              return false;
            }
          }
          else
          {
            //担当者マスタ更新
            try
            {
              // Modify receives the existing record's code and, when present, the Kosinbi read by
              // ExistCheck.
              objIntResult = objDM.TormetoApp.Modify("MasterTantosya", xmlstr);
              UpdCnt++;
            }
            catch (Exception ex)
            {
              msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(msg);
              objDM.IntErrCount += 1;
              return false;
            }
            if (objIntResult.Status == TORMETO.ApplicationIntegration.IntegratedStatus.Success)
            {
            }
            else
            {
              Console.WriteLine(objIntResult.ErrorMessage);
              objXmlDoc.loadXML(objIntResult.BusinessValue);
              TormetoReponces = objXmlDoc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterTantosya/BEPelrinixIntegrationResultOfBEMasterTantosya");
              msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + TormetoReponces[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(msg);
              objDM.IntErrCount += 1;
              return false;
            }
          }
        }
        catch (Exception ex)
        {
          // Catches failures outside the API calls, such as a row with fewer than four columns or
          // a failing ExistCheck, and ends the import at that row.
          msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
          objLog.Write(msg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(msg);
          objDM.IntErrCount += 1;
          return false;
        }
        cnt++;
      }

      // Reached only when every row succeeded; the summary goes to EList as well as the log.
      msg = string.Format("取込完了 新規：{0}件  更新：{1}件", AddCnt, UpdCnt);
      objLog.Write(msg, stdLSLog.LOG_INFO);
      objDM.EList.Add(msg);

      return true;
    }

    /// <summary>
    /// パラメタの正当性チェック
    /// </summary>
    /// <param name="success"></param>
    /// <param name="line"></param>
    /// <returns></returns>
    // -------------------------------------------
    // TANTOUSYA.CSV
    // 会社コード      9999
    // 店舗コード      9999
    // 担当者コード    9999
    // 担当者名        全角20
    // 種別            9
    public bool StaffParamCheck(int lno, ref ArrayList line)
    {
      string wk = "";
      int i = 0;

      // ヘッダー？
      wk = line[0].ToString();
      // A header row is accepted without further checks and advances objDM.ImportLine.
      if (wk == TanItem[0])
      {
        objDM.ImportLine++;
        return true;
      }

      // 項目数チェック
      if (line.Count < (int)eTanto.Tan_Num)
      {
        // The column-count error is raised when lno matches ImportLine, or when the row lacks a
        // column read below.
        if (lno == objDM.ImportLine || line.Count <= (int)eTanto.Tan_TName)
        {
          string msg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count) + " ファイル:" + objDM.StrCurImpFileName;
          objLog.Write(msg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(msg);
          objDM.IntErrCount += 1;
          return false;
        }
      }

      // 担当者コード	
      wk = line[(int)eTanto.Tan_TCode].ToString();
      // The staff code must be numeric and at most 4 characters. "1234" passes; "12345" and
      // "12a" stop the import.
      if (wk.Length > 4 || !int.TryParse(wk, out i))
      {
        string msg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + TanItem[(int)eTanto.Tan_TCode], wk) + " ファイル:" + objDM.StrCurImpFileName;
        objLog.Write(msg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(msg);
        objDM.IntErrCount += 1;
        return false;
      }

      // 担当者名
      wk = line[(int)eTanto.Tan_TName].ToString();
      // The placeholder is written into the caller's list, which this method shares by reference.
      if (wk == "")
      {
        line[(int)eTanto.Tan_TName] = "担当者名未入力";
      }
      // The length test uses the original wk, so the placeholder set above is never measured; a
      // name whose LenB exceeds 30 is replaced by MidB(wk, 0, 30).
      if (30 < Util.C_Util.LenB(wk))
      {
        line[(int)eTanto.Tan_TName] = Util.C_Util.MidB(wk, 0, 30);
      }
      return true;
    }

    /// <summary>
    /// 担当者マスタを外部に出力する
    /// </summary>
    /// <param name="shopCode">(IN)店舗コード配列</param>
    /// <returns>処理結果(true/false)</returns>
    public bool getMstTantou(string[] shopCode)
    {

      TORMETO.ApplicationIntegration.IIntegratedResult CmpResult = null;
      MSXML2.IXMLDOMNodeList TormetoReponces = null;
      MSXML2.DOMDocument60 objXmlDoc = new MSXML2.DOMDocument60();
      System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
      // Both arrays start with one slot and are resized to shopCode.Length only once records
      // exist; the null entry lets the cleanup loop run when no file was opened.
      StreamWriter[] sw = new StreamWriter[1];
      // Counts exported records, not written lines: a record written to three shop files adds one.
      int hscnt = 0;
      //							会社	店舗	担当者コード	担当者名	種別
      string[] str = new string[(int)eTanto.Tan_Num];
      int cnt = (int)eTanto.Tan_Num;
      string line;   // 1行分の文字列
      bool rt = false;
      int ecnt = 0;
      // Set when any qualifying record fails validation; it causes every output file to be deleted
      // and leaves the cutoff in HS.INI unchanged.
      bool exFlg = false;
      string[] fileNames = new string[1];
      string fileName = "";
      string msg = "";
      string str_msg = "";

      try
      {
        // A thrown error returns false at once, without the completion message; a non-success
        // status or an empty list skips the export, returns false and still logs a count of 0.
        CmpResult = objDM.TormetoApp.Find("MasterTantosya");
      }
      catch (Exception ex)
      {
        msg = "エラーが発生しました eMsg=" + ex.Message;
        objLog.Write(msg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(msg);
        return false;
      }

      if (CmpResult.Status == TORMETO.ApplicationIntegration.IntegratedStatus.Success && CmpResult.BusinessValue != "<ArrayOfBEMasterTantosya />")
      {
        Array.Resize(ref fileNames, shopCode.Length);
        Array.Resize(ref sw, shopCode.Length);

        objXmlDoc.loadXML(CmpResult.BusinessValue);
        if (objXmlDoc.firstChild.hasChildNodes())
        {
          TormetoReponces = objXmlDoc.selectNodes("ArrayOfBEMasterTantosya/BEMasterTantosya");
        }

        // 店舗ディレクトリにファイルOPEN
        for (int j = 0; j < shopCode.Length; j++)
        {
          //ファイル名編集
          string cDir;
          // With IniTenpoVisorUse off, each shop gets its own Down folder under CDir; with it on,
          // every shop's file is named in the shared TRANS folder.
          if (objDM.IniTenpoVisorUse == false)
          {
            cDir = objDM.CDir + "\\" + shopCode[j] + "\\Down\\";
          }
          else
          {
            cDir = objDM.CDir + "\\TRANS\\";
          }
          // The last name assigned here is later passed to getCsvRenbanFromFileName to store
          // SM_Renban.
          fileName = Util.C_Util.getFileName("SM", cDir, objDM.IniSMCsvRenban);
          fileNames[j] = fileName;
          if (!File.Exists(fileNames[j]))
          {
            // Opened in append mode with Shift_JIS; the header line is written to each file before
            // any record.
            sw[j] = new StreamWriter(fileName, true, enc);
          }
          else
          {
            sw[j] = new StreamWriter(fileName, true, enc);
          }
          // 1行目のヘッダ作成
          sw[j].WriteLine("\"会社コード\",\"店舗コード\",\"担当者コード\",\"担当者名\",\"種別\"");
        }

        // PCAマスタ分ループ
        for (int i = 0; i < TormetoReponces.length; i++)
        {
          System.Windows.Forms.Application.DoEvents();   // 強制終了できないため
          str = new string[(int)eTanto.Tan_Num];
          str[(int)eTanto.Tan_CCode] = "";
          str[(int)eTanto.Tan_SCode] = "";
          str[(int)eTanto.Tan_TCode] = "";
          str[(int)eTanto.Tan_TName] = "";
          str[(int)eTanto.Tan_Kind] = "";

          // PCAマスタから項目を抽出
          System.DateTime 更新日時 = System.DateTime.Parse(TormetoReponces[i].selectSingleNode("Kosinbi").text);
          // The cutoff and the record time are compared as strings; in the fixed-width yyyy-MM-dd
          // HH:mm:ss.fff layout their order follows time order, and inf1 < 0 selects only records
          // updated strictly after the cutoff.
          int inf1 = objDM.IniSM_GetDate.CompareTo(更新日時.ToString("yyyy-MM-dd HH:mm:ss.fff"));
          // 抽出対象日付以降のデータのみを出力する
          if (inf1 < 0)
          {
            // hscnt is 1 only after the first record has been written, so this message follows
            // that write rather than preceding it.
            if (hscnt == 1)
            {
              msg = string.Format("{0}の抽出処理開始 ", "担当者マスタ");
              objDM.EList.Add(msg);
              objLog.Write(msg, stdLSLog.LOG_INFO);
            }
            str[(int)eTanto.Tan_CCode] = objDM.IniCompany;
            str[(int)eTanto.Tan_TCode] = TormetoReponces[i].selectSingleNode("TantosyaCode").text;
            str[(int)eTanto.Tan_TName] = TormetoReponces[i].selectSingleNode("TantosyaMei").text;

            // 書込みレコードエラーチェック
            ecnt = 0;
            // A record failing either check is counted in ecnt and is not written to any file.
            if (!Util.C_Util.CheckSuji(str[(int)eTanto.Tan_TCode], "4"))
            {
              str_msg = string.Format("担当者マスタ 値が不正です。{0} [{1}]", "TantosyaCode(担当者コード)", str[(int)eTanto.Tan_TCode]);
              objLog.Write(str_msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(str_msg);
              ecnt += 1;
            }
            if (str[(int)eTanto.Tan_TName] == "")
            {
              str_msg = string.Format("担当者マスタ 値が不正です。{0} [{1}]", "TantosyaMei(担当者名称)", str[(int)eTanto.Tan_TName]) + " 担当者コード [" + str[(int)eTanto.Tan_TCode] + "]";
              objLog.Write(str_msg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(str_msg);
              ecnt += 1;
            }
            else
            {
              // The test counts characters, while the cut is made with SubstringB(…, 0, 20).
              if (str[(int)eTanto.Tan_TName].Length > 20)
              {
                str[(int)eTanto.Tan_TName] = Util.C_Util.SubstringB(str[(int)eTanto.Tan_TName], 0, 20);
              }
            }
            
            if (ecnt == 0)
            {
              // 書き込み
              for (int j = 0; j < shopCode.Length; j++)
              {
                // The same record is written once per shop, differing only in the shop code
                // column; the kind column stays empty.
                str[(int)eTanto.Tan_SCode] = shopCode[j];
                // 出力行を作成
                line = "";
                // Every field is quoted and comma-joined: company "1", shop "10", code "5", name
                // "A" give "1","10","5","A","" with the empty kind last.
                for (int ii = 0; ii < cnt; ii++)
                {
                  // ""で囲って文字列と判定させています。
                  line += "\"" + str[ii] + "\"";
                  if (ii != cnt - 1)
                  {
                    line += ",";
                  }
                }
                // 出力
                sw[j].WriteLine(line);
              }
              hscnt++;
            }
            else
            {
              exFlg = true; 
            }

          }
        }
        // ファイルをクローズ
        for (int j = 0; j < shopCode.Length; j++)
        {
          // Files are closed before the cleanup below may delete them.
          sw[j].Dispose();
        }

        rt = true;
      }

      //取込(抽出)件数が0件だったら
      if (exFlg || hscnt == 0)
      {
        // One invalid record discards the whole export: all opened files are deleted, even those
        // holding valid rows, and the reported count drops to 0; null entries mean no file was
        // opened.
        hscnt = 0;
        // 空ファイルを削除
        for (int j = 0; j < fileNames.Length; j++)
        {
          if (fileNames[j] != null)
          {
            File.Delete(fileNames[j]);
          }
        }
      }

      msg = string.Format("{0}の抽出完了:{1}件", "担当者マスタ", hscnt);
      objDM.EList.Add(msg);
      objLog.Write(msg, stdLSLog.LOG_INFO);

      // Only a clean export with at least one record moves SM_GETDATE to now, so the next run
      // selects records updated after this one, and it stores the sequence number taken from the
      // last file name.
      if (hscnt > 0 && !exFlg)
      {
        C_INIFileClass hsi = new C_INIFileClass(objDM.CDir + "\\HS.INI");
        DateTime dt = System.DateTime.Now;
        hsi.setKeyValue("HSMST", "SM_GETDATE", dt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
        hsi.setKeyValue("CSV", "SM_Renban", Util.C_Util.getCsvRenbanFromFileName(fileName).ToString());
        hsi = null;
      }

      // rt is true whenever the record list was read and non-empty, including runs whose files
      // were deleted.
      return rt;
    }

    /// <summary>
    /// マスタの存在チェック
    /// </summary>
    /// <param name="code">担当者ＣＤ</param>
    /// <returns></returns>
    private bool ExistCheck(string code)
    {
      // Exceptions from Find are not caught here and go to the caller. The exact empty-list string
      // means no record; otherwise the first match's code and Kosinbi are stored in the fields the
      // import reads next.
      TORMETO.ApplicationIntegration.IIntegratedResult objIntResult = objDM.TormetoApp.Find("MasterTantosya?Code=" + code);
      if (objIntResult.BusinessValue == "<ArrayOfBEMasterTantosya />") return false;

      MSXML2.DOMDocument60 objXmlDoc = new MSXML2.DOMDocument60();
      objXmlDoc.loadXML(objIntResult.BusinessValue);
      MSXML2.IXMLDOMNodeList TormetoReponces = objXmlDoc.selectNodes("ArrayOfBEMasterTantosya/BEMasterTantosya");
      TantosyaCode = TormetoReponces[0].selectSingleNode("TantosyaCode").text;
      Kosinbi = TormetoReponces[0].selectSingleNode("Kosinbi").text;
      return true;
    }      

    #endregion
  }
}
