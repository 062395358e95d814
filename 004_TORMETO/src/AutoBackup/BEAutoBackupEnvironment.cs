/*
 * Holds one automatic-backup execution environment: where backups are saved, how old generations
 * are rotated locally and at the transfer destination, transfer credentials, retry, encryption and
 * mail notice settings. The constructor fills in defaults, including one mail sender and three
 * notice objects built by FromType. SetMailBasic writes one shared address plus the default notice
 * texts into the three notices, and IsMailBasic checks for that same state. Each static per-field
 * Validate method runs its checks in a delegate handed to ValidateItemHelper. The instance
 * Validate calls every one of them with throwOnError true, gathers each TormetoBEException message
 * into one text and stores it for GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using System.Xml.Serialization;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ共通実行環境情報
    /// </summary>
    [Serializable()]
    public class BEAutoBackupEnvironment : TORMETO.BaseFramework.BusinessEntityBase, IEntityId, IEntityUpdateTime, IMasterIntId, IBusinessEntityBase
    {
        /// <summary>
        /// 自動バックアップ共通実行環境
        /// </summary>
        public const string EntityName = "自動バックアップ共通実行環境";
        /// <summary>
        /// 排他ロック名
        /// </summary>
        public const string LockName = "AutoBackup_Global_Environment";
        /// <summary>
        /// テーブル名
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_Global_Environment";
        /// <summary>
        /// 実行環境ID
        /// </summary>
        public const string IdCaption = "実行環境ID";
        /// <summary>
        /// 実行コンピュータID
        /// </summary>
        public const string ComputerIdCaption = "実行コンピュータID";
        /// <summary>
        /// 実行環境名
        /// </summary>
        public const string NameCaption = "実行環境名";
        /// <summary>
        /// メモ
        /// </summary>
        public const string MemoCaption = "メモ";
        /// <summary>
        /// 保存先フォルダ
        /// </summary>
        public const string BackupPathCaption = "保存先フォルダ";
        /// <summary>
        /// 世代管理する/しない
        /// </summary>
        public const string RotationModeCaption = "世代管理する/しない";
        /// <summary>
        /// 世代管理方法
        /// </summary>
        public const string RotationTypeCaption = "世代管理方法";
        /// <summary>
        /// 世代管理日数
        /// </summary>
        public const string RotationDaysCaption = "世代管理日数";
        /// <summary>
        /// 世代管理サイズ
        /// </summary>
        public const string RotationSizeCaption = "世代管理サイズ";
        /// <summary>
        /// 世代管理パーセント
        /// </summary>
        public const string RotationPercentCaption = "世代管理パーセント";
        /// <summary>
        /// 転送する/しない
        /// </summary>
        public const string TransferModeCaption = "転送する/しない";
        /// <summary>
        /// 転送先フォルダ
        /// </summary>
        public const string TransferPathCaption = "転送先フォルダ";
        /// <summary>
        /// 転送先ユーザー名
        /// </summary>
        public const string TransferUserNameCaption = "転送先ユーザー名";
        /// <summary>
        /// 転送先パスワード
        /// </summary>
        public const string TransferPasswordCaption = "転送先パスワード";
        /// <summary>
        /// メール通知する/しない
        /// </summary>
        public const string MailNoticeModeCaption = "メール通知する/しない";
        /// <summary>
        /// メール通知条件
        /// </summary>
        public const string MailNoticeCaseCaption = "メール通知条件";
        /// <summary>
        /// メール送信環境ID
        /// </summary>
        public const string MailSenderIdCaption = "メール送信環境ID";
        /// <summary>
        /// 再試行する/しない
        /// </summary>
        public const string RetryModeCaption = "再試行する/しない";
        /// <summary>
        /// 再試行間隔（分）
        /// </summary>
        public const string RetryIntervalCaption = "再試行間隔（分）";
        /// <summary>
        /// 再試行回数
        /// </summary>
        public const string RetryCountCaption = "再試行回数";
        /// <summary>
        /// 暗号化する/しない
        /// </summary>
        public const string EncryptModeCaption = "暗号化する/しない";
        /// <summary>
        /// 暗号化用パスワードハッシュ
        /// </summary>
        public const string EncryptionPasswordHashCaption = "暗号化用パスワードハッシュ";
        /// <summary>
        /// 作成日時
        /// </summary>
        public const string CreateTimeCaption = "作成日時";
        /// <summary>
        /// 更新日時
        /// </summary>
        public const string UpdateTimeCaption = "更新日時";
        /// <summary>
        /// 転送先の世代管理する/しない
        /// </summary>
        public const string TransferRotationModeCaption = "転送先の世代管理する/しない";
        /// <summary>
        /// 転送先の世代管理方法
        /// </summary>
        public const string TransferRotationTypeCaption = "転送先の世代管理方法";
        /// <summary>
        /// 転送先の世代管理日数
        /// </summary>
        public const string TransferRotationDaysCaption = "転送先の世代管理日数";
        /// <summary>
        /// 転送先の世代管理サイズ
        /// </summary>
        public const string TransferRotationSizeCaption = "転送先の世代管理サイズ";
        /// <summary>
        /// 転送先の世代管理パーセント
        /// </summary>
        public const string TransferRotationPercentCaption = "転送先の世代管理パーセント";

        /// <summary>
        /// 平文転送パスワードの長さ 16文字
        /// </summary>
        public const int PlainTransferPasswordLength = 16;
        /// <summary>
        /// 平文暗号化用パスワードの長さ 16文字
        /// </summary>
        public const int PlainEncryptionPasswordLength = 16;

        /// <summary>
        /// 実行コンピュータID の最大長
        /// </summary>
        public const int ComputerIdLength = 36;
        /// <summary>
        /// 実行環境名 の最大長
        /// </summary>
        public const int NameLength = 30;
        /// <summary>
        /// メモ の最大長
        /// </summary>
        public const int MemoLength = 1000;
        /// <summary>
        /// 保存先フォルダ の最大長
        /// </summary>
        public const int BackupPathLength = 260;
        /// <summary>
        /// 転送先フォルダ の最大長
        /// </summary>
        public const int TransferPathLength = 260;
        /// <summary>
        /// 転送先ユーザー名 の最大長
        /// </summary>
        public const int TransferUserNameLength = 90;
        /// <summary>
        /// 転送先パスワード の最大長
        /// </summary>
        public const int TransferPasswordLength = 128;

        /// <summary>
        /// XmlIgnore keeps this out of XML output; when XmlSerializer reads an object back it
        /// builds it through the parameterless constructor, so the sender is the new
        /// BEAutoBackupMailSender assigned there, not any saved one.
        /// </summary>
        [XmlIgnore]
        public BEAutoBackupMailSender MailSender { get; set; }

        /// <summary>
        /// The three notice objects are XmlIgnore as well, so an XmlSerializer round trip gives
        /// them the constructor's FromType defaults for Normal, Warning and Error.
        /// </summary>
        [XmlIgnore]
        public BEAutoBackupMailNotice MailNormal { get; set; }

        /// <summary>
        /// Notice for the Warning type; SetMailBasic and IsMailBasic handle it exactly like the
        /// Normal and Error notices.
        /// </summary>
        [XmlIgnore]
        public BEAutoBackupMailNotice MailWarning { get; set; }

        /// <summary>
        /// Notice for the Error type; the constructor gives it its own FromType instance, separate
        /// from MailNormal and MailWarning.
        /// </summary>
        [XmlIgnore]
        public BEAutoBackupMailNotice MailError { get; set; }

        /// <summary>
        /// The constructor never sets AppId, so it stays null until a caller assigns it, and
        /// XmlIgnore keeps it out of XML output.
        /// </summary>
        [XmlIgnore]
        public String AppId { get; set; }
        /// <summary>
        /// 環境情報を初期化する
        /// </summary>
        public BEAutoBackupEnvironment()
        {
            // Name and Memo start as empty strings rather than null, so ToString on a new
            // environment returns an empty string.
            this.Name = String.Empty;
            this.Memo = String.Empty;
            // Default local save folder; ValidateBackupPath rejects only null or empty, so this
            // literal passes Validate as it stands.
            this.BackupPath = "C:\\PCAAUTOBACK";
            // The local rotation defaults of 7 days, size 1024 and 10 percent are set whatever
            // RotationType holds; RotationType, RotationMode, TransferMode, MailNoticeMode and
            // EncryptMode are not assigned here and keep their enum default value of 0.
            this.RotationDays = 7;
            this.RotationSize = 1024;
            this.RotationPercent = 10;
            // The transfer folder, user name and password start as empty strings, not null.
            this.TransferPath = String.Empty;
            this.TransferUserName = String.Empty;
            this.TransferPassword = String.Empty;
            // Retry is switched on by default; the interval and count below apply to it.
            this.RetryMode = AutoBackupRetryMode.Retry;
            // The retry interval reuses NameLength, so it starts at 30, in minutes according to
            // RetryIntervalCaption; changing NameLength changes this default too.
            this.RetryInterval = (short)BEAutoBackupEnvironment.NameLength;
            // Retry count defaults to 3 attempts.
            this.RetryCount = 3;
            // An empty hash is the same state SetPassword produces for a null or empty password.
            this.EncryptionPasswordHash = String.Empty;
            // Every new environment gets its own sender and notice objects, so two instances share
            // them only if a caller assigns the same object to both.
            this.MailSender = new BEAutoBackupMailSender();
            // FromType builds the default content for each notice type; SetMailBasic and
            // IsMailBasic build a throwaway environment just to read these same defaults back.
            this.MailNormal = BEAutoBackupMailNotice.FromType(AutoBackupMailNoticeType.Normal);
            this.MailWarning = BEAutoBackupMailNotice.FromType(AutoBackupMailNoticeType.Warning);
            this.MailError = BEAutoBackupMailNotice.FromType(AutoBackupMailNoticeType.Error);
            // Transfer-destination rotation defaults repeat the local 7 / 1024 / 10 values;
            // TransferRotationMode and TransferRotationType stay at their enum default.
            this.TransferRotationDays = 7;
            this.TransferRotationSize = 1024;
            this.TransferRotationPercent = 10;
        }

        /// <summary>
        /// 文字列表現を取得します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // Returns Name unchanged; if a caller has set Name to null, this returns null.
            return this.Name;
        }

        /// <summary>
        /// 共通実行環境を実行条件に置き換える。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ReplaceCaption9V2(string text)
        {
            // The longer phrase must be replaced first: 共通実行環境の設定 becomes 実行条件の設定. If 実行環境 were
            // replaced first, the text would become 共通実行条件の設定 and this pattern could no longer
            // match it.
            text = text.Replace("共通実行環境", "実行条件");
            // Catches the remaining standalone occurrences, for example 実行環境名 becomes 実行条件名.
            text = text.Replace("実行環境", "実行条件");
            return text;
        }

        /// <summary>
        /// Holds the newline-joined messages from the last Validate run that failed; it starts
        /// empty and is written only when Validate finds an error.
        /// </summary>
        private string m_InvalidMessage = String.Empty;

        /// <summary>
        /// 実行環境ID
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// 実行コンピュータID
        /// </summary>
        public Guid ComputerId { get; set; }

        /// <summary>
        /// 実行環境名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// メモ
        /// </summary>
        public String Memo { get; set; }

        /// <summary>
        /// 保存先フォルダ
        /// </summary>
        public String BackupPath { get; set; }

        /// <summary>
        /// 世代管理する/しない
        /// </summary>
        public AutoBackupRotationMode RotationMode { get; set; }

        /// <summary>
        /// 世代管理方法
        /// </summary>
        public AutoBackupRotationType RotationType { get; set; }

        /// <summary>
        /// 世代管理日数
        /// </summary>
        public Int16 RotationDays { get; set; }

        /// <summary>
        /// 世代管理サイズ
        /// </summary>
        public Int32 RotationSize { get; set; }

        /// <summary>
        /// 世代管理パーセント
        /// </summary>
        public Int16 RotationPercent { get; set; }

        /// <summary>
        /// 転送する/しない
        /// </summary>
        public AutoBackupTransferMode TransferMode { get; set; }

        /// <summary>
        /// 転送先フォルダ
        /// </summary>
        public String TransferPath { get; set; }

        /// <summary>
        /// 転送先ユーザー名
        /// </summary>
        public String TransferUserName { get; set; }

        /// <summary>
        /// 転送先パスワード
        /// </summary>
        public String TransferPassword { get; set; }

        /// <summary>
        /// メール通知する/しない
        /// </summary>
        public AutoBackupMailNoticeMode MailNoticeMode { get; set; }

        /// <summary>
        /// メール通知条件
        /// </summary>
        public AutoBackupMailNoticeCase MailNoticeCase { get; set; }

        /// <summary>
        /// メール送信環境ID
        /// </summary>
        public Int32 MailSenderId { get; set; }

        /// <summary>
        /// 再試行する/しない
        /// </summary>
        public AutoBackupRetryMode RetryMode { get; set; }

        /// <summary>
        /// 再試行間隔（分）
        /// </summary>
        public Int16 RetryInterval { get; set; }

        /// <summary>
        /// 再試行回数
        /// </summary>
        public Int16 RetryCount { get; set; }

        /// <summary>
        /// 暗号化する/しない
        /// </summary>
        public AutoBackupEncryptMode EncryptMode { get; set; }

        /// <summary>
        /// 暗号化用パスワードハッシュ
        /// </summary>
        public String EncryptionPasswordHash { get; set; }

        /// <summary>
        /// パスワードを変更します。
        /// </summary>
        /// <param name="text"></param>
        public void SetPassword(string text)
        {
            // Null and empty are treated alike and clear the hash instead of hashing, so this
            // method never stores a hash of an empty string.
            if (String.IsNullOrEmpty(text))
            {
                this.EncryptionPasswordHash = String.Empty;
            }
            else
            {
                // Only the result of Encrypt is stored; the plain text passed in is not kept on
                // the object.
                this.EncryptionPasswordHash = BEAutoBackupEnvironment.Encrypt(text);
            }
        }

        /// <summary>
        /// テキストを暗号化して返します。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string Encrypt(String text)
        {
            // Passes the text to StringTool.ConvertToSHA512Hash and returns its result unchanged;
            // SetPassword stores that result in EncryptionPasswordHash.
            return StringTool.ConvertToSHA512Hash(text);
        }

        /// <summary>
        /// メール基本情報を設定する。
        /// </summary>
        /// <param name="address">宛先</param>
        public void SetMailBasic(string address )
        {
            // A fresh environment is built only to obtain the default notices from FromType; its
            // other fields are discarded.
            var refValue = new BEAutoBackupEnvironment();
            // Each call overwrites Address, Bcc, Cc, Subject and Text on this instance's notice
            // with the defaults, so any custom subject or body set earlier is replaced.
            SetMailBasicCore(refValue.MailNormal, this.MailNormal, address);
            SetMailBasicCore(refValue.MailWarning, this.MailWarning, address);
            // MailSender, MailSenderId and MailNoticeMode are left as they are; only the three
            // notices change.
            SetMailBasicCore(refValue.MailError, this.MailError, address);
        }

        /// <summary>
        /// メールの基本情報を更新する。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="address"></param>
        private void SetMailBasicCore(BEAutoBackupMailNotice source, BEAutoBackupMailNotice target, string address)
        {
            // The same address goes into all three notices, which is what lets IsMailBasic require
            // equal addresses.
            target.Address = address;
            // The other four fields come from source, the default notice, and never from the
            // caller.
            target.Bcc = source.Bcc;
            target.Cc = source.Cc;
            target.Subject = source.Subject;
            target.Text = source.Text;
        }

        /// <summary>
        /// メール通知情報が基本認証と一致するか
        /// </summary>
        /// <returns></returns>
        public bool IsMailBasic()
        {
            // The three notices must first share one address; addresses A, A, B fail here before
            // any comparison with the defaults.
            if (this.MailNormal.Address != this.MailWarning.Address || this.MailWarning.Address != this.MailError.Address)
            {
                return false;
            }

            // The defaults are rebuilt on each call, so the comparison uses FromType's current
            // output.
            var refValue = new BEAutoBackupEnvironment();

            // Each notice is compared with the default for its own type, and the first mismatch
            // returns false without checking the rest.
            if (!IsMailBasicCore(refValue.MailNormal, this.MailNormal))
            {
                return false;
            }
            if (!IsMailBasicCore(refValue.MailWarning, this.MailWarning))
            {
                return false;
            }
            if (!IsMailBasicCore(refValue.MailError, this.MailError))
            {
                return false;
            }

            // True means the notices hold what SetMailBasic would write for their shared address.
            return true;
        }

        /// <summary>
        /// メール情報が基本認証と一致するか
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool IsMailBasicCore(BEAutoBackupMailNotice source, BEAutoBackupMailNotice target)
        {
            // Address is not compared here because IsMailBasic compares it across the notices; the
            // four fields use != and follow whatever equality their types define.
            if (target.Bcc != source.Bcc)
            {
                return false;
            }
            if (target.Cc != source.Cc)
            {
                return false;
            }
            if (target.Subject != source.Subject)
            {
                return false;
            }
            if (target.Text != source.Text)
            {
                return false;
            }

            // Reached only when Bcc, Cc, Subject and Text all match the default notice.
            return true;
        }

        #region データ検証

        /// <summary>
        /// 実行環境ID を検証する。
        /// </summary>
        /// <param name="id">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateId(Int32 id, bool throwOnError, object tag)
        {
            // Validate passes throwOnError as true and catches TormetoBEException. It relies on
            // this helper letting that exception out in that case.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(id, BEAutoBackupEnvironment.IdCaption, tag);
            });
        }

        /// <summary>
        /// 実行コンピュータID を検証する。
        /// </summary>
        /// <param name="computerId">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateComputerId(Guid computerId, bool throwOnError, object tag)
        {
            // The checks run inside the anonymous delegate given to ValidateItemHelper together
            // with throwOnError, the same pattern every validator here uses.
            return ValidateItemHelper(throwOnError, delegate()
            {
                EntityValidator.CheckNull(computerId, BEAutoBackupEnvironment.ComputerIdCaption, tag);
            });
        }

        /// <summary>
        /// 実行環境名 を検証する。
        /// </summary>
        /// <param name="name">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateName(String name, bool throwOnError, object tag)
        {
            // name.EndsWith throws NullReferenceException for a null name, and Validate catches
            // only TormetoBEException. The null check must therefore stay ahead of the dot check.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(name, BEAutoBackupEnvironment.NameCaption, tag);
                //空白検証
                EntityValidator.CheckEmpty(name, BEAutoBackupEnvironment.NameCaption, tag);
                //長さ検証
                EntityValidator.CheckLength(name, BEAutoBackupEnvironment.NameLength, BEAutoBackupEnvironment.NameCaption, tag);
                //カスタム検証
                if (name.EndsWith("."))
                {
                    // Reached only after the null, empty and length checks pass; for a name such
                    // as Daily. the message is 実行環境名の末尾にドットを使用することはできません。
                    throw new TormetoBEException(name, String.Format("{0}の末尾にドットを使用することはできません。", BEAutoBackupEnvironment.NameCaption), tag);
                }
            });
        }

        /// <summary>
        /// メモ を検証する。
        /// </summary>
        /// <param name="memo">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateMemo(String memo, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
            });
        }

        /// <summary>
        /// 保存先フォルダ を検証する。
        /// </summary>
        /// <param name="backupPath">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateBackupPath(String backupPath, bool throwOnError, object tag)
        {
            // The save folder is checked for null and then for empty, in that order.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(backupPath, BEAutoBackupEnvironment.BackupPathCaption, tag);
                //空白検証
                EntityValidator.CheckEmpty(backupPath, BEAutoBackupEnvironment.BackupPathCaption, tag);
            });
        }

        /// <summary>
        /// 世代管理する/しない を検証する。
        /// </summary>
        /// <param name="rotationMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRotationMode(AutoBackupRotationMode rotationMode, bool throwOnError, object tag)
        {
            // Enum-valued settings such as this one are checked only with CheckNull under their
            // caption.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationMode, BEAutoBackupEnvironment.RotationModeCaption, tag);
            });
        }

        /// <summary>
        /// 世代管理方法 を検証する。
        /// </summary>
        /// <param name="rotationType">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRotationType(AutoBackupRotationType rotationType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationType, BEAutoBackupEnvironment.RotationTypeCaption, tag);
            });
        }

        /// <summary>
        /// 世代管理日数 を検証する。
        /// </summary>
        /// <param name="rotationDays">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRotationDays(Int16 rotationDays, bool throwOnError, object tag)
        {
            // RotationDays is Int16, so it can hold -32768 to 32767; the only check made on it
            // here is CheckNull.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationDays, BEAutoBackupEnvironment.RotationDaysCaption, tag);
            });
        }

        /// <summary>
        /// 世代管理サイズ を検証する。
        /// </summary>
        /// <param name="rotationSize">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRotationSize(Int32 rotationSize, bool throwOnError, object tag)
        {
            // RotationSize is Int32, unlike the Int16 day count and percent; the constructor
            // default is 1024.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationSize, BEAutoBackupEnvironment.RotationSizeCaption, tag);
            });
        }

        /// <summary>
        /// 世代管理パーセント を検証する。
        /// </summary>
        /// <param name="rotationPercent">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRotationPercent(Int16 rotationPercent, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationPercent, BEAutoBackupEnvironment.RotationPercentCaption, tag);
            });
        }

        /// <summary>
        /// 転送する/しない を検証する。
        /// </summary>
        /// <param name="transferMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferMode(AutoBackupTransferMode transferMode, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferMode, BEAutoBackupEnvironment.TransferModeCaption, tag);
            });
        }

        /// <summary>
        /// 転送先フォルダ を検証する。
        /// </summary>
        /// <param name="transferPath">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferPath(String transferPath, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
            });
        }

        /// <summary>
        /// 転送先ユーザー名 を検証する。
        /// </summary>
        /// <param name="transferUserName">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferUserName(String transferUserName, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
            });
        }

        /// <summary>
        /// 転送先パスワード を検証する。
        /// </summary>
        /// <param name="transferPassword">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferPassword(String transferPassword, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
            });
        }

        /// <summary>
        /// メール通知する/しない を検証する。
        /// </summary>
        /// <param name="mailNoticeMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateMailNoticeMode(AutoBackupMailNoticeMode mailNoticeMode, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(mailNoticeMode, BEAutoBackupEnvironment.MailNoticeModeCaption, tag);
            });
        }

        /// <summary>
        /// メール通知条件 を検証する。
        /// </summary>
        /// <param name="mailNoticeCase">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateMailNoticeCase(AutoBackupMailNoticeCase mailNoticeCase, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(mailNoticeCase, BEAutoBackupEnvironment.MailNoticeCaseCaption, tag);
            });
        }

        /// <summary>
        /// メール送信環境ID を検証する。
        /// </summary>
        /// <param name="mailSenderId">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateMailSenderId(Int32 mailSenderId, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(mailSenderId, BEAutoBackupEnvironment.MailSenderIdCaption, tag);
            });
        }

        /// <summary>
        /// 再試行する/しない を検証する。
        /// </summary>
        /// <param name="rotationMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRetryMode(AutoBackupRetryMode rotationMode, bool throwOnError, object tag)
        {
            // The parameter is named rotationMode but receives the retry mode, and it is checked
            // under RetryModeCaption.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(rotationMode, BEAutoBackupEnvironment.RetryModeCaption, tag);
            });
        }

        /// <summary>
        /// 再試行間隔（分） を検証する。
        /// </summary>
        /// <param name="retryInterval">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRetryInterval(Int16 retryInterval, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(retryInterval, BEAutoBackupEnvironment.RetryIntervalCaption, tag);
            });
        }

        /// <summary>
        /// 再試行回数 を検証する。
        /// </summary>
        /// <param name="retryCount">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateRetryCount(Int16 retryCount, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(retryCount, BEAutoBackupEnvironment.RetryCountCaption, tag);
            });
        }

        /// <summary>
        /// 暗号化する/しない を検証する。
        /// </summary>
        /// <param name="encryptMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateEncryptMode(AutoBackupEncryptMode encryptMode, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(encryptMode, BEAutoBackupEnvironment.EncryptModeCaption, tag);
            });
        }

        /// <summary>
        /// 暗号化用パスワードハッシュ を検証する。
        /// </summary>
        /// <param name="encryptionPasswordHash">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateEncryptionPasswordHash(String encryptionPasswordHash, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
            });
        }

        /// <summary>
        /// 作成日時 を検証する。
        /// </summary>
        /// <param name="createTime">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            // CreateTime is not set by the constructor, so on a new object this receives
            // DateTime's default value.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(createTime, BEAutoBackupEnvironment.CreateTimeCaption, tag);
            });
        }

        /// <summary>
        /// 更新日時 を検証する。
        /// </summary>
        /// <param name="updateTime">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(updateTime, BEAutoBackupEnvironment.UpdateTimeCaption, tag);
            });
        }

        /// <summary>
        /// 転送先の世代管理する/しない を検証する。
        /// </summary>
        /// <param name="transferRotationMode">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferRotationMode(AutoBackupRotationMode transferRotationMode, bool throwOnError, object tag)
        {
            // The transfer-side rotation validators repeat the local ones but report under the 転送先
            // captions, so failures for the two sides can be told apart.
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferRotationMode, BEAutoBackupEnvironment.TransferRotationModeCaption, tag);
            });
        }

        /// <summary>
        /// 転送先の世代管理方法 を検証する。
        /// </summary>
        /// <param name="transferRotationType">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferRotationType(AutoBackupRotationType transferRotationType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferRotationType, BEAutoBackupEnvironment.TransferRotationTypeCaption, tag);
            });
        }

        /// <summary>
        /// 転送先の世代管理日数 を検証する。
        /// </summary>
        /// <param name="transferRotationDays">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferRotationDays(Int16 transferRotationDays, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferRotationDays, BEAutoBackupEnvironment.TransferRotationDaysCaption, tag);
            });
        }

        /// <summary>
        /// 転送先の世代管理サイズ を検証する。
        /// </summary>
        /// <param name="transferRotationSize">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferRotationSize(Int32 transferRotationSize, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferRotationSize, BEAutoBackupEnvironment.TransferRotationSizeCaption, tag);
            });
        }

        /// <summary>
        /// 転送先の世代管理パーセント を検証する。
        /// </summary>
        /// <param name="transferRotationPercent">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateTransferRotationPercent(Int16 transferRotationPercent, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, delegate()
            {
                //Null 検証
                EntityValidator.CheckNull(transferRotationPercent, BEAutoBackupEnvironment.TransferRotationPercentCaption, tag);
            });
        }

        #endregion データ検証

        /// <summary>
        /// エンティティの整合性を検証する。
        /// </summary>
        /// <returns>成功可否</returns>
        public bool Validate()
        {
            // Messages from every failed field collect here, one per line through AppendLine, in
            // the order the checks run.
            StringBuilder message = new StringBuilder();
            // Each field has its own try block, so one failure does not stop the rest; an empty
            // Name and an empty BackupPath both end up in the message.
            try
            {
                // Every call passes throwOnError true and the field value itself as tag; the bool
                // result is ignored because a failure arrives as an exception.
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException ex)
            {
                // Only TormetoBEException is caught; any other exception leaves Validate at once
                // without updating m_InvalidMessage.
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateComputerId(this.ComputerId, true, this.ComputerId);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // Name can fail on null, empty, more than NameLength (30) characters or a trailing
                // dot, but each field adds at most one line because its try block catches a single
                // exception.
                ValidateName(this.Name, true, this.Name);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateMemo(this.Memo, true, this.Memo);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // The constructor's default folder passes this check; a caller that sets
                // BackupPath to empty gets a line here.
                ValidateBackupPath(this.BackupPath, true, this.BackupPath);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRotationMode(this.RotationMode, true, this.RotationMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRotationType(this.RotationType, true, this.RotationType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // RotationDays, RotationSize and RotationPercent are validated even when
                // RotationMode turns rotation off; Validate never reads RotationMode to decide
                // which fields to check.
                ValidateRotationDays(this.RotationDays, true, this.RotationDays);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRotationSize(this.RotationSize, true, this.RotationSize);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRotationPercent(this.RotationPercent, true, this.RotationPercent);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // Transfer fields are validated whether or not TransferMode enables transfer.
                ValidateTransferMode(this.TransferMode, true, this.TransferMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferPath(this.TransferPath, true, this.TransferPath);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferUserName(this.TransferUserName, true, this.TransferUserName);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferPassword(this.TransferPassword, true, this.TransferPassword);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // Mail fields are likewise validated without regard to MailNoticeMode.
                ValidateMailNoticeMode(this.MailNoticeMode, true, this.MailNoticeMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateMailNoticeCase(this.MailNoticeCase, true, this.MailNoticeCase);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // MailSenderId is validated as a number only; Validate does not look at the
                // MailSender object.
                ValidateMailSenderId(this.MailSenderId, true, this.MailSenderId);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRetryMode(this.RetryMode, true, this.RetryMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // RetryInterval (default 30) and RetryCount (default 3) are checked even when
                // RetryMode is off.
                ValidateRetryInterval(this.RetryInterval, true, this.RetryInterval);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateRetryCount(this.RetryCount, true, this.RetryCount);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateEncryptMode(this.EncryptMode, true, this.EncryptMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateEncryptionPasswordHash(this.EncryptionPasswordHash, true, this.EncryptionPasswordHash);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // CreateTime and UpdateTime are never assigned in this class, so a new object is
                // validated with DateTime's default value in both.
                ValidateCreateTime(this.CreateTime, true, this.CreateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // UpdateTime is checked alone; Validate does not compare it with CreateTime.
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                // The transfer-destination rotation fields come last, so any messages for them are
                // the final lines.
                ValidateTransferRotationMode(this.TransferRotationMode, true, this.TransferRotationMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferRotationType(this.TransferRotationType, true, this.TransferRotationType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferRotationDays(this.TransferRotationDays, true, this.TransferRotationDays);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferRotationSize(this.TransferRotationSize, true, this.TransferRotationSize);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            try
            {
                ValidateTransferRotationPercent(this.TransferRotationPercent, true, this.TransferRotationPercent);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            // Any appended text means at least one field failed.
            if (0 < message.Length)
            {
                // The stored text ends with the newline from the last AppendLine.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            // A passing run does not reset m_InvalidMessage, so GetInvalidMessage can still return
            // text from an earlier failing run.
            return true;
        }

        /// <summary>
        /// 転送先の世代管理方法
        /// </summary>
        public AutoBackupRotationType TransferRotationType { get; set; }

        /// <summary>
        /// 転送先の世代管理日数
        /// </summary>
        public short TransferRotationDays { get; set; }

        /// <summary>
        /// 転送先の世代管理サイズ
        /// </summary>
        public int TransferRotationSize { get; set; }

        /// <summary>
        /// 転送先の世代管理パーセント
        /// </summary>
        public short TransferRotationPercent { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 転送先の世代管理する/しない
        /// </summary>
        public AutoBackupRotationMode TransferRotationMode { get; set; }

        /// <summary>
        /// エラーメッセージを取得する。
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public String GetInvalidMessage()
        {
            // Returns an empty string until Validate fails for the first time.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 自動バックアップ共通実行環境情報の内容を別のオブジエクトにコピーする。
        /// </summary>
        /// <param name="obj"></param>
        public void CopyTo(BEAutoBackupEnvironment obj)
        {
            // All copying is done by BusinessEntityBase.CopyTo; this overload only narrows the
            // parameter type.
            base.CopyTo(obj);
        }

        /// <summary>
        /// 自動バックアップ共通実行環境情報の複製を作成する。
        /// </summary>
        /// <returns>複製</returns>
        public BEAutoBackupEnvironment Clone()
        {
            // The cast expects base.Clone to return a BEAutoBackupEnvironment and throws
            // InvalidCastException if it returns anything else.
            return (BEAutoBackupEnvironment)base.Clone();
        }

        /// <summary>
        /// 自動バックアップ共通実行環境情報 情報のFieldNamesクラス
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// [実行環境ID]
            /// </summary>
            public const String Id = "Id";
            /// <summary>
            /// [実行コンピュータID]
            /// </summary>
            public const String ComputerId = "ComputerId";
            /// <summary>
            /// [実行環境名]
            /// </summary>
            public const String Name = "Name";
            /// <summary>
            /// [メモ]
            /// </summary>
            public const String Memo = "Memo";
            /// <summary>
            /// [保存先フォルダ]
            /// </summary>
            public const String BackupPath = "BackupPath";
            /// <summary>
            /// [世代管理する/しない]
            /// </summary>
            public const String RotationMode = "RotationMode";
            /// <summary>
            /// [世代管理方法]
            /// </summary>
            public const String RotationType = "RotationType";
            /// <summary>
            /// [世代管理日数]
            /// </summary>
            public const String RotationDays = "RotationDays";
            /// <summary>
            /// [世代管理サイズ]
            /// </summary>
            public const String RotationSize = "RotationSize";
            /// <summary>
            /// [世代管理パーセント]
            /// </summary>
            public const String RotationPercent = "RotationPercent";
            /// <summary>
            /// [転送する/しない]
            /// </summary>
            public const String TransferMode = "TransferMode";
            /// <summary>
            /// [転送先フォルダ]
            /// </summary>
            public const String TransferPath = "TransferPath";
            /// <summary>
            /// [転送先ユーザー名]
            /// </summary>
            public const String TransferUserName = "TransferUserName";
            /// <summary>
            /// [転送先パスワード]
            /// </summary>
            public const String TransferPassword = "TransferPassword";
            /// <summary>
            /// [メール通知する/しない]
            /// </summary>
            public const String MailNoticeMode = "MailNoticeMode";
            /// <summary>
            /// [メール通知条件]
            /// </summary>
            public const String MailNoticeCase = "MailNoticeCase";
            /// <summary>
            /// [メール送信環境ID]
            /// </summary>
            public const String MailSenderId = "MailSenderId";
            /// <summary>
            /// [再試行する/しない]
            /// </summary>
            public const String RetryMode = "RetryMode";
            /// <summary>
            /// [再試行間隔（分）]
            /// </summary>
            public const String RetryInterval = "RetryInterval";
            /// <summary>
            /// [再試行回数]
            /// </summary>
            public const String RetryCount = "RetryCount";
            /// <summary>
            /// [暗号化する/しない]
            /// </summary>
            public const String EncryptMode = "EncryptMode";
            /// <summary>
            /// [暗号化用パスワードハッシュ]
            /// </summary>
            public const String EncryptionPasswordHash = "EncryptionPasswordHash";
            /// <summary>
            /// [作成日時]
            /// </summary>
            public const String CreateTime = "CreateTime";
            /// <summary>
            /// [更新日時]
            /// </summary>
            public const String UpdateTime = "UpdateTime";

            /// <summary>
            /// [転送先の世代管理する/しない]
            /// </summary>
            public const String TransferRotationMode = "TransferRotationMode";
            /// <summary>
            /// [転送先の世代管理方法]
            /// </summary>
            public const String TransferRotationTypeFor = "TransferRotationType";
            /// <summary>
            /// [転送先の世代管理日数]
            /// </summary>
            public const String TransferRotationDays = "TransferRotationDays";
            /// <summary>
            /// [転送先の世代管理サイズ]
            /// </summary>
            public const String TransferRotationSize = "TransferRotationSize";
            /// <summary>
            /// [転送先の世代管理パーセント]
            /// </summary>
            public const String TransferRotationPercent = "TransferRotationPercent";
        }
    }
}
