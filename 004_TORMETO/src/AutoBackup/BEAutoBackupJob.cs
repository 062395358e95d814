/*
 * Holds one automatic-backup job: its key fields, the display helpers that turn Code and the
 * target-area choice into grid text, and the constants that bound codes and text lengths. A new
 * instance gets its defaults from the constructor. SetEnvironment then copies the keys, name and
 * memo of a chosen environment and resets the area choice to All, and SetDataAreas fills
 * TargetDataAreas with one child per named data area. Each static ValidateX method wraps its
 * checks in a delegate handed to ValidateItemHelper. The instance Validate calls nine of them with
 * throwOnError true, gathers the message of each check that fails, and leaves the text for
 * GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

//System

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ実行条件エンティティ
    /// </summary>
    [Serializable()]
    public class BEAutoBackupJob: BusinessEntityBase, IEntityId, IEntityUpdateTime, IMasterIntId, IBusinessEntityBase
    {
        
        #region "定数定義"

        /// <summary>
        /// 対象の自動バックアップ 個別指定テーブル」
        /// </summary>
        [XmlIgnore]
        public const string DataAreasCaption = "対象の領域";

        /// <summary>
        /// 最大で作成できるジョブ個数
        /// </summary>
        /// <remarks></remarks>
        [XmlIgnore]
        public const int MaxJobCount = 100;

        /// <summary>
        /// コードの最大値
        /// </summary>
        /// <remarks>DB上の仕様として最大値が存在しないが、無限に作れない。
        /// それは手動で移行したくなるくらいの自動バックアップのファイル数を上限とするから。</remarks>
        [XmlIgnore]
        public const short MaxCode = MaxJobCount - 1;

        /// <summary>
        /// コードの最小値
        /// </summary>
        [XmlIgnore]
        public const short MinCode = 0;
        #endregion
        #region "フィールド名定義"
        /// <summary>
        /// フィールド名を保持するクラスです
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// Each constant's value is the exact name of the property it stands for, so the two
            /// must be kept in step when a property is renamed; only the scalar properties have
            /// entries, not Environment, OverwriteAction, ErrorAction, TargetDataAreas or the
            /// Display properties.
            /// </summary>
            public const string Id = "Id";
            public const string AppId = "AppId";
            public const string ComputerId = "ComputerId";
            public const string EnvironmentId = "EnvironmentId";
            public const string Code = "Code";
            public const string Name = "Name";
            public const string Memo = "Memo";
            public const string TargetDataAreaType = "TargetDataAreaType";
            public const string CreateTime = "CreateTime";
            public const string UpdateTime = "UpdateTime";
        }

        /// <summary>
        /// エンティティ名
        /// </summary>
        public const string EntityName = "自動バックアップ実行条件";
        /// <summary>
        /// ロック名
        /// </summary>
        public const string LockName = "AutoBackup_App_Job";
        /// <summary>
        /// 物理テーブル名
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_App_Job";
        /// <summary>実行条件IDキャプション</summary>
        public const string IdCaption = "実行条件ID";
        /// <summary>アプリケーション識別IDキャプション</summary>
        public const string AppIdCaption = "アプリケーション識別ID";
        /// <summary>実行コンピュータIDキャプション</summary>
        public const string ComputerIdCaption = "実行コンピュータID";
        /// <summary>実行環境IDキャプション</summary>
        public const string EnvironmentIdCaption = "実行環境ID";
        /// <summary>実行条件コードキャプション</summary>
        public const string CodeCaption = "実行条件コード";
        /// <summary>実行条件名キャプション</summary>
        public const string NameCaption = "実行条件名";
        /// <summary>メモキャプション</summary>
        public const string MemoCaption = "メモ";
        /// <summary>対象の領域キャプション</summary>
        public const string TargetDataAreaTypeCaption = "対象の領域";
        /// <summary>作成日時キャプション</summary>
        public const string CreateTimeCaption = "作成日時";
        /// <summary>更新日時キャプション</summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>アプリケーション識別ID桁数</summary>
        public const int AppIdLength = 10;
        /// <summary>実行コンピュータID桁数</summary>
        public const int ComputerIdLength = 36;
        /// <summary>実行環境名桁数</summary>
        public const int NameLength = 30;
        /// <summary>メモ桁数</summary>
        public const int MemoLength = 1000;
        #endregion
        
        #region "プロパティ"  

        #region ドメインモデル構造プロパティ

        
        /// <summary>
        /// データベース接続先
        /// </summary>
        public BEAutoBackupEnvironment Environment { get; set; }
        
        /// <summary>
        /// ファイル上書きの制御を表す値を取得･設定します
        /// </summary>
        [XmlIgnore()]
        public BEBackupTaskOverwriteAction OverwriteAction { get; set; }
        
        /// <summary>
        /// エラー時の動作を表す値を取得･設定します
        /// </summary>
        [XmlIgnore()]
        public BEBackupTaskErrorAction ErrorAction { get; set; }
        
        /// <summary>
        /// 対象の自動バックアップ 個別指定テーブル
        /// </summary>
        [XmlIgnore()]
        public List<BEAutoBackupJobDataArea> TargetDataAreas { get; set; }

        #endregion


        /// <summary>
        /// アプリケーション エイリアスを取得･設定
        /// </summary>
        /// <remarks>DB上になく、ジョブをKey情報から取得した場合に設定される</remarks>
        /// <returns>アプリケーション エイリアス</returns>
        public string AppAlias { get; set; }
        /// <summary>実行条件コード DataGridViewで表示する用の文字列</summary>
        /// <value>実行条件コード DataGridViewで表示する用の文字列を設定します</value>
        /// <returns>実行条件コード DataGridViewで表示する用の文字列を取得します</returns>
        /// <remarks></remarks>
        [XmlIgnore()]
        public string DisplayCode
        {
            // D2 pads to at least two digits: Code 5 gives "05" and Code 42 gives "42", so codes
            // from MinCode 0 to MaxCode 99 (MaxJobCount 100 minus 1) all show as exactly two
            // characters.
            get { return this.Code.ToString("D2"); }
            set
            {
                short tmp;
                // Text typed into the grid is parsed back into Code, so "07" stores 7; text that
                // is not a whole number in the short range, such as "abc", an empty string, null
                // or "40000" (above 32767), stores 0 instead. A parsable value outside 0 to 99,
                // such as "150", is stored as is and is only reported later by ValidateCode.
                if (short.TryParse(value, out tmp))
                {
                    this.Code = tmp;
                }
                else
                {
                    // 取れないときはデフォルト値の0を入れておく
                    this.Code = 0;
                }
            }
        }

        /// <summary>
        /// 対象の領域 一覧に表示するための文字列を取得･設定します
        /// </summary>
        [XmlIgnore()]
        public string DisplayTargetDataAreas
        {
            get
            {
                // With All selected the fixed label is returned and the list is not consulted,
                // even if TargetDataAreas still holds entries, for example after SetEnvironment
                // has reset the type.
                if (TargetDataAreaType == AutoBackupTargetDataAreaType.All)
                {
                    return "すべての領域";
                }
                else
                {
                    // For any other type the label counts the list entries, so three areas give
                    // "指定3件" and an empty list gives "指定0件"; this needs TargetDataAreas to be
                    // non-null, which the constructor provides.
                    return string.Format("指定{0}件", TargetDataAreas.Count);
                }
            }
        }

        /// <summary>不正メッセージ</summary>
        /// <remarks></remarks>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region "コンストラクタ定義"

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <remarks></remarks>
        public BEAutoBackupJob()
        {
            // The list is created once here; SetDataAreas only clears and refills it, so this same
            // instance stays in place unless something assigns the TargetDataAreas setter.
            this.TargetDataAreas = new List<BEAutoBackupJobDataArea>();
            // Name and Memo start as empty strings rather than null, while Code, the Ids and
            // TargetDataAreaType keep their type defaults until SetEnvironment or the caller
            // assigns them; Code therefore starts at 0, the same as MinCode.
            this.Name = string.Empty;
            this.Memo = string.Empty;
            // These two defaults apply to every new job, and SetEnvironment leaves them unchanged.
            this.OverwriteAction = BEBackupTaskOverwriteAction.Cancel;
            this.ErrorAction = BEBackupTaskErrorAction.Continue;
        }

        #endregion

        #region "その他"

        /// <summary>
        /// 継承時に表示の際に使われます。 
        /// DataGridViewのセルのToStringとして利用される処理でもあるので注意が必要です。
        /// </summary>
        public override string ToString()
        {
            // Name is returned as it stands, so the grid text follows any later change to Name,
            // and a null Name yields null.
            return this.Name;
        }

        /// <summary>
        /// 自身にデータ領域一覧情報の情報をセットする
        /// </summary>
        /// <param name="dataAreas">データ領域一覧の情報</param>
        /// <remarks></remarks>
        public void SetDataAreas(List<BECommonDataArea> dataAreas)
        {
            // Clearing first makes every call a full replacement: a call with areas A and B
            // followed by a call with C leaves one entry, C. It also means a null argument empties
            // the list rather than keeping the old entries.
            TargetDataAreas.Clear();

            if (dataAreas == null)
            {
                return;
            }
            
            foreach (BECommonDataArea dataArea in dataAreas)
            {
                // Each child is built from this job through FromJob and then given only the Name
                // of the source area. No other BECommonDataArea field is carried over, and two
                // areas with the same name produce two separate entries.
                BEAutoBackupJobDataArea autoBackupJobDataArea = BEAutoBackupJobDataArea.FromJob(this);
                autoBackupJobDataArea.DataAreaName = dataArea.Name;
                TargetDataAreas.Add(autoBackupJobDataArea);
            }
        }

        /// <summary>
        /// 自身に実行環境情報をセットする
        /// </summary>
        /// <param name="env"></param>
        /// <remarks></remarks>
        public void SetEnvironment(BEAutoBackupEnvironment env)
        {
            // A null env throws NullReferenceException here, before any field has changed. The
            // environment's own Id becomes EnvironmentId, and the Environment property and
            // TargetDataAreas are not touched.
            this.AppId = env.AppId;
            this.ComputerId = env.ComputerId;
            this.EnvironmentId = env.Id;
            // Name and Memo are overwritten with the environment's values, so calling this after
            // the user has edited them discards those edits.
            this.Name = env.Name; // デフォルト値を埋め込んでおく
            this.Memo = env.Memo; // デフォルト値を埋め込んでおく
            // The area choice goes back to All, but entries already in TargetDataAreas stay in the
            // list; DisplayTargetDataAreas simply ignores them while the type is All.
            this.TargetDataAreaType = AutoBackupTargetDataAreaType.All;
        }

        #endregion
        
        #region "入力チェック"

        #region Id
        /// <summary>
        /// バックアップ対象の自動バックアップ実行条件IDのチェック
        /// </summary>
        /// <param name="id">バックアップ対象の自動バックアップ実行条件ID</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            // No check runs here. Every ValidateX method in this class has this same shape: its
            // checks are packaged as a delegate and passed, together with throwOnError, to
            // ValidateItemHelper.
            Action validateAction = delegate
            {
                //2-1-2-2-1-1.Idの妥当性チェック
                //2-1-2-2-1-1-1.Idがnullでないこと
                EntityValidator.CheckNull(id, IdCaption, tag);
            };
            // With throwOnError true a failure surfaces as a TormetoBEException, which Validate
            // relies on to collect its messages.
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region AppId
        /// <summary>
        /// 実行条件設定対象のアプリケーション 識別IDのチェック
        /// </summary>
        /// <param name="appId">実行条件設定対象のアプリケーション 識別ID</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // The checks run in the order null, empty, length; once one of them throws, the rest
            // of the delegate is skipped, so only the first problem with the value is reported.
            // The length check is given AppIdLength, which is 10.
            Action validateAction = delegate
            {
                //アプリケーション識別IDの妥当性チェック
                //アプリケーション識別IDがnullでないこと
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                //アプリケーション識別IDが入力されていること
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
                //アプリケーション識別IDが10桁以内であること
                EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region ComputerId
        /// <summary>
        /// 実行条件設定をするコンピュータのコンピュータID(定数値)のチェック
        /// </summary>
        /// <param name="computerId">実行条件設定をするコンピュータのコンピュータID(定数値)</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateComputerId(Guid computerId, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                //コンピュータIDの妥当性チェック
                //コンピュータIDがnullでないこと
                EntityValidator.CheckNull(computerId, ComputerIdCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region EnvironmentId
        /// <summary>
        /// 実行条件設定対象のアプリケーションで設定した実行環境IDのチェック
        /// </summary>
        /// <param name="environmentId">実行条件設定対象のアプリケーションで設定した実行環境ID</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateEnvironmentId(int environmentId, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region Code
        /// <summary>
        /// 実行条件の表示順番号のチェック
        /// </summary>
        /// <param name="code">実行条件の表示順番号</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateCode(short code, bool throwOnError, object tag)
        {
            // The upper bound passed is MaxJobCount (100) and the lower bound is MinCode (0);
            // whether each bound itself counts as valid is decided inside
            // EntityValidator.CheckLessThan and CheckGreater.
            Action validateAction = delegate
            {
                //実行条件の表示順番号の妥当性チェック
                //実行条件の表示順番号がnullでないこと
                //2-1-2-2-1-1-3.Codeがnullでないこと
                EntityValidator.CheckNull(code, CodeCaption, tag);
                //実行条件の表示順番号が最大値以下であること
                EntityValidator.CheckLessThan(code, MaxJobCount, CodeCaption, tag);
                //実行条件の表示順番号が0より大きいこと
                EntityValidator.CheckGreater(code, MinCode, CodeCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region Name
        /// <summary>
        /// バックアップ条件名ファイル名のチェック
        /// </summary>
        /// <param name="name">バックアップ条件名ファイル名</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateName(string name, bool throwOnError, object tag)
        {
            // The framework checks for null, empty and length (NameLength 30) run first, and the
            // trailing-dot rule is tested by the code that follows.
            Action validateAction = delegate
            {
                //バックアップ条件名ファイル名の妥当性チェック
                //バックアップ条件名ファイル名がnullでないこと
                EntityValidator.CheckNull(name, NameCaption, tag);
                //バックアップ条件名ファイル名が入力されていること
                EntityValidator.CheckEmpty(name, NameCaption, tag);
                //バックアップ条件名ファイル名が30桁以内であること
                EntityValidator.CheckLength(name, NameLength, NameCaption, tag);
                //バックアップ条件名ファイル名の末尾にドットが使われていないこと
                if (name.EndsWith("."))
                {
                    // The dot rule throws TormetoBEException directly, with the name as the value
                    // and the caption in the message, so "backup." is rejected while "backup.v1"
                    // or "backup" pass this test.
                    throw new TormetoBEException(name, string.Format("{0}の末尾にドットを使用することはできません。", NameCaption), tag);
                }
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region Memo
        /// <summary>
        /// 実行条件に設定した補足用の内容のチェック
        /// </summary>
        /// <param name="memo">実行条件に設定した補足用の内容</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateMemo(string memo, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region TargetDataAreaType
        /// <summary>
        /// 自動バックアップ対象とする領域の指定方法を表す列挙型のチェック
        /// </summary>
        /// <param name="targetDataAreaType">自動バックアップ対象とする領域の指定方法を表す列挙型</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateTargetDataAreaType(AutoBackupTargetDataAreaType targetDataAreaType, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                //自動バックアップ対象とする領域の指定方法を表す列挙型の妥当性チェック
                //自動バックアップ対象とする領域の指定方法を表す列挙型がnullでないこと
                //2-1-2-2-1-1-5.TargetDataAreaTypeがnullでないこと
                EntityValidator.CheckNull(targetDataAreaType, TargetDataAreaTypeCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region CreateTime
        /// <summary>
        /// 実行条件エンティティの生成日時のチェック
        /// </summary>
        /// <param name="createTime">実行条件エンティティの生成日時</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                //実行条件エンティティの生成日時の妥当性チェック
                //実行条件エンティティの生成日時がnullでないこと
                //2-1-2-2-1-1-6.CreateTimeがnullでないこと
                EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion
        #region UpdateTime
        /// <summary>
        /// 実行条件エンティティの最終更新日時のチェック
        /// </summary>
        /// <param name="updateTime">実行条件エンティティの最終更新日時</param>
        /// <param name="throwOnError">エラー時に例外をスローするか</param>
        /// <param name="tag">このプロパティに関連付けられた値</param>
        /// <returns>指定した条件をすべて満たしていればtrue, 満たしていなければfalse</returns>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                //実行条件エンティティの最終更新日時の妥当性チェック
                //実行条件エンティティの最終更新日時がnullでないこと
                //2-1-2-2-1-1-7.UpdateTimeがnullでないこと
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion

        #region 実行結果ダイアログ用に以下を追加

        /// <summary>
        /// IBusinessEntityの規約に従いValidateまたはValidateAllに相当する処理を行う。
        /// 不正な場合はGetInvalidMessageで入力値が不正な理由を取得できる
        /// </summary>
        /// <returns>入力値が正しい場合はTrue。不正な場合はFalse</returns>
        /// <remarks></remarks>
        public bool Validate()
        {
            // One builder collects the messages from all the field checks, one line per failure,
            // so the user sees every problem at once instead of only the first.
            StringBuilder strBuilder = new StringBuilder();

            // ID
            try
            {
                // Each field gets its own try block so that a failure in one check does not stop
                // the later checks; the field's value is passed as the tag. Only
                // TormetoBEException is caught, so any other exception leaves Validate at once
                // without storing a message.
                ValidateId(this.Id, true, this.Id);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // アプリケーション識別ID
            try
            {
                ValidateAppId(this.AppId, true, this.AppId);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 実行コンピュータID
            try
            {
                ValidateComputerId(this.ComputerId, true, this.ComputerId);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 実行環境ID
            try
            {
                ValidateEnvironmentId(this.EnvironmentId, true, this.EnvironmentId);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 実行条件の表示順番号
            try
            {
                // The code range is checked here, so an out-of-range value stored through
                // DisplayCode, such as 150, adds a line at this step.
                ValidateCode(this.Code, true, this.Code);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 実行条件名
            try
            {
                // For a job whose name alone is "backup.", this step adds the single line
                // "実行条件名の末尾にドットを使用することはできません。" and the method returns false.
                ValidateName(this.Name, true, this.Name);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // メモ
            try
            {
                ValidateMemo(this.Memo, true, this.Memo);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 作成日時
            try
            {
                ValidateCreateTime(this.CreateTime, true, this.CreateTime);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // 更新日時
            try
            {
                ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                strBuilder.AppendLine(ex.Message);
            }

            // Any collected text means at least one check failed; the joined lines, each ending
            // with a newline from AppendLine, are stored for GetInvalidMessage.
            if (0 < strBuilder.Length)
            {
                m_InvalidMessage = strBuilder.ToString();
                return false;
            }

            return true;
        }

        #endregion
        #endregion




        #region "プロパティ定義"

        /// <summary>
        /// 実行条件ID
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        public string AppId
        {
            get;
            set;
        }

        /// <summary>
        /// 実行コンピュータID
        /// </summary>
        public Guid ComputerId
        {
            // ComputerIdLength (36) equals the length of a Guid written in its standard hyphenated
            // form, which is 32 hex digits plus 4 hyphens.
            get;
            set;
        }

        /// <summary>
        /// 実行環境ID
        /// </summary>
        public int EnvironmentId
        {
            get;
            set;
        }

        /// <summary>
        /// 実行条件の表示順番号
        /// </summary>
        public short Code
        {
            // The setter accepts any short value; the range is only checked by ValidateCode. Grids
            // read and write this value through DisplayCode.
            get;
            set;
        }

        /// <summary>
        /// 実行条件名
        /// </summary>
        public string Name
        {
            // Besides being the user-given job name, this value is what ToString returns, and
            // SetEnvironment fills it from the environment's Name.
            get;
            set;
        }

        /// <summary>
        /// 実行条件に設定した補足用の内容
        /// </summary>
        public string Memo
        {
            get;
            set;
        }

        /// <summary>
        /// 自動バックアップ対象とする領域の指定方法
        /// </summary>
        public AutoBackupTargetDataAreaType TargetDataAreaType
        {
            // Whether this is All decides which label DisplayTargetDataAreas produces;
            // SetEnvironment sets it back to All.
            get;
            set;
        }

        /// <summary>
        /// 実行条件エンティティの生成日時
        /// </summary>
        public DateTime CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 実行条件エンティティの最終更新日時
        /// </summary>
        public DateTime UpdateTime
        {
            get;
            set;
        }

        #endregion

        #region "エラー メソッド定義"

        /// <summary>
        /// エラーの際に何が不正か詳しく表示 メソッド
        /// </summary>
        /// <returns>不正な理由</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the last Validate call that found a problem; before any
            // such call it is the empty string set by the field initializer.
            return this.m_InvalidMessage;
        }

        #endregion

        #region "コピー及び複製メソッド"
        /// <summary>
        /// 現在のエンティティの内容を指定したエンティティに対してコピーします。
        /// </summary>
        /// <param name="obj">対象の自動バックアップ実行条件エンティティ</param>
        public void CopyTo(BEAutoBackupJob obj)
        {
            // 基本クラスのCopyToを呼び出す(リフレクションでコピー)
            CopyTo((object)obj);
        }

        /// <summary>
        /// 現在のインスタンスの複製を作成します。
        /// </summary>
        /// <returns>複製されたインスタンス</returns>
        public new BEAutoBackupJob Clone()
        {
            // 基本クラスのCloneを呼び出す(リフレクションでコピー)
            // 基本クラスでObject型で返ってくるので、キャストして返します
            return (BEAutoBackupJob)base.Clone();
        }
        #endregion

    }
}
