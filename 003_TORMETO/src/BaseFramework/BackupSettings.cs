/*
 * Keeps a backup's description in memory as three keyed tables: free-form Environment values,
 * per-target data file names with hashes, and addin data versions. These tables are moved to and
 * from a sectioned metadata file through ProfileSettings. Load replaces the Environment and data
 * file tables, decodes the stored password and remembers the metadata file's folder, which
 * ValidateDataFile later uses to find each data file; Save writes the tables back and encodes the
 * password again. Validation copies or decrypts a data file into a self-deleting scratch file
 * under a work folder keyed by AppId and checks it through DbBackupFile. Static helpers read the
 * raw XML, rebuild an instance from it, or change only the memo entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ファイルから読み取ったバックアップ構成を格納するクラス。
    /// </summary>
    /// <remarks>
    /// このオブジェクトでは、構成ファイルから取得したキー値にアクセスします。
    /// このクラスから取得できるのは、一般設定と各データに対するバックアップファイル名です。
    /// 内部でメタファイルの読み込みを行います
    /// </remarks>
	public class BackupSettings
    {
        /// <summary>
        /// バックアップ構成ファイルのファイル名
        /// </summary>
        /// <remarks>
        /// バックアップ構成ファイルのファイル名を書いておく
        /// （ファイルの作成はここでは行わない）
        /// </remarks>
		public const string ConfigFile = "Backup.config";
        /// <summary>
        /// セクション名
        /// </summary>
        private const string SectionEnvironment = "Environment";
        /// <summary>
        /// データファイルセクション名のプレフィックス
        /// </summary>
        private const string SectionDataFiles = "DataFiles:";
        /// <summary>
        /// アドイン情報セクション名のプレフィックス
        /// </summary>
        private const string SectionAddins = "Addins:";
        /// <summary>
        /// エントリ名：ファイル名
        /// </summary>
        private const string EntryFileName = "FileName";
        /// <summary>
        /// エントリ名：ハッシュ値
        /// </summary>
        private const string EntryHash = "Hash";
        /// <summary>
        /// エントリ名：データのコード
        /// </summary>
        private const string EntryDataVersion = "DataVersion";

        /// <summary>
        /// メタファイルのディレクトリ名を保持。
        /// </summary>
        private string m_RootPath;
        /// <summary>
        /// 環境設定情報。これはキー値ペアで格納されているものをそのまま保持。
        /// </summary>
        private Dictionary<string, string> m_KeyValuePairs = new Dictionary<string, string>();
        /// <summary>
        /// データファイル情報
        /// </summary>
        private Dictionary<string, FileNameWithHash> m_DataFiles = new Dictionary<string, FileNameWithHash>();
        /// <summary>
        /// アドイン情報
        /// </summary>
        private Dictionary<string, AddinInfo> m_Addins = new Dictionary<string, AddinInfo>();
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public BackupSettings()
        {
            // A new instance starts with the default Environment keys and empty data file and
            // addin tables; a later Load discards these Environment defaults.
            InitializeValues();
        }

        /// <summary>
        /// キー値のみの情報を初期化する
        /// </summary>
        /// <remarks>
        /// 具体的なデータ情報は初期化をしません。
        /// 初期化するキー値は以下の通りです。
        /// <list type="table">
        /// <listheader>
        /// <term>キー値</term>
        /// <description>初期値</description>
        /// </listheader>
        /// <item>
        /// <term>appid</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>productname</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>productversion</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>compcode</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>compname</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>compkana</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>compterm</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>comptermstart</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>comptermend</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>compkoyomi</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>areano</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>dataversion</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>backupversion</term>
        /// <description>0.0</description>
        /// </item>
        /// <item>
        /// <term>backupdate</term>
        /// <description>IntDate.Today</description>
        /// </item>
        /// <item>
        /// <term>rootpath</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>datatarget</term>
        /// <description>DataOnly</description>
        /// </item>
        /// <item>
        /// <term>password</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>uniqueid</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>backupmode</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>memo</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>groupcompanytype</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>groupcompanyid</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>groupcompanygroupid</term>
        /// <description>""</description>
        /// </item>
        /// <item>
        /// <term>groupcompanygroupname</term>
        /// <description>""</description>
        /// </item>
        /// </list>
        /// データファイル情報、アドイン情報については初期化を行いません。
        /// </remarks>
		private void InitializeValues()
        {
            // キー値に関する情報を初期化
            m_KeyValuePairs["appid"] = String.Empty;
            m_KeyValuePairs["productname"] = String.Empty;
            m_KeyValuePairs["productversion"] = String.Empty;
            m_KeyValuePairs["compcode"] = String.Empty;
            m_KeyValuePairs["compname"] = String.Empty;
            m_KeyValuePairs["compkana"] = String.Empty;
            m_KeyValuePairs["compterm"] = String.Empty;
            m_KeyValuePairs["comptermstart"] = String.Empty;
            m_KeyValuePairs["comptermend"] = String.Empty;
            m_KeyValuePairs["compkoyomi"] = String.Empty;
            m_KeyValuePairs["areano"] = String.Empty;
            m_KeyValuePairs["dataversion"] = String.Empty;
            m_KeyValuePairs["backupversion"] = "0.0";
            // Formatted as yyyyMMdd with the invariant culture, so the digits do not depend on the
            // current culture.
            m_KeyValuePairs["backupdate"] = IntDate.Today.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            m_KeyValuePairs["rootpath"] = String.Empty;
            // Stored as the enum member name, which ValidateDataFile turns back into
            // BackupDataTarget with Enum.Parse.
            m_KeyValuePairs["datatarget"] = BackupDataTarget.DataOnly.ToString();
            m_KeyValuePairs["password"] = String.Empty;
            m_KeyValuePairs["uniqueid"] = String.Empty;
            m_KeyValuePairs["backupmode"] = String.Empty;
            m_KeyValuePairs["memo"] = String.Empty;
            m_KeyValuePairs["groupcompanytype"] = String.Empty;
            m_KeyValuePairs["groupcompanyid"] = String.Empty;
            m_KeyValuePairs["groupcompanygroupid"] = String.Empty;
            m_KeyValuePairs["groupcompanygroupname"] = String.Empty;
            // データファイル情報、アドイン情報はここでは初期化しない
        }

        /// <summary>
        /// Environmentセクションから指定されたキー値を持つ情報を取得する
        /// </summary>
        /// <param name="key">取得したいキー</param>
        /// <returns>指定されたキーに関連付けられた値を返す。指定されたキーが見つからない場合は null を返す。</returns>
		public string GetValue(string key)
        {
			// The default dictionary comparer makes lookup ordinal and case-sensitive; after Load,
			// keys absent from the file return null even if InitializeValues had set them.
			if (!m_KeyValuePairs.ContainsKey(key))
				return null;
			return m_KeyValuePairs[key];
        }

        /// <summary>
        /// Environmentセクションの情報を設定する
        /// </summary>
        /// <param name="key">キー値名</param>
        /// <param name="value">キー値名に格納する情報</param>
        /// <remarks>
        /// Environmentセクションに既に存在するキー値の場合は情報を上書きする。
        /// 存在しないキー値名の場合は新規作成する
        /// </remarks>
        public void SetValue(string key, string value)
        {
            // Any key is accepted, not only the initialized ones, and Save writes out every key
            // present; a null key throws from the dictionary.
            m_KeyValuePairs[key] = value;
        }

        /// <summary>
        /// バックアップ対象データから取得したデータファイルのターゲット一覧を取得する
        /// </summary>
        /// <returns>データファイルのターゲット一覧（配列）を返す。</returns>
        public string[] GetDataFileTargets()
        {
            // ToArray returns a new array, so changing it does not affect the table.
            return m_DataFiles.Keys.ToArray();
        }

        /// <summary>
        /// 指定されたターゲットに該当するデータファイル名を取得する
        /// </summary>
        /// <param name="target">取得したいデータファイルターゲット名</param>
        /// <returns>指定されたデータファイルターゲットに関連付けられたファイル名を返す。指定されたデータファイルターゲットが見つからない場合は null を返す。</returns>
        public string GetDataFileName(string target)
        {
            if (!m_DataFiles.ContainsKey(target))
                return null;
            return m_DataFiles[target].FileName;
        }

        /// <summary>
        /// 指定されたターゲットに該当するデータファイルハッシュ値を取得する
        /// </summary>
        /// <param name="target">取得したいデータファイルターゲット名</param>
        /// <returns>指定されたデータファイルターゲットに関連付けられたハッシュ値を返す。指定されたデータファイルターゲットが見つからない場合は null を返す。</returns>
        public string GetDataFileHash(string target)
        {
            if (!m_DataFiles.ContainsKey(target))
                return null;
            return m_DataFiles[target].Hash;
        }

        /// <summary>
        /// データファイルの情報を新規登録する
        /// </summary>
        /// <param name="target">データファイルターゲット名</param>
        /// <param name="fileName">データファイル名</param>
        /// <param name="dataHash">データハッシュ値</param>
        /// <remarks>
        /// 指定された情報がまだ存在しない場合は新規登録を行い、
        /// 指定された情報が既に存在する場合は上書きを行う。
        /// </remarks>
        public void AddDataFile(string target, string fileName, string dataHash)
        {
            FileNameWithHash dataFile = new FileNameWithHash();
            dataFile.FileName = fileName;
            dataFile.Hash = dataHash;
            // The whole entry is replaced, so a second call for the same target overwrites both
            // the file name and the hash.
            m_DataFiles[target] = dataFile;
        }

        /// <summary>
        /// このクラスの作業ディレクトリを取得するためのアプリケーションIDを指定・取得します。
        /// クラスの作業ディレクトリは %TEMP%\TORMETO_APPID\BackupValidationとなります。
        /// デフォルトは "Unknown"です。
        /// </summary>
        public static string AppId { get; set; } = "Unknown";

        /// <summary>
        /// 作業ディレクトリのパスを取得する
        /// </summary>
        /// <returns>このクラスが使用する作業ディレクトリのパスを返す。</returns>
        /// <remarks>
        /// 作業ディレクトリのパスを<see cref="AppId"/>プロパティを元に取得する。
        /// AppIdプロパティを指定しなかった場合のパスは「%TEMP%\TORMETO_Unknown\BackupValidationになる。
        /// </remarks>
        private static string GetWorkDirectory()
        {
			// AppId is static, so every instance and the static validation share this folder, and
			// ClearTempFile removes it for all of them.
			return Tool.GetWorkDirectory(Path.Combine(AppId, "BackupValidation"), true);
        }

		/// <summary>
		/// 指定したデータファイルが検証できるか確認する
		/// </summary>
		/// <param name="target">データファイルターゲット名</param>
		/// <returns>正常なデータならtrue、正常ではないならfalse</returns>
		public bool ValidateDataFile(string target)
		{
			// These come from the Environment table, so Load or SetValue must supply rootpath and
			// datatarget first; rootpath is only checked for non-empty, while the file itself is
			// located through m_RootPath.
			string rootPath = GetValue("rootpath");
			string dataTarget = GetValue("datatarget");
			string password = GetValue("password");
			if (string.IsNullOrEmpty(rootPath))
				throw new ArgumentException("BackupKeys.RootPathキーの値が設定されていません。");
			if (string.IsNullOrEmpty(dataTarget))
				throw new ArgumentException("BackupKeys.DataTargetキーの値が設定されていません。");
			if (!m_DataFiles.ContainsKey(target))
				throw new ArgumentException(string.Format("バックアップ対象データ '{0}' は存在しません。", target));
			// m_RootPath is set only by Load, from the metadata file's folder; a fresh instance,
			// or Load of a bare name such as "Backup.config" whose folder is "", stops here.
			if (string.IsNullOrEmpty(m_RootPath))
				throw new ArgumentException("メタデータが読み込まれていない、または読み込んだメタデータのルートが不明です。");

			FileNameWithHash fileNameWithHash = m_DataFiles[target];
			// Enum.Parse is case-sensitive here and throws for a name that is not a
			// BackupDataTarget member.
			BackupDataTarget backupDataTarget = (BackupDataTarget)Enum.Parse(typeof(BackupDataTarget), dataTarget);

			// FileName is relative to the metadata file's folder: with metadata at
			// C:\b\Backup.config and FileName "data.bak", the file checked is C:\b\data.bak.
			string filePath = Path.Combine(m_RootPath, fileNameWithHash.FileName);
			// Load has already decoded the password when reading the Environment section, so it is
			// used as it is; an empty value means the file is unencrypted.
			return ValidateDataFile(filePath, password, fileNameWithHash.Hash, backupDataTarget);
		}

		/// <summary>
		/// 指定したパスのデータファイルが検証可能なものか確認する。
		/// </summary>
		/// <param name="filePath">検証を行う、データ（バックアップ）ファイルのパス</param>
		/// <param name="password">暗号化パスワード。暗号化されていないなら<see cref="String.Empty"/>またはnullを指定。</param>
		/// <param name="dataHash">検証するデータファイルがデータファイルの場合は指定したデータファイルのデータハッシュ。</param>
		/// <param name="dataTarget">検証するデータファイルのターゲット。</param>
		/// <returns>検証可能なものならtrue。検証が不可能な場合はfalse。</returns>
		public static bool ValidateDataFile(string filePath, string password, string dataHash, BackupDataTarget dataTarget)
		{
			// Stays false unless the check at the end assigns it, so a missing file reports false.
			bool validationSucceeded = false;

			Tool.ActionWithAggregatedException(() =>
			{
				// A missing file returns before any scratch file is created.
				if (!File.Exists(filePath))
					return;

				// The scratch copy gets a random name in the shared work folder and is removed by
				// the OS when the stream closes (DeleteOnClose), even if checking throws;
				// FileShare.Read lets other readers open it meanwhile.
				using (FileStream fs = new FileStream(Path.Combine(GetWorkDirectory(), Path.GetRandomFileName()), FileMode.Create, FileAccess.ReadWrite, FileShare.Read, 8, FileOptions.DeleteOnClose))
				{
					if (string.IsNullOrEmpty(password))
					{
						// 暗号化されていない場合は普通にコピー
						using (FileStream input = new FileStream(filePath, FileMode.Open, FileAccess.Read))
						{
							// Copies in 1000-byte chunks until Read returns 0; a 2500-byte file
							// takes three writes of 1000, 1000 and 500 bytes.
							byte[] buf = new byte[1000];
							int len = input.Read(buf, 0, buf.Length);
							while (0 < len)
							{
								fs.Write(buf, 0, len);
								len = input.Read(buf, 0, buf.Length);
							}
						}
					}
					else
					{
						// 暗号化されていた場合は復号化
						Tool.DecryptFile(filePath, fs, Tool.StringToByteArray(password));
					}

					// DataOnly files are checked against themselves without the recorded hash;
					// every other target is compared with the hash stored in the metadata, so
					// dataHash matters only in that branch.
					if (dataTarget == BackupDataTarget.DataOnly)
					{
						validationSucceeded = DbBackupFile.ValidateDataHashFromStream(fs);
					}
					else
					{
						var rdash = DbBackupFile.ComputeDataHashFromStream(fs);
						// String equality is ordinal, so a hash recorded in a different letter
						// case does not match.
						validationSucceeded = (rdash == dataHash);
					}
				}
			});
			return validationSucceeded;
		}

		/// <summary>
		/// このクラスが使用する作業ディレクトリを削除する
		/// </summary>
		public static void ClearTempFile()
		{
			Tool.ActionWithAggregatedException(() =>
			{
				// Removes the whole AppId-based work folder rather than single scratch files; the
				// true argument is passed on to Tool.DeleteDirectory.
				Tool.DeleteDirectory(GetWorkDirectory(), true);
			});
		}

        /// <summary>
        /// バックアップ対象データから取得できるアドイン情報一覧
        /// を配列にして返す
        /// </summary>
        /// <returns>アドイン情報一覧（配列）を返す</returns>
        public string[] GetAddinIds()
        {
            // Includes addins left over from earlier Load calls, because Load does not clear this
            // table.
            return m_Addins.Keys.ToArray();
        }

        /// <summary>
        /// 指定したアドイン情報のデータバージョンを取得する
        /// </summary>
        /// <param name="target">アドイン情報名</param>
        /// <returns>アドイン情報にあるデータバージョンを取得する。
        /// 見つからなかった場合は null を返す</returns>
        public string GetAddinDataVersion(string target)
        {
            if (!m_Addins.ContainsKey(target))
                return null;
            return m_Addins[target].DataVersion;
        }

        /// <summary>
        /// アドインデータを新規登録する、
        /// またアドイン情報は一つのみで、アドイン名を区別に
        /// データバージョン情報を上書きをしていく
        /// </summary>
        /// <param name="addinId">アドイン名</param>
        /// <param name="dataVersion">データバージョン情報</param>
        public void AddAddin(string addinId, string dataVersion)
        {
            AddinInfo addinInfo = new AddinInfo();
            addinInfo.DataVersion = dataVersion;
            // One entry per addin id; registering the same id again replaces its data version.
            m_Addins[addinId] = addinInfo;
        }

        /// <summary>
        /// ファイルから情報を読み込む
        /// </summary>
        /// <param name="metaFile">読み込みたいメタファイルのパス情報</param>
        /// <remarks>
        /// <para>
        /// キー値情報、データファイル情報、アドイン情報を
        /// ファイル情報から読み取る。
        /// キー値情報とデータファイル情報は読み込み前に初期化される。
        /// </para>
        /// <para>
        /// なお、初期値は<see cref="TORMETO.BaseFramework.BackupSettings.InitializeValues()">こちら</see>を
        /// ご参考ください。
        /// </para>
        /// </remarks>
        public void Load(string metaFile)
        {
            // Only the Environment and data file tables are cleared, so the InitializeValues
            // defaults disappear, while addins from an earlier Load or AddAddin remain unless the
            // file names the same id.
            m_KeyValuePairs.Clear();
            m_DataFiles.Clear();
            using (var profile = new ProfileSettings(metaFile))
            {
                // Environmentセクションを読み込む
                // キー値に関する情報を取得する
                GetProfile_Environment(profile);

                // データファイルセクションを読み込む
                // データファイルに関する情報を取得する
                GetProfile_DataFiles(profile);

                // アドインセクションを読み込む
                // アドイン情報に関する情報を取得する
                GetProfile_Addins(profile);
            }
            // Set only after every section has been read, so if reading throws, m_RootPath keeps
            // its earlier value while the tables may already be cleared or partly filled.
            m_RootPath = Path.GetDirectoryName(metaFile);

        }

        /// <summary>
        /// プロファイルの情報から環境情報の取得を行う
        /// </summary>
        /// <param name="profile">環境情報を取得するプロファイルデータ</param>
        /// <remarks>
        /// <para>
        /// この内部メソッドでは、プロファイル情報から『Environment』の項目を読み込む。
        /// 『Environment』に記述されている環境情報はキー情報の形を取る。
        /// </para>
        /// <para>
        /// このキー情報はファイルに記述されているとおりに
        /// キー情報名がプロパティのディクショナリのキー情報に入り、
        /// キー名に設定されている値が値に入る。
        /// なお、パスワード関連の情報は暗号化されている場合があるが
        /// それは<c>DecodeByTripleDES</c>を行い復号化すること。
        /// </para>
        /// </remarks>
        private void GetProfile_Environment(ProfileSettings profile)
        {
            string value;
            const string key_password = "password"; //暗号化されている可能性のあるキー値
            // Every entry of the Environment section is copied, including keys that are not among
            // the defaults, and each one overwrites the same key.
            var profileEntryCollection = profile.Sections[SectionEnvironment].Entries;
            profileEntryCollection.Keys.ForEach(key =>
            {
                value = profileEntryCollection[key].GetString();
                // Only the password entry is decoded, and only when non-empty, mirroring
                // SetProfile_Environment, which encodes it; an empty stored password stays empty
                // and means unencrypted.
                if (key == key_password
                    && !string.IsNullOrEmpty(value))
                {
                    //パスワードは復号化する。
                    value = Tool.DecodeByTripleDES(value);
                }
                m_KeyValuePairs[key] = value;
            });
        }

        /// <summary>
        /// プロファイル情報のデータ情報から
        /// データファイル情報の取得を行う
        /// </summary>
        /// <param name="profile">データファイル情報を取得するプロファイルデータ</param>
        /// <remarks>
        /// <para>
        /// 内容の読み取り方については<see cref="TORMETO.BaseFramework.BackupSettings.GetProfile_Environment(TORMETO.BaseFramework.ProfileSettings)">こちら</see>
        /// をご覧下さい。
        /// </para>
        /// </remarks>
        private void GetProfile_DataFiles(ProfileSettings profile)
        {
            ProfileEntryCollection entries;
            FileNameWithHash value;

            // Sections are matched by the ordinal prefix "DataFiles:", and the rest of the name
            // becomes the target: a section "DataFiles:Main" yields target "Main".
            foreach (string targetName in (
                from name in profile.Sections.Names
                where name.StartsWith(SectionDataFiles, StringComparison.Ordinal)
                select name.Substring(SectionDataFiles.Length)
            ))
            {
                entries = profile.Sections[SectionDataFiles + targetName].Entries;
                value = new FileNameWithHash();
                value.FileName = entries[EntryFileName].GetString();
                value.Hash = entries[EntryHash].GetString();
                // A target found twice would overwrite the earlier entry; each section supplies
                // both its FileName and Hash entries.
                m_DataFiles[targetName] = value;
            }
        }

        /// <summary>
        /// プロファイル情報のデータ情報からーアドイン情報の取得を行う
        /// </summary>
        /// <param name="profile">アドイン情報を取得するプロファイルデータ</param>
        /// <remarks>
        /// <para>
        /// 内容の読み取り方については<see cref="TORMETO.BaseFramework.BackupSettings.GetProfile_Environment(TORMETO.BaseFramework.ProfileSettings)">こちら</see>
        /// をご覧下さい。
        /// </para>
        /// </remarks>
        private void GetProfile_Addins(ProfileSettings profile)
        {
            ProfileEntryCollection entries;
            AddinInfo value;

            // Same prefix scheme with "Addins:": a section "Addins:X" stores its DataVersion under
            // id "X".
            foreach (string addinTarget in (
                from name in profile.Sections.Names
                where name.StartsWith(SectionAddins, StringComparison.Ordinal)
                select name.Substring(SectionAddins.Length)
            ))
            {
                entries = profile.Sections[SectionAddins + addinTarget].Entries;
                value = new AddinInfo();
                value.DataVersion = entries[EntryDataVersion].GetString();
                m_Addins[addinTarget] = value;
            }
        }

        /// <summary>
        /// 構成ファイルを書き出します。
        /// </summary>
        /// <param name="metaFile">保存先のメタファイル名</param>
        public void Save(string metaFile)
        {
            // Opens the profile on the target file, overwrites the entries this object holds, then
            // saves once; Environment goes first, then one section per data file target and one
            // per addin id.
            using (var profile = new ProfileSettings(metaFile))
            {
                SetProfile_Environment(profile);

                SetProfile_DataFiles(profile);

                SetProfile_Addins(profile);

                profile.Save();
            }
        }

        /// <summary>
        /// 構成情報の環境情報を<c>ProfileSettings</c>に設定する。
        /// </summary>
        /// <param name="profile">読み込んだ<c>ProfileSettings</c>オブジェクト</param>
        /// <remarks>
        /// <para>
        /// 引数に指定した<c>ProfileSettings</c>のオブジェクト中の
        /// 環境情報セクションのエントリを、このオブジェクトで保持している
        /// 環境情報を上書きする。
        /// </para>
        /// <para>
        /// 上書きする際に、暗号化が必要な情報は、暗号化＆エンコードしてから上書きを行う。
        /// </para>
        /// </remarks>
        private void SetProfile_Environment(ProfileSettings profile)
        {
            string key, value;

            foreach (KeyValuePair<string, string> item in m_KeyValuePairs)
            {
                key = item.Key;
                value = item.Value;
                // The password is the only transformed value: non-empty text is encoded with
                // Tool.EncodeByTripleDES so that Load's decode restores it, and null becomes an
                // empty string, which Load leaves undecoded.
                if (key == "password")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        value = Tool.EncodeByTripleDES(value);
                    }
                    else
                    {
                        value = string.Empty;
                    }
                }

                profile.Sections[SectionEnvironment].Entries[key].SetString(value);
            }
        }

        /// <summary>
        /// 構成情報のデータファイル情報を<c>ProfileSettings</c>に設定する。
        /// </summary>
        /// <param name="profile">読み込んだ<c>ProfileSettings</c>オブジェクト</param>
        /// <remarks>
        /// <para>
        /// データファイル情報は、環境セクションとは違い、複数のセクションに分けられている。
        /// 分けている方の条件はフィールドのディクショナリのキー情報のつもりである。
        /// </para>
        /// </remarks>
        /// <seealso cref="TORMETO.BaseFramework.BackupSettings.SetProfile_Environment(TORMETO.BaseFramework.ProfileSettings)">環境情報の保存</seealso>
        private void SetProfile_DataFiles(ProfileSettings profile)
        {
            string targetName;
            FileNameWithHash value;
            ProfileEntryCollection entries;
            foreach (KeyValuePair<string, FileNameWithHash> item in m_DataFiles)
            {
                targetName = item.Key;
                value = item.Value;
                // The section name is rebuilt as prefix plus key, the reverse of
                // GetProfile_DataFiles, so target "Main" goes to section "DataFiles:Main".
                entries = profile.Sections[SectionDataFiles + targetName].Entries;
                entries[EntryFileName].SetString(value.FileName);
                entries[EntryHash].SetString(value.Hash);
            }
        }

        /// <summary>
        /// 構成情報のアドイン情報を<c>ProfileSettings</c>に設定する。
        /// </summary>
        /// <param name="profile">読み込んだ<c>ProfileSettings</c>オブジェクト</param>
        /// <remarks>
        /// <para>
        /// アドイン情報は、環境セクションとは違い、複数のセクションに分けられている。
        /// 分けている方の条件はフィールドのディクショナリのキー情報のつもりである。
        /// </para>
        /// </remarks>
        /// <seealso cref="TORMETO.BaseFramework.BackupSettings.SetProfile_Environment(TORMETO.BaseFramework.ProfileSettings)">環境情報の保存</seealso>
        private void SetProfile_Addins(ProfileSettings profile)
        {
            string addinName;
            AddinInfo addinInfo;
            ProfileEntryCollection entries;
            foreach (KeyValuePair<string, AddinInfo> item in m_Addins)
            {
                addinName = item.Key;
                addinInfo = item.Value;
                // Rebuilds "Addins:" plus the id, the reverse of GetProfile_Addins.
                entries = profile.Sections[SectionAddins + addinName].Entries;
                entries[EntryDataVersion].SetString(addinInfo.DataVersion);
            }
        }

        /// <summary>
        /// メタファイルのメモ情報を更新しファイルを保存する
        /// </summary>
        /// <param name="metaFile">メタファイル名</param>
        /// <param name="value">変更するメモ情報</param>
        public static void UpdateMemo(string metaFile, string value)
        {
            // Changes only the memo entry in the file without loading an instance; a missing file
            // throws TormetoException before the profile is opened.
            if (!File.Exists(metaFile))
            {
                throw new TormetoException("メタデータファイルが見つかりませんでした。");
            }

            using (var profile = new ProfileSettings(metaFile))
            {
                profile.Sections[SectionEnvironment].Entries["memo"].SetString(value);
                profile.Save();
            }
        }

        /// <summary>
        /// メタファイルの情報を読み取る
        /// </summary>
        /// <param name="metaFile">読み込みたいメタファイル名</param>
        /// <returns></returns>
        public static string ReadMetaData(string metaFile)
        {
            // Returns the file's whole XML as one string, which FromMetaData can turn back into an
            // instance.
            var doc = new XmlDocument();
            doc.Load(metaFile);
            return doc.OuterXml;
        }

        /// <summary>
        /// 文字列から起こして返す
        /// </summary>
        /// <param name="metaData"></param>
        /// <remarks>
        /// 本当はすぐ読み込みたいがロード元がファイルなので作業ファイルを通して作る
        /// </remarks>
        public static  BackupSettings FromMetaData(string metaData)
        {
            var settings=new BackupSettings();
            var doc = new XmlDocument();
            doc.LoadXml(metaData);
            // Load reads only from a path, so the XML is written to a temporary file first; as a
            // result, the returned instance's m_RootPath is that file's temporary folder.
            var filePath = System.IO.Path.GetTempFileName();
            try
            {
                doc.Save(filePath);
                settings.Load(filePath);
            }
            finally
            {
                // The temporary file is deleted even when Save or Load throws, and the exception
                // then propagates.
                File.Delete(filePath);
            }
            return settings;
        }


        /// <summary>
        /// データファイル情報構造体。ファイル名とハッシュ値のみなので
        /// 素朴にnewで作る
        /// </summary>
        private class FileNameWithHash
        {
            public string FileName { get; set; }
            public string Hash { get; set; }
        }

        /// <summary>
        /// アドイン情報構造体。データバージョンのみなので
        /// 素朴にnewで作る。
        /// </summary>
        private class AddinInfo
        {
            public string DataVersion { get; set; }
        }
	}

}
