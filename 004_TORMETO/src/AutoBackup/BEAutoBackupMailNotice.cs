/*
 * Defines the mail-notice settings record for automatic backup: a serializable entity holding
 * environment id, notice type, recipients, subject and body, plus lock, table, caption, length and
 * column-name constants. FromType and CreateTest build notices with fixed subject and body text
 * and leave Address, Cc and Bcc as the empty strings set by the constructor. Validate runs each
 * static Validate* method with throwOnError true and collects the TormetoBEException messages into
 * one text for GetInvalidMessage. It returns false if any check threw. IsRequiredFieldsNullOrEmpty
 * is a separate, lighter test that looks at Address alone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップメール通知設定を表すエンティティ。
    /// </summary>
    /// <remarks>メール通知設定の登録・更新・参照を定義しています。</remarks>
    [Serializable]
	public class BEAutoBackupMailNotice
        : BusinessEntityBase
    {
        #region 定数
        /// <summary>
        /// エンティティ名。
        /// </summary>
        public const string EntityName = "自動バックアップメール通知設定";

        /// <summary>
        /// ロック名。
        /// </summary>
        public const string LockName = "AutoBackup_Global_MailNotice";

        /// <summary>
        /// 物理テーブル名。
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_Global_MailNotice";

        /// <summary>実行環境IDキャプション。</summary>
        public const string EnvironmentIdCaption = "実行環境ID";

        /// <summary>通知の種類キャプション。</summary>
        public const string NoticeTypeCaption = "通知の種類";

        /// <summary>宛先アドレスキャプション。</summary>
        public const string AddressCaption = "宛先アドレス";

        /// <summary>CCアドレスキャプション。</summary>
        public const string CcCaption = "CCアドレス";

        /// <summary>BCCアドレスキャプション。</summary>
        public const string BccCaption = "BCCアドレス";

        /// <summary>メール件名キャプション。</summary>
        public const string SubjectCaption = "メール件名";

        /// <summary>メール本文キャプション。</summary>
        public const string TextCaption = "メール本文";

        #region 桁数
        /// <summary>宛先アドレスの桁数。</summary>
        public const int AddressLength = 1000;

        /// <summary>CCアドレスの桁数。</summary>
        public const int CcLength = 1000;

        /// <summary>BCCアドレスの桁数。</summary>
        public const int BccLength = 1000;

        /// <summary>メール件名の桁数。</summary>
        public const int SubjectLength = 64;

        /// <summary>メール本文の桁数。</summary>
        public const int TextLength = 1000;
        #endregion
        #endregion

        #region フィールド

        /// <summary>
        /// Holds the text from the last failing Validate call. It starts as an empty string and is
        /// only written when a check fails.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupMailNotice"/> の新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupMailNotice()
        {
			// Every text field starts as an empty string, so a fresh notice has no null text.
			// IsRequiredFieldsNullOrEmpty still returns true for it because Address is empty,
			// while EnvironmentId stays 0 and NoticeType stays at the enum default.
			Address = string.Empty;
			Cc = string.Empty;
			Bcc = string.Empty;
			Subject = string.Empty;
			Text = string.Empty;
       }

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// 実行環境コードを取得または設定します。
        /// </summary>
        public int EnvironmentId { get; set; }

        /// <summary>
        /// 通知の種類を取得または設定します。
        /// </summary>
        public AutoBackupMailNoticeType NoticeType { get; set; }

        /// <summary>
        /// 宛先アドレスを取得または設定します。
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// CCアドレスを取得または設定します。
        /// </summary>
        public string Cc { get; set; }

        /// <summary>
        /// BCCアドレスを取得または設定します。
        /// </summary>
        public string Bcc { get; set; }

        /// <summary>
        /// メール件名を取得または設定します。
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// メール本文を取得または設定します。
        /// </summary>
        public string Text { get; set; }

        #endregion

        #region メール情報作成メソッド
        /// <summary>
        /// Builds a notice with preset subject and body for the given type. Each listed case sets
        /// NoticeType, Subject and Text, and EnvironmentId and the address fields keep their
        /// constructor values.
        /// </summary>
        public static BEAutoBackupMailNotice FromType(AutoBackupMailNoticeType type)
        {
            BEAutoBackupMailNotice mail = new BEAutoBackupMailNotice();
            System.Text.StringBuilder sb = new StringBuilder();

            // An unlisted type falls to default and returns the blank notice created above, with
            // empty Subject and Text and NoticeType at its default value.
            switch (type)
            {
                case AutoBackupMailNoticeType.Normal:
                    mail = new BEAutoBackupMailNotice();
                    mail.NoticeType = AutoBackupMailNoticeType.Normal;
                    mail.Subject = "TORMETO 自動バックアップ通知（成功）";
                    // The success body is made with Append only, so Text is one line with no
                    // trailing line break.
                    sb.Append("TORMETO 自動バックアップの実行に成功しました。");
                    mail.Text = sb.ToString();
                    break;

                case AutoBackupMailNoticeType.Warning:
                    mail.NoticeType = AutoBackupMailNoticeType.Warning;
                    sb = new StringBuilder();
                    mail.Subject = "TORMETO 自動バックアップ通知（警告）";
                    // AppendLine followed by Append gives a two-line body: the first sentence ends
                    // with Environment.NewLine and the log hint has no trailing break.
                    sb.AppendLine("TORMETO 自動バックアップの実行中に警告が発生しました。");
                    sb.Append("警告の詳細はログを参照してください。");
                    mail.Text = sb.ToString();
                    break;

                case AutoBackupMailNoticeType.Error:
                    mail.NoticeType = AutoBackupMailNoticeType.Error;
                    sb = new StringBuilder();
                    mail.Subject = "TORMETO 自動バックアップ通知（失敗）";
                    // The error body has the same two-line shape as the warning body, with the
                    // error sentence first and the log hint second.
                    sb.AppendLine("TORMETO 自動バックアップの実行中にエラーが発生しました。");
                    sb.Append("エラーの詳細はログを参照してください。");
                    mail.Text = sb.ToString();
                    break;

                default:
                    break;
            }

            // Each call returns a new instance, so a caller can change the result without
            // affecting later calls.
            return mail;
        }

        /// <summary>
        /// テスト用のメールを作成します。
        /// </summary>
        /// <returns></returns>
        public static BEAutoBackupMailNotice CreateTest()
        {
            BEAutoBackupMailNotice mail = new BEAutoBackupMailNotice();
            System.Text.StringBuilder sb = new StringBuilder();

            // The test mail carries the Normal type, so only its subject and body set it apart
            // from a success notice.
            mail.NoticeType = AutoBackupMailNoticeType.Normal;
            mail.Subject = "TORMETO 自動バックアップ通知（テスト）";
            sb.Append("TORMETO 自動バックアップ管理ツールから送信されました。");
            mail.Text = sb.ToString();

            return mail;
        }
        #endregion メール情報作成メソッド

        /// <summary>
        /// 必須の項目がNullかemptyのときtrueを返す。
        /// </summary>
        /// <returns></returns>
        public bool IsRequiredFieldsNullOrEmpty()
        {
            // 必須は送信メールアドレスのみ
            if (string.IsNullOrEmpty(Address)) { return true; }

            // Only Address counts as required. Example: Address "" gives true; a non-empty Address
            // with empty Subject, Cc and Bcc gives false.
            return false;
        }

        #region Validate
        // 実行環境IDの妥当性を検査
        public static bool ValidateEnvironmentId(int environmentId, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(environmentId, BEAutoBackupMailNotice.EnvironmentIdCaption, tag);
            }));
        }

        /// <summary>通知の種類を検査します。</summary>
        public static bool ValidateNoticeType(AutoBackupMailNoticeType noticeType, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(noticeType, BEAutoBackupMailNotice.NoticeTypeCaption, tag);
            }));
        }
        // 宛先アドレスの妥当性を検査
        /// <summary>宛先アドレスを検査します。</summary>
        public static bool ValidateAddress(string address, bool throwOnError, object tag, bool required)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                // When required is false the delegate performs no check at all, so any address
                // value passes; Validate calls it that way.
                if (required)
                {
                    // The null check is placed before the empty check, so both cases are covered
                    // under the address caption.
                    EntityValidator.CheckNull(address, BEAutoBackupMailNotice.AddressCaption, tag);
                    EntityValidator.CheckEmpty(address, BEAutoBackupMailNotice.AddressCaption, tag);
                }
            }));
        }

        /// <summary>CCのチェック</summary>
        public static bool ValidateCc(string cc, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }

        /// <summary>BCCのチェック</summary>
        public static bool ValidateBcc(string bcc, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }

        /// <summary>件名のチェック</summary>
        public static bool ValidateSubject(string subject, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }

        /// <summary>本文のチェック</summary>
        public static bool ValidateText(string text, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }

        /// <summary>
        /// エンティティの妥当性を検査します。
        /// </summary>
        /// <returns>
        /// エンティティが妥当である場合は true。
        /// </returns>
        public bool Validate()
        {
            // == 各要素の妥当性のチェック ==
            StringBuilder invalidMsgBuilder = new StringBuilder();
            // Each check sits in its own try block, so a failure in one does not skip the checks
            // after it. Every caught message is appended as its own line, in field order.
            try
            {
                // throwOnError is true so a failing check arrives as the TormetoBEException caught
                // below. The value itself is also passed as the tag.
                ValidateEnvironmentId(EnvironmentId, true, EnvironmentId);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateNoticeType(NoticeType, true, NoticeType);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                // required is passed as false, so Validate does not demand an address;
                // IsRequiredFieldsNullOrEmpty is the method that reports a missing one.
                ValidateAddress(Address, true, Address, false);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateCc(Cc, true, Cc);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateBcc(Bcc, true, Bcc);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateSubject(Subject, true, Subject);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateText(Text, true, Text);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }

            // == 合成メッセージの確認 ==
            if (0 < invalidMsgBuilder.Length)
            {
                // Example: if the environment id and notice type checks both throw, the stored
                // text is two lines in that order, each ending with a newline.
                m_InvalidMessage = invalidMsgBuilder.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region GetInvalidMessage
        /// <summary>
        /// 妥当性の検査に失敗する理由を説明する文字列を取得します。
        /// </summary>
        /// <remarks>
        /// 妥当性の検査に成功する場合は <c>null</c> 参照を返します。
        /// </remarks>
        /// <returns>
        /// 妥当性の検査に失敗する理由を説明する文字列。
        /// 失敗する理由が無い場合は <c>null</c> 参照
        /// </returns>
        public string GetInvalidMessage()
        {
            // Returns the text kept by the last failing Validate, or the initial empty string if
            // no Validate call has failed.
            return m_InvalidMessage;
        }
        #endregion

        #region CopyTo

        /// <summary>この AutoBackupMailNotice のプロパティを、指定したオブジェクトにコピーします。</summary>
        /// <param name="obj">プロパティをコピーする AutoBackupMailNotice。</param>
        public void CopyTo(BEAutoBackupMailNotice obj)
        {
            // Copying is left entirely to BusinessEntityBase.CopyTo; this overload only narrows
            // the parameter type.
            base.CopyTo(obj);
        }
        #endregion

        #region Clone
        /// <summary>この AutoBackupMailNotice を複製します。</summary>
        /// <returns>この AutoBackupMailNotice のクローン。</returns>
        public new BEAutoBackupMailNotice Clone()
        {
            // new hides the base Clone and casts its result back to this type, so callers get a
            // typed copy without a cast of their own.
            return (BEAutoBackupMailNotice)base.Clone();
        }
        #endregion

        #region Fields
        /// <summary>
        /// 物理テーブルの列名
        /// </summary>
        public class FieldNames
        {
            /// <summary>実行環境ID列。</summary>
            public const string EnvironmentId = "EnvironmentId";
            /// <summary>通知の種類。</summary>
            public const string NoticeType = "NoticeType";
            /// <summary>宛先アドレス列。</summary>
            public const string Address = "Address";
            /// <summary>CCアドレス列。</summary>
            public const string Cc = "Cc";
            /// <summary>BCCアドレス列。</summary>
            public const string Bcc = "Bcc";
            /// <summary>メール件名列。</summary>
            public const string Subject = "Subject";
            /// <summary>メール本文列。</summary>
            public const string Text = "Text";
        }
        #endregion
    }
}
