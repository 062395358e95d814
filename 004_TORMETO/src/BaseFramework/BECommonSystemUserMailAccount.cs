/*
 * Holds one SMTP sending account of a system user: its address and reply-to, server, port,
 * encryption and authentication settings, and the limit on recipients per mail, plus a status with
 * a readable message. SetPending, SetActive and SetError move the account between states, and each
 * writes Status and StatusMessage together so the two stay in step. CreateInvalidMessage hands one
 * lambda per field to BEValidator.CreateInvalidMessage, and each lambda calls a public static
 * validator in throwing mode with the field value as tag. The same validators can be called alone
 * with throwOnError false. New instances start with empty strings, port 587 and a limit of 10
 * recipients.
 */
using System;
using System.Globalization;
using TORMETO.BaseFramework.Common;
using TORMETO.Mail;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーメール送信設定エンティティを表します。
    /// </summary>
    public class BECommonSystemUserMailAccount : global::TORMETO.BaseFramework.Common.BusinessEntityBase2, IMasterIntId, IEntityId, IEntityUpdateTime
    {
        /// <summary>
        /// エンティティの名称を表します。
        /// </summary>
        public const string EntityName = "システムユーザーメールアカウント";

        /// <summary>
        /// 操作ロック名です。
        /// </summary>
        public const string LockName = "Common_Global_SystemUserMailAccount";

        /// <summary>
        /// 最大アカウント数
        /// </summary>
        public const int MaxAccountCount = 5;

        /// <summary>
        /// 同報数の最大（999）を表わします。
        /// </summary>
        public const int MaxAddressCountPerMail_Max = 999;

        /// <summary>
        /// 同報数の最低（1）を表わします。
        /// </summary>
        public const int MaxAddressCountPerMail_Min = 1;

        /// <summary>
        /// 同報数のSESでの最大（50）を表わします。
        /// </summary>
        public const int MaxAddressCountPerMail_SES = 50;

        /// <summary>
        /// IDの項目名を表わします。
        /// </summary>
        public const string IdCaption = "ID";

        /// <summary>
        /// 設定名の項目名を表わします。
        /// </summary>
        public const string NameCaption = "設定名";

        /// <summary>
        /// システムユーザーIDの項目名を表わします。
        /// </summary>
        public const string SystemUserIdCaption = "ユーザーID";

        /// <summary>
        /// 状態の項目名を表わします。
        /// </summary>
        public const string StatusCaption = "状態";

        /// <summary>
        /// ステータスメッセージの項目名を表わします。
        /// </summary>
        public const string StatusMessageCaption = "ステータスメッセージ";

        /// <summary>
        /// メールアドレスの項目名を表わします。
        /// </summary>
        public const string AddressCaption = "メールアドレス";

        /// <summary>
        /// 返信先の項目名を表わします。
        /// </summary>
        public const string ReplyToCaption = "返信先";

        /// <summary>
        /// SMTPサーバー名の項目名を表わします。
        /// </summary>
        public const string SmtpServerCaption = "SMTPサーバー名";

        /// <summary>
        /// SMTP通信暗号化方式の項目名を表わします。
        /// </summary>
        public const string SmtpConnectionEncryptTypeCaption = "SMTP通信暗号化方式";

        /// <summary>
        /// SMTPポート番号の項目名を表わします。
        /// </summary>
        public const string SmtpPortCaption = "SMTPポート番号";

        /// <summary>
        /// SMTP認証する/しないの項目名を表わします。
        /// </summary>
        public const string SmtpAuthModeCaption = "SMTP認証する/しない";

        /// <summary>
        /// SMTP認証方式の項目名を表わします。
        /// </summary>
        public const string SmtpAuthMethodCaption = "SMTP認証方式";

        /// <summary>
        /// SMTP認証アカウントの項目名を表わします。
        /// </summary>
        public const string SmtpAccountCaption = "SMTP認証アカウント";

        /// <summary>
        /// SMTP認証パスワードの項目名を表わします。
        /// </summary>
        public const string SmtpPasswordCaption = "SMTP認証パスワード";

        /// <summary>
        /// 最大同報数の項目名を表わします。
        /// </summary>
        public const string MaxAddressCountPerMailCaption = "最大同報数";

        /// <summary>
        /// 作成日時の項目名を表わします。
        /// </summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>
        /// 更新日時の項目名を表わします。
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>
        /// 設定名の文字列長を表します。
        /// </summary>
        public const int NameLength = 100;

        /// <summary>
        /// メールアドレスの文字列長を表します。
        /// </summary>
        public const int AddressLength = 254;

        /// <summary>
        /// 返信先の文字列長を表します。
        /// </summary>
        public const int ReplyToLength = 1000;

        /// <summary>
        /// SMTPサーバー名の文字列長を表します。
        /// </summary>
        public const int SmtpServerLength = 256;

        /// <summary>
        /// SMTP認証アカウントの文字列長を表します。
        /// </summary>
        public const int SmtpAccountLength = 254;

        /// <summary>
        /// SMTP認証パスワードの文字列長を表します。
        /// </summary>
        public const int SmtpPasswordLength = 128;

        /// <summary>
        /// IDを取得し設定します。
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 設定名を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        [ToStringParameter]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// システムユーザーIDを取得し設定します。
        /// </summary>
        [ToStringParameter]
        public string SystemUserId { get; set; } = string.Empty;

        /// <summary>
        /// システムユーザー名を取得し設定します。
        /// </summary>
        public string SystemUserName { get; set; } = string.Empty;

        /// <summary>
        /// メールアドレスを取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        [ToStringParameter]
        public string Address { get; set; } = string.Empty;

        /// <summary>
        /// 状態を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        [ToStringParameter]
        public SystemUserMailAccountStatus Status { get; set; }

        /// <summary>
        /// ステータスメッセージを取得し設定します。
        /// </summary>
        public string StatusMessage { get; set; } = string.Empty;

        /// <summary>
        /// 返信先を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public string ReplyTo { get; set; } = string.Empty;

        /// <summary>
        /// SMTPサーバー名を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        [ToStringParameter]
        public string SmtpServer { get; set; } = string.Empty;

        /// <summary>
        /// SMTP通信暗号化方式を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public SmtpConnectionEncryptType SmtpConnectionEncryptType { get; set; }

        /// <summary>
        /// SMTPポート番号を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public int SmtpPort { get; set; } = 587;

        /// <summary>
        /// SMTP認証する/しないを取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public SmtpAuthMode SmtpAuthMode { get; set; }

        /// <summary>
        /// SMTP認証方式を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public SmtpAuthMethod SmtpAuthMethod { get; set; }

        /// <summary>
        /// SMTP認証アカウントを取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public string SmtpAccount { get; set; } = string.Empty;

        /// <summary>
        /// SMTP認証パスワードを取得し設定します。
        /// </summary>
        [OperationLogDetailItem(Format = "********")]
        public string SmtpPassword { get; set; } = string.Empty;

        /// <summary>
        /// 最大同報数を取得し設定します。
        /// </summary>
        [OperationLogDetailItem]
        public int MaxAddressCountPerMail { get; set; } = 10;

        /// <summary>
        /// 作成日時を取得し設定します。
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日時を取得し設定します。
        /// </summary>
        public DateTime UpdateTime { get; set; }


        /// <summary>
        /// センダーを保有しているか否かを取得します。
        /// </summary>
        public bool HasSender
        {
            // Only SmtpServer is tested. An account with an address but no server reports no
            // sender, while a server with an empty address reports one.
            get
            {
                // アドレスだけでは検証していない
                return !string.IsNullOrEmpty(this.SmtpServer);
            }
        }

        /// <summary>
        /// 準備中にします。
        /// </summary>
        public void SetPending()
        {
            // Status and message are set together; the message tells the user to verify the mail
            // address before the account can be used.
            this.Status = SystemUserMailAccountStatus.Pending;
            this.StatusMessage = "このアカウントは準備中です。" + Environment.NewLine + "アカウントをお使いいただくには、メールアドレスの検証を行ってください。";
        }

        /// <summary>
        /// 有効にします。
        /// </summary>
        public void SetActive()
        {
            // The timestamp comes from DateTime.Now, so it is local time. It is formatted in
            // yyyy/MM/dd HH:mm:ss form with the invariant culture, so the text does not vary with
            // the thread's culture.
            this.Status = SystemUserMailAccountStatus.Active;
            this.StatusMessage = "このアカウントは " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " に検証されました。";
        }

        /// <summary>
        /// エラーにします。
        /// </summary>
        public void SetError(string errorMessage)
        {
            // A null or empty reason is replaced by a fixed unknown-error text, so the status
            // message never ends in a blank reason.
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = "不明なエラー";
            }

            this.Status = SystemUserMailAccountStatus.Error;
            // The reason follows a fixed lead sentence after a blank line, because two NewLines
            // are inserted between them.
            this.StatusMessage = "このアカウントは、以下の理由によりご利用いただけません。" + Environment.NewLine + Environment.NewLine + errorMessage;
        }

        /// <summary>
        /// エンティティに設定された値を検証し、検証エラーメッセージ文字列を生成します。
        /// </summary>
        /// <returns>エンティティに設定された値を検証エラーメッセージ文字列。</returns>
        protected override string CreateInvalidMessage()
        {
            // The lambdas follow the field order, so messages arrive in that order. All seventeen
            // fields are listed here, and a new field needs its validator added to this list or it
            // goes unchecked by CreateInvalidMessage. Every lambda passes throwOnError as true and
            // the field's own value as tag.
            return Common.BEValidator.CreateInvalidMessage(
                () => ValidateId(this.Id, true, this.Id),
                () => ValidateName(this.Name, true, this.Name),
                () => ValidateSystemUserId(this.SystemUserId, true, this.SystemUserId),
                () => ValidateAddress(this.Address, true, this.Address),
                () => ValidateStatus(this.Status, true, this.Status),
                () => ValidateStatusMessage(this.StatusMessage, true, this.StatusMessage),
                () => ValidateReplyTo(this.ReplyTo, true, this.ReplyTo),
                () => ValidateSmtpServer(this.SmtpServer, true, this.SmtpServer),
                () => ValidateSmtpConnectionEncryptType(this.SmtpConnectionEncryptType, true, this.SmtpConnectionEncryptType),
                () => ValidateSmtpPort(this.SmtpPort, true, this.SmtpPort),
                () => ValidateSmtpAuthMode(this.SmtpAuthMode, true, this.SmtpAuthMode),
                () => ValidateSmtpAuthMethod(this.SmtpAuthMethod, true, this.SmtpAuthMethod),
                () => ValidateSmtpAccount(this.SmtpAccount, true, this.SmtpAccount),
                () => ValidateSmtpPassword(this.SmtpPassword, true, this.SmtpPassword),
                () => ValidateMaxAddressCountPerMail(this.MaxAddressCountPerMail, true, this.MaxAddressCountPerMail),
                () => ValidateCreateTime(this.CreateTime, true, this.CreateTime),
                () => ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime)
                );
        }


        /// <summary>
        /// IDを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
          // Only CheckNull is applied to the ID; no range check follows, unlike SmtpPort.
          return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
              EntityValidator.CheckNull(id, IdCaption, tag);
            });
        }

        /// <summary>
        /// 設定名を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateName(string name, bool throwOnError, object tag)
        {
            // Each static validator wraps its checks in ValidateItemHelper, whose throwOnError
            // argument decides whether a failure surfaces as an exception. CreateInvalidMessage
            // always passes true.
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // The checks run in order and the first failure throws, so CheckEmpty and
                    // CheckLength never see null. The name must be non-empty and within NameLength
                    // (100), so a 101-character name exceeds it.
                    EntityValidator.CheckNull(name, NameCaption, tag);
                    EntityValidator.CheckEmpty(name, NameCaption, tag);
                    EntityValidator.CheckLength(name, NameLength, NameCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// システムユーザーIDを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSystemUserId(string systemUserId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(systemUserId, SystemUserIdCaption, tag);
                    EntityValidator.CheckEmpty(systemUserId, SystemUserIdCaption, tag);
                    // The length limit is taken from BECommonSystemUserCondition.UserIdLength
                    // (90), which keeps this field in step with the condition used to look users
                    // up.
                    EntityValidator.CheckLength(systemUserId, BECommonSystemUserCondition.UserIdLength, SystemUserIdCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// メールアドレスを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateAddress(string address, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(address, AddressCaption, tag);
                    EntityValidator.CheckEmpty(address, AddressCaption, tag);
                    // The address must be present and within AddressLength (254); its format is
                    // not checked here.
                    EntityValidator.CheckLength(address, AddressLength, AddressCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 状態を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateStatus(SystemUserMailAccountStatus status, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(status, StatusCaption, tag);
                    // CheckEnum follows CheckNull for every enum field in this class: status,
                    // encryption type, auth mode and auth method.
                    EntityValidator.CheckEnum(status, StatusCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// ステータスメッセージを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateStatusMessage(string statusMessage, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(statusMessage, StatusMessageCaption, tag);
                    // The message must be non-empty but has no length limit. SetPending, SetActive
                    // and SetError each write non-empty text, while a new instance with its
                    // default empty message fails this check until one of them is called.
                    EntityValidator.CheckEmpty(statusMessage, StatusMessageCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 返信先を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateReplyTo(string replyTo, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // Only the length is checked, so an empty reply-to is valid; the limit is
                    // ReplyToLength (1000).
                    EntityValidator.CheckLength(replyTo, ReplyToLength, ReplyToCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// SMTPサーバー名を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpServer(string smtpServer, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // An empty server passes, which fits HasSender treating an empty server as
                    // having no sender. Only SmtpServerLength (256) is enforced.
                    EntityValidator.CheckLength(smtpServer, SmtpServerLength, SmtpServerCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// SMTP通信暗号化方式を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpConnectionEncryptType(SmtpConnectionEncryptType smtpConnectionEncryptType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(smtpConnectionEncryptType, SmtpConnectionEncryptTypeCaption, tag);
                    EntityValidator.CheckEnum(smtpConnectionEncryptType, SmtpConnectionEncryptTypeCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// SMTPポート番号を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpPort(int smtpPort, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(smtpPort, SmtpPortCaption, tag);
                    // The port is bounded by 0 from below through CheckGreater and by 65535 from
                    // above through CheckLessThan. The default 587 lies well inside, and a
                    // negative port fails the lower check.
                    EntityValidator.CheckGreater(smtpPort, 0, SmtpPortCaption, tag);
                    EntityValidator.CheckLessThan(smtpPort, 65535, SmtpPortCaption, tag); // ポート番号最大は、65535

                    return;
                });
        }

        /// <summary>
        /// SMTP認証方式を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpAuthMethod(SmtpAuthMethod smtpAuthMethod, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(smtpAuthMethod, SmtpAuthMethodCaption, tag);
                    EntityValidator.CheckEnum(smtpAuthMethod, SmtpAuthMethodCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// SMTP認証アカウントを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpAccount(string smtpAccount, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // The account is optional and limited only to SmtpAccountLength (254); no
                    // check here ties it to SmtpAuthMode.
                    EntityValidator.CheckLength(smtpAccount, SmtpAccountLength, SmtpAccountCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// SMTP認証パスワードを検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpPassword(string smtpPassword, bool throwOnError, object tag)
        {
            // The password is optional as well. Its OperationLogDetailItem attribute gives a fixed
            // mask format for operation logs.
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // The limit is SmtpPasswordLength.
                    EntityValidator.CheckLength(smtpPassword, SmtpPasswordLength, SmtpPasswordCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 暗号化接続方法を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateSmtpAuthMode(SmtpAuthMode smtpAuthMode, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    // Auth mode and auth method are each checked on their own as enum values, with
                    // no rule linking the two.
                    EntityValidator.CheckNull(smtpAuthMode, SmtpAuthModeCaption, tag);
                    EntityValidator.CheckEnum(smtpAuthMode, SmtpAuthModeCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 同報数を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateMaxAddressCountPerMail(int maxAddressCountPerMail, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError,
                () =>
                {
                    EntityValidator.CheckNull(maxAddressCountPerMail, MaxAddressCountPerMailCaption, tag);
                    // The bounds come from MaxAddressCountPerMail_Min (1) and
                    // MaxAddressCountPerMail_Max (999), with the default 10 between them. A value
                    // of 0 fails the lower check and 1000 fails the upper one.
                    EntityValidator.CheckGreater(maxAddressCountPerMail, MaxAddressCountPerMail_Min, MaxAddressCountPerMailCaption, tag);
                    EntityValidator.CheckLessThan(maxAddressCountPerMail, MaxAddressCountPerMail_Max, MaxAddressCountPerMailCaption, tag);

                    return;
                });
        }

        /// <summary>
        /// 作成日時を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
                {
                    // Creation and update times each get only CheckNull, and no order between the
                    // two is checked.
                    EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);

                    return;
                });
        }


        /// <summary>
        /// 更新日時を検証する
        /// </summary>
        /// <returns>問題なければTRUE</returns>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
                {
                    EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);

                    return;
                });
        }

    }
}
