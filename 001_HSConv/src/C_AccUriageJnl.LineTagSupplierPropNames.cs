/*
 * Maps Japanese column labels onto the names of sales-slip line properties, and writes two of
 * those properties, lFusen and strShiire, on a line reached through the shared data manager.
 * getPropFromName turns a label into a property name string by exact match and does not touch any
 * data itself. The private setters plFusen and pstrShiire share one pattern: a type flag decides
 * whether the incoming text is converted to an integer or stored as the raw string. The labels 付箋
 * and 仕入先 map to exactly the two properties those setters write, so the label table and the
 * setters stay aligned.
 */
namespace HSConv
{
    partial class C_AccUriageJnl
    {
        /// <summary>
        /// Holds the C_DataManager singleton taken from Instance when the object is built, so both
        /// setters read and write through that one shared instance.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;

        #region ファンクション

        /// <summary>
        /// Writes lFusen on the line that Mei(meiNo) returns. meiNo is passed through unchanged, so
        /// which line it selects depends on Mei.
        /// </summary>
        private void plFusen(string strValue, string strType, int meiNo)
        {
            // Only the exact string "0" takes the numeric branch. Any other flag value, including
            // null or " 0", stores the raw text.
            if (strType == "0")
            {

                // The value is passed through Util.C_Util.ToIntDef with 0 as its second argument,
                // so the property receives that call's integer result rather than the text. For
                // example, "12" with flag "0" stores the result of converting "12".
                objDM.HbOdds.Uriden.Mei(meiNo).lFusen = Util.C_Util.ToIntDef(strValue, 0);

            }
            else
            {

                // With any flag other than "0", strValue is stored exactly as received, so the
                // same property can hold either an integer or a string depending on the flag.
                objDM.HbOdds.Uriden.Mei(meiNo).lFusen = strValue;

            }

        }


        /// <summary>
        /// Same flag-driven pattern as plFusen, but it targets strShiire on the line chosen by
        /// meiNo. A change to one setter's flag rule should probably be mirrored in the other so
        /// both fields stay consistent.
        /// </summary>
        private void pstrShiire(string strValue, string strType, int meiNo)
        {
            // Exact comparison with "0". Every other value, null included, falls through to the
            // string branch.
            if (strType == "0")
            {

                // Even though the property name suggests text, this branch assigns the integer
                // result of ToIntDef, with 0 as its second argument.
                objDM.HbOdds.Uriden.Mei(meiNo).strShiire = Util.C_Util.ToIntDef(strValue, 0);

            }
            else
            {

                // Stores the unconverted input string.
                objDM.HbOdds.Uriden.Mei(meiNo).strShiire = strValue;

            }

        }

        #endregion

        /// <summary>
        /// 文字からプロパティ取得
        /// </summary>
        public string getPropFromName(string ColName)
        {

            // Starts as the empty string and stays that way when no case matches, so an unknown
            // label returns "".
            string strColName = "";

            // Switching on a null label matches no case, so null also leaves the result empty
            // instead of throwing.
            switch (ColName)
            {
                case "明細種":
                    strColName = "lMshu";
                    break;
                case "商品コード":
                    strColName = "strSho";
                    break;
                // The digits in these labels are full-width. A label such as "部門1コード" with an
                // ASCII 1 finds no case and returns "".
                case "部門１コード":
                    strColName = "lBmn1";
                    break;
                case "部門１名":
                    strColName = "strBName1";
                    break;
                case "部門２コード":
                    strColName = "lBmn2";
                    break;
                case "部門２名":
                    strColName = "strBName2";
                    break;
                case "部門３コード":
                    strColName = "lBmn3";
                    break;
                case "部門３名":
                    strColName = "strBName3";
                    break;
                case "部門４コード":
                    strColName = "lBmn4";
                    break;
                case "部門４名":
                    strColName = "strBName4";
                    break;
                case "部門５コード":
                    strColName = "lBmn5";
                    break;
                case "部門５名":
                    strColName = "strBName5";
                    break;
                case "備考":
                    strColName = "strBikou";
                    break;
                // The first label in each numbered group has no suffix and maps to the unsuffixed
                // property. For example, 予備日付 maps to dateDumDat, and 予備日付２ maps to dateDumDat2.
                case "予備日付":
                    strColName = "dateDumDat";
                    break;
                case "予備日付２":
                    strColName = "dateDumDat2";
                    break;
                case "予備日付３":
                    strColName = "dateDumDat3";
                    break;
                case "予備日付４":
                    strColName = "dateDumDat4";
                    break;
                case "予備日付５":
                    strColName = "dateDumDat5";
                    break;
                case "予備数値":
                    strColName = "dDumKg";
                    break;
                case "予備数値２":
                    strColName = "dDumKg2";
                    break;
                case "予備数値３":
                    strColName = "dDumKg3";
                    break;
                case "予備数値４":
                    strColName = "dDumKg4";
                    break;
                case "予備数値５":
                    strColName = "dDumKg5";
                    break;
                case "予備摘要":
                    strColName = "strDumBuf";
                    break;
                case "予備摘要２":
                    strColName = "strDumBuf2";
                    break;
                case "予備摘要３":
                    strColName = "strDumBuf3";
                    break;
                case "予備摘要４":
                    strColName = "strDumBuf4";
                    break;
                case "予備摘要５":
                    strColName = "strDumBuf5";
                    break;
                // These labels link each spare number to its category property. 予備数値２区分 gives
                // lDumKg2Kbn, following the same numbering as the 予備数値 group above.
                case "予備数値区分":
                    strColName = "lDumKgKbn";
                    break;
                case "予備数値２区分":
                    strColName = "lDumKg2Kbn";
                    break;
                case "予備数値３区分":
                    strColName = "lDumKg3Kbn";
                    break;
                case "予備数値４区分":
                    strColName = "lDumKg4Kbn";
                    break;
                case "予備数値５区分":
                    strColName = "lDumKg5Kbn";
                    break;
                case "金額":
                    strColName = "cyKg";
                    break;
                case "商品名１":
                    strColName = "strName";
                    break;
                case "商品名２":
                    strColName = "strName2";
                    break;
                // The labels with " 10文字" and the plain labels map to different properties. "商品名３
                // 10文字" gives strName3, while "商品名３" gives strName3_2. The space before 10 is part
                // of the match.
                case "商品名３ 10文字":
                    strColName = "strName3";
                    break;
                // The plain product-name labels for 3 to 5 always resolve to the _2 variants. Keep
                // this pairing if new name columns are added.
                case "商品名３":
                    strColName = "strName3_2";
                    break;
                case "商品名４ 10文字":
                    strColName = "strName4";
                    break;
                case "商品名４":
                    strColName = "strName4_2";
                    break;
                case "商品名５ 10文字":
                    strColName = "strName5";
                    break;
                case "商品名５":
                    strColName = "strName5_2";
                    break;
                case "セット商品識別":
                    strColName = "lSetFlg";
                    break;
                case "入数":
                    strColName = "lIri";
                    break;
                case "箱数":
                    strColName = "lHako";
                    break;
                case "計算式使用区分":
                    strColName = "lUseCalc";
                    break;
                // The label numbers start at 1 but the property suffixes start at 0. 数量計算１ gives
                // dCalc0, 数量計算２ gives dCalc1, and 数量計算３ gives dCalc2.
                case "数量計算１":
                    strColName = "dCalc0";
                    break;
                case "数量計算２":
                    strColName = "dCalc1";
                    break;
                case "数量計算３":
                    strColName = "dCalc2";
                    break;
                case "数量":
                    strColName = "dSuu";
                    break;
                case "単位コード":
                    strColName = "lTani";
                    break;
                case "単位名":
                    strColName = "strTani";
                    break;
                case "単価":
                    strColName = "cyTank";
                    break;
                case "原単価":
                    strColName = "cyGtkg";
                    break;
                case "原価":
                    strColName = "cyGkg";
                    break;
                case "数量小数桁数":
                    strColName = "lSuuShoKeta";
                    break;
                case "単価小数桁数":
                    strColName = "lTankShoKeta";
                    break;
                case "数量端数処理":
                    strColName = "lSuuShoShori";
                    break;
                case "係数演算子":
                    strColName = "lCalcType";
                    break;
                case "計算係数":
                    strColName = "dCalcKeisu";
                    break;
                case "消費税区分":
                    strColName = "lZeiKbn";
                    break;
                case "金額端数桁":
                    strColName = "lKgHasuKeta";
                    break;
                case "金額端数処理":
                    strColName = "lKgHasuShori";
                    break;
                case "チェーンストア用売単価":
                    strColName = "cyBtank";
                    break;
                case "チェーンストア用売単価小数桁数":
                    strColName = "lBtankShoKeta";
                    break;
                case "売価金額":
                    strColName = "cyBkg";
                    break;
                case "倉庫コード":
                    strColName = "lSouko";
                    break;
                case "計算式":
                    strColName = "lCalc";
                    break;
                // The calculation-item groups keep the label number and the suffix equal. 計算項目数値１０
                // gives dNumCalc10, and there are twelve numeric, eight date and eight text
                // entries.
                case "計算項目数値１":
                    strColName = "dNumCalc1";
                    break;
                case "計算項目数値２":
                    strColName = "dNumCalc2";
                    break;
                case "計算項目数値３":
                    strColName = "dNumCalc3";
                    break;
                case "計算項目数値４":
                    strColName = "dNumCalc4";
                    break;
                case "計算項目数値５":
                    strColName = "dNumCalc5";
                    break;
                case "計算項目数値６":
                    strColName = "dNumCalc6";
                    break;
                case "計算項目数値７":
                    strColName = "dNumCalc7";
                    break;
                case "計算項目数値８":
                    strColName = "dNumCalc8";
                    break;
                case "計算項目数値９":
                    strColName = "dNumCalc9";
                    break;
                case "計算項目数値１０":
                    strColName = "dNumCalc10";
                    break;
                case "計算項目数値１１":
                    strColName = "dNumCalc11";
                    break;
                case "計算項目数値１２":
                    strColName = "dNumCalc12";
                    break;
                case "計算項目日付１":
                    strColName = "dateDateCalc1";
                    break;
                case "計算項目日付２":
                    strColName = "dateDateCalc2";
                    break;
                case "計算項目日付３":
                    strColName = "dateDateCalc3";
                    break;
                case "計算項目日付４":
                    strColName = "dateDateCalc4";
                    break;
                case "計算項目日付５":
                    strColName = "dateDateCalc5";
                    break;
                case "計算項目日付６":
                    strColName = "dateDateCalc6";
                    break;
                case "計算項目日付７":
                    strColName = "dateDateCalc7";
                    break;
                case "計算項目日付８":
                    strColName = "dateDateCalc8";
                    break;
                case "計算項目文字１":
                    strColName = "strStrCalc1";
                    break;
                case "計算項目文字２":
                    strColName = "strStrCalc2";
                    break;
                case "計算項目文字３":
                    strColName = "strStrCalc3";
                    break;
                case "計算項目文字４":
                    strColName = "strStrCalc4";
                    break;
                case "計算項目文字５":
                    strColName = "strStrCalc5";
                    break;
                case "計算項目文字６":
                    strColName = "strStrCalc6";
                    break;
                case "計算項目文字７":
                    strColName = "strStrCalc7";
                    break;
                case "計算項目文字８":
                    strColName = "strStrCalc8";
                    break;

                // Gives the property that plFusen writes. A caller that resolves 付箋 gets "lFusen",
                // the field whose stored type depends on that setter's flag.
                case "付箋":
                    strColName = "lFusen";
                    break;

                // Gives the property that pstrShiire writes, which can hold either the converted
                // integer or the raw string.
                case "仕入先":
                    strColName = "strShiire";
                    break;

            }

            // Returns the mapped name, or "" when the label matched no case. Callers need to check
            // for the empty result before using it as a property name.
            return strColName;

        }

    }

}
