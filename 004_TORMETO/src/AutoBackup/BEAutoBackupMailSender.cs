/*
 * Holds one mail sender setup for automatic backup: the sender name, From and Reply-To addresses,
 * SMTP and POP3 server, port, encryption and authentication settings, and create and update times.
 * Constants supply the table and lock names, the caption text that each check passes to
 * EntityValidator, and maximum field lengths. Each static Validate method wraps its
 * EntityValidator calls in a delegate handed to ValidateItemHelper with a throwOnError flag. The
 * instance Validate runs every one of them, joins the failure messages and keeps them for
 * GetInvalidMessage. Copying and cloning go through BusinessEntityBase.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using TORMETO.BaseFramework;
using TORMETO.Mail;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップメール送信環境クラス
    /// </summary>
    [Serializable]
    public class BEAutoBackupMailSender : BusinessEntityBase, IEntityId, IEntityUpdateTime, IMasterIntId
    {

        #region 仕様

        public const string EntityName = "自動バックアップメール送信環境";
        /// <summary>
        /// Lock name and physical table name are the same string, so the lock is named after the
        /// table it guards.
        /// </summary>
        public const string LockName = "AutoBackup_Global_MailSender";
        public const string PhysicalTableName = "AutoBackup_Global_MailSender";
        /// <summary>
        /// Caption strings go into each EntityValidator call as the field's display name; changing
        /// one changes that field's name wherever these checks report it.
        /// </summary>
        public const string IdCaption = "ID";
        public const string NameCaption = "送信環境名";
        public const string AddressCaption = "送信元アドレス";
        public const string ReplyToCaption = "ReplyToアドレス";
        public const string SmtpServerCaption = "SMTPサーバー名";
        public const string SmtpConnectionEncryptTypeCaption = "SMTP通信暗号化方式";
        public const string SmtpPortCaption = "SMTPポート番号";
        public const string SmtpAuthMethodCaption = "SMTP認証方式";
        public const string SmtpAccountCaption = "SMTP認証アカウント";
        public const string SmtpPasswordCaption = "SMTP認証パスワード";
        public const string SmtpAuthModeCaption = "SMTP認証する/しない";
        public const string SmtpAuthTypeCaption = "SMTP認証の種類";
        public const string Pop3ServerCaption = "POP3サーバー名";
        public const string Pop3ConnectionEncryptTypeCaption = "POP3通信暗号化方式";
        public const string Pop3PortCaption = "POP3ポート番号";
        public const string Pop3AuthMethodCaption = "POP3認証方式";
        public const string Pop3AccountCaption = "POP3認証アカウント";
        public const string Pop3PasswordCaption = "POP3認証パスワード";
        public const string Pop3WaitTimeCaption = "POP3認証待機時間";
        public const string CreateTimeCaption = "作成日時";
        public const string UpdateTimeCaption = "更新日時";
        /// <summary>
        /// Maximum lengths per field. Among the checks below, only ValidateSmtpPassword applies one
        /// of these constants (SmtpPasswordLength, 128).
        /// </summary>
        public const int NameLength = 30;
        public const int AddressLength = 254;
        public const int ReplyToLength = 1000;
        public const int SmtpServerLength = 256;
        public const int SmtpAccountLength = 254;
        public const int SmtpPasswordLength = 128;
        public const int Pop3ServerLength = 256;
        public const int Pop3AccountLength = 254;
        public const int Pop3PasswordLength = 128;

        #endregion

        #region メンバ変数

        /// <summary>
        /// Set by Validate when at least one check fails and read back through GetInvalidMessage;
        /// holds one line per failing field.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public Int32 Id { get; set; }
        /// <summary>
        /// 送信環境名
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// 送信元アドレス
        /// </summary>
        public String Address { get; set; }
        /// <summary>
        /// ReplyToアドレス
        /// </summary>
        public String ReplyTo { get; set; }
        /// <summary>
        /// SMTPサーバー名
        /// </summary>
        public String SmtpServer { get; set; }
        /// <summary>
        /// SMTP通信暗号化方式
        /// </summary>
        public SmtpConnectionEncryptType SmtpConnectionEncryptType { get; set; }
        /// <summary>
        /// SMTPポート番号
        /// </summary>
        public Int32 SmtpPort { get; set; }
        /// <summary>
        /// SMTP認証方式
        /// </summary>
        public SmtpAuthMethod SmtpAuthMethod { get; set; }
        /// <summary>
        /// SMTP認証アカウント
        /// </summary>
        public String SmtpAccount { get; set; }
        /// <summary>
        /// SMTP認証パスワード
        /// </summary>
        public String SmtpPassword { get; set; }
        /// <summary>
        /// SMTP認証する/しない
        /// </summary>
        public SmtpAuthMode SmtpAuthMode { get; set; }
        /// <summary>
        /// SMTP認証の種類
        /// </summary>
        public SmtpAuthType SmtpAuthType { get; set; }
        /// <summary>
        /// POP3サーバー名
        /// </summary>
        public String Pop3Server { get; set; }
        /// <summary>
        /// POP3通信暗号化方式
        /// </summary>
        public Pop3ConnectionEncryptType Pop3ConnectionEncryptType { get; set; }
        /// <summary>
        /// POP3ポート番号
        /// </summary>
        public Int32 Pop3Port { get; set; }
        /// <summary>
        /// POP3認証方式
        /// </summary>
        public Pop3AuthMethod Pop3AuthMethod { get; set; }
        /// <summary>
        /// POP3認証アカウント
        /// </summary>
        public String Pop3Account { get; set; }
        /// <summary>
        /// POP3認証パスワード
        /// </summary>
        public String Pop3Password { get; set; }
        /// <summary>
        /// POP3認証待機時間
        /// </summary>
        public Int32 Pop3WaitTime { get; set; }
        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; set; }

        #endregion

        #region 設定、取得

        #region フィールド名
        /// <summary>
        /// Column names spelled exactly as the properties, so code that builds queries or sorts can
        /// refer to a column without a string literal; BEAutoBackupMailSenderCondition uses Id as
        /// its default sort.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Address = "Address";
            public const string ReplyTo = "ReplyTo";
            public const string SmtpServer = "SmtpServer";
            public const string SmtpConnectionEncryptType = "SmtpConnectionEncryptType";
            public const string SmtpPort = "SmtpPort";
            public const string SmtpAuthMethod = "SmtpAuthMethod";
            public const string SmtpAccount = "SmtpAccount";
            public const string SmtpPassword = "SmtpPassword";
            public const string SmtpAuthMode = "SmtpAuthMode";
            public const string SmtpAuthType = "SmtpAuthType";
            public const string Pop3Server = "Pop3Server";
            public const string Pop3ConnectionEncryptType = "Pop3ConnectionEncryptType";
            public const string Pop3Port = "Pop3Port";
            public const string Pop3AuthMethod = "Pop3AuthMethod";
            public const string Pop3Account = "Pop3Account";
            public const string Pop3Password = "Pop3Password";
            public const string Pop3WaitTime = "Pop3WaitTime";
            public const string CreateTime = "CreateTime";
            public const string UpdateTime = "UpdateTime";
        }
        #endregion
        #endregion



        #region 初期化

        /// <summary>
        /// Every string property starts as string.Empty rather than null, so ToString and the null
        /// checks in ValidateName, ValidateAddress and ValidateSmtpServer see an empty value, not
        /// null, on a new object. Enum properties, Id and Pop3WaitTime keep their type defaults,
        /// and both times start at DateTime.MinValue.
        /// </summary>
        public BEAutoBackupMailSender()
        {
            Name = string.Empty;         
            Address = string.Empty;       
            ReplyTo = string.Empty;       
            // 587 is the standard SMTP mail submission port.
            SmtpPort = 587;
            SmtpServer = string.Empty;    
            SmtpAccount = string.Empty;   
            SmtpPassword = string.Empty;  
            // 110 is the standard plain POP3 port.
            Pop3Port = 110;
            Pop3Server = string.Empty;    
            Pop3Account = string.Empty;   
            Pop3Password = string.Empty;  
        }


        #endregion

        #region 表示
        
        /// <summary>
        /// Shows the sender name; a new object gives an empty string, and a null Name gives null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion

        #region 入力チェック

        /// <summary>
        /// Each static ValidateX method puts its checks inside a delegate and lets
        /// ValidateItemHelper run it, passing throwOnError and the tag on to the checks. This lets
        /// callers check a single value, for example from an input form, without building an
        /// entity.
        /// </summary>
        public static bool ValidateId(Int32 id, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(id, IdCaption, tag);
                });
            
        }

        /// <summary>
        /// A name must be both non-null and non-empty; the null check comes first, so a null name
        /// fails before the empty check is reached.
        /// </summary>
        public static bool ValidateName(string name, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(name, NameCaption, tag);
                    EntityValidator.CheckEmpty(name, NameCaption, tag);
                });

        }

        public static bool ValidateAddress(string address, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(address, AddressCaption, tag);
                    EntityValidator.CheckEmpty(address, AddressCaption, tag);
                });

        }

        /// <summary>
        /// The delegate runs no check, so the Reply-To value places no condition of its own here.
        /// </summary>
        public static bool ValidateReplyTo(string replyTo, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    
                });

        }

        /// <summary>
        /// The server name must be present and non-empty. Its length is not checked against
        /// SmtpServerLength here.
        /// </summary>
        public static bool ValidateSmtpServer(string smtpServer, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpServer, SmtpServerCaption, tag);
                    EntityValidator.CheckEmpty(smtpServer, SmtpServerCaption, tag);
                });

        }

        public static bool ValidateSmtpConnectionEncryptType(SmtpConnectionEncryptType smtpConnectionEncryptType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpConnectionEncryptType, SmtpConnectionEncryptTypeCaption, tag);
                });

        }

        /// <summary>
        /// The port is checked against 0 with CheckGreater and against 65535 with CheckLessThan.
        /// Whether each end is inclusive depends on those EntityValidator methods. The default 587
        /// lies between the two bounds.
        /// </summary>
        public static bool ValidateSmtpPort(Int32 smtpPort, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpPort, SmtpPortCaption, tag);
                    EntityValidator.CheckGreater(smtpPort, 0, SmtpPortCaption, tag);
                    EntityValidator.CheckLessThan(smtpPort, 65535, SmtpPortCaption, tag);
                });

        }

        public static bool ValidateSmtpAuthMethod(SmtpAuthMethod smtpAuthMethod, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpAuthMethod, SmtpAuthMethodCaption, tag);
                });

        }

        /// <summary>
        /// The delegate runs no check, so the account value places no condition of its own here.
        /// </summary>
        public static bool ValidateSmtpAccount(string smtpAccount, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    
                });

        }

        /// <summary>
        /// An empty or null password skips the length check entirely, so only a non-empty password
        /// is limited by SmtpPasswordLength (128).
        /// </summary>
        public static bool ValidateSmtpPassword(string smtpPassword, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    if(!string.IsNullOrEmpty(smtpPassword))
	                {
                        EntityValidator.CheckLength(smtpPassword, SmtpPasswordLength, SmtpPasswordCaption, tag);
	                }
                });

        }

        public static bool ValidateSmtpAuthMode(SmtpAuthMode smtpAuthMode, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpAuthMode, SmtpAuthModeCaption, tag);
                });

        }

        public static bool ValidateSmtpAuthType(SmtpAuthType smtpAuthType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(smtpAuthType, SmtpAuthTypeCaption, tag);
                });

        }

        /// <summary>
        /// The delegate runs no check, so the POP3 server value places no condition of its own
        /// here.
        /// </summary>
        public static bool ValidatePop3Server(string pop3Server, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    
                });

        }

        public static bool ValidatePop3ConnectionEncryptType(Pop3ConnectionEncryptType pop3ConnectionEncryptType, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(pop3ConnectionEncryptType, Pop3ConnectionEncryptTypeCaption, tag);
                });

        }

        /// <summary>
        /// Same bounds as ValidateSmtpPort: CheckGreater against 0 and CheckLessThan against 65535.
        /// The default 110 lies between them.
        /// </summary>
        public static bool ValidatePop3Port(Int32 pop3Port, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(pop3Port, Pop3PortCaption, tag);
                    EntityValidator.CheckGreater(pop3Port, 0, Pop3PortCaption, tag);
                    EntityValidator.CheckLessThan(pop3Port, 65535, Pop3PortCaption, tag);
                });

        }

        public static bool ValidatePop3AuthMethod(Pop3AuthMethod pop3AuthMethod, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(pop3AuthMethod, Pop3AuthMethodCaption, tag);
                });

        }

        /// <summary>
        /// The delegate runs no check, so the POP3 account value places no condition of its own
        /// here.
        /// </summary>
        public static bool ValidatePop3Account(string pop3Account, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    
                });

        }

        /// <summary>
        /// A null or empty POP3 password skips the length check. A non-empty one is checked against
        /// a limit of 20 characters, written as a literal in the call.
        /// </summary>
        public static bool ValidatePop3Password(string pop3Password, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    if(!string.IsNullOrEmpty(pop3Password))
	                {
                        EntityValidator.CheckLength(pop3Password, 20, Pop3PasswordCaption, tag);
	                }
                });

        }

        /// <summary>
        /// Only CheckNull runs here, so no range is placed on the wait time.
        /// </summary>
        public static bool ValidatePop3WaitTime(Int32 pop3WaitTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(pop3WaitTime, Pop3WaitTimeCaption, tag);
                });

        }

        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
                });

        }

        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(
                throwOnError,
                delegate()
                {
                    EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
                });

        }

        /// <summary>
        /// Each field is checked in turn with throwOnError set, and every TormetoBEException is
        /// caught so one failure does not stop the rest; all messages are gathered, one line per
        /// failing field, in the order the checks run.
        /// </summary>
        public bool Validate()
        {
            // Collects the message of every failing check; each AppendLine adds one line.
            StringBuilder message = new StringBuilder();
                        
            try
            {
                // Each value is also passed as the tag, so a failure reports the offending value
                // along with its caption. Only TormetoBEException is caught; any other exception
                // type leaves Validate at once, and later fields go unchecked.
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateName(this.Name, true, this.Name);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateAddress(this.Address, true, this.Address);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateReplyTo(this.ReplyTo, true, this.ReplyTo);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpServer(this.SmtpServer, true, this.SmtpServer);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpConnectionEncryptType(this.SmtpConnectionEncryptType, true, this.SmtpConnectionEncryptType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpPort(this.SmtpPort, true, this.SmtpPort);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpAuthMethod(this.SmtpAuthMethod, true, this.SmtpAuthMethod);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpAccount(this.SmtpAccount, true, this.SmtpAccount);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpPassword(this.SmtpPassword, true, this.SmtpPassword);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpAuthMode(this.SmtpAuthMode, true, this.SmtpAuthMode);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateSmtpAuthType(this.SmtpAuthType, true, this.SmtpAuthType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3Server(this.Pop3Server, true, this.Pop3Server);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3ConnectionEncryptType(this.Pop3ConnectionEncryptType, true, this.Pop3ConnectionEncryptType);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3Port(this.Pop3Port, true, this.Pop3Port);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3AuthMethod(this.Pop3AuthMethod, true, this.Pop3AuthMethod);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3Account(this.Pop3Account, true, this.Pop3Account);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3Password(this.Pop3Password, true, this.Pop3Password);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidatePop3WaitTime(this.Pop3WaitTime, true, this.Pop3WaitTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateCreateTime(this.CreateTime, true, this.CreateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
                          
            try
            {
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            

            // A non-empty builder means at least one check failed, for example an empty Name and
            // an empty SmtpServer give two lines. Those lines are stored for GetInvalidMessage and
            // the result is false.
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            else
            {
                // When no check fails, m_InvalidMessage is not assigned here.
                return true;
            
            }

        }

        /// <summary>
        /// Returns the text stored by the last failing Validate run, or string.Empty if Validate
        /// has not yet failed on this object.
        /// </summary>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        #endregion

        #region コピー

        /// <summary>
        /// All copying is done by BusinessEntityBase.CopyTo; this overload only takes a
        /// BEAutoBackupMailSender as its argument type.
        /// </summary>
        public void CopyTo(BEAutoBackupMailSender obj)
        {
            base.CopyTo((BusinessEntityBase)obj);
        }

        /// <summary>
        /// Hides the base Clone with new so callers get a BEAutoBackupMailSender back; the cast is
        /// made on whatever object base.Clone returns.
        /// </summary>
        public new BEAutoBackupMailSender Clone()
        {
            return (BEAutoBackupMailSender)base.Clone();
        }

        #endregion


    }
}
