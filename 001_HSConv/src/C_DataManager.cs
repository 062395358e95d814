/*
 * Holds a single shared object of values and run state that callers reach through
 * C_DataManager.Instance. The object is created lazily on first access, because the constructor is
 * private. Nearly every member is a property that only stores or returns a backing field, with no
 * validation, so values keep their C# defaults (0, false, null, DateTime.MinValue) until something
 * assigns them. The CmdArgs setter is the one property with logic: assigning it recomputes
 * IsAUTOMODE from the new array, so it must be set before that flag is read. Shop codes live in a
 * private array that AddShopCD resizes and fills, and getShopCD and getShopCDCount read it. Two
 * arrays and two Hashtables start non-null, with fixed lengths or empty contents.
 */
using TORMETO.ApplicationIntegration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HSConv {
    /// <summary>
    /// The private constructor and the static Instance property are the only way to obtain an
    /// object, so every caller that goes through Instance reads and writes the same fields.
    /// </summary>
    public class C_DataManager {
        /// <summary>
        /// Creates the instance on the first get and returns that same object on every later get.
        /// The static field is private and written only here, so values assigned through it persist
        /// for as long as the static field lives.
        /// </summary>
        public static C_DataManager Instance {
            get {
                // This null check makes creation lazy: the first read allocates the object, and
                // later reads skip straight to the return.
                if (instance == null) {
                    instance = new C_DataManager();
                }
                return instance;
            }
        }
        /// <summary>
        /// CDir and GMDir are plain string slots with no path checks. They are null until assigned
        /// and return whatever string was last stored.
        /// </summary>
        public string CDir {
            get {
                return cDir;
            }
            set {
                cDir = value;
            }
        }
        public string GMDir {
            get {
                return gmDir;
            }
            set {
                gmDir = value;
            }
        }

        /// <summary>
        /// The accessors from here on are pass-through: the getter returns the field and the setter
        /// stores the value unchanged, with no range or null check. An int left unassigned reads 0
        /// and a bool reads false.
        /// </summary>
        public bool IniTenpoVisorUse {
            get {
                return iniTenpoVisorUse;
            }
            set {
                iniTenpoVisorUse = value;
            }
        }

        public int IniMasterDirection {
            get {
                return iniMasterDirection;
            }
            set {
                iniMasterDirection = value;
            }
        }

        /// <summary>
        /// Any int is accepted here, including negatives. Nothing in this class interprets the
        /// value.
        /// </summary>
        public int IniDaijinAutoLogin {
            get {
                return iniDaijinAutoLogin;
            }
            set {
                iniDaijinAutoLogin = value;
            }
        }

        public string IniCompany {
            get {
                return iniCompany;
            }
            set {
                iniCompany = value;
            }
        }
        /// <summary>
        /// iniTaxReviseDay has no initializer, so until it is assigned this returns
        /// DateTime.MinValue, the default for a DateTime field.
        /// </summary>
        public DateTime IniTaxReviseDay {
            get {
                return iniTaxReviseDay;
            }
            set {
                iniTaxReviseDay = value;
            }
        }
        public int IniUsOP {
            get {
                return iniUsOP;
            }
            set {
                iniUsOP = value;
            }
        }
        public int IniBillNoSystem {
            get {
                return iniBillNoSystem;
            }
            set {
                iniBillNoSystem = value;
            }
        }
        /// <summary>
        /// The three member-code strings below start as null, not as an empty string. Calling a
        /// string method on one before it is assigned throws NullReferenceException.
        /// </summary>
        public string IniTaxFreeMemCode {
            get {
                return iniTaxFreeMemCode;
            }
            set {
                iniTaxFreeMemCode = value;
            }
        }

        public string IniTaxFreeMemCode2 {
            get {
                return iniTaxFreeMemCode2;
            }
            set {
                iniTaxFreeMemCode2 = value;
            }
        }

        public string IniHSAllMemCode {
            get {
                return iniHSAllMemCode;
            }
            set {
                iniHSAllMemCode = value;
            }
        }
        /// <summary>
        /// IniTAXFRACTION and IniHSSmstTAXFRACTION have separate fields; setting one leaves the
        /// other unchanged.
        /// </summary>
        public int IniTAXFRACTION {
            get {
                return iniTAXFRACTION;
            }
            set {
                iniTAXFRACTION = value;
            }
        }
        public int IniHSSmstTAXFRACTION {
            get {
                return iniHSSmstTAXFRACTION;
            }
            set {
                iniHSSmstTAXFRACTION = value;
            }
        }
        public int IniHSSyukkaCodeSelect {
            get {
                return iniHSSyukkaCodeSelect;
            }
            set {
                iniHSSyukkaCodeSelect = value;
            }
        }
        /// <summary>
        /// Backed by intUseUnitPrice, whose field comment lists the values it is meant to hold. The
        /// setter itself accepts any int.
        /// </summary>
        public int IntUseUnitPrice {
            get {
                return intUseUnitPrice;
            }
            set {
                intUseUnitPrice = value;
            }
        }

        public int IniTormetoConnectCode {
            get {
                return iniTormetoConnectCode;
            }
            set {
                iniTormetoConnectCode = value;
            }
        }
        public int IniSougakuMstTax {
            get {
                return iniSougakuMstTax;
            }
            set {
                iniSougakuMstTax = value;
            }
        }

        /// <summary>
        /// These bools are independent flags, each false until assigned.
        /// </summary>
        public bool IniHSSenpouKana {
            get {
                return iniHSSenpouKana;
            }
            set {
                iniHSSenpouKana = value;
            }
        }

        public bool IniRECYCLEUSE {
            get {
                return iniRECYCLEUSE;
            }
            set {
                iniRECYCLEUSE = value;
            }
        }

        public bool IniSDenpyouDaySet {
            get {
                return iniSDenpyouDaySet;
            }
            set {
                iniSDenpyouDaySet = value;
            }
        }
        public int IniUseKessaiTbl {
            get {
                return iniUseKessaiTbl;
            }
            set {
                iniUseKessaiTbl = value;
            }
        }

        /// <summary>
        /// Both ints accept any value, negatives included; no range is enforced here.
        /// </summary>
        public int IniHSSeikyuSimeDate {
            get
            { 
                return iniHSSeikyuSimeDate; 
            }
            set {
                iniHSSeikyuSimeDate = value;
            }
        }
        public int IniHSKaisyuDate {
            get {
                return iniHSKaisyuDate;
            }
            set {
                iniHSKaisyuDate = value;
            }
           
        }
        public int IniMasterLinkage {
            get {
                return iniMasterLinkage;
            }
            set {
                iniMasterLinkage = value;
            }
           
        }
        public int IniBarCutPat {
            get {
                return iniBarCutPat;
            }
            set {
                iniBarCutPat = value;
            }
           
        }
        public int IniKingakuFraction {
            get {
                return iniKingakuFraction;
            }
            set {
                iniKingakuFraction = value;
            }
           
        }

        /// <summary>
        /// IniHSDiv, IniHSDivSub and IniHSDivMaker are independent ints; setting one leaves the
        /// others unchanged.
        /// </summary>
        public int IniHSDiv {
            get {
                return iniHSDiv;
            }
            set {
                iniHSDiv = value;
            }
        }
        public int IniHSDivSub {
            get {
                return iniHSDivSub;
            }
            set {
                iniHSDivSub = value;
            }
        }
        public int IniHSDivMaker {
            get {
                return iniHSDivMaker;
            }
            set {
                iniHSDivMaker = value;
            }
        }
        public bool IniBumonUriMst {
            get {
                return iniBumonUriMst;
            }
            set {
                iniBumonUriMst = value;
            }
           
        }

        /// <summary>
        /// IniUseHSCode and IniUseSeqNum are plain ints with no link between them.
        /// </summary>
        public int IniUseHSCode
        {
            get
            {
                return iniUseHSCode;
            }
            set
            {
                iniUseHSCode = value;
            }
        }
        public int IniUseSeqNum
        {
            get
            {
                return iniUseSeqNum;
            }
            set
            {
                iniUseSeqNum = value;
            }
        }


        public int IniRegisterCode
        {
            get
            {
                return iniRegisterCode;
            }
            set
            {
                iniRegisterCode = value;
            }
        }
        public int IniNonCodeReg2
        {
            get
            {
                return iniNonCodeReg2;
            }
            set
            {
                iniNonCodeReg2 = value;
            }
        }
        /// <summary>
        /// Five St/Ed pairs follow, each a separate int. No code here checks that a start value is
        /// at most its end value, so a pair such as St1 = 10, Ed1 = 5 is stored as given.
        /// </summary>
        public int IniCodeSt1
        {
            get
            {
                return iniCodeSt1;
            }
            set
            {
                iniCodeSt1 = value;
            }
        }
        public int IniCodeEd1
        {
            get
            {
                return iniCodeEd1;
            }
            set
            {
                iniCodeEd1 = value;
            }
        }
        public int IniCodeSt2
        {
            get
            {
                return iniCodeSt2;
            }
            set
            {
                iniCodeSt2 = value;
            }
        }
        public int IniCodeEd2
        {
            get
            {
                return iniCodeEd2;
            }
            set
            {
                iniCodeEd2 = value;
            }
        }
        public int IniCodeSt3
        {
            get
            {
                return iniCodeSt3;
            }
            set
            {
                iniCodeSt3 = value;
            }
        }
        public int IniCodeEd3
        {
            get
            {
                return iniCodeEd3;
            }
            set
            {
                iniCodeEd3 = value;
            }
        }
        public int IniCodeSt4
        {
            get
            {
                return iniCodeSt4;
            }
            set
            {
                iniCodeSt4 = value;
            }
        }
        public int IniCodeEd4
        {
            get
            {
                return iniCodeEd4;
            }
            set
            {
                iniCodeEd4 = value;
            }
        }
        public int IniCodeSt5
        {
            get
            {
                return iniCodeSt5;
            }
            set
            {
                iniCodeSt5 = value;
            }
        }
        public int IniCodeEd5
        {
            get
            {
                return iniCodeEd5;
            }
            set
            {
                iniCodeEd5 = value;
            }
        }
        //D_ErrMsg
        public List<string> EList
        {
            // eList has no initializer, so this returns null until a list is assigned. A caller
            // must assign a List<string> before calling Add on it.
            get
            {
                return eList;
            }
            set
            {
                eList = value;
            }
        }

        //D_ErrMsg
        public int ImportLine

        {

            // A plain int with no increment helper. ImportLine++ works on the property, reading
            // and writing back through the getter and setter.
            get

            {

                return importLine;

            }

            set

            {

                importLine = value;

            }

        }
        /// <summary>
        /// Declared apart from IniNonCodeReg2 higher up, but the two are independent ints.
        /// </summary>
        public int IniNonCodeReg1
        {
            get
            {
                return iniNonCodeReg1;
            }
            set
            {
                iniNonCodeReg1 = value;
            }
        }
        /// <summary>
        /// Null until assigned, the same as TormetoApp.
        /// </summary>
        public HBODDSLib.Application HbOdds
        {
            get
            {
                return m_HbOdds;
            }
            set
            {
                m_HbOdds = value;
            }
        }
        /// <summary>
        /// The six _GetDate values (GM, MM, SI, SM, TM, and BM further down) are stored as text,
        /// not DateTime. No date format is enforced, and each returns null until set.
        /// </summary>
        public string IniGM_GetDate
        {
            get
            {
                return iniGM_GetDate;
            }
            set
            {
                iniGM_GetDate = value;
            }
        }
        public string IniMM_GetDate
        {
            get
            {
                return iniMM_GetDate;
            }
            set
            {
                iniMM_GetDate = value;
            }
        }
        public string IniSI_GetDate
        {
            get
            {
                return iniSI_GetDate;
            }
            set
            {
                iniSI_GetDate = value;
            }
        }
        public string IniSM_GetDate
        {
            get
            {
                return iniSM_GetDate;
            }
            set
            {
                iniSM_GetDate = value;
            }
        }
        public string IniTM_GetDate
        {
            get
            {
                return iniTM_GetDate;
            }
            set
            {
                iniTM_GetDate = value;
            }
        }

        /// <summary>
        /// IniTicketNotOutPut is an int, while IniHSNonPluNotOutPut just below is a bool.
        /// </summary>
        public int IniTicketNotOutPut
        {
            get
            {
                return iniTicketNotOutPut;
            }
            set
            {
                iniTicketNotOutPut = value;
            }
        }
       

        public bool IniHSNonPluNotOutPut
        {
            get
            {
                return iniHSNonPluNotOutPut;
            }
            set
            {
                iniHSNonPluNotOutPut = value;
            }
        }

        public bool IniUrikakeNyukinCreditToOther
        {
            get
            {
                return iniUrikakeNyukinCreditToOther;
            }
            set
            {
                iniUrikakeNyukinCreditToOther = value;
            }
        }

        /// <summary>
        /// The only double-typed property in the class; the value is stored exactly as passed,
        /// without rounding.
        /// </summary>
        public double IniPOINTOne
        {
            get
            {
                return iniPOINTOne;
            }
            set
            {
                iniPOINTOne = value;
            }
        }

        /// <summary>
        /// Read-only: returns the const taxPeriodMax (9), the length used to allocate iniTaxPeriod
        /// when the instance is built.
        /// </summary>
        public int TaxPeriodMax
        {
            get
            {
                return taxPeriodMax;
            }
        }

        /// <summary>
        /// Starts as a 9-slot array and is never null unless a caller assigns null. The setter
        /// accepts an array of any length, so after replacement Length may differ from
        /// TaxPeriodMax. A loop from 0 to TaxPeriodMax over a shorter array would throw
        /// IndexOutOfRangeException.
        /// </summary>
        public TaxPeriod[] IniTaxPeriod
        {
            get
            {
                return iniTaxPeriod;
            }
            set
            {
                iniTaxPeriod = value;
            }
        }

        /// <summary>
        /// Starts as a 200-slot array sized by BumondDataMax. As with IniTaxPeriod, a replacement
        /// array of any length is accepted and stored as is.
        /// </summary>
        public BumondData[] IniBumondData
        {
            get
            {
                return iniBumondData;
            }
            set
            {
                iniBumondData = value;
            }
        }

        /// <summary>
        /// Read-only: returns the const BumondDataMax (200), the initial length of iniBumondData.
        /// </summary>
        public int IniBumondDataMax
        {
            get
            {
                return BumondDataMax;
            }
        }

        /// <summary>
        /// Setting CmdArgs has a side effect: IsAUTOMODE is recalculated from the new array. Assign
        /// CmdArgs before reading IsAUTOMODE. A direct write to IsAUTOMODE is overwritten the next
        /// time CmdArgs is set.
        /// </summary>
        public string[] CmdArgs
        {

            get
            {
                return cmdArgs;
            }
            set
            {
                cmdArgs = value;
                //コマンドライン引数で判定する
                IsAUTOMODE = false;
                // The flag was cleared just above, so a previous AUTOMODE result never carries
                // over. Only arrays with two or more elements are scanned: {"x", "AUTOMODE"} sets
                // the flag, while {"AUTOMODE"} alone leaves it false. A null value throws
                // NullReferenceException here, after cmdArgs has already been stored and the flag
                // cleared.
                if (cmdArgs.Length > 1)
                {
                    for (int i = 0; i < cmdArgs.Length; i++)
                    {
                        // The match is exact and case-sensitive, so "automode" does not count.
                        // Once Length exceeds 1, the token may sit at any index, including 0.
                        // Repeats only set the same flag again, and null elements match nothing.
                        switch (cmdArgs[i])
                        {
                            //2019/06/04データセンター取込ファイルによる自動実行(コマンドライン引数によって取込を行う)
                            case "AUTOMODE":
                                IsAUTOMODE = true;
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The public setter lets callers set the mode directly; the value holds until the next
        /// CmdArgs assignment recomputes it.
        /// </summary>
        public bool IsAUTOMODE
        {

            get
            {
                return isAUTOMODE;
            }
            set
            {
                isAUTOMODE = value;
            }
        }
        /// <summary>
        /// IntErrCount and the three StrCur strings below are plain stored values with no logic.
        /// They keep whatever was last written: 0 or null until then.
        /// </summary>
        public int IntErrCount
        {

            get
            {
                return intErrCount;
            }
            set
            {
                intErrCount = value;
            }
        }
        public string StrCurImpFilePath
        {

            get
            {
                return strCurImpFilePath;
            }
            set
            {
                strCurImpFilePath = value;
            }
        }
        public string StrCurImpFileName
        {

            get
            {
                return strCurImpFileName;
            }
            set
            {
                strCurImpFileName = value;
            }
        }
        public string StrCurTenpo
        {

            get
            {
                return strCurTenpo;
            }
            set
            {
                strCurTenpo = value;
            }
        }
        public string IniBM_GetDate
        {
            get
            {
                return iniBM_GetDate;
            }
            set
            {
                iniBM_GetDate = value;
            }
        }
        public bool IniMemCodeChg
        {
            get
            {
                return iniMemCodeChg;
            }
            set
            {
                iniMemCodeChg = value;
            }
        }
        public string IniKoteiStaff
        {
            get
            {
                return iniKoteiStaff;
            }
            set
            {
                iniKoteiStaff = value;
            }
        }
        public int IniHSUriageDenKu
        {
            get
            {
                return iniHSUriageDenKu;
            }
            set
            {
                iniHSUriageDenKu = value;
            }
        }

        /// <summary>
        /// From here the accessors use expression bodies. Behaviour is the same pass-through as the
        /// block-bodied ones above.
        /// </summary>
        public int IniBCDenNo
        {
            get => iniBCDenNo;
            set => iniBCDenNo = value;
        }

        public string IniAppID
        {
            get => iniAppID;
            set => iniAppID = value;
        }

        public string IniDataArea
        {
            get => iniDataArea;
            set => iniDataArea = value;
        }

        public string IniUser_Name
        {
            get => iniUser_Name;
            set => iniUser_Name = value;
        }

        public string IniPassword
        {
            get => iniPassword;
            set => iniPassword = value;
        }

        /// <summary>
        /// IIntegratedApplication comes from the namespace imported at the top. The field has no
        /// initializer, so this returns null until assigned.
        /// </summary>
        public IIntegratedApplication TormetoApp
        {
            get => tormetoApp;
            set => tormetoApp = value;
        }

        /// <summary>
        /// IniBM through IniGM share one multi-variable field declaration further down, but each is
        /// an independent string, null until set.
        /// </summary>
        public string IniBM
        {
            get => iniBM;
            set => iniBM = value;
        }

        public string IniSI
        {
            get => iniSI;
            set => iniSI = value;
        }

        public string IniSM
        {
            get => iniSM;
            set => iniSM = value;
        }

        public string IniMM
        {
            get => iniMM;
            set => iniMM = value;
        }
        public string IniTM
        {
            get => iniTM;
            set => iniTM = value;
        }

        public string IniGM
        {
            get => iniGM;
            set => iniGM = value;
        }

        /// <summary>
        /// Both Hashtables are created empty along with the instance, so reading them gives a
        /// non-null table unless a caller assigns null. Hashtable's indexer returns null for a
        /// missing key rather than throwing.
        /// </summary>
        public Hashtable HtMstDirection
        {
            get => htMstDirection;
            set => htMstDirection = value;
        }

        public int IniHSMMSTStaffSet
        {
            get => iniHSMMSTStaffSet;
            set => iniHSMMSTStaffSet = value;
        }

        /// <summary>
        /// IniTAXRATE is an int, so only whole numbers can be stored here.
        /// </summary>
        public int IniTAXRATE
        {
            get => iniTAXRATE;
            set => iniTAXRATE = value;
        }

        /// <summary>
        /// No initializer on dtExecDateTime, so this reads DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DtExecDateTime
        {
            get => dtExecDateTime;
            set => dtExecDateTime = value;
        }

        public string IniDummyStaff
        {
            get => iniDummyStaff;
            set => iniDummyStaff = value;
        }

        public int IniCodeLR
        {
            get => iniCodeLR;
            set => iniCodeLR = value;
        }

        public bool IniTaxFreeSlipDiv
        {
            get => iniTaxFreeSlipDiv;
            set => iniTaxFreeSlipDiv = value;
        }

        public Hashtable HtSDFormat
        {
            get => htSDFormat;
            set => htSDFormat = value;
        }

        public int IniKeisanCode
        {
            get => iniKeisanCode;
            set => iniKeisanCode = value;
        }

        public string IniArariRitu
        {
            get => iniArariRitu;
            set => iniArariRitu = value;
        }

        public string IniArari
        {
            get => iniArari;
            set => iniArari = value;
        }

        public string IniCashDenku
        {
            get => iniCashDenku;
            set => iniCashDenku = value;
        }

        public string IniCreditDenku
        {
            get => iniCreditDenku;
            set => iniCreditDenku = value;
        }

        public string IniEMoneyDenku
        {
            get => iniEMoneyDenku;
            set => iniEMoneyDenku = value;
        }

        public string IniGinrenDenku
        {
            get => iniGinrenDenku;
            set => iniGinrenDenku = value;
        }

        public string IniDebitDenku
        {
            get => iniDebitDenku;
            set => iniDebitDenku = value;
        }

        /// <summary>
        /// IniArariFraction and IniArariDigit accept any int; no digit-count limit is applied here.
        /// </summary>
        public int IniArariFraction
        {
            get => iniArariFraction;
            set => iniArariFraction = value;
        }

        public int IniArariDigit
        {
            get => iniArariDigit;
            set => iniArariDigit = value;
        }

        /// <summary>
        /// Each of GM, MM, SI, SM, TM and BM has a date string and an int counter. No code here
        /// resets a counter when its date changes, so updating the date leaves the counter at its
        /// old value.
        /// </summary>
        public string IniGMCsvRenbanDate
        {
            get => iniGMCsvRenbanDate;
            set => iniGMCsvRenbanDate = value;
        }
        public int IniGMCsvRenban
        {
            get => iniGMCsvRenban;
            set => iniGMCsvRenban = value;
        }
        public string IniMMCsvRenbanDate
        {
            get => iniMMCsvRenbanDate;
            set => iniMMCsvRenbanDate = value;
        }
        public int IniMMCsvRenban
        {
            get => iniMMCsvRenban;
            set => iniMMCsvRenban = value;
        }
        public string IniSICsvRenbanDate
        {
            get => iniSICsvRenbanDate;
            set => iniSICsvRenbanDate = value;
        }
        public int IniSICsvRenban
        {
            get => iniSICsvRenban;
            set => iniSICsvRenban = value;
        }
        public string IniSMCsvRenbanDate
        {
            get => iniSMCsvRenbanDate;
            set => iniSMCsvRenbanDate = value;
        }
        public int IniSMCsvRenban
        {
            get => iniSMCsvRenban;
            set => iniSMCsvRenban = value;
        }
        public string IniTMCsvRenbanDate
        {
            get => iniTMCsvRenbanDate;
            set => iniTMCsvRenbanDate = value;
        }
        public int IniTMCsvRenban
        {
            get => iniTMCsvRenban;
            set => iniTMCsvRenban = value;
        }
        public string IniBMCsvRenbanDate
        {
            get => iniBMCsvRenbanDate;
            set => iniBMCsvRenbanDate = value;
        }
        public int IniBMCsvRenban
        {
            get => iniBMCsvRenban;
            set => iniBMCsvRenban = value;
        }
        /// <summary>
        /// The Eda, column and Bun strings and IniUseCase are stored independently. Setting
        /// IniUseCase does not clear or check the strings.
        /// </summary>
        public string IniBaraEdaCode
        {
            get => iniBaraEdaCode;
            set => iniBaraEdaCode = value;
        }
        public string IniCaseEdaCode
        {
            get => iniCaseEdaCode;
            set => iniCaseEdaCode = value;
        }
        public bool IniUseCase
        {
            get => iniUseCase;
            set => iniUseCase = value;
        }
        public string IniBunArea
        {
            get => iniBunArea;
            set => iniBunArea = value;
        }
        public string IniBunRank
        {
            get => iniBunRank;
            set => iniBunRank = value;
        }
        public string IniCaseTankaCol
        {
            get => iniCaseTankaCol;
            set => iniCaseTankaCol = value;
        }
        public bool IniSougakuUse
        {
            get => iniSougakuUse;
            set => iniSougakuUse = value;
        }
        public int IniBumonMst
        {
            get => iniBumonMst;
            set => iniBumonMst = value;
        }
        /// <summary>
        /// The four MEISAI flags are separate bools, all false until assigned.
        /// </summary>
        public bool IniURIAGEMEISAI
        {
            get => iniURIAGEMEISAI;
            set => iniURIAGEMEISAI = value;
        }
        public bool IniSIIREMEISAI
        {
            get => iniSIIREMEISAI;
            set => iniSIIREMEISAI = value;
        }
        public bool IniNYUKINMEISAI
        {
            get => iniNYUKINMEISAI;
            set => iniNYUKINMEISAI = value;
        }
        public bool IniFURIKAEMEISAI
        {
            get => iniFURIKAEMEISAI;
            set => iniFURIKAEMEISAI = value;
        }
        /// <summary>
        /// Eight strings follow: four Syoken and four Nebiki, each with Soto, Uchi, Hi and Menzei
        /// variants. All are null until set and none is derived from another.
        /// </summary>
        public string IniSyokenSoto
        {
            get => iniSyokenSoto;
            set => iniSyokenSoto = value;
        }
        public string IniSyokenUchi
        {
            get => iniSyokenUchi;
            set => iniSyokenUchi = value;
        }
        public string IniSyokenHi
        {
            get => iniSyokenHi;
            set => iniSyokenHi = value;
        }
        public string IniSyokenMenzei
        {
            get => iniSyokenMenzei;
            set => iniSyokenMenzei = value;
        }
        public string IniNebikiSoto
        {
            get => iniNebikiSoto;
            set => iniNebikiSoto = value;
        }
        public string IniNebikiUchi
        {
            get => iniNebikiUchi;
            set => iniNebikiUchi = value;
        }
        public string IniNebikiHi
        {
            get => iniNebikiHi;
            set => iniNebikiHi = value;
        }
        public string IniNebikiMenzei
        {
            get => iniNebikiMenzei;
            set => iniNebikiMenzei = value;
        }
        /// <summary>
        /// Resizes the array to exactly intCount slots, then puts strValue in the last one.
        /// Array.Resize creates the array when shopCode is null, keeps existing items when growing
        /// and drops trailing ones when shrinking. Example: AddShopCD(1, "A") then AddShopCD(2,
        /// "B") gives {"A", "B"}; a later AddShopCD(1, "C") gives {"C"}. Calling with 3 right after
        /// 1 leaves slot 1 null.
        /// </summary>
        public void AddShopCD(int intCount, string strValue)
        {
            // A negative intCount makes Array.Resize throw ArgumentOutOfRangeException before
            // anything changes. An intCount of 0 resizes to an empty array, and the next line then
            // throws IndexOutOfRangeException at index -1, with the array already emptied.
            Array.Resize(ref shopCode, intCount);
            shopCode[intCount - 1] = strValue;
        }

        /// <summary>
        /// Returns "" only while no code has ever been added; otherwise it indexes directly. An
        /// index outside 0 to getShopCDCount() - 1 throws IndexOutOfRangeException, and a slot
        /// skipped by AddShopCD returns null.
        /// </summary>
        public string getShopCD(int intIndex)
        {
            if (this.shopCode == null)
                return "";
            return this.shopCode[intIndex];
        }

        /// <summary>
        /// Returns 0 before the first AddShopCD. After that it returns the current array length,
        /// set by the most recent AddShopCD call, not the number of calls made.
        /// </summary>
        public int getShopCDCount()
        {
            if (this.shopCode == null)
                return 0;

            return this.shopCode.Length;
        }

        /// <summary>
        /// Private, so the only instance is the one built by Instance. The field initializers below
        /// run as part of this construction.
        /// </summary>
        private C_DataManager() {
        }
        /// <summary>
        /// Backing field for Instance; stays null until the first Instance read.
        /// </summary>
        private static C_DataManager instance;
        private string[] cmdArgs;
        private bool isAUTOMODE;
        private string cDir;
        private string gmDir;
        /// <summary>
        /// Sized with the consts at the bottom of the class. C# consts are compile-time values, so
        /// declaring them after these fields does not matter.
        /// </summary>
        private TaxPeriod[] iniTaxPeriod = new TaxPeriod[taxPeriodMax];
        private BumondData[] iniBumondData = new BumondData[BumondDataMax];
        /// <summary>
        /// No initializer: null means no shop code has been added, which getShopCD and
        /// getShopCDCount test for.
        /// </summary>
        private string[] shopCode;
        /// <summary>
        /// The fields from here to Tekiyouassigned are public fields rather than properties, so
        /// callers write them directly with no accessor in between. They start at 0, false or null.
        /// </summary>
        public int iniSelDenku;
        public bool MakeBMGM;
        public bool ProCodeassigned;
        public bool CardComp;
        public bool Tekiyou;
        public int BCTekiyou;
        public string TekiyoMei;
        public bool Tekiyouassigned;
        private bool iniTenpoVisorUse;
        private int iniMasterDirection;
        /// <summary>
        /// Initialized here rather than left null, which is why HtMstDirection and HtSDFormat
        /// return usable tables from the start.
        /// </summary>
        private Hashtable htMstDirection = new Hashtable();
        private Hashtable htSDFormat = new Hashtable();
        private int iniDaijinAutoLogin;
        private int iniBillNoSystem;
        private int iniBCDenNo;
        private string iniCompany;
        private int iniBarCutPat;
        private int iniKingakuFraction;
        private bool iniBumonUriMst;
        private int iniMasterLinkage;
        //2015/12/01 消費税自動書き換え対応
        private int iniHSDiv;
        //2018/11/10 サブ分類
        private int iniHSDivSub;
        //2021/09/24 仕入先分類消費税算出対応
        private int iniHSDivMaker;
        private bool iniSDenpyouDaySet;
        private int iniUseKessaiTbl;
        private int iniUseHSCode;
        private int iniUseSeqNum;
        private int iniCodeSt1;
        private int iniCodeEd1;
        private int iniCodeSt2;
        private int iniCodeEd2;
        private int iniCodeSt3;
        private int iniCodeEd3;
        private int iniCodeSt4;
        private int iniCodeEd4;
        private int iniCodeSt5;
        private int iniCodeEd5;
        private int iniCodeLR;
        private int iniRegisterCode;
        private int iniNonCodeReg1;
        private int iniNonCodeReg2;
        private bool iniMemCodeChg;
        private string iniKoteiStaff;
        //消費税書き換え
        private int iniKeisanCode;
        private string iniArariRitu;
        private string iniArari;
        private int iniArariFraction;
        private int iniArariDigit;

        private bool iniUseCase;
        private string iniBaraEdaCode;
        private string iniCaseEdaCode;
        private string iniCaseTankaCol;
        private string iniBunArea;
        private string iniBunRank;

        private int iniBumonMst;
        private string iniDummyStaff;
        private bool iniTaxFreeSlipDiv;
        private DateTime iniTaxReviseDay;
        private int iniUsOP;
        private int iniHSUriageDenKu;
        private string iniTaxFreeMemCode;
        private string iniTaxFreeMemCode2;
        private string iniHSAllMemCode;
        //電区分
        private string iniCashDenku;
        private string iniCreditDenku;
        private string iniDebitDenku;
        private string iniEMoneyDenku;
        private string iniGinrenDenku;
        private double iniPOINTOne;
        private int iniTAXFRACTION;
        private int iniTAXRATE;
        private int iniHSSmstTAXFRACTION;
        private int iniHSSyukkaCodeSelect;

        private bool iniHSNonPluNotOutPut;
        private int iniTicketNotOutPut;

        private int iniTormetoConnectCode;
        private int iniSougakuMstTax;
        private bool iniUrikakeNyukinCreditToOther;
        private bool iniHSSenpouKana;
        private bool iniRECYCLEUSE;//リサイクル 2021/06/16
        //伝票自動日付入力（締日変更に入力伝票にも影響）
        private int iniHSSeikyuSimeDate;
        private int iniHSKaisyuDate;

        //仕入プロジェクトマスタ起動
        private int iniHSMMSTStaffSet;

        //使用単価番号
        private int intUseUnitPrice;//0:1-4,1;1-6

        //総額採用税込・外税
        private bool iniSougakuUse;

        //20200624 ベンダコネクティング #127
        private string iniAppID;
        private string iniDataArea;
        private string iniUser_Name;
        private string iniPassword;
        /// <summary>
        /// Backing field of TormetoApp; null until assigned.
        /// </summary>
        private IIntegratedApplication tormetoApp;

        //最終締日
        private DateTime dtExecDateTime;

        //サムライ2対応20201110
        private List<string> eList;

        //サムライ2対応20201110
        private int importLine;
        /// <summary>
        /// Plain counter with no reset logic in this class; it keeps its value across reads until a
        /// caller writes it.
        /// </summary>
        private int intErrCount;

        private string strCurImpFilePath;
        private string strCurImpFileName;
        private string strCurTenpo;

        private HBODDSLib.Application m_HbOdds;

        //20201111伝票代位取得日付・番号
        private string iniBM, iniSI, iniSM, iniMM, iniTM, iniGM;
        private string iniGM_GetDate;
        private string iniMM_GetDate;
        private string iniSI_GetDate;
        private string iniSM_GetDate;
        private string iniTM_GetDate;
        private string iniBM_GetDate;
        
        /// <summary>
        /// Each line pairs a date string with its counter; both halves start as null and 0
        /// respectively.
        /// </summary>
        private string iniGMCsvRenbanDate;   private int iniGMCsvRenban;
        private string iniMMCsvRenbanDate;   private int iniMMCsvRenban;
        private string iniSICsvRenbanDate;   private int iniSICsvRenban;
        private string iniSMCsvRenbanDate;   private int iniSMCsvRenban;
        private string iniTMCsvRenbanDate;   private int iniTMCsvRenban;
        private string iniBMCsvRenbanDate;   private int iniBMCsvRenban;

        private bool iniURIAGEMEISAI;
        private bool iniSIIREMEISAI;
        private bool iniNYUKINMEISAI;
        private bool iniFURIKAEMEISAI;

        private string iniSyokenSoto;
        private string iniSyokenUchi;
        private string iniSyokenHi;
        private string iniSyokenMenzei;
        private string iniNebikiSoto;
        private string iniNebikiUchi;
        private string iniNebikiHi;
        private string iniNebikiMenzei;

        //サムライ3対応
        public int bumakecount;
        
        /// <summary>
        /// Sets the initial lengths of iniTaxPeriod (9) and iniBumondData (200), and is also what
        /// TaxPeriodMax and IniBumondDataMax return. Changing a value here changes both the array
        /// allocation and the reported maximum.
        /// </summary>
        const int taxPeriodMax = 9;
        const int BumondDataMax = 200;
    }
}
