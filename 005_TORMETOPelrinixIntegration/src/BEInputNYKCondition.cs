/*
 * Holds one set of search conditions for 仕入 slips, together with their checks. Codes, numbers,
 * amounts and dates each sit in a ComLib condition object, and the public Single, From and To
 * properties read and write that object directly. Free-text fields and enum-backed flags are plain
 * members, and each has an internal operator field that the first assignment fills in if it is
 * still 0. The caller sets properties, calls Validate, and reads GetInvalidMessage when Validate
 * returns false. Internal code reaches the condition objects and operators through the internal
 * members marked XmlIgnore.
 */
namespace TORMETO.Pelrinix.Integration
{
    [System.Serializable]
    public class BEInputNYKCondition : TORMETO.BaseFramework.BusinessEntityBase, TORMETO.BaseFramework.IBusinessEntityBase
    {
        /// <summary>
        /// 検索条件を表します。
        /// </summary>
        public BEInputNYKCondition()
        {
            // Every condition object is created here, before any property can run. The public
            // wrappers dereference these fields with no null check, so every new condition field
            // must be created in this constructor. The ID condition is the only one built with an
            // integer pair, 1 and int.MaxValue, followed by its label.
            this.m_IdCondition = new ComLib.Entity.DenIdCondition(1, int.MaxValue, "ID");
            // IntDateCondition is given only a label. 精算日 and 回収（支払）予定日 are built the same way
            // further down, and each of the three is exposed through Single_Int, From_Int and
            // To_Int wrappers.
            this.m_ShirebiCondition = new ComLib.Entity.IntDateCondition("仕入日");
            // DennoCondition is also built from a label alone. The same type is used again for
            // 注文No, so 伝票No and 注文No share one shape: an int Single, From and To.
            this.m_DenpyoNoCondition = new ComLib.Entity.DennoCondition("伝票No");
            // Each StringCondition gets a leading number followed by its label. The number passed
            // is 13 for the 仕入先, 商品, 担当者 and 支払先 codes, 16 for プロジェクトコード, 6 for 部門, 摘要, 区分1 to 5
            // and 倉庫, and 20 for ロットNo.
            this.m_ShiresakiCodeCondition = new ComLib.Entity.StringCondition(13, "仕入先コード");
            this.m_SyohinCodeCondition = new ComLib.Entity.StringCondition(13, "商品コード");
            this.m_ProCodeCondition = new ComLib.Entity.StringCondition(16, "プロジェクトコード");
            this.m_BumonCodeCondition = new ComLib.Entity.StringCondition(6, "部門コード");
            this.m_TantosyaCodeCondition = new ComLib.Entity.StringCondition(13, "担当者コード");
            this.m_TekiyoCodeCondition = new ComLib.Entity.StringCondition(6, "摘要コード");
            // This DateTimeCondition is labelled 入力期間, while the field and property comments call
            // it 更新日. Only KosinbiFrom and KosinbiTo are exposed for it, so there is no
            // single-value wrapper.
            this.m_KosinbiCondition = new ComLib.Entity.DateTimeCondition("入力期間");
            // The default sort order is written straight into OrderTypeEnum, so the check in the
            // OrderType setter does not run here. InputDateTime is one of the four values that
            // setter accepts, so reading OrderType from a new instance and assigning it back does
            // not throw.
            this.OrderTypeEnum = TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.InputDateTime;
            // With Direction set to true (ascending, per its own comment), a new instance sorts
            // ascending by InputDateTime unless the caller changes either property.
            this.Direction = true;
            this.m_SeisanbiCondition = new ComLib.Entity.IntDateCondition("精算日");
            this.m_ShiresakiKubun1Condition = new ComLib.Entity.StringCondition(6, "区分1コード");
            this.m_ShiresakiKubun2Condition = new ComLib.Entity.StringCondition(6, "区分2コード");
            this.m_ShiresakiKubun3Condition = new ComLib.Entity.StringCondition(6, "区分3コード");
            this.m_ShiresakiKubun4Condition = new ComLib.Entity.StringCondition(6, "区分4コード");
            this.m_ShiresakiKubun5Condition = new ComLib.Entity.StringCondition(6, "区分5コード");
            this.m_ShiharaisakiCodeCondition = new ComLib.Entity.StringCondition(13, "支払先コード");
            this.m_ChumonNoCondition = new ComLib.Entity.DennoCondition("注文No");
            this.m_SokoCodeCondition = new ComLib.Entity.StringCondition(6, "倉庫コード");
            // Every DecimalCondition gets a low value, a high value and a label. 入数 is the only
            // one whose low value is zero. Every other pair is symmetric around zero; for example,
            // 箱数 runs from -99999.9999 to 99999.9999.
            this.m_IrisuCondition = new ComLib.Entity.DecimalCondition(decimal.Zero, 99999.9999m, "入数");
            this.m_HakosuCondition = new ComLib.Entity.DecimalCondition(-99999.9999m, 99999.9999m, "箱数");
            this.m_SuryoCondition = new ComLib.Entity.DecimalCondition(-9999999.9999m, 9999999.9999m, "数量");
            this.m_TankaCondition = new ComLib.Entity.DecimalCondition(-999999999.9999m, 999999999.9999m, "単価");
            // 金額 is the only decimal pair with no fractional digits, -9999999999 to 9999999999. 数量
            // and 単価 below keep four decimal places.
            this.m_KingakuCondition = new ComLib.Entity.DecimalCondition(-9999999999m, 9999999999m, "金額");
            this.m_SyohinKomoku1Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目1");
            this.m_SyohinKomoku2Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目2");
            this.m_SyohinKomoku3Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "商品項目3");
            // The three 売上／仕入項目 conditions are built with the same pair as the three 商品項目
            // conditions: ±9999999999.9999.
            this.m_ShireKomoku1Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目1");
            this.m_ShireKomoku2Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目2");
            this.m_ShireKomoku3Condition = new ComLib.Entity.DecimalCondition(-9999999999.9999m, 9999999999.9999m, "売上／仕入項目3");
            this.m_ShiharaiYoteibiCondition = new ComLib.Entity.IntDateCondition("回収（支払）予定日");
            // 税率 uses a one-decimal pair, -99.9 to 99.9. Only the single value is exposed
            // publicly, as ZeiRitsu, although the whole condition is still checked in Validate.
            this.m_ZeiRitsuCondition = new ComLib.Entity.DecimalCondition(-99.9m, 99.9m, "税率");
            // The flag goes in through the private setter of TaniKubunFlagEnum, which has no
            // operator field. So unlike the other enum-backed members, assigning it does not mark
            // any operator.
            this.TaniKubunFlagEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.Off;
            // ロットNo is the last condition created. It has the largest number passed to any
            // StringCondition here, 20.
            this.m_LotNoCondition = new ComLib.Entity.StringCondition(20, "ロットNo");
        }
        /// <summary>
        /// 仕入先名
        /// </summary>
        private string m_ShiresakiMei = string.Empty;
        /// <summary>
        /// 仕入先法人番号
        /// </summary>
        private string m_ShiresakiHojinBango = string.Empty;
        /// <summary>
        /// 商品名
        /// </summary>
        private string m_SyohinMei = string.Empty;
        /// <summary>
        /// 商品名２
        /// </summary>
        private string m_SyohinMei2 = string.Empty;
        /// <summary>
        /// 伝票No2
        /// </summary>
        private string m_DenpyoNo2 = string.Empty;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string m_ProMei = string.Empty;
        /// <summary>
        /// 先方担当者名
        /// </summary>
        private string m_SenpoTantosyaMei = string.Empty;
        /// <summary>
        /// 摘要名
        /// </summary>
        private string m_Tekiyo = string.Empty;
        /// <summary>
        /// 規格・型番
        /// </summary>
        private string m_KikakuKataban = string.Empty;
        /// <summary>
        /// 色
        /// </summary>
        private string m_Color = string.Empty;
        /// <summary>
        /// サイズ
        /// </summary>
        private string m_Size = string.Empty;
        /// <summary>
        /// 備考
        /// </summary>
        private string m_Biko = string.Empty;
        /// <summary>
        /// 支払先名
        /// </summary>
        private string m_ShiharaisakiMei = string.Empty;
        /// <summary>
        /// 支払先法人番号
        /// </summary>
        private string m_ShiharaisakiHojinBango = string.Empty;
        /// <summary>
        /// 入力値判定の結果のメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        /// <summary>
        /// 入力値判定の結果のメッセージを取得します。
        /// </summary>
        /// <returns>
        /// 入力値判定の結果のメッセージ（要素名、入力すべき値）
        /// </returns>
        public string GetInvalidMessage()
        {
            // Returns whatever the last Validate call left behind. Before the first call, and
            // after a call that passed, it is string.Empty. After a failing call it holds one line
            // per failed check, in the order Validate runs them, and each line ends with the
            // newline added by AppendLine.
            return this.m_InvalidMessage;
        }
        /// <summary>
        /// 各項目の入力値に対して入力値判定を行います。
        /// </summary>
        /// <returns>
        /// true：入力値判定の結果が正常
        /// <br/>
        /// false：入力値判定の結果が異常
        /// </returns>
        public bool Validate()
        {
            // Validate never stops at the first failure. Every check runs, and each failure adds
            // its message to this builder, so one call reports every bad field.
            System.Text.StringBuilder m_var_sb = new System.Text.StringBuilder();
            // The old message is cleared first, so a passing call made after a failing one leaves
            // GetInvalidMessage returning an empty string rather than the stale text.
            this.m_InvalidMessage = string.Empty;
            // The order of these checks sets the order of lines in the final message, so moving a
            // check changes what the user reads first. The ID condition comes first.
            if (!this.m_IdCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_IdCondition.GetInvalidMessage());
            }
            // 仕入日 is checked through its IntDateCondition, which holds the single, from and to
            // values set through Shirebi, ShirebiFrom and ShirebiTo.
            if (!this.m_ShirebiCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShirebiCondition.GetInvalidMessage());
            }
            if (!this.m_DenpyoNoCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_DenpyoNoCondition.GetInvalidMessage());
            }
            // 仕入先コード is checked just before the free-text 仕入先名 and 仕入先法人番号, so messages about the
            // same party appear next to each other.
            if (!this.m_ShiresakiCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiCodeCondition.GetInvalidMessage());
            }
            try
            {
                // Free-text name fields have no Condition object. ValidateString reports a problem
                // by throwing TormetoBEException. Each call is wrapped in its own try/catch so
                // that one bad field does not skip the checks after it.
                ComLib.Entity.StringCondition.ValidateString(this.ShiresakiMei, true, this.ShiresakiMei, 16, "仕入先名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                // Only TormetoBEException is caught. Any other exception leaves Validate
                // unhandled, and m_InvalidMessage keeps the empty value it was reset to at the
                // start.
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // The number passed for 法人番号 is 13, while the free-text name fields pass 16.
                ComLib.Entity.StringCondition.ValidateString(this.ShiresakiHojinBango, true, this.ShiresakiHojinBango, 13, "仕入先法人番号");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            // 商品コード goes through its own StringCondition. The two product-name strings after it
            // have no condition object and go through ValidateString.
            if (!this.m_SyohinCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }
            try
            {
                ComLib.Entity.StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // 商品名２ is checked separately from 商品名, with the same number (16) passed to
                // ValidateString, so each can fail on its own.
                ComLib.Entity.StringCondition.ValidateString(this.SyohinMei2, true, this.SyohinMei2, 16, "商品名２");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // DenpyoNo2 is a trimmed free-text string checked like the name fields. It is
                // unrelated to the DennoCondition behind DenpyoNo, which holds int values.
                ComLib.Entity.StringCondition.ValidateString(this.DenpyoNo2, true, this.DenpyoNo2, 16, "伝票No2");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            // プロジェクトコード is checked through its StringCondition before the free-text プロジェクト名 that
            // follows.
            if (!this.m_ProCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ProCodeCondition.GetInvalidMessage());
            }
            try
            {
                ComLib.Entity.StringCondition.ValidateString(this.ProMei, true, this.ProMei, 16, "プロジェクト名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // 先方担当者名 uses the shared ValidateSenpoTantosyaMei from BEInputCondition instead of
                // ValidateString. No number or label is passed from here, and its
                // TormetoBEException is collected in the same way as the others.
                BusinessEntity.BEInputCondition.ValidateSenpoTantosyaMei(this.SenpoTantosyaMei, true, this.SenpoTantosyaMei);
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            // The three code conditions for 担当者, 部門 and 摘要 are checked one after another, in that
            // order.
            if (!this.m_TantosyaCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_TantosyaCodeCondition.GetInvalidMessage());
            }
            if (!this.m_BumonCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_BumonCodeCondition.GetInvalidMessage());
            }
            if (!this.m_TekiyoCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_TekiyoCodeCondition.GetInvalidMessage());
            }
            try
            {
                // 摘要名 is the free-text counterpart of 摘要コード. Its check sits right after the code
                // check so the two messages appear together.
                ComLib.Entity.StringCondition.ValidateString(this.Tekiyo, true, this.Tekiyo, 16, "摘要名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                ComLib.Entity.StringCondition.ValidateString(this.KikakuKataban, true, this.KikakuKataban, 16, "規格・型番");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // 色 passes 7 to ValidateString, a smaller number than the 16 used for most
                // free-text fields.
                ComLib.Entity.StringCondition.ValidateString(this.Color, true, this.Color, 7, "色");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // サイズ passes 5, the smallest number given to any free-text check in this method.
                ComLib.Entity.StringCondition.ValidateString(this.Size, true, this.Size, 5, "サイズ");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                // 備考 passes 16 like the other name-style fields. Its message, if any, comes before
                // the date and code conditions that follow.
                ComLib.Entity.StringCondition.ValidateString(this.Biko, true, this.Biko, 16, "備考");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            // The DateTimeCondition fed by KosinbiFrom and KosinbiTo is checked here. KosinUser
            // and the enum-backed short properties have no check in Validate: the enum setters
            // reject undefined values when assigned, and KosinUser is never checked.
            if (!this.m_KosinbiCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());
            }
            // 精算日 is checked through its IntDateCondition, the same way as 仕入日.
            if (!this.m_SeisanbiCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_SeisanbiCondition.GetInvalidMessage());
            }
            // Each of the five 区分 code conditions is checked separately, so a bad value in more
            // than one adds one message line per condition.
            if (!this.m_ShiresakiKubun1Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiKubun1Condition.GetInvalidMessage());
            }
            if (!this.m_ShiresakiKubun2Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiKubun2Condition.GetInvalidMessage());
            }
            if (!this.m_ShiresakiKubun3Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiKubun3Condition.GetInvalidMessage());
            }
            if (!this.m_ShiresakiKubun4Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiKubun4Condition.GetInvalidMessage());
            }
            if (!this.m_ShiresakiKubun5Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiresakiKubun5Condition.GetInvalidMessage());
            }
            // The 支払先 code, name and 法人番号 are checked in that order, the same pattern used for
            // 仕入先.
            if (!this.m_ShiharaisakiCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiharaisakiCodeCondition.GetInvalidMessage());
            }
            try
            {
                ComLib.Entity.StringCondition.ValidateString(this.ShiharaisakiMei, true, this.ShiharaisakiMei, 16, "支払先名");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            try
            {
                ComLib.Entity.StringCondition.ValidateString(this.ShiharaisakiHojinBango, true, this.ShiharaisakiHojinBango, 13, "支払先法人番号");
            }
            catch (TORMETO.BaseFramework.TormetoBEException m_var_pcaex)
            {
                m_var_sb.AppendLine(m_var_pcaex.Message);
            }
            // 注文No is a DennoCondition like 伝票No and is checked on its own.
            if (!this.m_ChumonNoCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ChumonNoCondition.GetInvalidMessage());
            }
            // 倉庫コード is the last string code checked before the run of decimal conditions.
            if (!this.m_SokoCodeCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());
            }
            // Each decimal condition reports through its own GetInvalidMessage. A caller who set
            // IrisuFrom above IrisuTo, for example, gets that condition's own message line, not a
            // generic one.
            if (!this.m_IrisuCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_IrisuCondition.GetInvalidMessage());
            }
            if (!this.m_HakosuCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_HakosuCondition.GetInvalidMessage());
            }
            if (!this.m_SuryoCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_SuryoCondition.GetInvalidMessage());
            }
            if (!this.m_TankaCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_TankaCondition.GetInvalidMessage());
            }
            if (!this.m_KingakuCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_KingakuCondition.GetInvalidMessage());
            }
            // The 商品項目 1 to 3 and 売上／仕入項目 1 to 3 conditions are checked in numeric order. Each
            // adds its own line on failure.
            if (!this.m_SyohinKomoku1Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_SyohinKomoku1Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKomoku2Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_SyohinKomoku2Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKomoku3Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_SyohinKomoku3Condition.GetInvalidMessage());
            }
            if (!this.m_ShireKomoku1Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShireKomoku1Condition.GetInvalidMessage());
            }
            if (!this.m_ShireKomoku2Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShireKomoku2Condition.GetInvalidMessage());
            }
            if (!this.m_ShireKomoku3Condition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShireKomoku3Condition.GetInvalidMessage());
            }
            // 回収（支払）予定日 is the third IntDateCondition. It is checked after the amount conditions
            // and before 税率.
            if (!this.m_ShiharaiYoteibiCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ShiharaiYoteibiCondition.GetInvalidMessage());
            }
            // The whole 税率 condition is checked, although only its single value can be set from
            // outside.
            if (!this.m_ZeiRitsuCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_ZeiRitsuCondition.GetInvalidMessage());
            }
            // ロットNo is checked last, so its message, if any, is always the final line.
            if (!this.m_LotNoCondition.Validate())
            {
                m_var_sb.AppendLine(this.m_LotNoCondition.GetInvalidMessage());
            }
            // The result depends only on whether anything was appended. AppendLine always adds a
            // newline, so a failing condition whose GetInvalidMessage is empty still makes the
            // length positive, and Validate returns false.
            if (0 < m_var_sb.Length)
            {
                this.m_InvalidMessage = m_var_sb.ToString();
                return false;
            }
            // True is returned only when no check added anything, and m_InvalidMessage then stays
            // string.Empty.
            return true;
        }
        /// <summary>
        /// ＩＤ
        /// </summary>
        private ComLib.Entity.DenIdCondition m_IdCondition;
        /// <summary>
        /// ＩＤ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DenIdCondition IdCondition
        {
            get
            {
                // Internal callers get the condition object itself rather than copies of its
                // values. XmlIgnore keeps it out of XML, where only the public Id, IdFrom and IdTo
                // wrappers appear.
                return this.m_IdCondition;
            }
        }
        /// <summary>
        /// 単一ＩＤ（参照・更新用）
        /// </summary>
        public int Id
        {
            get
            {
                // Id, IdFrom and IdTo all read and write the same DenIdCondition instance, so they
                // are three views of one condition.
                return this.m_IdCondition.Single;
            }
            set
            {
                this.m_IdCondition.Single = value;
            }
        }
        /// <summary>
        /// ＩＤの開始値
        /// </summary>
        public int IdFrom
        {
            get
            {
                // IdFrom passes straight through to the condition's From. Nothing here compares it
                // with IdTo, and any range check is left to the condition's own Validate.
                return this.m_IdCondition.From;
            }
            set
            {
                this.m_IdCondition.From = value;
            }
        }
        /// <summary>
        /// ＩＤの終了値
        /// </summary>
        public int IdTo
        {
            get
            {
                // IdTo passes through to the condition's To. The constructor built the condition
                // with 1 and int.MaxValue, and Validate is where the stored values are tested.
                return this.m_IdCondition.To;
            }
            set
            {
                this.m_IdCondition.To = value;
            }
        }
        #region "仕入科目(Enumメンバ)"
        /// <summary>
        /// 仕入科目(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.FlId m_ShireKamokuEnum;
        /// <summary>
        /// 仕入科目(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.FlId ShireKamokuEnum
        {
            // The setter is private, so only the ShireKamoku setter can change this value, and
            // only after its Enum.IsDefined check has passed.
            get { return this.m_ShireKamokuEnum; }
            private set
            {
                this.m_ShireKamokuEnum = value;
                // The operator is set to Equal only if it is still 0. An operator that internal
                // code set before the value is kept, and assigning a second value never resets it.
                if (this.ShireKamokuOperator == 0)
                {
                    this.ShireKamokuOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 仕入科目
        /// </summary>
        public short ShireKamoku
        {
            get
            {
                // Reading before any assignment returns the enum's zero value cast to short.
                // ShireKamokuOperator stays 0 until a value is assigned.
                return (short)ShireKamokuEnum;
            }
            set
            {
                // The short is widened to int because Enum.IsDefined expects a value of the enum's
                // underlying type. A number not defined in FlId throws, and neither the stored
                // value nor the operator changes.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.FlId), (int)value))
                {
                    ShireKamokuEnum = (TORMETO.Pelrinix.BusinessEntity.FlId)value;
                }
                else
                {
                    // The message puts the rejected number and the label into the format. For
                    // example, 99 gives "'99'は仕入科目として無効です。".
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
                }
                
            }
        }
        /// <summary>
        /// 仕入科目のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShireKamokuOperator;
        #endregion
        #region "伝区(Enumメンバ)"
        /// <summary>
        /// 伝区(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.Denku m_DenkuEnum;
        /// <summary>
        /// 伝区(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.Denku DenkuEnum
        {
            // Same pattern as ShireKamokuEnum: the value can be changed only through the checked
            // Denku setter.
            get { return this.m_DenkuEnum; }
            private set
            {
                this.m_DenkuEnum = value;
                // The first accepted Denku value sets DenkuOperator to Equal, unless the operator
                // was already set to something other than 0.
                if (this.DenkuOperator == 0)
                {
                    this.DenkuOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 伝区
        /// </summary>
        public short Denku
        {
            get
            {
                // The stored Denku is returned as a short. A new instance returns the enum's zero
                // value, while DenkuOperator is still 0.
                return (short)DenkuEnum;
            }
            set
            {
                // Any short not defined in Denku falls through to the throw below, and the
                // previous value is kept.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.Denku), (int)value))
                {
                    DenkuEnum = (TORMETO.Pelrinix.BusinessEntity.Denku)value;
                }
                else
                {
                    // The error text uses the same format as every other enum member, with the
                    // label "伝区".
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝区"));
                }
                
            }
        }
        /// <summary>
        /// 伝区のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator DenkuOperator;
        #endregion
        /// <summary>
        /// 仕入日
        /// </summary>
        private ComLib.Entity.IntDateCondition m_ShirebiCondition;
        /// <summary>
        /// 仕入日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.IntDateCondition ShirebiCondition
        {
            // Internal code gets the whole 仕入日 condition. The public int wrappers below are the
            // only 仕入日 members that appear in XML.
            get
            {
                return this.m_ShirebiCondition;
            }
        }
        /// <summary>
        /// 単一仕入日（（Int型日付）参照用）
        /// </summary>
        public int Shirebi
        {
            get
            {
                // Shirebi uses the condition's Single_Int, the int form of the date. ShirebiFrom
                // and ShirebiTo use From_Int and To_Int on the same object.
                return this.m_ShirebiCondition.Single_Int;
            }
            set
            {
                this.m_ShirebiCondition.Single_Int = value;
            }
        }
        /// <summary>
        /// 仕入日の開始値（（Int型日付）参照用）
        /// </summary>
        public int ShirebiFrom
        {
            get
            {
                // The range start goes through From_Int. This wrapper adds no conversion or check
                // of its own.
                return this.m_ShirebiCondition.From_Int;
            }
            set
            {
                this.m_ShirebiCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 仕入日の終了値（（Int型日付）参照用）
        /// </summary>
        public int ShirebiTo
        {
            get
            {
                // The range end goes through To_Int on the same IntDateCondition as Shirebi and
                // ShirebiFrom.
                return this.m_ShirebiCondition.To_Int;
            }
            set
            {
                this.m_ShirebiCondition.To_Int = value;
            }
        }
        /// <summary>
        /// 伝票No
        /// </summary>
        private ComLib.Entity.DennoCondition m_DenpyoNoCondition;
        /// <summary>
        /// 伝票No
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DennoCondition DenpyoNoCondition
        {
            get
            {
                // 伝票No is reached internally through this accessor, and publicly through the int
                // DenpyoNo, DenpyoNoFrom and DenpyoNoTo.
                return this.m_DenpyoNoCondition;
            }
        }
        /// <summary>
        /// 単一伝票No
        /// </summary>
        public int DenpyoNo
        {
            get
            {
                // The single 伝票No and the range ends share one DennoCondition, so setting any of
                // the three changes that object.
                return this.m_DenpyoNoCondition.Single;
            }
            set
            {
                this.m_DenpyoNoCondition.Single = value;
            }
        }
        /// <summary>
        /// 伝票Noの開始値
        /// </summary>
        public int DenpyoNoFrom
        {
            get
            {
                return this.m_DenpyoNoCondition.From;
            }
            set
            {
                this.m_DenpyoNoCondition.From = value;
            }
        }
        /// <summary>
        /// 伝票Noの終了値
        /// </summary>
        public int DenpyoNoTo
        {
            get
            {
                return this.m_DenpyoNoCondition.To;
            }
            set
            {
                this.m_DenpyoNoCondition.To = value;
            }
        }
        /// <summary>
        /// 仕入先コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiCodeCondition;
        /// <summary>
        /// 仕入先コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiCodeCondition
        {
            get
            {
                return this.m_ShiresakiCodeCondition;
            }
        }
        /// <summary>
        /// 単一仕入先コード
        /// </summary>
        public string ShiresakiCode
        {
            get
            {
                // ShiresakiCode is passed straight through to the StringCondition's Single, with
                // no trimming, unlike the free-text name properties.
                return this.m_ShiresakiCodeCondition.Single;
            }
            set
            {
                this.m_ShiresakiCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 仕入先コードの開始値
        /// </summary>
        public string ShiresakiCodeFrom
        {
            get
            {
                // The range start for 仕入先コード is stored on the same condition as the single code.
                return this.m_ShiresakiCodeCondition.From;
            }
            set
            {
                this.m_ShiresakiCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 仕入先コードの終了値
        /// </summary>
        public string ShiresakiCodeTo
        {
            get
            {
                return this.m_ShiresakiCodeCondition.To;
            }
            set
            {
                this.m_ShiresakiCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShiresakiMei
        {
            get
            {
                // The null guard means callers always receive a string, even if the backing field
                // were somehow null.
                return this.m_ShiresakiMei??string.Empty;
            }
            set
            {
                // Null becomes string.Empty and trailing whitespace is removed, so "ABC  " is
                // stored as "ABC". Leading spaces stay, so "  ABC" is kept as it is.
                this.m_ShiresakiMei = (value??string.Empty).TrimEnd();
                // Any assignment, even of null or an empty string, sets the operator to
                // LikeMatchForward if it was still 0. After the first write, the operator is no
                // longer 0.
                if (this.ShiresakiMeiOperator == 0)
                {
                    this.ShiresakiMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 仕入先名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShiresakiMeiOperator;
        /// <summary>
        /// 仕入先法人番号
        /// </summary>
        public string ShiresakiHojinBango
        {
            get
            {
                // Same null guard as ShiresakiMei. The field also starts as string.Empty.
                return this.m_ShiresakiHojinBango??string.Empty;
            }
            set
            {
                // 法人番号 is trimmed and defaulted like the name fields, and its check in Validate
                // uses 13 instead of 16.
                this.m_ShiresakiHojinBango = (value??string.Empty).TrimEnd();
                if (this.ShiresakiHojinBangoOperator == 0)
                {
                    // 法人番号 gets the same forward-match default operator as the name fields, not
                    // Equal.
                    this.ShiresakiHojinBangoOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 仕入先法人番号のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShiresakiHojinBangoOperator;
        /// <summary>
        /// 商品コード
        /// </summary>
        private ComLib.Entity.StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// 商品コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition SyohinCodeCondition
        {
            get
            {
                // Internal access to the 商品コード condition, which SyohinCode, SyohinCodeFrom and
                // SyohinCodeTo all share.
                return this.m_SyohinCodeCondition;
            }
        }
        /// <summary>
        /// 単一商品コード
        /// </summary>
        public string SyohinCode
        {
            get
            {
                // The single 商品コード goes to the condition unchanged. Any trimming or length
                // handling is up to StringCondition.
                return this.m_SyohinCodeCondition.Single;
            }
            set
            {
                this.m_SyohinCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 商品コードの開始値
        /// </summary>
        public string SyohinCodeFrom
        {
            get
            {
                return this.m_SyohinCodeCondition.From;
            }
            set
            {
                this.m_SyohinCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 商品コードの終了値
        /// </summary>
        public string SyohinCodeTo
        {
            get
            {
                return this.m_SyohinCodeCondition.To;
            }
            set
            {
                this.m_SyohinCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        public string SyohinMei
        {
            get
            {
                return this.m_SyohinMei ?? string.Empty;
            }
            set
            {
                // 商品名 is stored trimmed at the end. Validate then checks the stored, trimmed text,
                // not the raw input.
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();
                // The first assignment sets SyohinMeiOperator to LikeMatchForward, unless internal
                // code already set a nonzero operator.
                if (this.SyohinMeiOperator == 0)
                {
                    this.SyohinMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 商品名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator SyohinMeiOperator;
        /// <summary>
        /// 商品名２
        /// </summary>
        public string SyohinMei2
        {
            get
            {
                return this.m_SyohinMei2 ?? string.Empty;
            }
            set
            {
                // 商品名２ keeps its own operator, independent of SyohinMeiOperator. Setting one name
                // leaves the other name's operator unchanged.
                this.m_SyohinMei2 = (value ?? string.Empty).TrimEnd();
                if (this.SyohinMei2Operator == 0)
                {
                    this.SyohinMei2Operator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 商品名２のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator SyohinMei2Operator;
        /// <summary>
        /// 伝票No2
        /// </summary>
        public string DenpyoNo2
        {
            get
            {
                return this.m_DenpyoNo2 ?? string.Empty;
            }
            set
            {
                // DenpyoNo2 is a string and gets a LIKE-style default operator. The int DenpyoNo,
                // in contrast, lives in a DennoCondition with no separate operator field.
                this.m_DenpyoNo2 = (value ?? string.Empty).TrimEnd();
                if (this.DenpyoNo2Operator == 0)
                {
                    this.DenpyoNo2Operator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 伝票No2のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator DenpyoNo2Operator;
        /// <summary>
        /// プロジェクトコード
        /// </summary>
        private ComLib.Entity.StringCondition m_ProCodeCondition;
        /// <summary>
        /// プロジェクトコード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ProCodeCondition
        {
            get
            {
                return this.m_ProCodeCondition;
            }
        }
        /// <summary>
        /// 単一プロジェクトコード
        /// </summary>
        public string ProCode
        {
            get
            {
                // The single プロジェクトコード is stored on the StringCondition created with 16, the only
                // code condition given that number.
                return this.m_ProCodeCondition.Single;
            }
            set
            {
                this.m_ProCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// プロジェクトコードの開始値
        /// </summary>
        public string ProCodeFrom
        {
            get
            {
                return this.m_ProCodeCondition.From;
            }
            set
            {
                this.m_ProCodeCondition.From = value;
            }
        }
        /// <summary>
        /// プロジェクトコードの終了値
        /// </summary>
        public string ProCodeTo
        {
            get
            {
                return this.m_ProCodeCondition.To;
            }
            set
            {
                this.m_ProCodeCondition.To = value;
            }
        }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            get
            {
                return this.m_ProMei ?? string.Empty;
            }
            set
            {
                // Trimmed at the end, and null becomes empty, the same as every other free-text
                // property in this class.
                this.m_ProMei = (value ?? string.Empty).TrimEnd();
                if (this.ProMeiOperator == 0)
                {
                    this.ProMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// プロジェクト名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ProMeiOperator;
        /// <summary>
        /// 先方担当者名
        /// </summary>
        public string SenpoTantosyaMei
        {
            get
            {
                return this.m_SenpoTantosyaMei ?? string.Empty;
            }
            set
            {
                // 先方担当者名 is trimmed here before ValidateSenpoTantosyaMei sees it in Validate.
                this.m_SenpoTantosyaMei = (value ?? string.Empty).TrimEnd();
                if (this.SenpoTantosyaMeiOperator == 0)
                {
                    this.SenpoTantosyaMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 先方担当者名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator SenpoTantosyaMeiOperator;
        /// <summary>
        /// 担当者コード
        /// </summary>
        private ComLib.Entity.StringCondition m_TantosyaCodeCondition;
        /// <summary>
        /// 担当者コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition TantosyaCodeCondition
        {
            get
            {
                return this.m_TantosyaCodeCondition;
            }
        }
        /// <summary>
        /// 単一担当者コード
        /// </summary>
        public string TantosyaCode
        {
            get
            {
                // 担当者コード passes through to its StringCondition. Validate checks it right after
                // 先方担当者名.
                return this.m_TantosyaCodeCondition.Single;
            }
            set
            {
                this.m_TantosyaCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 担当者コードの開始値
        /// </summary>
        public string TantosyaCodeFrom
        {
            get
            {
                return this.m_TantosyaCodeCondition.From;
            }
            set
            {
                this.m_TantosyaCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 担当者コードの終了値
        /// </summary>
        public string TantosyaCodeTo
        {
            get
            {
                return this.m_TantosyaCodeCondition.To;
            }
            set
            {
                this.m_TantosyaCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 部門コード
        /// </summary>
        private ComLib.Entity.StringCondition m_BumonCodeCondition;
        /// <summary>
        /// 部門コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition BumonCodeCondition
        {
            get
            {
                return this.m_BumonCodeCondition;
            }
        }
        /// <summary>
        /// 単一部門コード
        /// </summary>
        public string BumonCode
        {
            get
            {
                // 部門コード passes through to its StringCondition, which was created with 6.
                return this.m_BumonCodeCondition.Single;
            }
            set
            {
                this.m_BumonCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 部門コードの開始値
        /// </summary>
        public string BumonCodeFrom
        {
            get
            {
                return this.m_BumonCodeCondition.From;
            }
            set
            {
                this.m_BumonCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 部門コードの終了値
        /// </summary>
        public string BumonCodeTo
        {
            get
            {
                return this.m_BumonCodeCondition.To;
            }
            set
            {
                this.m_BumonCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 摘要コード
        /// </summary>
        private ComLib.Entity.StringCondition m_TekiyoCodeCondition;
        /// <summary>
        /// 摘要コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition TekiyoCodeCondition
        {
            get
            {
                return this.m_TekiyoCodeCondition;
            }
        }
        /// <summary>
        /// 単一摘要コード
        /// </summary>
        public string TekiyoCode
        {
            get
            {
                // 摘要コード and the free-text 摘要名 (Tekiyo) are separate members. Setting one does not
                // affect the other.
                return this.m_TekiyoCodeCondition.Single;
            }
            set
            {
                this.m_TekiyoCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 摘要コードの開始値
        /// </summary>
        public string TekiyoCodeFrom
        {
            get
            {
                return this.m_TekiyoCodeCondition.From;
            }
            set
            {
                this.m_TekiyoCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 摘要コードの終了値
        /// </summary>
        public string TekiyoCodeTo
        {
            get
            {
                return this.m_TekiyoCodeCondition.To;
            }
            set
            {
                this.m_TekiyoCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 摘要名
        /// </summary>
        public string Tekiyo
        {
            get
            {
                return this.m_Tekiyo ?? string.Empty;
            }
            set
            {
                // 摘要名 is trimmed and defaulted like the other names, and gets LikeMatchForward on
                // first assignment.
                this.m_Tekiyo = (value ?? string.Empty).TrimEnd();
                if (this.TekiyoOperator == 0)
                {
                    this.TekiyoOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 摘要名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator TekiyoOperator;
        /// <summary>
        /// 規格・型番
        /// </summary>
        public string KikakuKataban
        {
            get
            {
                return this.m_KikakuKataban ?? string.Empty;
            }
            set
            {
                // 規格・型番 follows the same store-trimmed, default-operator pattern.
                this.m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                if (this.KikakuKatabanOperator == 0)
                {
                    this.KikakuKatabanOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 規格・型番のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator KikakuKatabanOperator;
        /// <summary>
        /// 色
        /// </summary>
        public string Color
        {
            get
            {
                return this.m_Color ?? string.Empty;
            }
            set
            {
                // 色 is stored trimmed. Validate passes 7 for it, so the trimmed text is what gets
                // measured.
                this.m_Color = (value ?? string.Empty).TrimEnd();
                if (this.ColorOperator == 0)
                {
                    this.ColorOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 色のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ColorOperator;
        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            get
            {
                return this.m_Size ?? string.Empty;
            }
            set
            {
                // サイズ is stored trimmed. Validate passes 5 for it.
                this.m_Size = (value ?? string.Empty).TrimEnd();
                if (this.SizeOperator == 0)
                {
                    this.SizeOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// サイズのオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator SizeOperator;
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko
        {
            get
            {
                return this.m_Biko ?? string.Empty;
            }
            set
            {
                // 備考 gets LikeMatchForward the first time it is assigned, even if the value is
                // empty.
                this.m_Biko = (value ?? string.Empty).TrimEnd();
                if (this.BikoOperator == 0)
                {
                    this.BikoOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 備考のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator BikoOperator;
        #region "フセン伝票のみ(Enumメンバ)"
        /// <summary>
        /// フセン伝票のみ(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_FusenCommentFlag;
        /// <summary>
        /// フセン伝票のみ(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType FusenCommentFlagEnum
        {
            get { return this.m_FusenCommentFlag; }
            private set
            {
                // The flag member gets Equal, not LikeMatchForward, on first assignment, as every
                // enum-backed member with an operator does.
                this.m_FusenCommentFlag = value;
                if (this.FusenCommentFlagOperator == 0)
                {
                    this.FusenCommentFlagOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// フセン伝票のみ
        /// </summary>
        public short FusenCommentFlag
        {
            get
            {
                return (short)FusenCommentFlagEnum;
            }
            set
            {
                // Only values defined in OnOffType pass. Anything else throws before the stored
                // flag or its operator changes.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    FusenCommentFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセン伝票のみ"));
                }
                
            }
        }
        /// <summary>
        /// フセン伝票のみのオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator FusenCommentFlagOperator;
        #endregion
        #region "出力する承認区分の選択(Enumメンバ)"
        /// <summary>
        /// 出力する承認区分の選択(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType m_SyoninFlag;
        /// <summary>
        /// 出力する承認区分の選択(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType SyoninFlagEnum
        {
            get { return this.m_SyoninFlag; }
            private set
            {
                // The first accepted 承認区分 value sets SyoninFlagOperator to Equal, if it is still
                // 0.
                this.m_SyoninFlag = value;
                if (this.SyoninFlagOperator == 0)
                {
                    this.SyoninFlagOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 出力する承認区分の選択
        /// </summary>
        public short SyoninFlag
        {
            get
            {
                return (short)SyoninFlagEnum;
            }
            set
            {
                // The range is checked against SearchAppType, declared inside BEInputCondition.
                // Values outside it throw with the label "出力する承認区分の選択".
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType), (int)value))
                {
                    SyoninFlagEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchAppType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "出力する承認区分の選択"));
                }
                
            }
        }
        /// <summary>
        /// 出力する承認区分の選択のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator SyoninFlagOperator;
        #endregion
        /// <summary>
        /// 更新ユーザー
        /// </summary>
        private int m_KosinUser;
        /// <summary>
        /// 更新ユーザー
        /// </summary>
        public int KosinUser
        {
            get
            {
                // KosinUser is a plain int, with no condition object and no enum check.
                return this.m_KosinUser;
            }
            set
            {
                // Any int is accepted, including 0 or a negative number. The first assignment sets
                // KosinUserOperator to Equal, even when the value is 0.
                this.m_KosinUser = value;
                if (this.KosinUserOperator == 0)
                {
                    this.KosinUserOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 更新ユーザーのオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator KosinUserOperator;
        /// <summary>
        /// 更新日
        /// </summary>
        private ComLib.Entity.DateTimeCondition m_KosinbiCondition;
        /// <summary>
        /// 更新日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DateTimeCondition KosinbiCondition
        {
            get
            {
                // Internal access to the DateTimeCondition. Publicly it has only From and To, with
                // no single-value wrapper.
                return this.m_KosinbiCondition;
            }
        }
        /// <summary>
        /// 更新日の開始値
        /// </summary>
        public System.DateTime KosinbiFrom
        {
            get
            {
                // KosinbiFrom reads and writes the condition's From DateTime directly. The
                // comparison with KosinbiTo happens in the condition's Validate.
                return this.m_KosinbiCondition.From;
            }
            set
            {
                this.m_KosinbiCondition.From = value;
            }
        }
        /// <summary>
        /// 更新日の終了値
        /// </summary>
        public System.DateTime KosinbiTo
        {
            get
            {
                // KosinbiTo is the upper DateTime of the same condition as KosinbiFrom.
                return this.m_KosinbiCondition.To;
            }
            set
            {
                this.m_KosinbiCondition.To = value;
            }
        }
        #region "表示順(Enumメンバ)"
        /// <summary>
        /// 表示順(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType OrderTypeEnum { get; set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public short OrderType
        {
            get
            {
                // Returns the current sort order as a short. For a new instance this is
                // InputDateTime, set in the constructor.
                return (short)OrderTypeEnum;
            }
            set
            {
                // Two checks are needed. Enum.IsDefined rejects unknown numbers, and the list
                // below narrows the defined values to the four this entity supports. A value that
                // is defined but not in the list falls through to the throw.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType), (int)value))
                {
                    var orderType = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType)value;
                    // Only these four sort orders are accepted: InputDateTime and the three
                    // FusenComment orders.
                    if(orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.InputDateTime               || orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.FusenCommentIriguciInputOrder             || orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.FusenCommentSyohinSiireDateInputOrder    || orderType == TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchOrderType.FusenCommentSiiresakiInputOrder)
                    {
                        OrderTypeEnum = orderType;
                        // The early return is what keeps an accepted value from reaching the throw
                        // below.
                        return;
                    }
                }
                // This one throw covers both an undefined number and a defined sort order outside
                // the four allowed. The message uses the label "表示順".
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "表示順"));
            }
        }
        #endregion
        /// <summary>
        /// 表示順の方向
        /// <br/>
        /// true：昇順
        /// <br/>
        /// false：降順
        /// </summary>
        public bool Direction { get; set; }
        /// <summary>
        /// 精算日
        /// </summary>
        private ComLib.Entity.IntDateCondition m_SeisanbiCondition;
        /// <summary>
        /// 精算日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.IntDateCondition SeisanbiCondition
        {
            get
            {
                // 精算日 uses IntDateCondition, the same type as 仕入日, and has the same three int
                // wrappers.
                return this.m_SeisanbiCondition;
            }
        }
        /// <summary>
        /// 単一精算日（（Int型日付）参照用）
        /// </summary>
        public int Seisanbi
        {
            get
            {
                // Seisanbi uses Single_Int. SeisanbiFrom and SeisanbiTo use From_Int and To_Int on
                // the same object.
                return this.m_SeisanbiCondition.Single_Int;
            }
            set
            {
                this.m_SeisanbiCondition.Single_Int = value;
            }
        }
        /// <summary>
        /// 精算日の開始値（（Int型日付）参照用）
        /// </summary>
        public int SeisanbiFrom
        {
            get
            {
                // The range start for 精算日, stored on the condition with no conversion here.
                return this.m_SeisanbiCondition.From_Int;
            }
            set
            {
                this.m_SeisanbiCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 精算日の終了値（（Int型日付）参照用）
        /// </summary>
        public int SeisanbiTo
        {
            get
            {
                return this.m_SeisanbiCondition.To_Int;
            }
            set
            {
                this.m_SeisanbiCondition.To_Int = value;
            }
        }
        /// <summary>
        /// 区分1コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiKubun1Condition;
        /// <summary>
        /// 区分1コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiKubun1Condition
        {
            get
            {
                return this.m_ShiresakiKubun1Condition;
            }
        }
        /// <summary>
        /// 単一区分1コード
        /// </summary>
        public string ShiresakiKubun1
        {
            get
            {
                // 区分1 to 5 each have their own StringCondition, created with 6. Setting
                // ShiresakiKubun1 touches only the first of the five.
                return this.m_ShiresakiKubun1Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.Single = value;
            }
        }
        /// <summary>
        /// 区分1コードの開始値
        /// </summary>
        public string ShiresakiKubun1From
        {
            get
            {
                // The range start for 区分1 is stored on the same condition as the single value.
                return this.m_ShiresakiKubun1Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.From = value;
            }
        }
        /// <summary>
        /// 区分1コードの終了値
        /// </summary>
        public string ShiresakiKubun1To
        {
            get
            {
                return this.m_ShiresakiKubun1Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun1Condition.To = value;
            }
        }
        /// <summary>
        /// 区分2コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiKubun2Condition;
        /// <summary>
        /// 区分2コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiKubun2Condition
        {
            get
            {
                return this.m_ShiresakiKubun2Condition;
            }
        }
        /// <summary>
        /// 単一区分2コード
        /// </summary>
        public string ShiresakiKubun2
        {
            get
            {
                // 区分2 passes through to its own condition, independent of 区分1.
                return this.m_ShiresakiKubun2Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.Single = value;
            }
        }
        /// <summary>
        /// 区分2コードの開始値
        /// </summary>
        public string ShiresakiKubun2From
        {
            get
            {
                return this.m_ShiresakiKubun2Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.From = value;
            }
        }
        /// <summary>
        /// 区分2コードの終了値
        /// </summary>
        public string ShiresakiKubun2To
        {
            get
            {
                return this.m_ShiresakiKubun2Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun2Condition.To = value;
            }
        }
        /// <summary>
        /// 区分3コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiKubun3Condition;
        /// <summary>
        /// 区分3コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiKubun3Condition
        {
            get
            {
                return this.m_ShiresakiKubun3Condition;
            }
        }
        /// <summary>
        /// 単一区分3コード
        /// </summary>
        public string ShiresakiKubun3
        {
            get
            {
                // 区分3 passes through to its own condition, and Validate checks it third among the
                // five.
                return this.m_ShiresakiKubun3Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.Single = value;
            }
        }
        /// <summary>
        /// 区分3コードの開始値
        /// </summary>
        public string ShiresakiKubun3From
        {
            get
            {
                return this.m_ShiresakiKubun3Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.From = value;
            }
        }
        /// <summary>
        /// 区分3コードの終了値
        /// </summary>
        public string ShiresakiKubun3To
        {
            get
            {
                return this.m_ShiresakiKubun3Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun3Condition.To = value;
            }
        }
        /// <summary>
        /// 区分4コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiKubun4Condition;
        /// <summary>
        /// 区分4コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiKubun4Condition
        {
            get
            {
                return this.m_ShiresakiKubun4Condition;
            }
        }
        /// <summary>
        /// 単一区分4コード
        /// </summary>
        public string ShiresakiKubun4
        {
            get
            {
                // 区分4 passes through to its own condition object.
                return this.m_ShiresakiKubun4Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.Single = value;
            }
        }
        /// <summary>
        /// 区分4コードの開始値
        /// </summary>
        public string ShiresakiKubun4From
        {
            get
            {
                return this.m_ShiresakiKubun4Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.From = value;
            }
        }
        /// <summary>
        /// 区分4コードの終了値
        /// </summary>
        public string ShiresakiKubun4To
        {
            get
            {
                return this.m_ShiresakiKubun4Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun4Condition.To = value;
            }
        }
        /// <summary>
        /// 区分5コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiresakiKubun5Condition;
        /// <summary>
        /// 区分5コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiresakiKubun5Condition
        {
            get
            {
                return this.m_ShiresakiKubun5Condition;
            }
        }
        /// <summary>
        /// 単一区分5コード
        /// </summary>
        public string ShiresakiKubun5
        {
            get
            {
                // 区分5 passes through to the last of the five 区分 conditions.
                return this.m_ShiresakiKubun5Condition.Single;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.Single = value;
            }
        }
        /// <summary>
        /// 区分5コードの開始値
        /// </summary>
        public string ShiresakiKubun5From
        {
            get
            {
                return this.m_ShiresakiKubun5Condition.From;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.From = value;
            }
        }
        /// <summary>
        /// 区分5コードの終了値
        /// </summary>
        public string ShiresakiKubun5To
        {
            get
            {
                return this.m_ShiresakiKubun5Condition.To;
            }
            set
            {
                this.m_ShiresakiKubun5Condition.To = value;
            }
        }
        /// <summary>
        /// 支払先コード
        /// </summary>
        private ComLib.Entity.StringCondition m_ShiharaisakiCodeCondition;
        /// <summary>
        /// 支払先コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition ShiharaisakiCodeCondition
        {
            get
            {
                return this.m_ShiharaisakiCodeCondition;
            }
        }
        /// <summary>
        /// 単一支払先コード
        /// </summary>
        public string ShiharaisakiCode
        {
            get
            {
                // The single 支払先コード goes to a StringCondition created with 13, the same as 仕入先コード.
                return this.m_ShiharaisakiCodeCondition.Single;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 支払先コードの開始値
        /// </summary>
        public string ShiharaisakiCodeFrom
        {
            get
            {
                // The range start for 支払先コード, stored on the same object as the single code.
                return this.m_ShiharaisakiCodeCondition.From;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 支払先コードの終了値
        /// </summary>
        public string ShiharaisakiCodeTo
        {
            get
            {
                return this.m_ShiharaisakiCodeCondition.To;
            }
            set
            {
                this.m_ShiharaisakiCodeCondition.To = value;
            }
        }
        /// <summary>
        /// 支払先名
        /// </summary>
        public string ShiharaisakiMei
        {
            get
            {
                return this.m_ShiharaisakiMei??string.Empty;
            }
            set
            {
                // 支払先名 is trimmed and defaulted to LikeMatchForward, mirroring 仕入先名.
                this.m_ShiharaisakiMei = (value??string.Empty).TrimEnd();
                if (this.ShiharaisakiMeiOperator == 0)
                {
                    this.ShiharaisakiMeiOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 支払先名のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShiharaisakiMeiOperator;
        /// <summary>
        /// 支払先法人番号
        /// </summary>
        public string ShiharaisakiHojinBango
        {
            get
            {
                return this.m_ShiharaisakiHojinBango??string.Empty;
            }
            set
            {
                // 支払先法人番号 is stored trimmed. Validate passes 13 for it.
                this.m_ShiharaisakiHojinBango = (value??string.Empty).TrimEnd();
                if (this.ShiharaisakiHojinBangoOperator == 0)
                {
                    this.ShiharaisakiHojinBangoOperator = BaseFramework.WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>
        /// 支払先法人番号のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShiharaisakiHojinBangoOperator;
        /// <summary>
        /// 注文No
        /// </summary>
        private ComLib.Entity.DennoCondition m_ChumonNoCondition;
        /// <summary>
        /// 注文No
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DennoCondition ChumonNoCondition
        {
            get
            {
                return this.m_ChumonNoCondition;
            }
        }
        /// <summary>
        /// 単一注文No
        /// </summary>
        public int ChumonNo
        {
            get
            {
                // 注文No is a DennoCondition, the same type as 伝票No, and exposes int Single, From
                // and To.
                return this.m_ChumonNoCondition.Single;
            }
            set
            {
                this.m_ChumonNoCondition.Single = value;
            }
        }
        /// <summary>
        /// 注文Noの開始値
        /// </summary>
        public int ChumonNoFrom
        {
            get
            {
                // The range start for 注文No, stored on the shared DennoCondition.
                return this.m_ChumonNoCondition.From;
            }
            set
            {
                this.m_ChumonNoCondition.From = value;
            }
        }
        /// <summary>
        /// 注文Noの終了値
        /// </summary>
        public int ChumonNoTo
        {
            get
            {
                return this.m_ChumonNoCondition.To;
            }
            set
            {
                this.m_ChumonNoCondition.To = value;
            }
        }
        /// <summary>
        /// 倉庫コード
        /// </summary>
        private ComLib.Entity.StringCondition m_SokoCodeCondition;
        /// <summary>
        /// 倉庫コード
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition SokoCodeCondition
        {
            get
            {
                return this.m_SokoCodeCondition;
            }
        }
        /// <summary>
        /// 単一倉庫コード
        /// </summary>
        public string SokoCode
        {
            get
            {
                // 倉庫コード passes through to a StringCondition created with 6.
                return this.m_SokoCodeCondition.Single;
            }
            set
            {
                this.m_SokoCodeCondition.Single = value;
            }
        }
        /// <summary>
        /// 倉庫コードの開始値
        /// </summary>
        public string SokoCodeFrom
        {
            get
            {
                return this.m_SokoCodeCondition.From;
            }
            set
            {
                this.m_SokoCodeCondition.From = value;
            }
        }
        /// <summary>
        /// 倉庫コードの終了値
        /// </summary>
        public string SokoCodeTo
        {
            get
            {
                return this.m_SokoCodeCondition.To;
            }
            set
            {
                this.m_SokoCodeCondition.To = value;
            }
        }
        #region "区(Enumメンバ)"
        /// <summary>
        /// 区(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.Ku m_KuEnum;
        /// <summary>
        /// 区(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.Ku KuEnum
        {
            get { return this.m_KuEnum; }
            private set
            {
                // The first accepted 区 value sets KuOperator to Equal, unless internal code set an
                // operator first.
                this.m_KuEnum = value;
                if (this.KuOperator == 0)
                {
                    this.KuOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 区
        /// </summary>
        public short Ku
        {
            get
            {
                // Returns the stored 区 as a short. Before any assignment this is the enum's zero
                // value and KuOperator is still 0.
                return (short)KuEnum;
            }
            set
            {
                // A number not defined in the Ku enum throws with the label "区", and the stored
                // value stays as it was.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.Ku), (int)value))
                {
                    KuEnum = (TORMETO.Pelrinix.BusinessEntity.Ku)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区"));
                }
                
            }
        }
        /// <summary>
        /// 区のオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator KuOperator;
        #endregion
        /// <summary>
        /// 入数
        /// </summary>
        private ComLib.Entity.DecimalCondition m_IrisuCondition;
        /// <summary>
        /// 入数
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition IrisuCondition
        {
            get
            {
                return this.m_IrisuCondition;
            }
        }
        /// <summary>
        /// 単一入数
        /// </summary>
        public decimal Irisu
        {
            get
            {
                // The single 入数 goes to a DecimalCondition created with zero as its low value.
                // Only Validate tests the value, not this setter.
                return this.m_IrisuCondition.Single;
            }
            set
            {
                this.m_IrisuCondition.Single = value;
            }
        }
        /// <summary>
        /// 入数の開始値
        /// </summary>
        public decimal IrisuFrom
        {
            get
            {
                // The range start for 入数. A negative number is accepted here, and only Validate
                // may report it.
                return this.m_IrisuCondition.From;
            }
            set
            {
                this.m_IrisuCondition.From = value;
            }
        }
        /// <summary>
        /// 入数の終了値
        /// </summary>
        public decimal IrisuTo
        {
            get
            {
                return this.m_IrisuCondition.To;
            }
            set
            {
                this.m_IrisuCondition.To = value;
            }
        }
        /// <summary>
        /// 箱数
        /// </summary>
        private ComLib.Entity.DecimalCondition m_HakosuCondition;
        /// <summary>
        /// 箱数
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition HakosuCondition
        {
            get
            {
                return this.m_HakosuCondition;
            }
        }
        /// <summary>
        /// 単一箱数
        /// </summary>
        public decimal Hakosu
        {
            get
            {
                // 箱数 passes through to its DecimalCondition, which was created with a symmetric
                // pair, so negative values are within the pair given.
                return this.m_HakosuCondition.Single;
            }
            set
            {
                this.m_HakosuCondition.Single = value;
            }
        }
        /// <summary>
        /// 箱数の開始値
        /// </summary>
        public decimal HakosuFrom
        {
            get
            {
                return this.m_HakosuCondition.From;
            }
            set
            {
                this.m_HakosuCondition.From = value;
            }
        }
        /// <summary>
        /// 箱数の終了値
        /// </summary>
        public decimal HakosuTo
        {
            get
            {
                return this.m_HakosuCondition.To;
            }
            set
            {
                this.m_HakosuCondition.To = value;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        private ComLib.Entity.DecimalCondition m_SuryoCondition;
        /// <summary>
        /// 数量
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition SuryoCondition
        {
            get
            {
                return this.m_SuryoCondition;
            }
        }
        /// <summary>
        /// 単一数量
        /// </summary>
        public decimal Suryo
        {
            get
            {
                // 数量 is stored on a condition created with ±9999999.9999. Nothing is checked until
                // Validate runs.
                return this.m_SuryoCondition.Single;
            }
            set
            {
                this.m_SuryoCondition.Single = value;
            }
        }
        /// <summary>
        /// 数量の開始値
        /// </summary>
        public decimal SuryoFrom
        {
            get
            {
                return this.m_SuryoCondition.From;
            }
            set
            {
                this.m_SuryoCondition.From = value;
            }
        }
        /// <summary>
        /// 数量の終了値
        /// </summary>
        public decimal SuryoTo
        {
            get
            {
                return this.m_SuryoCondition.To;
            }
            set
            {
                this.m_SuryoCondition.To = value;
            }
        }
        /// <summary>
        /// 単価
        /// </summary>
        private ComLib.Entity.DecimalCondition m_TankaCondition;
        /// <summary>
        /// 単価
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition TankaCondition
        {
            get
            {
                return this.m_TankaCondition;
            }
        }
        /// <summary>
        /// 単一単価
        /// </summary>
        public decimal Tanka
        {
            get
            {
                // 単価 is stored on a condition created with ±999999999.9999.
                return this.m_TankaCondition.Single;
            }
            set
            {
                this.m_TankaCondition.Single = value;
            }
        }
        /// <summary>
        /// 単価の開始値
        /// </summary>
        public decimal TankaFrom
        {
            get
            {
                return this.m_TankaCondition.From;
            }
            set
            {
                this.m_TankaCondition.From = value;
            }
        }
        /// <summary>
        /// 単価の終了値
        /// </summary>
        public decimal TankaTo
        {
            get
            {
                return this.m_TankaCondition.To;
            }
            set
            {
                this.m_TankaCondition.To = value;
            }
        }
        /// <summary>
        /// 金額
        /// </summary>
        private ComLib.Entity.DecimalCondition m_KingakuCondition;
        /// <summary>
        /// 金額
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition KingakuCondition
        {
            get
            {
                return this.m_KingakuCondition;
            }
        }
        /// <summary>
        /// 単一金額
        /// </summary>
        public decimal Kingaku
        {
            get
            {
                // 金額 is stored on the condition whose pair has no fractional digits, ±9999999999.
                return this.m_KingakuCondition.Single;
            }
            set
            {
                this.m_KingakuCondition.Single = value;
            }
        }
        /// <summary>
        /// 金額の開始値
        /// </summary>
        public decimal KingakuFrom
        {
            get
            {
                return this.m_KingakuCondition.From;
            }
            set
            {
                this.m_KingakuCondition.From = value;
            }
        }
        /// <summary>
        /// 金額の終了値
        /// </summary>
        public decimal KingakuTo
        {
            get
            {
                return this.m_KingakuCondition.To;
            }
            set
            {
                this.m_KingakuCondition.To = value;
            }
        }
        /// <summary>
        /// 商品項目1
        /// </summary>
        private ComLib.Entity.DecimalCondition m_SyohinKomoku1Condition;
        /// <summary>
        /// 商品項目1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition SyohinKomoku1Condition
        {
            get
            {
                return this.m_SyohinKomoku1Condition;
            }
        }
        /// <summary>
        /// 単一商品項目1
        /// </summary>
        public decimal SyohinKomoku1
        {
            get
            {
                // 商品項目1 passes through to its own DecimalCondition. Items 2 and 3 have separate
                // objects built with the same pair.
                return this.m_SyohinKomoku1Condition.Single;
            }
            set
            {
                this.m_SyohinKomoku1Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品項目1の開始値
        /// </summary>
        public decimal SyohinKomoku1From
        {
            get
            {
                // The range start for 商品項目1. Like every other decimal range, nothing is compared
                // here.
                return this.m_SyohinKomoku1Condition.From;
            }
            set
            {
                this.m_SyohinKomoku1Condition.From = value;
            }
        }
        /// <summary>
        /// 商品項目1の終了値
        /// </summary>
        public decimal SyohinKomoku1To
        {
            get
            {
                return this.m_SyohinKomoku1Condition.To;
            }
            set
            {
                this.m_SyohinKomoku1Condition.To = value;
            }
        }
        /// <summary>
        /// 商品項目2
        /// </summary>
        private ComLib.Entity.DecimalCondition m_SyohinKomoku2Condition;
        /// <summary>
        /// 商品項目2
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition SyohinKomoku2Condition
        {
            get
            {
                return this.m_SyohinKomoku2Condition;
            }
        }
        /// <summary>
        /// 単一商品項目2
        /// </summary>
        public decimal SyohinKomoku2
        {
            get
            {
                // 商品項目2 passes through to its own condition, independent of items 1 and 3.
                return this.m_SyohinKomoku2Condition.Single;
            }
            set
            {
                this.m_SyohinKomoku2Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品項目2の開始値
        /// </summary>
        public decimal SyohinKomoku2From
        {
            get
            {
                return this.m_SyohinKomoku2Condition.From;
            }
            set
            {
                this.m_SyohinKomoku2Condition.From = value;
            }
        }
        /// <summary>
        /// 商品項目2の終了値
        /// </summary>
        public decimal SyohinKomoku2To
        {
            get
            {
                return this.m_SyohinKomoku2Condition.To;
            }
            set
            {
                this.m_SyohinKomoku2Condition.To = value;
            }
        }
        /// <summary>
        /// 商品項目3
        /// </summary>
        private ComLib.Entity.DecimalCondition m_SyohinKomoku3Condition;
        /// <summary>
        /// 商品項目3
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition SyohinKomoku3Condition
        {
            get
            {
                return this.m_SyohinKomoku3Condition;
            }
        }
        /// <summary>
        /// 単一商品項目3
        /// </summary>
        public decimal SyohinKomoku3
        {
            get
            {
                // 商品項目3 passes through to the last of the three 商品項目 conditions.
                return this.m_SyohinKomoku3Condition.Single;
            }
            set
            {
                this.m_SyohinKomoku3Condition.Single = value;
            }
        }
        /// <summary>
        /// 商品項目3の開始値
        /// </summary>
        public decimal SyohinKomoku3From
        {
            get
            {
                return this.m_SyohinKomoku3Condition.From;
            }
            set
            {
                this.m_SyohinKomoku3Condition.From = value;
            }
        }
        /// <summary>
        /// 商品項目3の終了値
        /// </summary>
        public decimal SyohinKomoku3To
        {
            get
            {
                return this.m_SyohinKomoku3Condition.To;
            }
            set
            {
                this.m_SyohinKomoku3Condition.To = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        private ComLib.Entity.DecimalCondition m_ShireKomoku1Condition;
        /// <summary>
        /// 売上／仕入項目1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition ShireKomoku1Condition
        {
            get
            {
                return this.m_ShireKomoku1Condition;
            }
        }
        /// <summary>
        /// 単一売上／仕入項目1
        /// </summary>
        public decimal ShireKomoku1
        {
            get
            {
                // 売上／仕入項目1 passes through to its own DecimalCondition, which was created with the
                // same pair as the 商品項目 conditions.
                return this.m_ShireKomoku1Condition.Single;
            }
            set
            {
                this.m_ShireKomoku1Condition.Single = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目1の開始値
        /// </summary>
        public decimal ShireKomoku1From
        {
            get
            {
                return this.m_ShireKomoku1Condition.From;
            }
            set
            {
                this.m_ShireKomoku1Condition.From = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目1の終了値
        /// </summary>
        public decimal ShireKomoku1To
        {
            get
            {
                return this.m_ShireKomoku1Condition.To;
            }
            set
            {
                this.m_ShireKomoku1Condition.To = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        private ComLib.Entity.DecimalCondition m_ShireKomoku2Condition;
        /// <summary>
        /// 売上／仕入項目2
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition ShireKomoku2Condition
        {
            get
            {
                return this.m_ShireKomoku2Condition;
            }
        }
        /// <summary>
        /// 単一売上／仕入項目2
        /// </summary>
        public decimal ShireKomoku2
        {
            get
            {
                // 売上／仕入項目2 passes through to its own condition object.
                return this.m_ShireKomoku2Condition.Single;
            }
            set
            {
                this.m_ShireKomoku2Condition.Single = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目2の開始値
        /// </summary>
        public decimal ShireKomoku2From
        {
            get
            {
                return this.m_ShireKomoku2Condition.From;
            }
            set
            {
                this.m_ShireKomoku2Condition.From = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目2の終了値
        /// </summary>
        public decimal ShireKomoku2To
        {
            get
            {
                return this.m_ShireKomoku2Condition.To;
            }
            set
            {
                this.m_ShireKomoku2Condition.To = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        private ComLib.Entity.DecimalCondition m_ShireKomoku3Condition;
        /// <summary>
        /// 売上／仕入項目3
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition ShireKomoku3Condition
        {
            get
            {
                return this.m_ShireKomoku3Condition;
            }
        }
        /// <summary>
        /// 単一売上／仕入項目3
        /// </summary>
        public decimal ShireKomoku3
        {
            get
            {
                // 売上／仕入項目3 passes through to its own condition, which Validate checks right before
                // 回収（支払）予定日.
                return this.m_ShireKomoku3Condition.Single;
            }
            set
            {
                this.m_ShireKomoku3Condition.Single = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目3の開始値
        /// </summary>
        public decimal ShireKomoku3From
        {
            get
            {
                return this.m_ShireKomoku3Condition.From;
            }
            set
            {
                this.m_ShireKomoku3Condition.From = value;
            }
        }
        /// <summary>
        /// 売上／仕入項目3の終了値
        /// </summary>
        public decimal ShireKomoku3To
        {
            get
            {
                return this.m_ShireKomoku3Condition.To;
            }
            set
            {
                this.m_ShireKomoku3Condition.To = value;
            }
        }
        #region "支払済フラグ(Enumメンバ)"
        /// <summary>
        /// 支払済フラグ(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchPaidType m_ShiharaizumiFlagEnum;
        /// <summary>
        /// 支払済フラグ(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchPaidType ShiharaizumiFlagEnum
        {
            get { return this.m_ShiharaizumiFlagEnum; }
            private set
            {
                // The first accepted 支払済 value sets ShiharaizumiFlagOperator to Equal, if it is
                // still 0.
                this.m_ShiharaizumiFlagEnum = value;
                if (this.ShiharaizumiFlagOperator == 0)
                {
                    this.ShiharaizumiFlagOperator = BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 支払済フラグ
        /// </summary>
        public short ShiharaizumiFlag
        {
            get
            {
                return (short)ShiharaizumiFlagEnum;
            }
            set
            {
                // The value is checked against SearchPaidType, declared inside BEInputCondition.
                // An undefined number throws and leaves the flag unchanged.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchPaidType), (int)value))
                {
                    ShiharaizumiFlagEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputCondition.SearchPaidType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払済フラグ"));
                }
                
            }
        }
        /// <summary>
        /// 支払済フラグのオペレータ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BaseFramework.WhereQueryOperator ShiharaizumiFlagOperator;
        #endregion
        /// <summary>
        /// 回収（支払）予定日
        /// </summary>
        private ComLib.Entity.IntDateCondition m_ShiharaiYoteibiCondition;
        /// <summary>
        /// 回収（支払）予定日
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.IntDateCondition ShiharaiYoteibiCondition
        {
            get
            {
                return this.m_ShiharaiYoteibiCondition;
            }
        }
        /// <summary>
        /// 単一回収（支払）予定日（（Int型日付）参照用）
        /// </summary>
        public int ShiharaiYoteibi
        {
            get
            {
                // ShiharaiYoteibi uses Single_Int of the third IntDateCondition.
                // ShiharaiYoteibiFrom and ShiharaiYoteibiTo share the same object.
                return this.m_ShiharaiYoteibiCondition.Single_Int;
            }
            set
            {
                this.m_ShiharaiYoteibiCondition.Single_Int = value;
            }
        }
        /// <summary>
        /// 回収（支払）予定日の開始値（（Int型日付）参照用）
        /// </summary>
        public int ShiharaiYoteibiFrom
        {
            get
            {
                // The range start for 回収（支払）予定日, using From_Int with no conversion here.
                return this.m_ShiharaiYoteibiCondition.From_Int;
            }
            set
            {
                this.m_ShiharaiYoteibiCondition.From_Int = value;
            }
        }
        /// <summary>
        /// 回収（支払）予定日の終了値（（Int型日付）参照用）
        /// </summary>
        public int ShiharaiYoteibiTo
        {
            get
            {
                return this.m_ShiharaiYoteibiCondition.To_Int;
            }
            set
            {
                this.m_ShiharaiYoteibiCondition.To_Int = value;
            }
        }
        /// <summary>
        /// 税率
        /// </summary>
        private ComLib.Entity.DecimalCondition m_ZeiRitsuCondition;
        /// <summary>
        /// 税率
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.DecimalCondition ZeiRitsuCondition
        {
            get
            {
                return this.m_ZeiRitsuCondition;
            }
        }
        /// <summary>
        /// 単一税率
        /// </summary>
        public decimal ZeiRitsu
        {
            get
            {
                // Only the single value of the 税率 condition is exposed. Its From and To are
                // reachable only through the internal ZeiRitsuCondition.
                return this.m_ZeiRitsuCondition.Single;
            }
            set
            {
                this.m_ZeiRitsuCondition.Single = value;
            }
        }
        #region "単位区分フラグ(Enumメンバ)"
        /// <summary>
        /// 単位区分フラグ(Enum)
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_TaniKubunFlag;
        /// <summary>
        /// 単位区分フラグ(Enum)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType TaniKubunFlagEnum
        {
            get { return this.m_TaniKubunFlag; }
            private set
            {
                // Unlike every other enum-backed setter, this one sets no operator, because the
                // flag has no operator field.
                this.m_TaniKubunFlag = value;
            }
        }
        /// <summary>
        /// 単位区分フラグ
        /// </summary>
        public short TaniKubunFlag
        {
            get
            {
                return (short)TaniKubunFlagEnum;
            }
            set
            {
                // The value is checked against OnOffType, the same as FusenCommentFlag, and
                // anything undefined throws with the label "単位区分フラグ".
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OnOffType), (int)value))
                {
                    TaniKubunFlagEnum = (TORMETO.Pelrinix.BusinessEntity.OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分フラグ"));
                }
                
            }
        }
        #endregion
        /// <summary>
        /// ロットNo
        /// </summary>
        private ComLib.Entity.StringCondition m_LotNoCondition;
        /// <summary>
        /// ロットNo
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ComLib.Entity.StringCondition LotNoCondition
        {
            get
            {
                return this.m_LotNoCondition;
            }
        }
        /// <summary>
        /// 単一ロットNo
        /// </summary>
        public string LotNo
        {
            get
            {
                // The single ロットNo goes to the StringCondition created with 20, the largest number
                // given to any string condition here.
                return this.m_LotNoCondition.Single;
            }
            set
            {
                this.m_LotNoCondition.Single = value;
            }
        }
        /// <summary>
        /// ロットNoの開始値
        /// </summary>
        public string LotNoFrom
        {
            get
            {
                // The range start for ロットNo, stored on the same condition as the single value.
                return this.m_LotNoCondition.From;
            }
            set
            {
                this.m_LotNoCondition.From = value;
            }
        }
        /// <summary>
        /// ロットNoの終了値
        /// </summary>
        public string LotNoTo
        {
            get
            {
                // The range end for ロットNo. Validate checks this condition last, so its message
                // closes the list.
                return this.m_LotNoCondition.To;
            }
            set
            {
                this.m_LotNoCondition.To = value;
            }
        }

    }
}
