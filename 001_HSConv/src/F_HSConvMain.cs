/*
 * Runs a settings-driven transfer against one of two back ends chosen by Bcpos.INI UseSalesOP: 0
 * goes through the TORMETO integration API and 1 through HBODDSLib. The constructor loads
 * TaxRate.INI, HS.INI and Bcpos.INI into the shared C_DataManager and opens the log. Shown then
 * connects and starts timer1, and its first tick builds the working folders and, in auto mode,
 * starts the F10 run itself. Each F10 run rereads every setting before calling the C_P_HBUtil or
 * C_HBUtil steps, and F1 disconnects before closing. Results reach the user through F_Messages or,
 * in auto mode, through a reversed log report opened in Notepad.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace HSConv
{
    public partial class F_HSConvMain : Form
    {
        /// <summary>
        /// Shared settings and run state, taken from a static Instance property, so values stored
        /// here outlive any one ReadIni call and are seen by any other code reading the same
        /// instance.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        /// <summary>
        /// Set to null when the log cannot be opened and when no shop codes are found;
        /// HSConvMain_FormClosed then skips the end line and LogFileClose.
        /// </summary>
        private C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Settings are read before the log is opened, so ReadIni failures are reported only by
        /// message box; if either step fails, Close is called before the form is ever shown.
        /// </summary>
        public F_HSConvMain()
        {
            this.InitializeComponent();
            // Every INI, log, database and folder path is built from the process working
            // directory, not from the executable's location, so starting it from another folder
            // points every path elsewhere.
            this.objDM.CDir = Environment.CurrentDirectory;
            if (!this.ReadIni())
            {
                this.Close();
            }
            else
            {
                string s = this.objDM.CDir + "\\LOG";
                // CreateDirectory does nothing when LOG already exists, so this runs on every
                // start without a check.
                Directory.CreateDirectory(s);
                if (!this.objLog.LogFileOpen(s + "\\HSConv.log"))
                {
                    MessageBox.Show("ログファイルの作成またはオープンに失敗しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.objLog = null;
                    this.Close();
                }
                else
                {
                    System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    this.objLog.Write(string.Format("********* HSConv.exe 起動 {0}", version), stdLSLog.LOG_INFO);
                    // EList is created once, here; F10_Click clears it before each run, and a list
                    // that is not empty after a run triggers the result display.
                    this.objDM.EList = new List<string>();
                }
            }
        }

        /// <summary>
        /// Goes through ExitHS before closing, so the TORMETO session is logged off when UseSalesOP
        /// is 0.
        /// </summary>
        private void F1_Click(object sender, EventArgs e)
        {
            this.ExitHS();
            this.Close();
        }

        /// <summary>
        /// Runs one transfer. Settings are reloaded first, so INI edits made while the form is open
        /// take effect and getCsvRenban re-evaluates the daily CSV counters; a failed reload closes
        /// the form.
        /// </summary>
        private void F10_Click(object sender, EventArgs e)
        {
            if (!this.ReadIni())
            {
                this.Close();
            }
            else
            {
                // Status_Notice disables F1 and F10 and shows pictureBox1 until the run ends,
                // which also blocks the F1 and F10 keys through HSConvMain_KeyDown.
                this.CngStatus(C_Const.eStatus.Status_Notice);
                bool failed = false;
                // Errors and the error count belong to one run, so anything left from a previous
                // F10 run is discarded here.
                this.objDM.EList.Clear();
                this.objDM.IntErrCount = 0;
                if (this.objDM.IniUsOP == 0)
                {
                    // Only the UseSalesOP 0 path stamps the run time in DtExecDateTime, before any
                    // step runs.
                    this.objDM.DtExecDateTime = DateTime.Now;
                    C_P_HBUtil cPhbUtil = new C_P_HBUtil();
                    // Each step overwrites failed, so the result dialog depends on the last step
                    // that ran, plus anything collected in EList.
                    failed = !cPhbUtil.BCToHS(false);
                    // When MakeBMGM is true at this point, the first pass runs a second time and
                    // the flag is reset, so it does not carry into the next F10 run.
                    if (this.objDM.MakeBMGM)
                    {
                        failed = !cPhbUtil.BCToHS(false);
                        this.objDM.MakeBMGM = false;
                    }
                    // The HSToBC step runs only when HS.INI [KIHON] MasterLinkage is YES, which
                    // ReadIni stores as 1.
                    if (this.objDM.IniMasterLinkage == 1)
                        failed = !cPhbUtil.HSToBC();
                    // The final pass with true runs only if no earlier step raised IntErrCount;
                    // otherwise failed keeps the result of the last step that did run.
                    if (this.objDM.IntErrCount == 0)
                        failed = !cPhbUtil.BCToHS(true);
                }
                else if (this.objDM.IniUsOP == 1)
                {
                    // Same step order as the UseSalesOP 0 branch, using C_HBUtil; DtExecDateTime
                    // is not set on this path.
                    C_HBUtil cHbUtil = new C_HBUtil();
                    failed = !cHbUtil.BCToHS(false);
                    if (this.objDM.MakeBMGM)
                    {
                        failed = !cHbUtil.BCToHS(false);
                        this.objDM.MakeBMGM = false;
                    }
                    if (this.objDM.IniMasterLinkage == 1)
                        failed = !cHbUtil.HSToBC();
                    if (this.objDM.IntErrCount == 0)
                        failed = !cHbUtil.BCToHS(true);
                }
                // A dialog or report appears only when something went wrong, meaning a failed last
                // step or any entry in EList; a clean run shows nothing beyond the status label.
                if (failed || this.objDM.EList.Count != 0)
                {
                    if (this.objDM.IsAUTOMODE)
                    {
                        // Auto mode writes the result to a report file opened in Notepad instead
                        // of showing a modal dialog.
                        this.AutoResultDisp();
                    }
                    else
                    {
                        F_Messages fMessages = new F_Messages();
                        fMessages.showMessages("連携処理結果確認");
                        fMessages.ShowDialog();
                    }
                }
                // Auto mode runs the transfer once and then closes the form.
                // The closed form gets no status change: its DoEvents would take the message that
                // ends Application.Run under Mono.
                if (this.objDM.IsAUTOMODE)
                    this.Close();
                else
                    this.CngStatus(C_Const.eStatus.Status_None);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see F1 and F10 before the focused control does. Each key counts
        /// only while its button is visible and enabled, so keyboard input obeys the same lock that
        /// CngStatus sets during a run.
        /// </summary>
        private void HSConvMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (!this.F1.Visible || !this.F1.Enabled)
                        break;
                    this.F1_Click(sender, e);
                    break;
                case Keys.F10:
                    if (!this.F10.Visible || !this.F10.Enabled)
                        break;
                    this.F10_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Loads every setting into objDM from three files in a fixed order: TaxRate.INI, then
        /// HS.INI, then Bcpos.INI. It returns false for a missing tax file, a bad Company value or
        /// an unsupported UseSalesOP, and values stored before the failing check stay in objDM.
        /// Both the constructor and F10_Click call it, so any state it builds by adding has to be
        /// reset first, as HtMstDirection is.
        /// </summary>
        private bool ReadIni()
        {
            string taxIniPath = this.objDM.CDir + "\\TaxRate.INI";
            if (File.Exists(taxIniPath))
            {
                C_INIFileClass taxIni = new C_INIFileClass(taxIniPath);
                try
                {
                    // Tax periods come from sections section_01, section_02 and onward, at most
                    // TaxPeriodMax of them, and reading stops at the first section whose TAX_RATE
                    // is missing or not positive. Example: rates 8 and 10 in the first two
                    // sections and none in the third fill only IniTaxPeriod[0] and [1]; later
                    // entries keep whatever they held.
                    for (int index = 0; index < this.objDM.TaxPeriodMax; ++index)
                    {
                        int taxRate = taxIni.getKeyintValue("section_0" + (index + 1).ToString(), "TAX_RATE", 0);
                        if (0 < taxRate)
                        {
                            // DateTime.Parse throws on an empty or malformed FROM_DATE or TO_DATE;
                            // the try block has no catch, so the exception leaves ReadIni once the
                            // finally block has run.
                            this.objDM.IniTaxPeriod[index].from_date = DateTime.Parse(taxIni.getKeystrValue("section_0" + (index + 1).ToString(), "FROM_DATE", ""));
                            this.objDM.IniTaxPeriod[index].to_date = DateTime.Parse(taxIni.getKeystrValue("section_0" + (index + 1).ToString(), "TO_DATE", ""));
                            this.objDM.IniTaxPeriod[index].taxrate = taxRate;
                        }
                        else
                            break;
                    }
                }
                finally
                {
                    if (taxIni != null)
                        taxIni = null;
                }
            }
            else
            {
                MessageBox.Show("Taxrate.iniが見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            C_INIFileClass hsIni = new C_INIFileClass(this.objDM.CDir + "\\HS.INI");
            // YES/NO flags are compared after ToUpper, so yes, Yes and YES all count; any other
            // text, including a missing key, counts as NO.
            this.objDM.IniTenpoVisorUse = hsIni.getKeystrValue("SET", "TenpoVisorUse", "NO").ToUpper() == "YES";
            this.objDM.IniCompany = hsIni.getKeystrValue("HS", "COMPANY", "");
            // Company must be exactly five characters and must parse through ToIntDef with -1 as
            // the fallback: 00123 passes, 1234 fails on length and 12A45 fails on parsing.
            if (string.IsNullOrEmpty(this.objDM.IniCompany) || this.objDM.IniCompany.Length != 5 || Util.C_Util.ToIntDef(this.objDM.IniCompany, -1) == -1)
            {
                MessageBox.Show("HS.iniのCompany設定が不正です", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // These five Denku values are read from HS.INI now but used only in the UseSalesOP 1
            // branch below; for 0 the same keys are read again from Bcpos.INI.
            string cashDenku = hsIni.getKeystrValue("HS", "CashDenku", "");
            string creditDenku = hsIni.getKeystrValue("HS", "CreditDenku", "");
            string debitDenku = hsIni.getKeystrValue("HS", "DebitDenku", "");
            string eMoneyDenku = hsIni.getKeystrValue("HS", "EMoneyDenku", "");
            string ginrenDenku = hsIni.getKeystrValue("HS", "GinrenDenku", "");
            this.objDM.IniMasterDirection = Util.C_Util.ToIntDef(hsIni.getKeystrValue("SET", "MasterDirection", "0"), 0);
            // The key default is "0", so a missing DaijinAutoLogin gives 0; the second argument,
            // 1, is the ToIntDef fallback for stored text that is not a number.
            this.objDM.IniDaijinAutoLogin = Util.C_Util.ToIntDef(hsIni.getKeystrValue("SET", "DaijinAutoLogin", "0"), 1);
            this.objDM.IniBillNoSystem = hsIni.getKeyintValue("SET", "BillNoSystem", 3);
            this.objDM.IniBCDenNo = hsIni.getKeyintValue("SET", "BCDenNo", 1);
            // A BCDenNo outside 1 to 6 falls back to 1; for example, 0 or 7 becomes 1.
            if (this.objDM.IniBCDenNo < 1 || this.objDM.IniBCDenNo > 6)
                this.objDM.IniBCDenNo = 1;
            this.objDM.IniGM_GetDate = hsIni.getKeystrValue("HSMST", "GM_GETDATE", "");
            this.objDM.IniMM_GetDate = hsIni.getKeystrValue("HSMST", "MM_GETDATE", "");
            this.objDM.IniSI_GetDate = hsIni.getKeystrValue("HSMST", "SI_GETDATE", "");
            this.objDM.IniSM_GetDate = hsIni.getKeystrValue("HSMST", "SM_GETDATE", "");
            this.objDM.IniTM_GetDate = hsIni.getKeystrValue("HSMST", "TM_GETDATE", "");
            this.objDM.IniBM_GetDate = hsIni.getKeystrValue("HSMST", "BM_GETDATE", "");
            // Stored as the integer 1 for YES and 0 otherwise; F10_Click tests for 1 to decide
            // whether HSToBC runs.
            this.objDM.IniMasterLinkage = !(hsIni.getKeystrValue("KIHON", "MasterLinkage", "NO").ToUpper() == "YES") ? 0 : 1;
            this.objDM.IniBarCutPat = hsIni.getKeyintValue("Kihon", "BarCutPat", 0);
            this.objDM.IniKingakuFraction = hsIni.getKeyintValue("Kihon", "KingakuFraction", 0);
            this.objDM.IniBumonUriMst = hsIni.getKeystrValue("Kihon", "BumonUriMst", "NO").ToUpper() == "YES";
            // These three settings are stored one lower than written: HSDiv=1 gives 0, and the
            // default 6 for HSDivSub and HSDivMaker gives 5.
            this.objDM.IniHSDiv = hsIni.getKeyintValue("Kihon", "HSDiv", 1) - 1;
            this.objDM.IniHSDivSub = hsIni.getKeyintValue("Kihon", "HSDivSub", 6) - 1;
            this.objDM.IniHSDivMaker = hsIni.getKeyintValue("Kihon", "HSDivMaker", 6) - 1;
            this.objDM.IniSDenpyouDaySet = hsIni.getKeystrValue("Kihon", "SDenpyouDaySet", "NO").ToUpper() == "YES";
            this.objDM.IniUseKessaiTbl = hsIni.getKeyintValue("Kihon", "UseKessaiTbl", 0);
            // UseHSCode is also stored one lower, so the default 1 becomes 0.
            this.objDM.IniUseHSCode = hsIni.getKeyintValue("Kihon", "UseHSCode", 1) - 1;
            this.objDM.IniCodeSt1 = hsIni.getKeyintValue("Kihon", "CodeSt1", 0);
            this.objDM.IniCodeEd1 = hsIni.getKeyintValue("Kihon", "CodeEd1", 0);
            this.objDM.IniCodeSt2 = hsIni.getKeyintValue("Kihon", "CodeSt2", 0);
            this.objDM.IniCodeEd2 = hsIni.getKeyintValue("Kihon", "CodeEd2", 0);
            this.objDM.IniCodeSt3 = hsIni.getKeyintValue("Kihon", "CodeSt3", 0);
            this.objDM.IniCodeEd3 = hsIni.getKeyintValue("Kihon", "CodeEd3", 0);
            this.objDM.IniCodeSt4 = hsIni.getKeyintValue("Kihon", "CodeSt4", 0);
            this.objDM.IniCodeEd4 = hsIni.getKeyintValue("Kihon", "CodeEd4", 0);
            this.objDM.IniCodeSt5 = hsIni.getKeyintValue("Kihon", "CodeSt5", 0);
            this.objDM.IniCodeEd5 = hsIni.getKeyintValue("Kihon", "CodeEd5", 0);
            this.objDM.iniSelDenku = hsIni.getKeyintValue("Kihon", "SelDenku", 0);
            this.objDM.IniRegisterCode = hsIni.getKeyintValue("Kihon", "RegisterCode", 0);
            this.objDM.IniNonCodeReg1 = hsIni.getKeyintValue("Kihon", "NonCodeReg1", 0);
            this.objDM.IniNonCodeReg2 = hsIni.getKeyintValue("Kihon", "NonCodeReg2", 0);
            this.objDM.IniUseSeqNum = hsIni.getKeyintValue("Kihon", "UseSeqNum", 0);
            this.objDM.IniCodeLR = hsIni.getKeyintValue("Kihon", "CodeLR", 0);
            this.objDM.IniMemCodeChg = hsIni.getKeystrValue("kihon", "MemCodeChg", "NO").ToUpper() == "YES";
            this.objDM.IniTaxFreeSlipDiv = hsIni.getKeystrValue("kihon", "TaxFreeSlipDiv", "NO").ToUpper() == "YES";
            this.objDM.IniTaxFreeSlipDiv = false;
            this.objDM.IniKoteiStaff = hsIni.getKeystrValue("kihon", "KoteiStaff", "");
            this.objDM.IniKeisanCode = hsIni.getKeyintValue("Kihon", "KeisanCode", 0);
            this.objDM.IniArariRitu = hsIni.getKeystrValue("kihon", "ArariRitu", "割当なし");
            this.objDM.IniArari = hsIni.getKeystrValue("kihon", "Arari", "割当なし");
            this.objDM.IniArariFraction = hsIni.getKeyintValue("kihon", "ArariFraction", 0);
            this.objDM.IniArariDigit = hsIni.getKeyintValue("kihon", "ArariDigit", 0);
            this.objDM.IniUseCase = hsIni.getKeystrValue("kihon", "CASEUSE", "NO").ToUpper() == "YES";
            this.objDM.IniBaraEdaCode = hsIni.getKeystrValue("kihon", "BARAEDACODE", "");
            this.objDM.IniCaseEdaCode = hsIni.getKeystrValue("kihon", "CASEEDACODE", "");
            this.objDM.IniCaseTankaCol = hsIni.getKeystrValue("kihon", "CASETANKACOL", "CASETANK");
            this.objDM.IniBunArea = hsIni.getKeystrValue("kihon", "BUNAREA", "0");
            this.objDM.IniBunRank = hsIni.getKeystrValue("kihon", "BUNRANK", "0");
            this.objDM.IniBumonMst = hsIni.getKeyintValue("kihon", "BUMONMST", 1);
            this.objDM.IniURIAGEMEISAI = hsIni.getKeyintValue("kihon", "URIAGEMEISAI", 1) == 1;
            this.objDM.IniSIIREMEISAI = hsIni.getKeyintValue("kihon", "SIIREMEISAI", 1) == 1;
            this.objDM.IniNYUKINMEISAI = hsIni.getKeyintValue("kihon", "NYUKINMEISAI", 1) == 1;
            this.objDM.IniFURIKAEMEISAI = hsIni.getKeyintValue("kihon", "FURIKAEMEISAI", 1) == 1;
            this.objDM.IniAppID = hsIni.getKeystrValue("TORMETO", "AppID", "");
            this.objDM.IniDataArea = hsIni.getKeystrValue("TORMETO", "DataArea", "");
            this.objDM.IniUser_Name = hsIni.getKeystrValue("TORMETO", "User_Name", "");
            this.objDM.IniPassword = hsIni.getKeystrValue("TORMETO", "Password", "");
            this.objDM.IniBM = hsIni.getKeystrValue("TARGETMST", "BM", "");
            this.objDM.IniSI = hsIni.getKeystrValue("TARGETMST", "SI", "");
            this.objDM.IniSM = hsIni.getKeystrValue("TARGETMST", "SM", "");
            this.objDM.IniMM = hsIni.getKeystrValue("TARGETMST", "MM", "");
            this.objDM.IniTM = hsIni.getKeystrValue("TARGETMST", "TM", "");
            this.objDM.IniGM = hsIni.getKeystrValue("TARGETMST", "GM", "");
            // With TenpoVisorUse and BumonUriMst both on and the GM target set to "0", the BM
            // target is forced to "0" as well, before HtMstDirection is built from these values.
            if (this.objDM.IniTenpoVisorUse && this.objDM.IniBumonUriMst && this.objDM.IniGM == "0")
                this.objDM.IniBM = "0";
            this.objDM.IniSyokenSoto = hsIni.getKeystrValue("HS", "SyokenSoto", "***SYOKEN900");
            this.objDM.IniSyokenUchi = hsIni.getKeystrValue("HS", "SyokenUchi", "***SYOKEN901");
            this.objDM.IniSyokenHi = hsIni.getKeystrValue("HS", "SyokenHi", "***SYOKEN902");
            this.objDM.IniSyokenMenzei = hsIni.getKeystrValue("HS", "SyokenMenzei", "***SYOKEN903");
            this.objDM.IniNebikiSoto = hsIni.getKeystrValue("HS", "NebikiSoto", "***NEBIKI900");
            this.objDM.IniNebikiUchi = hsIni.getKeystrValue("HS", "NebikiUchi", "***NEBIKI901");
            this.objDM.IniNebikiHi = hsIni.getKeystrValue("HS", "NebikiHi", "***NEBIKI902");
            this.objDM.IniNebikiMenzei = hsIni.getKeystrValue("HS", "NebikiMenzei", "***NEBIKI903");
            // Must run while hsIni is still held, because getCsvRenban both reads and writes the
            // [CSV] counters through it.
            this.getCsvRenban(hsIni);
            // Cleared first, so each ReadIni call rebuilds the entries from the current settings
            // instead of adding to those of an earlier call.
            this.objDM.HtMstDirection.Clear();
            // Each TARGETMST value maps to a direction: "0" gives "0", "1" gives "1", "2" gives an
            // empty string, and an empty value takes the MasterDirection default, which is "0"
            // here and "1" in the branch below. Any other text adds no entry for that key, and a
            // MasterDirection other than 0 or 1 leaves the table empty. Example: MasterDirection=1
            // with SI unset and GM=2 yields SI="1" and GM="".
            if(this.objDM.IniMasterDirection == 0)
            {
                if (this.objDM.IniBM == "")
                    this.objDM.HtMstDirection.Add("BM", "0");
                else if (this.objDM.IniBM == "0")
                    this.objDM.HtMstDirection.Add("BM", "0");
                else if (this.objDM.IniBM == "1")
                    this.objDM.HtMstDirection.Add("BM", "1");
                else if (this.objDM.IniBM == "2")
                    this.objDM.HtMstDirection.Add("BM", "");

                if (this.objDM.IniSI == "")
                    this.objDM.HtMstDirection.Add("SI", "0");
                else if (this.objDM.IniSI == "0")
                    this.objDM.HtMstDirection.Add("SI", "0");
                else if (this.objDM.IniSI == "1")
                    this.objDM.HtMstDirection.Add("SI", "1");
                else if (this.objDM.IniSI == "2")
                    this.objDM.HtMstDirection.Add("SI", "");

                if (this.objDM.IniSM == "")
                    this.objDM.HtMstDirection.Add("SM", "0");
                else if (this.objDM.IniSM == "0")
                    this.objDM.HtMstDirection.Add("SM", "0");
                else if (this.objDM.IniSM == "1")
                    this.objDM.HtMstDirection.Add("SM", "1");
                else if (this.objDM.IniSM == "2")
                    this.objDM.HtMstDirection.Add("SM", "");

                if (this.objDM.IniMM == "")
                    this.objDM.HtMstDirection.Add("MM", "0");
                else if (this.objDM.IniMM == "0")
                    this.objDM.HtMstDirection.Add("MM", "0");
                else if (this.objDM.IniMM == "1")
                    this.objDM.HtMstDirection.Add("MM", "1");
                else if (this.objDM.IniMM == "2")
                    this.objDM.HtMstDirection.Add("MM", "");

                if (this.objDM.IniTM == "")
                    this.objDM.HtMstDirection.Add("TM", "0");
                else if (this.objDM.IniTM == "0")
                    this.objDM.HtMstDirection.Add("TM", "0");
                else if (this.objDM.IniTM == "1")
                    this.objDM.HtMstDirection.Add("TM", "1");
                else if (this.objDM.IniTM == "2")
                    this.objDM.HtMstDirection.Add("TM", "");

                if (this.objDM.IniGM == "")
                    this.objDM.HtMstDirection.Add("GM", "0");
                else if (this.objDM.IniGM == "0")
                    this.objDM.HtMstDirection.Add("GM", "0");
                else if (this.objDM.IniGM == "1")
                    this.objDM.HtMstDirection.Add("GM", "1");
                else if (this.objDM.IniGM == "2")
                    this.objDM.HtMstDirection.Add("GM", "");
            }
            else if (this.objDM.IniMasterDirection == 1)
            {
                if (this.objDM.IniBM == "")
                    this.objDM.HtMstDirection.Add("BM", "1");
                else if (this.objDM.IniBM == "0")
                    this.objDM.HtMstDirection.Add("BM", "0");
                else if (this.objDM.IniBM == "1")
                    this.objDM.HtMstDirection.Add("BM", "1");
                else if (this.objDM.IniBM == "2")
                    this.objDM.HtMstDirection.Add("BM", "");

                if (this.objDM.IniSI == "")
                    this.objDM.HtMstDirection.Add("SI", "1");
                else if (this.objDM.IniSI == "0")
                    this.objDM.HtMstDirection.Add("SI", "0");
                else if (this.objDM.IniSI == "1")
                    this.objDM.HtMstDirection.Add("SI", "1");
                else if (this.objDM.IniSI == "2")
                    this.objDM.HtMstDirection.Add("SI", "");

                if (this.objDM.IniSM == "")
                    this.objDM.HtMstDirection.Add("SM", "1");
                else if (this.objDM.IniSM == "0")
                    this.objDM.HtMstDirection.Add("SM", "0");
                else if (this.objDM.IniSM == "1")
                    this.objDM.HtMstDirection.Add("SM", "1");
                else if (this.objDM.IniSM == "2")
                    this.objDM.HtMstDirection.Add("SM", "");

                if (this.objDM.IniMM == "")
                    this.objDM.HtMstDirection.Add("MM", "1");
                else if (this.objDM.IniMM == "0")
                    this.objDM.HtMstDirection.Add("MM", "0");
                else if (this.objDM.IniMM == "1")
                    this.objDM.HtMstDirection.Add("MM", "1");
                else if (this.objDM.IniMM == "2")
                    this.objDM.HtMstDirection.Add("MM", "");

                if (this.objDM.IniTM == "")
                    this.objDM.HtMstDirection.Add("TM", "1");
                else if (this.objDM.IniTM == "0")
                    this.objDM.HtMstDirection.Add("TM", "0");
                else if (this.objDM.IniTM == "1")
                    this.objDM.HtMstDirection.Add("TM", "1");
                else if (this.objDM.IniTM == "2")
                    this.objDM.HtMstDirection.Add("TM", "");

                if (this.objDM.IniGM == "")
                    this.objDM.HtMstDirection.Add("GM", "1");
                else if (this.objDM.IniGM == "0")
                    this.objDM.HtMstDirection.Add("GM", "0");
                else if (this.objDM.IniGM == "1")
                    this.objDM.HtMstDirection.Add("GM", "1");
                else if (this.objDM.IniGM == "2")
                    this.objDM.HtMstDirection.Add("GM", "");
            }
            this.objDM.IniDummyStaff = hsIni.getKeystrValue("SONOTA", "DUMMYSTAFF", "0");
            if (hsIni != null)
                hsIni = null;
            C_INIFileClass bcposIni = new C_INIFileClass(this.objDM.CDir + "\\Bcpos.INI");
            try
            {
                this.objDM.IntUseUnitPrice = bcposIni.getKeyintValue("Sougaku", "UseUnitPrice", 0);
                // UseUnitPrice accepts only 0 or 1; anything else, such as 2 or -1, is stored as
                // 0.
                this.objDM.IntUseUnitPrice = this.objDM.IntUseUnitPrice == 0 || this.objDM.IntUseUnitPrice == 1 ? this.objDM.IntUseUnitPrice : 0;
                this.objDM.IniSougakuUse = bcposIni.getKeystrValue("Sougaku", "SougakuUse", "NO").ToUpper() == "YES";
                this.objDM.IniUsOP = bcposIni.getKeyintValue("kihon", "UseSalesOP", 1);
                this.objDM.IniTAXFRACTION = bcposIni.getKeyintValue("kihon", "TAXFRACTION", 0);
                // The INI code is translated to E_TaxFraction: 0 to tfRoundOff, 1 to tfRoundUp,
                // and every other value, 2 or 9 for example, to tfRounding.
                if (this.objDM.IniTAXFRACTION == 0)
                    this.objDM.IniTAXFRACTION = (int)E_TaxFraction.tfRoundOff;
                else if (this.objDM.IniTAXFRACTION == 1)
                    this.objDM.IniTAXFRACTION = (int)E_TaxFraction.tfRoundUp;
                else
                    this.objDM.IniTAXFRACTION = (int)E_TaxFraction.tfRounding;
                this.objDM.IniTAXRATE = bcposIni.getKeyintValue("kihon", "TAXRATE", 8);
                this.objDM.IniHSSmstTAXFRACTION = bcposIni.getKeyintValue("kihon", "HSSmstTAXFRACTION", 0);
                // Unlike UseUnitPrice, an out-of-range HSSmstTAXFRACTION falls back to 1, not to
                // the key's default 0.
                if (this.objDM.IniHSSmstTAXFRACTION != 0 && this.objDM.IniHSSmstTAXFRACTION != 1)
                    this.objDM.IniHSSmstTAXFRACTION = 1;
                this.objDM.IniHSSenpouKana = bcposIni.getKeystrValue("HS", "HSSenpouKana", "NO").ToUpper() == "YES";
                this.objDM.IniRECYCLEUSE = bcposIni.getKeystrValue("KIHON", "RECYCLEUSE", "NO").ToUpper() == "YES";
                this.objDM.IniHSSeikyuSimeDate = bcposIni.getKeyintValue("Kihon", "HSSeikyuSimeDate", 30);
                // Both day settings must lie between 0 and 31; a value such as 45 or -1 is
                // replaced by 30, the same value as the default.
                if (this.objDM.IniHSSeikyuSimeDate < 0 || 31 < this.objDM.IniHSSeikyuSimeDate)
                    this.objDM.IniHSSeikyuSimeDate = 30;
                this.objDM.IniHSKaisyuDate = bcposIni.getKeyintValue("Kihon", "HSKaisyuDate", 30);
                if (this.objDM.IniHSKaisyuDate < 0 || 31 < this.objDM.IniHSKaisyuDate)
                    this.objDM.IniHSKaisyuDate = 30;
                this.objDM.IniSougakuMstTax = bcposIni.getKeyintValue("Kihon", "SougakuMstTax", 1);
                // SougakuMstTax keeps 0 or 1 and turns anything else into 1.
                this.objDM.IniSougakuMstTax = this.objDM.IniSougakuMstTax == 0 || this.objDM.IniSougakuMstTax == 1 ? this.objDM.IniSougakuMstTax : 1;
                // UseSalesOP is checked only here, after the settings above have been stored, and
                // any value but 0 or 1 stops ReadIni. CreateShopCodeDir indexes
                // C_Const.SQLiteDBName with IniUsOP, so only values that pass this check reach it.
                if (this.objDM.IniUsOP != 1 && this.objDM.IniUsOP != 0)
                {
                    MessageBox.Show("指定の販管ソフトは現状では変換対応しておりません。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Where the Denku values come from depends on the back end: UseSalesOP 0 reads
                // them from Bcpos.INI [HS], and UseSalesOP 1 uses the values read earlier from
                // HS.INI [HS].
                if (this.objDM.IniUsOP == 0)
                {
                    this.objDM.IniCashDenku = bcposIni.getKeystrValue("HS", "CashDenku", "");
                    this.objDM.IniCreditDenku = bcposIni.getKeystrValue("HS", "CreditDenku", "");
                    this.objDM.IniDebitDenku = bcposIni.getKeystrValue("HS", "DebitDenku", "");
                    this.objDM.IniEMoneyDenku = bcposIni.getKeystrValue("HS", "EMoneyDenku", "");
                    this.objDM.IniGinrenDenku = bcposIni.getKeystrValue("HS", "GinrenDenku", "");
                }
                else if (this.objDM.IniUsOP == 1)
                {
                    this.objDM.IniCashDenku = cashDenku;
                    this.objDM.IniCreditDenku = creditDenku;
                    this.objDM.IniDebitDenku = debitDenku;
                    this.objDM.IniEMoneyDenku = eMoneyDenku;
                    this.objDM.IniGinrenDenku = ginrenDenku;
                }
                // Reset to false first, so a value left from an earlier ReadIni call does not
                // survive once the key is no longer YES.
                this.objDM.IniUrikakeNyukinCreditToOther = false;
                if (bcposIni.getKeystrValue("Kihon", "UrikakeNyukinCreditToOther", "NO").ToUpper() == "YES")
                    this.objDM.IniUrikakeNyukinCreditToOther = true;
                this.objDM.IniPOINTOne = Util.C_Util.ToDoubleDef(bcposIni.getKeystrValue("Kihon", "PointOne", ""), 1.0);
                this.objDM.IniHSUriageDenKu = bcposIni.getKeyintValue("kihon", "HSUriageDenKu", 0);
                this.objDM.IniTaxFreeMemCode = bcposIni.getKeystrValue("HS", "TaxFreeMemCode", "");
                this.objDM.IniTaxFreeMemCode2 = bcposIni.getKeystrValue("HS", "TaxFreeMemCode2", "");
                this.objDM.IniHSAllMemCode = bcposIni.getKeystrValue("HS", "HSAllMemCode", "");
                this.objDM.IniHSNonPluNotOutPut = bcposIni.getKeystrValue("HS", "HSNonPluNotOutPut", "NO").ToUpper() == "YES";
                this.objDM.IniTicketNotOutPut = bcposIni.getKeyintValue("HS", "TicketNotOutPut", 0);
                this.objDM.IniHSMMSTStaffSet = bcposIni.getKeyintValue("HS", "HSMMSTStaffSet", 0);
            }
            finally
            {
                if (bcposIni != null)
                    bcposIni = null;
            }
            return true;
        }

        /// <summary>
        /// Sets the status label and locks or unlocks the form for a state, ignoring values outside
        /// Status_None to Status_Notice. Only Status_None enables F1 and F10 and hides pictureBox1;
        /// every other accepted state disables both buttons and shows the picture. DoEvents lets
        /// the label repaint before the caller goes on with long work on the UI thread.
        /// </summary>
        private void CngStatus(C_Const.eStatus s)
        {
            if (s < C_Const.eStatus.Status_None || C_Const.eStatus.Status_Notice < s)
                return;
            this.lblStatus.Enabled = true;
            this.lblStatus.Text = C_Const.StatusStr(s);
            this.F1.Enabled = s == C_Const.eStatus.Status_None;
            this.F10.Enabled = s == C_Const.eStatus.Status_None;
            this.pictureBox1.Visible = s != C_Const.eStatus.Status_None;
            // lblStatus.Enabled was set true just above, so KeyPreview ends true for every
            // accepted state.
            this.KeyPreview = this.lblStatus.Enabled;
            Application.DoEvents();
        }

        /// <summary>
        /// Builds per-shop folders from the shop codes in the CngBmn table of the SQLite file for
        /// the current UseSalesOP. A missing database or an unreadable table ends the application
        /// through Application.Exit, and an empty table closes the form. For each shop code it
        /// makes sure CDir\code\Down and CDir\code\Up\Bk exist, then removes backups older than 30
        /// days from Bk.
        /// </summary>
        private void CreateShopCodeDir()
        {
            this.CngStatus(C_Const.eStatus.Status_MKFolder);
            C_SQLiteUtil cSqLiteUtil = new C_SQLiteUtil();
            if (!cSqLiteUtil.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[this.objDM.IniUsOP]))
            {
                // Application.Exit ends the message loop rather than closing only this form, and
                // the method returns without building any folders.
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[this.objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Application.Exit();
            }
            else
            {
                SQLiteDataReader reader = cSqLiteUtil.getRecord("SELECT * FROM CngBmn ORDER BY bc_scode");
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", "CngBmn", "SELECT * FROM CngBmn ORDER BY bc_scode"), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Application.Exit();
                }
                else
                {
                    // Shop codes are numbered from 1 in bc_scode order: the first row is added as
                    // 1, the second as 2.
                    int shopNo = 0;
                    while (reader.Read())
                    {
                        this.objDM.AddShopCD(++shopNo, reader["bc_scode"].ToString().Trim());
                    }
                    // The reader and the connection are closed before any folder work, so the
                    // database is not held during the file operations.
                    reader.Close();
                    cSqLiteUtil.CloseSQLite();
                    if (this.objDM.getShopCDCount() == 0)
                    {
                        MessageBox.Show("店舗コードが未設定です。HSSetで店舗設定を行ってください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.objLog = null;
                        this.Close();
                    }
                    else
                    {
                        for (int index = 0; index < this.objDM.getShopCDCount(); ++index)
                        {
                            string shopDir = this.objDM.CDir + "\\" + this.objDM.getShopCD(index);
                            string downDir = shopDir + "\\Down";
                            if (!Directory.Exists(downDir))
                                Directory.CreateDirectory(downDir);
                            // CreateDirectory also creates the intermediate Up folder when it is
                            // missing.
                            string bkDir = shopDir + "\\Up\\Bk";
                            if (!Directory.Exists(bkDir))
                                Directory.CreateDirectory(bkDir);
                            this.DeleteBkFile(bkDir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used instead of CreateShopCodeDir when TenpoVisorUse is YES. It needs no database: it
        /// prepares the fixed TRANS and DOWNLOAD\Bk folders under CDir, then prunes DOWNLOAD\Bk.
        /// </summary>
        private void CreateTransDownDir()
        {
            this.CngStatus(C_Const.eStatus.Status_MKFolder);
            string transDir = this.objDM.CDir + "\\TRANS\\";
            if (!Directory.Exists(transDir))
                Directory.CreateDirectory(transDir);
            string path = this.objDM.CDir + "\\DOWNLOAD\\";
            string bkDir = path + "Bk\\";
            if (!Directory.Exists(bkDir))
                Directory.CreateDirectory(bkDir);
            this.DeleteBkFile(bkDir);
        }

        /// <summary>
        /// Deletes every file in dir and its subfolders whose creation time is 30 days or more
        /// before now; the folders themselves are kept. Example: a file created 31 days ago is
        /// deleted, and one created 29 days ago stays.
        /// </summary>
        private void DeleteBkFile(string dir)
        {
            DateTime limit = DateTime.Now.AddDays(-30.0);
            foreach (string path in Directory.EnumerateFiles(dir, "*.*", SearchOption.AllDirectories))
            {
                if (File.GetCreationTime(path) <= limit)
                    File.Delete(path);
            }
        }

        /// <summary>
        /// Creates the HBODDSLib.Application object and opens a data set on it. When no current
        /// data path is known or DaijinAutoLogin is 0, SelectData supplies a path through its out
        /// parameter; otherwise the current path is reused with lUseCurrentUserLogin set to 1. The
        /// outer catch covers creating the object and reading its path, and the inner one covers
        /// opening the data. Both return false after a message, and F_HSConvMain_Shown then closes
        /// the form.
        /// </summary>
        private bool HSConnect()
        {
            try
            {
                this.objDM.HbOdds = new HBODDSLib.Application();
                string CurrentDataPath = this.objDM.HbOdds.strCurrentDataPath;
                if (CurrentDataPath == null || this.objDM.IniDaijinAutoLogin == 0)
                    this.objDM.HbOdds.SelectData(out CurrentDataPath);
                else
                    this.objDM.HbOdds.lUseCurrentUserLogin = 1;
                try
                {
                    this.objDM.HbOdds.SetCurrentData(CurrentDataPath);
                    return true;
                }
                catch
                {
                    MessageBox.Show(this, "販管への接続に失敗しました");
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("APIの接続に失敗しました");
                return false;
            }
        }

        /// <summary>
        /// Connects to the TORMETO integration API in four stages: find the integrated
        /// applications, create the application for AppID with the HS.INI user name and password,
        /// log on, and select the data area. Each failure shows the API's ErrorMessage and returns
        /// false. After a successful LogOnSystem, a later failure logs off first; a failure before
        /// logon has nothing to log off. The created application is kept in objDM.TormetoApp for
        /// TORMETODisConnect.
        /// </summary>
        private bool TORMETOConnect()
        {
            TORMETO.Pelrinix.Integration.PelrinixIntegrationFactory integrationFactory = new TORMETO.Pelrinix.Integration.PelrinixIntegrationFactory();
            // Processes pending window messages between the blocking API calls, so the status
            // label set by F_HSConvMain_Shown can paint.
            Application.DoEvents();
            TORMETO.ApplicationIntegration.IIntegratedResult integratedApplications = ((TORMETO.ApplicationIntegration.IntegrationFactory)integrationFactory).FindIntegratedApplications("");
            if (integratedApplications.Status == TORMETO.ApplicationIntegration.IntegratedStatus.Failure)
            {
                MessageBox.Show(integratedApplications.ErrorMessage, "商魂商管連携", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            ((TORMETO.ApplicationIntegration.IntegrationFactory)integrationFactory).AppId = this.objDM.IniAppID;
            this.objDM.TormetoApp = ((TORMETO.ApplicationIntegration.IntegrationFactory)integrationFactory).CreateApplication();
            this.objDM.TormetoApp.IntegratedSecurity = false;
            this.objDM.TormetoApp.UserId = this.objDM.IniUser_Name;
            this.objDM.TormetoApp.Password = this.objDM.IniPassword;
            this.objDM.TormetoApp.ApiLicenseKey = this.objDM.IniAppID == "Pelrinix10" ? "YOUR_PELRINIX10_API_LICENSE_KEY" : "YOUR_API_LICENSE_KEY";
            this.objDM.TormetoApp.ProgramId = "HSConv";
            this.objDM.TormetoApp.ProgramName = "販管連携PG";
            Application.DoEvents();
            TORMETO.ApplicationIntegration.IIntegratedResult logOnResult = this.objDM.TormetoApp.LogOnSystem();
            if (logOnResult.Status == TORMETO.ApplicationIntegration.IntegratedStatus.Failure)
            {
                MessageBox.Show(logOnResult.ErrorMessage, "商魂商管連携", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.objDM.TormetoApp.LogOffSystem();
                return false;
            }
            Application.DoEvents();
            // The data area name comes from HS.INI [TORMETO] DataArea.
            TORMETO.ApplicationIntegration.IIntegratedResult selectResult = this.objDM.TormetoApp.SelectDataArea(this.objDM.IniDataArea);
            if (selectResult.Status != TORMETO.ApplicationIntegration.IntegratedStatus.Failure)
                return true;
            MessageBox.Show(selectResult.ErrorMessage, "商魂商管連携", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.objDM.TormetoApp.LogOffSystem();
            return false;
        }

        /// <summary>
        /// Logs off the application stored by TORMETOConnect; ExitHS ignores the returned bool, so
        /// a failure only shows the message.
        /// </summary>
        private bool TORMETODisConnect()
        {
            TORMETO.ApplicationIntegration.IIntegratedResult integratedResult = this.objDM.TormetoApp.LogOffSystem();
            if (integratedResult.Status != TORMETO.ApplicationIntegration.IntegratedStatus.Failure)
                return true;
            MessageBox.Show(integratedResult.ErrorMessage, "商魂商管連携", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Writes the end line and closes the log unless objLog was set to null after a failed open
        /// or when no shop codes were found.
        /// </summary>
        private void HSConvMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.objLog == null)
                return;
            this.objLog.Write("********* HSConv.exe 終了", stdLSLog.LOG_INFO);
            this.objLog.LogFileClose();
        }

        /// <summary>
        /// timer1 works as a one-shot: F_HSConvMain_Shown enables it once, after a successful
        /// connect, and the first tick disables it, so folder setup runs after the form has been
        /// shown and connected. In auto mode the tick starts the transfer directly.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            // TenpoVisorUse picks the folder layout: off builds per-shop folders from the
            // database, on builds the fixed TRANS and DOWNLOAD folders.
            if (!this.objDM.IniTenpoVisorUse)
                this.CreateShopCodeDir();
            else
                this.CreateTransDownDir();
            this.CngStatus(C_Const.eStatus.Status_None);
            if (!this.objDM.IsAUTOMODE)
                return;
            // F10_Click runs with the timer's sender and arguments, and in auto mode it closes the
            // form when it is done.
            this.F10_Click(sender, e);
        }

        private void F_HSConvMain_Load(object sender, EventArgs e)
        {
            this.Activate();
        }

        private void F_HSConvMain_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once the form is first displayed. Auto mode hides the window; then the back end
        /// chosen by UseSalesOP is connected. On failure the form closes and timer1 never starts,
        /// so no folders are built and no transfer runs.
        /// </summary>
        private void F_HSConvMain_Shown(object sender, EventArgs e)
        {
            // Hiding happens before connecting, so in auto mode any connection error boxes appear
            // without the main window.
            if (this.objDM.IsAUTOMODE)
                this.Visible = false;
            this.CngStatus(C_Const.eStatus.Status_DBConnect);
            if (this.objDM.IniUsOP == 0)
            {
                if (!this.TORMETOConnect())
                {
                    this.Close();
                    return;
                }
                Application.DoEvents();
            }
            else if (this.objDM.IniUsOP == 1)
            {
                if (!this.HSConnect())
                {
                    this.Close();
                    return;
                }
            }
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Builds the auto-mode report HSConv_AUTOMODE.log and opens it in Notepad, after killing
        /// every running process named Notepad. The report holds the whole of HSConv.log when that
        /// file exists, or the EList messages otherwise, in reverse order under a timestamped [INF]
        /// end line. Example: log lines A, B, C give the header, then C, B, A. Both files are read
        /// and written as shift_jis, and File.Delete on a missing report path does not throw.
        /// </summary>
        private void AutoResultDisp()
        {
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("Notepad"))
                process.Kill();
            string logPath = this.objDM.CDir + "\\LOG\\HSConv.log";
            string reportPath = this.objDM.CDir + "\\LOG\\HSConv_AUTOMODE.log";
            File.Delete(reportPath);
            string[] lines = this.objDM.EList.ToArray();
            Encoding localEncoding = Encoding.GetEncoding("shift_jis");
            if (File.Exists(logPath))
                lines = File.ReadAllLines(logPath, localEncoding);
            List<string> contents = lines.Reverse().ToList();
            contents.Insert(0, DateTime.Now.ToString("yyyy/MM/dd  HH:mm:ss") + " [INF] ********* HSConv.exe 終了");
            File.WriteAllLines(reportPath, contents, localEncoding);
            // Quoted, so that the path reaches Notepad whole (Mono parses the argument string as a shell does).
            System.Diagnostics.Process.Start("Notepad", "\"" + reportPath + "\"");
        }

        /// <summary>
        /// Releases the back end for the current UseSalesOP: 0 logs off through TORMETODisConnect,
        /// and 1 only drops the HbOdds reference.
        /// </summary>
        private void ExitHS()
        {
            if (this.objDM.IniUsOP == 0)
                this.TORMETODisConnect();
            else if (this.objDM.IniUsOP == 1)
                this.objDM.HbOdds = null;
        }

        /// <summary>
        /// Loads a per-day sequence number for each of the six CSV types GM, MM, SI, SM, TM and BM
        /// from HS.INI [CSV]. When a type's stored date is not today, its counter and date are
        /// reset in the INI file. The value kept in objDM is the stored counter plus one, and only
        /// the reset is written back here. Example: GM_Renban=4 with today's date gives
        /// IniGMCsvRenban 5; with yesterday's date, GM_Renban is written as 0 and IniGMCsvRenban
        /// becomes 1.
        /// </summary>
        private void getCsvRenban(C_INIFileClass hsIni)
        {
            // Dates are compared as yyyyMMdd text, so a stored value in any other format also
            // counts as a new day.
            string today = DateTime.Now.ToString("yyyyMMdd");
            this.objDM.IniGMCsvRenban = hsIni.getKeyintValue("CSV", "GM_Renban", 0);
            this.objDM.IniGMCsvRenbanDate = hsIni.getKeystrValue("CSV", "GM_RenbanDate", "");
            if (this.objDM.IniGMCsvRenbanDate != today)
            {
                this.objDM.IniGMCsvRenban = 0;
                hsIni.setKeyValue("CSV", "GM_Renban", "0");
                this.objDM.IniGMCsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "GM_RenbanDate", today);
            }
            this.objDM.IniGMCsvRenban = this.objDM.IniGMCsvRenban + 1;
            this.objDM.IniMMCsvRenban = hsIni.getKeyintValue("CSV", "MM_Renban", 0);
            this.objDM.IniMMCsvRenbanDate = hsIni.getKeystrValue("CSV", "MM_RenbanDate", "");
            if (this.objDM.IniMMCsvRenbanDate != today)
            {
                this.objDM.IniMMCsvRenban = 0;
                hsIni.setKeyValue("CSV", "MM_Renban", "0");
                this.objDM.IniMMCsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "MM_RenbanDate", today);
            }
            this.objDM.IniMMCsvRenban = this.objDM.IniMMCsvRenban + 1;
            this.objDM.IniSICsvRenban = hsIni.getKeyintValue("CSV", "SI_Renban", 0);
            this.objDM.IniSICsvRenbanDate = hsIni.getKeystrValue("CSV", "SI_RenbanDate", "");
            if (this.objDM.IniSICsvRenbanDate != today)
            {
                this.objDM.IniSICsvRenban = 0;
                hsIni.setKeyValue("CSV", "SI_Renban", "0");
                this.objDM.IniSICsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "SI_RenbanDate", today);
            }
            this.objDM.IniSICsvRenban = this.objDM.IniSICsvRenban + 1;
            this.objDM.IniSMCsvRenban = hsIni.getKeyintValue("CSV", "SM_Renban", 0);
            this.objDM.IniSMCsvRenbanDate = hsIni.getKeystrValue("CSV", "SM_RenbanDate", "");
            if (this.objDM.IniSMCsvRenbanDate != today)
            {
                this.objDM.IniSMCsvRenban = 0;
                hsIni.setKeyValue("CSV", "SM_Renban", "0");
                this.objDM.IniSMCsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "SM_RenbanDate", today);
            }
            this.objDM.IniSMCsvRenban = this.objDM.IniSMCsvRenban + 1;
            this.objDM.IniTMCsvRenban = hsIni.getKeyintValue("CSV", "TM_Renban", 0);
            this.objDM.IniTMCsvRenbanDate = hsIni.getKeystrValue("CSV", "TM_RenbanDate", "");
            if (this.objDM.IniTMCsvRenbanDate != today)
            {
                this.objDM.IniTMCsvRenban = 0;
                hsIni.setKeyValue("CSV", "TM_Renban", "0");
                this.objDM.IniTMCsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "TM_RenbanDate", today);
            }
            this.objDM.IniTMCsvRenban = this.objDM.IniTMCsvRenban + 1;
            this.objDM.IniBMCsvRenban = hsIni.getKeyintValue("CSV", "BM_Renban", 0);
            this.objDM.IniBMCsvRenbanDate = hsIni.getKeystrValue("CSV", "BM_RenbanDate", "");
            if (this.objDM.IniBMCsvRenbanDate != today)
            {
                this.objDM.IniBMCsvRenban = 0;
                hsIni.setKeyValue("CSV", "BM_Renban", "0");
                this.objDM.IniBMCsvRenbanDate = today;
                hsIni.setKeyValue("CSV", "BM_RenbanDate", today);
            }
            this.objDM.IniBMCsvRenban = this.objDM.IniBMCsvRenban + 1;
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
        }
    }
}
