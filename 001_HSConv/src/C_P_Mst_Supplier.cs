/*
 * Converts supplier master data between CSV rows and the XML "MasterRms" records of the
 * integration API held by objDM. On import, SupplierParamCheck checks one parsed row and rewrites
 * trimmed or defaulted values into the caller's list through its ref parameter.
 * SupplierMasterBCtoHS parses the raw lines itself and, for each row, calls ExistCheck to choose
 * Create or Modify. ExistCheck fills the shared ShiresakiCode and Kosinbi fields that the same
 * row's XML then reads, so it must run before that XML is built. On export, getMstSiire fetches
 * all records, or only those changed since the last run, validates them and writes one Shift_JIS
 * CSV per shop code. Errors are written to the log and objDM.EList, and most of them also
 * increment objDM.IntErrCount.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Util;
using System.Text;
using TORMETO.ApplicationIntegration;
using MSXML2;

namespace HSConv
{
  /// <summary>
  /// 仕入先マスタコンバートクラス
  /// </summary>
  class C_P_Mst_Supplier : I_P_Conv
  {
    /// <summary>
    /// Shared singleton that supplies settings, the integration API, the error list and the error
    /// counter to every method here.
    /// </summary>
    private C_DataManager objDM = C_DataManager.Instance;
    private C_LogOutPut objLog = C_LogOutPut.Instance;
    /// <summary>
    /// Splits one raw CSV line into its field strings for SupplierMasterBCtoHS.
    /// </summary>
    private C_CsvUtil objCSV = new C_CsvUtil();

    /// <summary>
    /// Header text for each CSV column, indexed by eSupplier; element 0 is also how
    /// SupplierParamCheck recognises the header row.
    /// </summary>
    private string[] SupItem = {"会社コード",      // 0
                                "仕入先コード",    // 1
                                "仕入先カナ",      // 2
                                "仕入先名1",       // 3
                                "仕入先名2",       // 4
                                "郵便番号",        // 5
                                "住所1",           // 6
                                "住所2",           // 7
                                "TEL",             // 8
                                "FAX",             // 9
                                "TEL2",            // 10
                                "仕入先部署名",    // 11
                                "役職名",          // 12
                                "仕入先担当",      // 13
                                "敬称",            // 14
                                "取引区分",        // 15
                                "締めグループ",    // 16
                                "締め日サイクル",  // 17
                                "仕入締日",        // 18
                                "支払サイクル",    // 19
                                "支払日",          // 20
                                "支払種別1",       // 21
                                "支払種別2",       // 22
                                "銀行名",          // 23
                                "支店名",          // 24
                                "預金種別",        // 25
                                "口座番号",        // 26
                                "手数料負担",      // 27
                                "税転嫁",          // 28
                                "掛率",            // 29
                                "買掛残高",        // 30
                                "与信枠",          // 31
                                "備考",            // 32
                                "切出日時"         // 33
                               };
    /// <summary>
    /// 項目番号ＩＤ
    /// </summary>
    enum eSupplier
    {
        /// <summary>
        /// Each value is a column position in a CSV row and an index into SupItem; Sup_Num (34) is
        /// the full column count used by the column-count check.
        /// </summary>
        Sup_CCode = 0,    //   0
        Sup_SCode,        //   1
        Sup_SKana,        //   2
        Sup_SName1,       //   3
        Sup_SName2,       //   4
        Sup_ZCode,        //   5
        Sup_Address1,     //   6
        Sup_Address2,     //   7
        Sup_Tel,          //   8
        Sup_Fax,          //   9
        Sup_Tel2,         //  10
        Sup_Busyo,        //  11
        Sup_Yakusyoku,    //  12
        Sup_STanto,       //  13
        Sup_Ryaku,        //  14
        Sup_TKubun,       //  15
        Sup_Group,        //  16
        Sup_SCycle1,      //  17
        Sup_SDay1,        //  18
        Sup_SCycle2,      //  19
        Sup_SDay2,        //  20
        Sup_SKind1,       //  21
        Sup_SKind2,       //  22
        Sup_Bank,         //  23
        Sup_Branch,       //  24
        Sup_YKind,        //  25
        Sup_BankNo,       //  26
        Sup_TFutan,       //  27
        Sup_ZTenka,       //  28
        Sup_Kakeritsu,    //  29
        Sup_KKakeZan,     //  30
        Sup_Yoshin,       //  31
        Sup_Bikou,        //  32
        Sup_ODate,        //  33
        Sup_Num           //  34
    }
    /// <summary>
    /// Supplier code written to the XML: taken from the CSV for a new supplier, or from the found
    /// record by ExistCheck for an existing one.
    /// </summary>
    private string ShiresakiCode;
    /// <summary>
    /// Update-stamp text copied from the existing record by ExistCheck; it stays empty for a new
    /// supplier, and then no Kosinbi element is sent.
    /// </summary>
    private string Kosinbi;
    /// <summary>
    /// コンバートメソッド
    /// </summary>
    /// <param name="file">取込ファイル行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool BCtoHS(string[] file, ArrayList line)
    {
      // line is passed by value and replaced for every row inside, so the caller's list is never
      // filled by this call.
      return SupplierMasterBCtoHS(file, line);
    }

    /// <summary>
    /// パラメータ解析
    /// </summary>
    /// <param name="lno">行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool ParamCheck(int lno, ref ArrayList line)
    {
      // The ref parameter lets the check write truncated or defaulted values back into the
      // caller's list.
      return SupplierParamCheck(lno, ref line);
    }

    /// <summary>
    /// 仕入先マスタコンバート
    /// </summary>
    /// <param name="file">取込ファイル行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool SupplierMasterBCtoHS(string[] file, ArrayList line)
    {
      bool sts = true;
      // cntall gives the 1-based row number in error messages; it grows only after a row succeeds,
      // and skipped header rows never reach the increment.
      int cntall = 0; 
      int cntadd = 0; 
      int cntupdate = 0; 
      for (int h = 0; h < file.Length; h++)
      {
        try
        {
          // Keeps the form responsive while a long file is processed.
          System.Windows.Forms.Application.DoEvents();
          string rowData = "";
          string Params = "";
          sts = true;
          rowData = file[h];
          // Every iteration parses its own row and discards the list passed in.
          line = new ArrayList(objCSV.CsvToStrings(rowData));
          // The header row is skipped, and continue also bypasses the cntall increment.
          if (line[0].ToString() == "会社コード") continue;
          // Columns up to index 20 are read, so a row with fewer than 21 fields throws here and
          // ends the import in the outer catch.
          string val_Sup_Scode = line[((int)eSupplier.Sup_SCode)] as string;
          string val_Sup_SKana = line[((int)eSupplier.Sup_SKana)] as string;
          string val_Sup_SName1 = line[((int)eSupplier.Sup_SName1)] as string;
          string val_Sup_SName2 = line[((int)eSupplier.Sup_SName2)] as string;
          string val_Sup_ZCode = line[((int)eSupplier.Sup_ZCode)] as string;
          string val_Sup_Address1 = line[((int)eSupplier.Sup_Address1)] as string;
          string val_Sup_Address2 = line[((int)eSupplier.Sup_Address2)] as string;
          string val_Sup_Tel = line[((int)eSupplier.Sup_Tel)] as string;
          string val_Sup_Fax = line[((int)eSupplier.Sup_Fax)] as string;

          string val_Sup_STanto = line[((int)eSupplier.Sup_STanto)] as string;
          string val_Sup_Ryaku = line[((int)eSupplier.Sup_Ryaku)] as string;

          string val_Sup_SDay2 = line[((int)eSupplier.Sup_SDay2)] as string;

          // 30 is the fallback passed to C_Util.ToIntDef for the pay day taken from column 20.
          int i_Sup_SDay2 = C_Util.ToIntDef(val_Sup_SDay2, 30);
          // A new document per row; on failure it is reloaded with the error response.
          DOMDocument60 doc = (DOMDocument60)new DOMDocument60();
          IXMLDOMNode root;
          IXMLDOMNode node;
          IXMLDOMNode child;
          IIntegratedResult results = null;
          IXMLDOMNodeList cellist = null;
          // 以下は仕入先が存在しなければ登録、存在すれば修正
          ShiresakiCode = "";
          Kosinbi = "";
          // ExistCheck returns true when the code is found and also fills ShiresakiCode and
          // Kosinbi; from here sts works as the "exists" flag tested at the Create/Modify branch.
          sts = ExistCheck(val_Sup_Scode.ToString());
          if (sts == false)  // 存在しない　新規
          {
            ShiresakiCode = val_Sup_Scode;
          }
          // The request holds one BEMasterRms record inside ArrayOfBEMasterRms, with one child
          // element per field.
          root = doc.createElement("ArrayOfBEMasterRms");
          node = doc.createElement("BEMasterRms");

          child = doc.createElement("ShiresakiCode");
          child.text = ShiresakiCode;  //仕入先コード
          node.appendChild(child);

          // Optional fields are added only when non-empty, so an empty CSV value sends no element
          // at all.
          if (val_Sup_SName1 != "")
          {
            child = doc.createElement("ShiresakiMei1");
            child.text = val_Sup_SName1;
            node.appendChild(child);
          }

          if (val_Sup_SName2 != "")
          {
            child = doc.createElement("ShiresakiMei2");
            child.text = val_Sup_SName2;
            node.appendChild(child);
          }

          if (val_Sup_SKana != "")
          {
            child = doc.createElement("KanaSakuin");
            child.text = val_Sup_SKana;
            node.appendChild(child);
          }

          if (val_Sup_ZCode != "")
          {
            child = doc.createElement("YubinBango");
            child.text = val_Sup_ZCode;
            node.appendChild(child);
          }

          if (val_Sup_Address1 != "")
          {
            child = doc.createElement("Jyusyo1");
            child.text = val_Sup_Address1;
            node.appendChild(child);
          }

          if (val_Sup_Address2 != "")
          {
            child = doc.createElement("Jyusyo2");
            child.text = val_Sup_Address2;
            node.appendChild(child);
          }

          if (val_Sup_Tel != "")
          {
            child = doc.createElement("AitesakiTelNo");
            child.text = val_Sup_Tel;
            node.appendChild(child);
          }

          if (val_Sup_Fax != "")
          {
            child = doc.createElement("AitesakiFaxNo");
            child.text = val_Sup_Fax;
            node.appendChild(child);
          }

          if (val_Sup_STanto != "")
          {
            child = doc.createElement("SenpoTantosyaMei");
            child.text = val_Sup_STanto;
            node.appendChild(child);
          }

          if (val_Sup_Ryaku != "")
          {
            child = doc.createElement("SenpoTantosyaKeisyo");
            child.text = val_Sup_Ryaku;
            node.appendChild(child);
          }

          // Always sent. Example: column 20 holding "15" sends 15; if ToIntDef applies its
          // fallback, 30 is sent.
          child = doc.createElement("ShiharaiShimebi");
          child.text = i_Sup_SDay2.ToString();
          node.appendChild(child);

          // 初期設定の端数区分
          int spcTaxHasu = 0;
          if (objDM.IniHSSmstTAXFRACTION == 1)
          {
            spcTaxHasu = objDM.IniTAXFRACTION;
          }
          child = doc.createElement("SyohizeiHasu");
          child.text = spcTaxHasu.ToString();
          node.appendChild(child);
          // Only an existing supplier has Kosinbi, so the stamp read by ExistCheck is sent back
          // with the Modify request.
          if (Kosinbi != "")
          {
            child = doc.createElement("Kosinbi");
            child.text = Kosinbi;
            node.appendChild(child);
          }
          root.appendChild(node);
          doc.appendChild(root);
          // Serialises the whole document as the request body.
          Params = doc.xml;
          // 存在しない場合は登録
          if (sts == false)
          {
            try
            {
              results = objDM.TormetoApp.Create("MasterRms", Params);
              // cntadd grows once Create returns, before the status is checked; a failed status
              // still ends the run before the summary is written.
              cntadd++;
            }
            catch (Exception ex)
            {
              string strLogMsg;
              strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              objDM.IntErrCount++;
              // Any failure stops the whole file; rows already created or modified stay as they
              // are.
              return false;
            }
            // A non-success result carries an XML list of per-record results, and only the first
            // record's ErrorMessage is reported.
            if (results.Status == IntegratedStatus.Success)
            {
            }
            else
            {
              Console.WriteLine(results.ErrorMessage);
              doc.loadXML(results.BusinessValue);
              cellist = doc.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEMasterRms/BEPelrinixIntegrationResultOfBEMasterRms");
              string strLogMsg;
              strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + cellist[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              objDM.IntErrCount++;

              return false;
            }
          }
          // 存在する場合は修正
          else
          {
            try
            {
              // Same request as Create, but it targets the existing record whose code and Kosinbi
              // were read by ExistCheck.
              results = objDM.TormetoApp.Modify("MasterRms", Params);
              cntupdate++;
            }
            catch (Exception ex)
            {
              string strLogMsg;
              strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              objDM.IntErrCount++;
              return false;
            }
            if (results.Status == IntegratedStatus.Success)
            {
            }
            else
            {
              Console.WriteLine(results.ErrorMessage);
              doc.loadXML(results.BusinessValue);
              cellist = doc.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEMasterRms/BEPelrinixIntegrationResultOfBEMasterRms");
              string strLogMsg;
              strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + cellist[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              objDM.IntErrCount++;

              return false;
            }
          }
        }
        catch (Exception ex)
        {
          string strLogMsg;
          strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
          objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(strLogMsg);
          objDM.IntErrCount++;

          return false;
        }

      cntall++;    // カウントアップ
      }
      // Reached only when every row succeeded, so the summary always reports a complete file.
      string msg = string.Format("取込完了 新規：{0}件  更新：{1}件", cntadd, cntupdate);
      objLog.Write(msg, stdLSLog.LOG_INFO);
      objDM.EList.Add(msg);
      return true;
    }

    /// <summary>
    /// 仕入先パラメータチェック
    /// </summary>
    /// <param name="lno">行</param>
    /// <param name="line">CSVパラメータ配列</param>
    /// <returns>bool</returns>
    public bool SupplierParamCheck(int lno, ref ArrayList line)
    {
      // Checks the required fields and stops the import on a bad code, a missing name or a wrong
      // column count; for other fields it truncates or fills defaults in place instead of failing.
      string val = "";
      // 項目数チェック
      // ヘッダー行のみ通過
      val = line[((int)eSupplier.Sup_CCode)] as string;

      // The header row only advances objDM.ImportLine, which the column-count check below compares
      // with lno.
      if (val == SupItem[((int)eSupplier.Sup_CCode)])
      {
        objDM.ImportLine += 1;
        return true;
      }
      else
      {
        // The full column count is only checked on the row whose number equals objDM.ImportLine;
        // other rows must at least hold every column read below.
        if ((line.Count < ((int)eSupplier.Sup_Num) && lno == objDM.ImportLine) || line.Count <= ((int)eSupplier.Sup_SDay2))
        {
          // Example: a 25-column row passes when lno differs from ImportLine, but a 20-column row
          // always fails because 20 <= 20.
          string strLogMsg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count) + " ファイル:" + objDM.StrCurImpFileName;
          objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(strLogMsg);
          objDM.IntErrCount++;
          return false;
        }
      }
      int blen;
      int ival;
      // blen counts characters; ival is -1 when the code is not an integer, so "0", codes longer
      // than 10 characters and the text "-1" are all rejected.
      blen = line[((int)eSupplier.Sup_SCode)].ToString().Length;
      ival = C_Util.ToIntDef(line[((int)eSupplier.Sup_SCode)].ToString(), -1);
      val = line[((int)eSupplier.Sup_SCode)] as string;

      //仕入先コードチェック
      if (val == "0" || blen > 10 || ival == -1)
      {
        string strLogMsg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + SupItem[((int)eSupplier.Sup_SCode)], val) + " ファイル:" + objDM.StrCurImpFileName;
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        objDM.IntErrCount++;
        return false;
      }

      // 仕入先カナ
      val = line[((int)eSupplier.Sup_SKana)] as string;
      // A reading that fails C_Util.CheckKanaEisuu is blanked rather than rejected; a valid one is
      // cut to its first 5 characters.
      if (!C_Util.CheckKanaEisuu(val))
      {
        line[((int)eSupplier.Sup_SKana)] = "";
        val = "";
      }
      if (val.Length > 5)
      {
        line[((int)eSupplier.Sup_SKana)] = val.Substring(0, 5);
      }

      // 仕入先名1
      val = line[((int)eSupplier.Sup_SName1)] as string;
      // Name 1 is required; the message includes the company code column so the row can be found.
      if (val == "")
      {
        string strLogMsg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + SupItem[((int)eSupplier.Sup_SName1)], "値が空です") + " CODE:" + line[((int)eSupplier.Sup_CCode)] + " ファイル:" + objDM.StrCurImpFileName;
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        objDM.IntErrCount++;
        return false;
      }
      // Limits in this part are byte lengths through C_Util.LenB and MidB, unlike the Substring
      // limits that count characters.
      if (C_Util.LenB(val) > 40)
      {
        line[((int)eSupplier.Sup_SName1)] = C_Util.MidB(val, 0, 40);
      }

      // 仕入先名2
      val = line[((int)eSupplier.Sup_SName2)] as string;
      if (C_Util.LenB(val) > 36)
      {
        line[((int)eSupplier.Sup_SName2)] = C_Util.MidB(val, 0, 36);
      }

      // 郵便番号
      val = line[((int)eSupplier.Sup_ZCode)] as string;
      if (val.Length > 8)
      {
        line[((int)eSupplier.Sup_ZCode)] = val.Substring(0, 8);
      }

      // 住所1
      val = line[((int)eSupplier.Sup_Address1)] as string;
      // Bytes beyond 40 move to the front of address 2, which is then cut to 36 bytes. Example: a
      // 50-byte address 1 keeps 40 bytes and prepends 10 to a 30-byte address 2, whose 40 bytes
      // become 36.
      if (C_Util.LenB(val) > 40)
      {
        line[((int)eSupplier.Sup_Address1)] = C_Util.MidB(val, 0, 40);
        line[((int)eSupplier.Sup_Address2)] = C_Util.MidB(val, 40, C_Util.LenB(val) - 40) + line[((int)eSupplier.Sup_Address2)];  //文字が切れてしまった分は住所2にくっつける
      }

      // 住所2
      val = line[((int)eSupplier.Sup_Address2)] as string;
      if (C_Util.LenB(val) > 36)
      {
        line[((int)eSupplier.Sup_Address2)] = C_Util.MidB(val, 0, 36);
      }

      // 電話番号
      val = line[((int)eSupplier.Sup_Tel)] as string;
      if (val.Length > 15)
      {
        line[((int)eSupplier.Sup_Tel)] = val.Substring(0, 13);
      }

      // ＦＡＸ番号
      val = line[((int)eSupplier.Sup_Fax)] as string;
      // FAX numbers longer than 13 characters keep their first 13.
      if (val.Length > 13)
      {
        line[((int)eSupplier.Sup_Fax)] = val.Substring(0, 13);
      }

      // 先方担当者
      val = line[((int)eSupplier.Sup_STanto)] as string;
      if (C_Util.LenB(val) > 30)
      {
        line[((int)eSupplier.Sup_STanto)] = C_Util.MidB(val, 0, 30);
      }

      // 敬称
      val = line[((int)eSupplier.Sup_Ryaku)] as string;
      if (C_Util.LenB(val) > 6)
      {
        line[((int)eSupplier.Sup_Ryaku)] = C_Util.MidB(val, 0, 6);
      }
      // 敬称が空白の場合は「様」を入力
      if (val == "")
      {
        line[((int)eSupplier.Sup_Ryaku)] = "様";
      }
      // Example: "45", or an unparsable value giving 0, is replaced with 30; the replacement is
      // stored as an int, not a string.
      val = line[((int)eSupplier.Sup_SDay2)] as string;
      ival = C_Util.ToIntDef(val, 0);
      if (ival < 1 || ival > 31)
      {
        line[((int)eSupplier.Sup_SDay2)] = 30;
      }
      return true;
    }

    /// <summary>
    /// Exports the supplier master to one CSV file per shop code; it returns false when the search
    /// throws or finds nothing, and true once the files have been written.
    /// </summary>
    public bool getMstSiire(string[] shopCode)
    {
      IIntegratedResult findRes = null;
      IXMLDOMNodeList cellist = null;
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();
      Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
      StreamWriter[] sw = new StreamWriter[1];
      int i = 0;
      // Default values for each output column; the array is rebuilt for every record at the loop
      // below so that no value carries over.
      string[] arrCols = new string[34] {
        "",  // 会社コード           0
        "",  // 仕入先コード         1
        "",  // 仕入先カナ           2
        "",  // 仕入先名1            3
        "",  // 仕入先名2            4
        "",  // 郵便番号             5
        "",  // 住所1                6
        "",  // 住所2                7
        "",  // TEL                  8
        "",  // FAX                  9
        "",  // TEL2                 10
        "",  // 仕入先部署名         11
        "",  // 役職名               12
        "",  // 仕入先担当           13
        "",  // 敬称                 14
        "1", // 取引区分             15
        "",  // 締めグループ         16
        "0", // 締め日サイクル       17
        "",  // 仕入締日             18
        "0", // 支払サイクル         19
        "",  // 支払日               20
        "0", // 支払種別1            21
        "0", // 支払種別2            22
        "0", // 銀行名               23
        "0", // 支店名               24
        "1", // 預金種別             25
        "0", // 口座番号             26
        "1", // 手数料負担           27
        "1", // 税転嫁               28
        "",  // 掛率                 29
        "0", // 買掛残高             30
        "0", // 与信枠               31
        "",  // 備考                 32
        ""   // 切出日時             33
      };
      // Number of columns joined into each output line.
      int cnt = 34;
      string w_line;
      bool chk;
      bool bResult = false;
      int error_cnt = 0;
      bool bErr = false;

      string[] fName = new string[1];

      string strLogMsg = "";
      string fnamehead = "";

      try
      {
        // When a last-export time is stored, only records updated between it and this run's time
        // are fetched; otherwise every record is fetched.
        if (objDM.IniSI_GetDate != null && objDM.IniSI_GetDate != "")
        {
          string cnd = funcMakeXmlShiiresakiCondition();
          findRes = objDM.TormetoApp.FindByCondition("MasterRms", cnd);
        }
        else
        {
          findRes = objDM.TormetoApp.Find("MasterRms");
        }
      }
      catch (Exception ex)
      {
        string strLog = "エラーが発生しました eMsg=" + ex.Message;
        objLog.Write(strLog, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLog);
        return false;
      }
      // Continues only when Status equals 0 and the result is not the empty-array literal;
      // otherwise bResult stays false and 0 records are logged.
      if (findRes.Status == 0 && findRes.BusinessValue != "<ArrayOfBEMasterRms />")
      {
        strLogMsg = string.Format("{0}の抽出処理開始 ", "仕入先マスタ");
        objDM.EList.Add(strLogMsg);
        objLog.Write(strLogMsg, stdLSLog.LOG_INFO);

        // One file name and one writer per shop code.
        Array.Resize(ref fName, shopCode.Length);
        Array.Resize(ref sw, shopCode.Length);
        Array.Resize(ref fName, shopCode.Length);

        doc.loadXML(findRes.BusinessValue);
        // cellist is assigned only when the root element has children; the record loop below reads
        // its length.
        if (doc.firstChild.hasChildNodes())
        {
          cellist = doc.selectNodes(@"ArrayOfBEMasterRms/BEMasterRms");
        }
        //ファイルオープン
        for (int j = 0; j < shopCode.Length; j++)
        {
          string DataOutDirectory;
          // Each shop writes to CDir\<shop>\Down\ unless IniTenpoVisorUse is set, in which case
          // every shop writes to CDir\TRANS\; the name comes from "SI" and the IniSICsvRenban
          // serial.
          if (!objDM.IniTenpoVisorUse)
          {
            DataOutDirectory = objDM.CDir + "\\" + shopCode[j] + "\\Down\\";
          }
          else
          {
            DataOutDirectory = objDM.CDir + "\\TRANS\\";
          }
          fnamehead = C_Util.getFileName("SI", DataOutDirectory, objDM.IniSICsvRenban);
          fName[j] = fnamehead;

          if (File.Exists(fName[j]) == false)
          {
            // Both branches open the file in append mode with Shift_JIS encoding.
            sw[j] = new StreamWriter(fnamehead, true, sjisEnc);
          }
          else
          {
            sw[j] = new StreamWriter(fnamehead, true, sjisEnc);
          }

          //ヘッダ
          if (!objDM.IniTenpoVisorUse)
          {
            sw[j].WriteLine("\"会社コード\",\"仕入先コード\",\"仕入先カナ\",\"仕入先名1\",\"仕入先名2\",\"郵便番号\",\"住所1\",\"住所2\",\"TEL\",\"FAX\",\"TEL2\",\"仕入先部署名\",\"役職名\",\"仕入先担当\",\"敬称\",\"取引区分\",\"締めグループ\",\"締め日サイクル\",\"仕入締日\",\"支払サイクル\",\"支払日\",\"支払種別1\",\"支払種別2\",\"銀行名\",\"支店名\",\"預金種別\",\"口座番号\",\"手数料負担\",\"税転嫁\",\"掛率\",\"買掛残高\",\"与信枠\",\"備考\",\"切出日時\"");
          }
        }
        //レコード単位
        for (int j = 0; j < cellist.length; j++)
        {
          Application.DoEvents();
          arrCols = new string[34]{
            "",  // 会社コード           0
            "",  // 仕入先コード         1
            "",  // 仕入先カナ           2
            "",  // 仕入先名1            3
            "",  // 仕入先名2            4
            "",  // 郵便番号             5
            "",  // 住所1                6
            "",  // 住所2                7
            "",  // TEL                  8
            "",  // FAX                  9
            "",  // TEL2                 10
            "",  // 仕入先部署名         11
            "",  // 役職名               12
            "",  // 仕入先担当           13
            "",  // 敬称                 14
            "1", // 取引区分             15
            "",  // 締めグループ         16
            "0", // 締め日サイクル       17
            "",  // 仕入締日             18
            "0", // 支払サイクル         19
            "",  // 支払日               20
            "0", // 支払種別1            21
            "0", // 支払種別2            22
            "0", // 銀行名               23
            "0", // 支店名               24
            "1", // 預金種別             25
            "0", // 口座番号             26
            "1", // 手数料負担           27
            "1", // 税転嫁               28
            "",  // 掛率                 29
            "0", // 買掛残高             30
            "0", // 与信枠               31
            "",  // 備考                 32
            ""   // 切出日時             33
          };
          // The company code always comes from settings, not from the record.
          arrCols[0] = objDM.IniCompany;
          C_ChgShiireManager csm = C_ChgShiireManager.Instance;
          string code = cellist[j].selectSingleNode("ShiresakiCode").text;
          // The API's supplier code is mapped to the CSV code through C_ChgShiireManager; an empty
          // result is logged as an error below.
          string hscode = csm.getShiireFromHsShiire(code);
          arrCols[1] = hscode;
          // Each listed element is read without a presence check; CSV columns 10 to 14 are filled
          // out of order from the matching fields.
          arrCols[2] = cellist[j].selectSingleNode("KanaSakuin").text;
          arrCols[3] = cellist[j].selectSingleNode("ShiresakiMei1").text;
          arrCols[4] = cellist[j].selectSingleNode("ShiresakiMei2").text;
          arrCols[5] = cellist[j].selectSingleNode("YubinBango").text;
          arrCols[6] = cellist[j].selectSingleNode("Jyusyo1").text;
          arrCols[7] = cellist[j].selectSingleNode("Jyusyo2").text;
          arrCols[8] = cellist[j].selectSingleNode("AitesakiTelNo").text;
          arrCols[9] = cellist[j].selectSingleNode("AitesakiFaxNo").text;
          arrCols[13] = cellist[j].selectSingleNode("SenpoTantosyaMei").text;
          arrCols[11] = cellist[j].selectSingleNode("TantoBusyo").text;
          arrCols[12] = cellist[j].selectSingleNode("Yakusyoku").text;
          arrCols[14] = cellist[j].selectSingleNode("AitesakiKeisyo").text;
          arrCols[10] = cellist[j].selectSingleNode("SenpoTantosyaTelNo").text;
          arrCols[20] = cellist[j].selectSingleNode("ShiharaiShimebi").text;

          // Every check runs even after a failure, so all problems in a record are logged before
          // deciding whether to write it.
          error_cnt = 0;
          //仕入コード必須、15桁数字
          if (hscode == "")
          {
            strLogMsg = "変換先の仕入先コードが存在しません。仕入先コード:[" + code + "]";
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            error_cnt++;
          }
          else
          {
            chk = C_Util.CheckSuji(arrCols[1], "15");
            if (chk == false)
            {
              strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "仕入先コード", arrCols[1]);
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              error_cnt++;
            }
          }
          //仕入先カナ20桁
          if (arrCols[2].Length > 20)
          {
            arrCols[2] = C_Util.SubstringB(arrCols[2], 0, 20);
          }
          //仕入先名1必須、40桁バイト       
          if (arrCols[3] == "")
          {
            strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "ShiresakiMei1(仕入先名1)", arrCols[3]) + " 仕入先コード [" + arrCols[1] + "]";
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            error_cnt++;
          }
          else
          {
            if (C_Util.LenB(arrCols[3]) > 40)
            {
              arrCols[3] = C_Util.MidB(arrCols[3], 0, 40);
            }
          }
          //仕入先名2、40桁バイト
          if (C_Util.LenB(arrCols[4]) > 40)
          {
            arrCols[4] = C_Util.MidB(arrCols[4], 0, 40);
          }
          //郵便番号、全体で数字(NUL可)
          if (arrCols[5] != "")
          {
            // Hyphens are removed before the 7-digit check, so "123-4567" is checked and written
            // as "1234567".
            arrCols[5] = arrCols[5].Replace("-", "");
            chk = C_Util.CheckSuji(arrCols[5], "7");
            if (chk == false)
            {
              strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "YubinBango(郵便番号)", arrCols[5]) + " 仕入先コード [" + arrCols[1] + "]";
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              error_cnt++;
            }
          }
          //住所、40桁バイト
          if (C_Util.LenB(arrCols[6]) > 40)
          {
            arrCols[6] = C_Util.MidB(arrCols[6], 0, 40);
          }
          //住所、40桁バイト
          if (C_Util.LenB(arrCols[7]) > 40)
          {
            arrCols[7] = C_Util.MidB(arrCols[7], 0, 40);
          }
          //電話番号、全体で半角英数(ハイフン・括弧可)(15桁)(NUL可)
          if (arrCols[8] != "")
          {
            // Example: "(03)1234-5678" becomes "0312345678" before the half-width alphanumeric
            // check and is written in that form.
            arrCols[8] = arrCols[8].Replace("-", "");
            arrCols[8] = arrCols[8].Replace("(", "");
            arrCols[8] = arrCols[8].Replace(")", "");
            chk = C_Util.CheckHanEisu(arrCols[8], "15");
            if (chk == false)
            {
              strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "AitesakiTelNo(相手先TEL)", arrCols[8]) + " 仕入先コード [" + arrCols[1] + "]";
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              error_cnt++;
            }
          }
          //FAX電話番号、全体で半角英数(ハイフン・括弧可)(15桁)(NUL可)
          if (arrCols[9] != "")
          {
            arrCols[9] = arrCols[9].Replace("-", "");
            arrCols[9] = arrCols[9].Replace("(", "");
            arrCols[9] = arrCols[9].Replace(")", "");
            chk = C_Util.CheckHanEisu(arrCols[9], "15");
            if (chk == false)
            {
              strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "AitesakiFaxNo(相手先FAX)", arrCols[9]) + " 仕入先コード [" + arrCols[1] + "]";
              objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
              objDM.EList.Add(strLogMsg);
              error_cnt++;
            }
          }
          //仕入先担当、30桁バイト
          if (C_Util.LenB(arrCols[13]) > 30)
          {
            arrCols[13] = C_Util.MidB(arrCols[13], 0, 30);
          }
          //敬称、6桁バイト
          if (C_Util.LenB(arrCols[14]) > 6)
          {
            arrCols[14] = C_Util.MidB(arrCols[14], 0, 6);
          }
          //支払日、数値(00～99)
          if (C_Util.ToIntDef(arrCols[20], 0) < 0 || C_Util.ToIntDef(arrCols[20], 0) > 99)
          {
            strLogMsg = string.Format("仕入先マスタ 値が不正です。{0} [{1}]", "ShiharaiShimebi(支払締日)", arrCols[20]) + " 仕入先コード [" + arrCols[1] + "]";
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            error_cnt++;
          }

          // A valid record is written identically to every shop file, but i counts it only once.
          if (error_cnt == 0)
          {
            for (int k = 0; k < shopCode.Length; k++)
            {
              w_line = "";
              for (int ii = 0; ii < cnt; ii++)
              {
                w_line = w_line + "\"" + arrCols[ii] + "\"";
                if (ii != cnt - 1)
                {
                  w_line = w_line + ",";
                }
              }
              sw[k].WriteLine(w_line);
            }
            i++;
          }
          else
          {
            // An invalid record is skipped, and the loop continues so that the rest are still
            // checked and logged.
            bErr = true;
          }

        }

        // Disposing each writer flushes and closes its file before any deletion below.
        for (int j = 0; j < shopCode.Length; j++)
        {
          sw[j].Dispose();
        }
        bResult = true;
      }
      // All-or-nothing: one invalid record deletes every output file and the reported count drops
      // to 0.
      if (bErr)
      {
        i = 0;
        for (int j = 0; j < fName.Length; j++)
        {
          File.Delete(fName[j]);
        }
      }
      strLogMsg = string.Format("{0}の抽出完了:{1}件", "仕入先マスタ", i);
      objDM.EList.Add(strLogMsg);
      objLog.Write(strLogMsg, stdLSLog.LOG_INFO);
      // Only a run that wrote records with no error stores its start time as SI_GETDATE for the
      // next incremental search, plus the serial from the last file name.
      if (i > 0 && !bErr)
      {
        C_INIFileClass ini = new C_INIFileClass(objDM.CDir + "\\HS.INI");
        DateTime wdt = DateTime.Now;
        ini.setKeyValue("HSMST", "SI_GETDATE", wdt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
        ini.setKeyValue("CSV", "SI_Renban", C_Util.getCsvRenbanFromFileName(fnamehead).ToString());
        ini = null;
      }

      // A run with invalid records still returns true after its files are deleted; only a failed
      // or empty search returns false.
      return bResult;
    }
    /// <summary>
    /// 存在チェック
    /// </summary>
    /// <param name="code">コード</param>
    /// <returns>bool</returns>
    private bool ExistCheck(string code)
    {
      // Looks up one supplier by code; the empty-array literal means it was not found, and
      // otherwise the first match's code and Kosinbi are copied into the fields.
      IIntegratedResult findRes = null;
      IXMLDOMNodeList cellist = null;
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();

      //仕入先コードをキーに検索
      findRes = objDM.TormetoApp.Find("MasterRms?Code=" + code);

      if (findRes.BusinessValue == "<ArrayOfBEMasterRms />")
      {
        // 検索結果が空
        return false;
      }
      else
      {
        doc.loadXML(findRes.BusinessValue);
        cellist = doc.selectNodes(@"ArrayOfBEMasterRms/BEMasterRms");
        ShiresakiCode = cellist[0].selectSingleNode("ShiresakiCode").text;
        Kosinbi = cellist[0].selectSingleNode("Kosinbi").text;
        return true;
      }
    }

    /// <summary>
    /// Builds the incremental search condition from the stored last-export time up to this run's
    /// time, both written with a literal "T" separator; a stored value that DateTime.Parse cannot
    /// read throws into getMstSiire's catch.
    /// </summary>
    private string funcMakeXmlShiiresakiCondition()
    {
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();

      // 検索条件作成
      IXMLDOMNode rt = doc.createElement("BEMasterRmsCondition");

      // 更新日付
      IXMLDOMNode nd = doc.createElement("KosinbiFrom");
      DateTime dt = DateTime.Parse(objDM.IniSI_GetDate);
      nd.text = dt.ToString("yyyy-MM-ddTHH:mm:ss.fff");
      rt.appendChild(nd);

      nd = doc.createElement("KosinbiTo");
      nd.text = objDM.DtExecDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff");
      rt.appendChild(nd);

      doc.appendChild(rt);
      return doc.xml;
    }

  }
}
