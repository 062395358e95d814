/*
 * Describes one mail notice setting, keyed by mail account ID, application ID and notice type,
 * with a display name and a list of program IDs. The key moves as one MultipleKey value, built
 * fresh on each read and split back into the three fields on write. Program IDs are stored as a
 * list but travel as a comma-joined string: GetProgramIdsString trims and joins them, and
 * SetProgramIdsString splits, trims and appends. CreateInvalidMessage runs one static validator
 * per stored field, and the program-ID check measures the joined string rather than the list.
 */
using System;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーメール通知設定エンティティを表します。
    /// </summary>
    public class BECommonSystemUserMailNotice : global::TORMETO.BaseFramework.Common.BusinessEntityBase2, IEntityMultipleKey
    {
        /// <summary>
        /// エンティティの名称を表します。
        /// </summary>
        public const string EntityName = "システムユーザーメール通知設定";

        /// <summary>
        /// 操作ロック名です。
        /// </summary>
        public const string LockName = "Common_Global_SystemUserMailNotice";

        /// <summary>
        /// メールアカウントIDの項目名を表わします。
        /// </summary>
        public const string MailIdCaption = "メールアカウントID";

        /// <summary>
        /// アプリケーション識別IDの項目名を表わします。
        /// </summary>
        public const string AppIdCaption = "アプリケーション識別ID";

        /// <summary>
        /// 通知の種類の項目名を表わします。
        /// </summary>
        public const string NoticeTypeCaption = "通知の種類";

        /// <summary>
        /// 通知名の項目名を表わします。
        /// </summary>
        public const string NameCaption = "通知名";

        /// <summary>
        /// 処理IDリスト（カンマ区切り）の項目名を表わします。
        /// </summary>
        public const string ProgramIdsCaption = "処理IDリスト";

        /// <summary>
        /// アプリケーション識別IDフィールドの長さを表わします。
        /// </summary>
        public const int AppIdLength = 10;
        /// <summary>
        /// 通知の種類フィールドの長さを表わします。
        /// </summary>
        public const int NoticeTypeLength = 20;
        /// <summary>
        /// 通知名フィールドの長さを表わします。
        /// </summary>
        public const int NameLength = 128;
        /// <summary>
        /// 処理IDリスト（カンマ区切り）フィールドの長さを表わします。
        /// </summary>
        public const int ProgramIdsLength = 128;

        /// <summary>
        /// メールアカウントIDを取得し設定します。
        /// </summary>
        public int MailId { get; set; }

        /// <summary>
        /// アプリケーション識別IDを取得し設定します。
        /// </summary>
        public string AppId { get; set; } = string.Empty;

        /// <summary>
        /// 通知の種類を取得し設定します。
        /// </summary>
        public string NoticeType { get; set; } = string.Empty;

        /// <summary>
        /// 通知名を取得し設定します。
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// メールアドレスを取得します。
        /// </summary>
        public BECommonSystemUserMailAccount MailAccount { get; set; }

        /// <summary>
        /// 処理IDリストを取得し設定します。
        /// </summary>
        public System.Collections.Generic.List<string> ProgramIds { get; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// 処理IDリスト（カンマ区切り）を取得し設定します。
        /// </summary>
        public string GetProgramIdsString()
        {
            // Delegates to the static overload so that the instance and the validator share one
            // join rule.
            return GetProgramIdsString(this.ProgramIds);
        }

        /// <summary>
        /// 処理IDリスト（カンマ区切り）を取得し設定します。
        /// </summary>
        public static string GetProgramIdsString(System.Collections.Generic.List<string> values)
        {
            // Each item is trimmed before joining, so [' a', 'b '] gives 'a,b'. A null item stays
            // null, and string.Join writes it as an empty entry, so [null, 'b'] gives ',b'.
            return string.Join(",", values.Select(value => value?.Trim()).ToArray());
        }

        /// <summary>
        /// 処理IDリスト（カンマ区切り）を取得し設定します。
        /// </summary>
        public void SetProgramIdsString(string text)
        {
            // Null or empty text adds nothing and leaves the list as it was.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Items are appended rather than replacing earlier ones, so a list holding 'x' given
            // 'a, b' becomes x, a, b. Empty pieces are kept, so 'a,,b' adds 'a', '' and 'b'.
            this.ProgramIds.AddRange(text.Split(',').Select(value => value?.Trim()));
        }

        /// <summary>
        /// キーを取得・設定します。
        /// </summary>
        public MultipleKey MultipleKey
        {
            get
            {
                // A new MultipleKey is built on every read, so changing the returned object does
                // not alter this entity; assign the property to change the key.
                return new MultipleKey(this.MailId, this.AppId, this.NoticeType);
            }
            set
            {
                // IntKey1 maps to MailId, StringKey1 to AppId and StringKey2 to NoticeType, the
                // same order the getter uses, so a key read and written back round-trips.
                this.MailId = value.IntKey1;
                this.AppId = value.StringKey1;
                this.NoticeType = value.StringKey2;
            }
        }

        /// <summary>
        /// エンティティに設定された値を検証し、検証エラーメッセージ文字列を生成します。
        /// </summary>
        /// <returns>エンティティに設定された値を検証エラーメッセージ文字列。</returns>
        protected override string CreateInvalidMessage()
        {
            return Common.BEValidator.CreateInvalidMessage(
                () => ValidateMailId(this.MailId, true, this.MailId),
                () => ValidateAppId(this.AppId, true, this.AppId),
                () => ValidateNoticeType(this.NoticeType, true, this.NoticeType),
                () => ValidateName(this.Name, true, this.Name),
                () => ValidateProgramIds(this.ProgramIds, true, this.ProgramIds)
                );
        }
        /// <summary>
        /// メールアカウントIDを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateMailId(int mailId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // Only CheckNull is applied to MailId; no range check follows.
                    EntityValidator.CheckNull(mailId, MailIdCaption, tag);

                    return;
                });
        }
        /// <summary>
        /// 通知名を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateName(string name, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
                {
                    EntityValidator.CheckNull(name, NameCaption, tag);
                    EntityValidator.CheckEmpty(name, NameCaption, tag);
                    // The name must be non-empty and within NameLength (128).
                    EntityValidator.CheckLength(name, NameLength, NameCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// アプリケーション識別IDを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(appId, AppIdCaption, tag);
                    EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
                    // AppId must be present and at most AppIdLength (10) characters, the same
                    // value as BECommonSystemUserCondition.AppIdLength.
                    EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 通知の種類を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateNoticeType(string noticeType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(noticeType, NoticeTypeCaption, tag);
                    EntityValidator.CheckEmpty(noticeType, NoticeTypeCaption, tag);
                    // The notice type must be present and is limited to NoticeTypeLength (20).
                    EntityValidator.CheckLength(noticeType, NoticeTypeLength, NoticeTypeCaption, tag);

                    return;
                });
        }


        /// <summary>
        /// 処理IDリストを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateProgramIds(System.Collections.Generic.List<string> programIds, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // The list is checked for null and emptiness first, then its joined form. A
                    // list holding one empty entry passes as a list, but [''] joins to '' and
                    // fails the second CheckEmpty.
                    EntityValidator.CheckNull(programIds, ProgramIdsCaption, tag);
                    EntityValidator.CheckEmpty(programIds, ProgramIdsCaption, tag);
                    string str = GetProgramIdsString(programIds);
                    EntityValidator.CheckNull(str, ProgramIdsCaption, tag);
                    EntityValidator.CheckEmpty(str, ProgramIdsCaption, tag);

                    // The limit applies to the joined text, commas included: two 64-character IDs
                    // join to 129 characters, over ProgramIdsLength (128).
                    EntityValidator.CheckLength(str, ProgramIdsLength, ProgramIdsCaption, tag);

                    return;
                });
        }
    }
}
