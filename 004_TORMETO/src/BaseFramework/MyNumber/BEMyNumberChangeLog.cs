using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework.MyNumber
{
    #region BEMyNumberChangeLog

    /// <summary>
    /// ビジネスエンティティ：個人番号管理用更新履歴
    /// </summary>
    [Serializable]
    public class BEMyNumberChangeLog : BusinessEntityBase, ICloneable, IMasterEntity, IMasterIntId, IEntityId, IMasterCode, IEntityUpdateTime, IStandardMasterEntity
    {
        #region マスタ名及び各項目の型、属性等

        /// <summary>
        /// 対象物理テーブル名を定義
        /// </summary>
        public const string PhysicalTableName = "MN_MyNumberChangeLog";

        /// <summary>
        /// 名称を定義
        /// </summary>
        public const string MasterName = "個人番号管理用更新履歴";

        /// <summary>
        /// ThreadLock名を定義
        /// </summary>
        public const string LockName = "MyNumberChangeLog";

        /// <summary>
        /// ＩＤキャプションを定義
        /// </summary>
        public const string IdCaption = "ID";

        /// <summary>
        /// ＩＤを定義
        /// </summary>
        private int m_Id = (int)0;

        /// <summary>
        /// 社員ＩＤキャプションを定義
        /// </summary>
        public const string StaffIdCaption = "社員ID";

        /// <summary>
        /// 社員ＩＤを定義
        /// </summary>
        private int m_StaffId = (int)0;

        /// <summary>
        /// 家族区分を定義
        /// </summary>
        public const string FamilyTypeCaption = "家族区分";

        /// <summary>
        /// 家族区分を定義
        /// </summary>
        private MyNumberFamilyType m_FamilyType = (MyNumberFamilyType)0;

        /// <summary>
        /// 変更区分を定義
        /// </summary>
        public const string ChangeTypeCaption = "変更区分";

        /// <summary>
        /// 変更区分を定義
        /// </summary>
        private MyNumberChangeType m_ChangeType = (MyNumberChangeType)0;

        /// <summary>
        /// 番号管理Ｎｏ．キャプションを定義
        /// </summary>
        public const string ManagementNoCaption = "番号管理No.";

        /// <summary>
        /// 番号管理Ｎｏ．許容長を定義
        /// </summary>
        public const int ManagementNoLength = 15;

        /// <summary>
        /// 番号管理Ｎｏ．を定義
        /// </summary>
        private string m_ManagementNo = "";

        /// <summary>
        /// 社員コードキャプションを定義
        /// </summary>
        public const string CodeCaption = "社員コード";

        /// <summary>
        /// 社員コード許容長を定義
        /// </summary>
        public const int CodeLength = 13;

        /// <summary>
        /// 社員コードを定義
        /// </summary>
        private string m_Code = "";

        /// <summary>
        /// 姓キャプションを定義
        /// </summary>
        public const string LastNameCaption = "姓";

        /// <summary>
        /// 姓許容長を定義
        /// </summary>
        public const int LastNameLength = 20;

        /// <summary>
        /// 姓を定義
        /// </summary>
        private string m_LastName = "";

        /// <summary>
        /// 名キャプションを定義
        /// </summary>
        public const string FirstNameCaption = "名";

        /// <summary>
        /// 名許容長を定義
        /// </summary>
        public const int FirstNameLength = 20;

        /// <summary>
        /// 名を定義
        /// </summary>
        private string m_FirstName = "";

        /// <summary>
        /// 生年月日キャプションを定義
        /// </summary>
        public const string BirthDateCaption = "生年月日";

        /// <summary>
        /// 生年月日を定義
        /// </summary>
        private IntDate m_BirthDate = (IntDate)0;

        /// <summary>
        /// 退職日キャプションを定義
        /// </summary>
        public const string RetireDateCaption = "退職日";

        /// <summary>
        /// 退職日を定義
        /// </summary>
        private IntDate m_RetireDate = (IntDate)0;

        /// <summary>
        /// 死亡年月日キャプションを定義
        /// </summary>
        public const string DeathDateCaption = "死亡年月日";

        /// <summary>
        /// 死亡年月日を定義
        /// </summary>
        private IntDate m_DeathDate = (IntDate)0;

        /// <summary>
        /// 変更後文字列１キャプションを定義
        /// </summary>
        public const string AfterStr1Caption = "変更後文字列１";

        /// <summary>
        /// 変更後文字列１許容長を定義
        /// </summary>
        public const int AfterStr1Length = 20;

        /// <summary>
        /// 変更後文字列１を定義
        /// </summary>
        private string m_AfterStr1 = "";

        /// <summary>
        /// 変更後文字列２キャプションを定義
        /// </summary>
        public const string AfterStr2Caption = "変更後文字列２";

        /// <summary>
        /// 変更後文字列２許容長を定義
        /// </summary>
        public const int AfterStr2Length = 20;

        /// <summary>
        /// 変更後文字列２を定義
        /// </summary>
        private string m_AfterStr2 = "";

        /// <summary>
        /// 変更日キャプションを定義
        /// </summary>
        public const string AfterNumCaption = "変更日";

        /// <summary>
        /// 変更日を定義
        /// </summary>
        private IntDate m_AfterNum = (IntDate)0;

        /// <summary>
        /// 更新日付時間キャプションを定義
        /// </summary>
        public const string UpdateTimeCaption = "更新日付時間";

        /// <summary>
        /// 更新日付時間を定義
        /// </summary>
        private DateTime m_UpdateTime;

        /// <summary>
        /// 本人区分キャプションを定義
        /// </summary>
        public const string PersonTypeCaption = "本人区分";

        /// <summary>
        /// 本人区分を定義
        /// </summary>
        private MyNumberPersonType m_PersonType = (MyNumberPersonType)0;

        #endregion

        #region エラーメッセージ領域
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region 入力可否判定

        /// <summary>
        /// 値の妥当性の検証(ID)
        /// </summary>
        /// <param name="id">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            // Passes only when CheckGreater accepts id against 0. Any failure inside the lambda
            // surfaces as a throw or as false, depending on throwOnError.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(id, 0, IdCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(社員ＩＤ)
        /// </summary>
        /// <param name="staffId">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateStaffId(int staffId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The bound here is 1, not the 0 used for ID, so a staff ID that passes ValidateId
                // can still fail this check.
                EntityValidator.CheckGreater(staffId, 1, StaffIdCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(家族区分)
        /// </summary>
        /// <param name="familyType">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateFamilyType(MyNumberFamilyType familyType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Rejects values that are not defined in MyNumberFamilyType. A cast integer can
                // hold any value, so this is the only range guard on the field.
                EntityValidator.CheckEnum(familyType, typeof(MyNumberFamilyType), FamilyTypeCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(変更区分)
        /// </summary>
        /// <param name="changeType">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateChangeType(MyNumberChangeType changeType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(changeType, typeof(MyNumberChangeType), ChangeTypeCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(番号管理Ｎｏ．)
        /// </summary>
        /// <param name="managementNo">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateManagementNo(string managementNo, bool throwOnError, object tag)
        {
            // The three checks run in order, and the first one to fail throws. Only one message
            // per field reaches Validate().
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(managementNo, ManagementNoCaption, tag);
                // The length is checked against the stored value, which the property setter has
                // already trimmed at the end. "ABC  " is therefore counted as 3 characters.
                EntityValidator.CheckLength(managementNo, ManagementNoLength, ManagementNoCaption, tag);
                // Management numbers are restricted to half-width characters; names are not
                // checked this way.
                EntityValidator.CheckHarfCharacters(managementNo, ManagementNoCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(社員コード)
        /// </summary>
        /// <param name="code">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateCode(string code, bool throwOnError, object tag)
        {
            // Same rules as the management number but with a 13-character limit: not null, within
            // length, half-width only.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(code, CodeCaption, tag);
                EntityValidator.CheckLength(code, CodeLength, CodeCaption, tag);
                EntityValidator.CheckHarfCharacters(code, CodeCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(姓)
        /// </summary>
        /// <param name="lastName">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateLastName(string lastName, bool throwOnError, object tag)
        {
            // Names get null and length checks only, so full-width characters are allowed here.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(lastName, LastNameCaption, tag);
                EntityValidator.CheckLength(lastName, LastNameLength, LastNameCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(名)
        /// </summary>
        /// <param name="firstName">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateFirstName(string firstName, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(firstName, FirstNameCaption, tag);
                EntityValidator.CheckLength(firstName, FirstNameLength, FirstNameCaption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(生年月日)
        /// </summary>
        /// <param name="birthDate">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateBirthDate(IntDate birthDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The "true" argument lets an empty date through, so a birth date is optional at
                // this level.
                EntityValidator.CheckDateEmpty(birthDate, true, BirthDateCaption, tag);
                EntityValidator.CheckDateRange(birthDate,
                    IntDate.MinDate, IntDate.MaxDate, true, BirthDateCaption, tag);
                // The partial-date test only applies to a non-empty value, because an empty date
                // would always fail it.
                if (!birthDate.IsEmpty())
                {
                    // 年月日のどれかが０以下の場合はエラー
                    if (birthDate.Year == 0 || birthDate.Month == 0 || birthDate.Day == 0)
                    {
                        // This throws directly instead of going through EntityValidator, so tag is
                        // not attached to the exception.
                        throw new TormetoBEException(string.Format("{0}に設定可能な日付ではありません。" + Environment.NewLine
                            + "年、月、日のすべてが必要ですが、値'{1}' が指定されました。", BirthDateCaption, birthDate.ToString()));
                    }
                }
            });
        }

        /// <summary>
        /// 値の妥当性の検証(退職日)
        /// </summary>
        /// <param name="retireDate">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateRetireDate(IntDate retireDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Retire date follows the same rules as birth date: it may be empty, must be in
                // range, and must have year, month and day all non-zero.
                EntityValidator.CheckDateEmpty(retireDate, true, RetireDateCaption, tag);
                EntityValidator.CheckDateRange(retireDate,
                    IntDate.MinDate, IntDate.MaxDate, true, RetireDateCaption, tag);
                if (!retireDate.IsEmpty())
                {
                    // 年月日のどれかが０以下の場合はエラー
                    if (retireDate.Year == 0 || retireDate.Month == 0 || retireDate.Day == 0)
                    {
                        throw new TormetoBEException(string.Format("{0}に設定可能な日付ではありません。" + Environment.NewLine
                            + "年、月、日のすべてが必要ですが、値'{1}' が指定されました。", RetireDateCaption, retireDate.ToString()));
                    }
                }
            });
        }

        /// <summary>
        /// 値の妥当性の検証(死亡年月日)
        /// </summary>
        /// <param name="deathDate">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateDeathDate(IntDate deathDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Death date follows the same rules as birth date.
                EntityValidator.CheckDateEmpty(deathDate, true, DeathDateCaption, tag);
                EntityValidator.CheckDateRange(deathDate,
                    IntDate.MinDate, IntDate.MaxDate, true, DeathDateCaption, tag);
                if (!deathDate.IsEmpty())
                {
                    // 年月日のどれかが０以下の場合はエラー
                    if (deathDate.Year == 0 || deathDate.Month == 0 || deathDate.Day == 0)
                    {
                        throw new TormetoBEException(string.Format("{0}に設定可能な日付ではありません。" + Environment.NewLine
                            + "年、月、日のすべてが必要ですが、値'{1}' が指定されました。", DeathDateCaption, deathDate.ToString()));
                    }
                }
            });
        }

        /// <summary>
        /// 値の妥当性の検証(変更後文字列１)
        /// </summary>
        /// <param name="afterStr1">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateAfterStr1(string afterStr1, bool throwOnError, object tag)
        {
            // Free-text field: only null and a 20-character limit after the setter's trailing
            // trim.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(afterStr1, AfterStr1Caption, tag);
                EntityValidator.CheckLength(afterStr1, AfterStr1Length, AfterStr1Caption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(変更後文字列２)
        /// </summary>
        /// <param name="afterStr2">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateAfterStr2(string afterStr2, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(afterStr2, AfterStr2Caption, tag);
                EntityValidator.CheckLength(afterStr2, AfterStr2Length, AfterStr2Caption, tag);
            });
        }

        /// <summary>
        /// 値の妥当性の検証(変更日)
        /// </summary>
        /// <param name="afterNum">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateAfterNum(IntDate afterNum, bool throwOnError, object tag)
        {
            // AfterNum holds a date despite its name, and is validated the same way as the other
            // IntDate fields.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckDateEmpty(afterNum, true, AfterNumCaption, tag);
                EntityValidator.CheckDateRange(afterNum,
                    IntDate.MinDate, IntDate.MaxDate, true, AfterNumCaption, tag);
                if (!afterNum.IsEmpty())
                {
                    // 年月日のどれかが０以下の場合はエラー
                    if (afterNum.Year == 0 || afterNum.Month == 0 || afterNum.Day == 0)
                    {
                        throw new TormetoBEException(string.Format("{0}に設定可能な日付ではありません。" + Environment.NewLine
                            + "年、月、日のすべてが必要ですが、値'{1}' が指定されました。", AfterNumCaption, afterNum.ToString()));
                    }
                }
            });
        }

        /// <summary>
        /// 値の妥当性の検証(更新日付時間)
        /// </summary>
        /// <param name="updateTime">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            // Always succeeds. It is kept so that Validate() treats every field uniformly.
            return ValidateItemHelper(throwOnError, () =>
            {
                // チェック不要
            });
        }

        /// <summary>
        /// 値の妥当性の検証(本人区分)
        /// </summary>
        /// <param name="personType">妥当性を調べたい値</param>
        /// <param name="throwOnError"><para>true　：妥当性を満たさない場合は例外を throw します。</para><para>false：妥当性を満たさない場合は false を返します。</para></param>
        /// <param name="tag">例外発生時に返す用途でのオブジェクト、throwOnError=falseの時は使用しません。</param>
        /// <returns><para>妥当性を満たす場合は true を返します。<br/>妥当性を満たさず、throwOnError=false の場合は false を返します。</para></returns>
        /// <exception cref="TormetoBEException"></exception>
        public static bool ValidatePersonType(MyNumberPersonType personType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Rejects values that are not defined in MyNumberPersonType.
                EntityValidator.CheckEnum(personType, typeof(MyNumberPersonType), PersonTypeCaption, tag);
            });
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Error messages from every field are collected here, one line each, instead of
            // stopping at the first failure.
            StringBuilder buffer = new StringBuilder();
            // Cleared up front so that a message from an earlier failed call never outlives a
            // later successful one.
            m_InvalidMessage = string.Empty;

            // ＩＤのチェックを行います。
            try
            {
                // Each field gets its own try block so that one failure does not skip the
                // remaining checks. Only TormetoBEException is caught; any other exception leaves
                // Validate().
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 社員ＩＤのチェックを行います。
            try
            {
                ValidateStaffId(this.StaffId, true, this.StaffId);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 家族区分のチェックを行います。
            try
            {
                ValidateFamilyType(this.FamilyType, true, this.FamilyType);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 変更区分のチェックを行います。
            try
            {
                ValidateChangeType(this.ChangeType, true, this.ChangeType);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 番号管理Ｎｏ．のチェックを行います。
            try
            {
                ValidateManagementNo(this.ManagementNo, true, this.ManagementNo);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 社員コードのチェックを行います。
            try
            {
                ValidateCode(this.Code, true, this.Code);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 姓のチェックを行います。
            try
            {
                ValidateLastName(this.LastName, true, this.LastName);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 名のチェックを行います。
            try
            {
                ValidateFirstName(this.FirstName, true, this.FirstName);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 生年月日のチェックを行います。
            try
            {
                ValidateBirthDate(this.BirthDate, true, this.BirthDate);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 退職日のチェックを行います。
            try
            {
                ValidateRetireDate(this.RetireDate, true, this.RetireDate);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 死亡年月日のチェックを行います。
            try
            {
                ValidateDeathDate(this.DeathDate, true, this.DeathDate);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 変更後文字列１のチェックを行います。
            try
            {
                ValidateAfterStr1(this.AfterStr1, true, this.AfterStr1);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 変更後文字列２のチェックを行います。
            try
            {
                ValidateAfterStr2(this.AfterStr2, true, this.AfterStr2);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 変更日のチェックを行います。
            try
            {
                ValidateAfterNum(this.AfterNum, true, this.AfterNum);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 更新日付時間のチェックを行います。
            try
            {
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // 本人区分のチェックを行います。
            try
            {
                ValidatePersonType(this.PersonType, true, this.PersonType);
            }
            catch (TormetoBEException exp)
            {
                buffer.AppendLine(exp.Message);
            }
            // A non-empty buffer means at least one field failed. The caller reads the text
            // through GetInvalidMessage().
            if (0 < buffer.Length)
            {
                m_InvalidMessage = buffer.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// ＩＤ
        /// </summary>
        [ToStringParameter]
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// 社員ＩＤ
        /// </summary>
        [ToStringParameter]
        public int StaffId
        {
            get { return m_StaffId; }
            set { m_StaffId = value; }
        }

        /// <summary>
        /// 家族区分
        /// </summary>
        [ToStringParameter]
        public MyNumberFamilyType FamilyType
        {
            get { return m_FamilyType; }
            set { m_FamilyType = value; }
        }

        /// <summary>
        /// 変更区分
        /// </summary>
        [ToStringParameter]
        public MyNumberChangeType ChangeType
        {
            get { return m_ChangeType; }
            set { m_ChangeType = value; }
        }

        /// <summary>
        /// 番号管理Ｎｏ．
        /// </summary>
        [ToStringParameter]
        public string ManagementNo
        {
            get { return m_ManagementNo; }
            // Null becomes empty and trailing whitespace is dropped, so the stored value is never
            // null and CheckNull cannot fail for values set through this property.
            set { m_ManagementNo = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 社員コード
        /// </summary>
        [ToStringParameter]
        public string Code
        {
            get { return m_Code; }
            // Same normalisation as ManagementNo, so codes differing only in trailing spaces
            // compare equal.
            set { m_Code = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 姓
        /// </summary>
        [ToStringParameter]
        public string LastName
        {
            get { return m_LastName; }
            set { m_LastName = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 名
        /// </summary>
        [ToStringParameter]
        public string FirstName
        {
            get { return m_FirstName; }
            set { m_FirstName = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 生年月日
        /// </summary>
        public IntDate BirthDate
        {
            // Date properties carry no ToStringParameter, unlike the identifiers and names.
            get { return m_BirthDate; }
            set { m_BirthDate = value; }
        }

        /// <summary>
        /// 退職日
        /// </summary>
        public IntDate RetireDate
        {
            get { return m_RetireDate; }
            set { m_RetireDate = value; }
        }

        /// <summary>
        /// 死亡年月日
        /// </summary>
        public IntDate DeathDate
        {
            get { return m_DeathDate; }
            set { m_DeathDate = value; }
        }

        /// <summary>
        /// 変更後文字列１
        /// </summary>
        public string AfterStr1
        {
            get { return m_AfterStr1; }
            // Null becomes empty and trailing whitespace is trimmed before the 20-character limit
            // is applied.
            set { m_AfterStr1 = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 変更後文字列２
        /// </summary>
        public string AfterStr2
        {
            get { return m_AfterStr2; }
            set { m_AfterStr2 = (value ?? string.Empty).TrimEnd(); }
        }

        /// <summary>
        /// 変更日
        /// </summary>
        public IntDate AfterNum
        {
            get { return m_AfterNum; }
            set { m_AfterNum = value; }
        }

        /// <summary>
        /// 更新日付時間
        /// </summary>
        public DateTime UpdateTime
        {
            get { return m_UpdateTime; }
            set { m_UpdateTime = value; }
        }

        /// <summary>
        /// 本人区分
        /// </summary>
        [ToStringParameter]
        public MyNumberPersonType PersonType
        {
            get { return m_PersonType; }
            set { m_PersonType = value; }
        }
        #endregion


        #region エラー文字列の取得
        /// <summary>
        /// エラー文字列の取得
        /// </summary>
        /// <returns>認証エラー文字列</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        #endregion

        #region ビジネスエンティティのコピー
        /// <summary>
        /// ビジネスエンティティのコピー
        /// </summary>
        /// <param name="obj">引き渡しを行うオブジェクト</param>
        public void CopyTo(BEMyNumberChangeLog obj)
        {
            // Copying is left entirely to BusinessEntityBase; no field is copied here.
            base.CopyTo(obj);
        }

        #endregion

        #region ビジネスエンティティのクローン
        /// <summary>
        /// ビジネスエンティティのクローンを作成する
        /// </summary>
        /// <returns>コピー内容を含んだビジネスエンティティ</returns>
        public new BEMyNumberChangeLog Clone()
        {
            // Narrows the base clone to this type. The cast holds as long as base.Clone() creates
            // an instance of the runtime type.
            return (BEMyNumberChangeLog)(base.Clone());
        }

        #endregion

        #region エンティティの表示用文字列を返します。
        /// <summary>
        /// エンティティの表示用文字列を返します。
        /// </summary>
        public string DisplayEntity
        {
            get
            {
                // Always returns just MasterName, regardless of the field values.
                StringBuilder sb = new StringBuilder();
                sb.Append(MasterName);
                return sb.ToString();
            }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BEMyNumberChangeLog()
            : base()
        {
        }
    }

    #endregion

}
