/*
 * Opens an application's XML profile file and decides where that file lives. The factories resolve
 * a directory from the client's certification type, the roaming or local choice, an optional
 * BaseDirectory override and the storage unit. They then construct an instance that, when an
 * application ID is supplied, holds a named cross-process mutex for that ID while it is open.
 * Section and entry access goes through one ProfileSectionCollection over a single XmlSettings,
 * and Dispose saves the file and releases the mutex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TORMETO.BaseFramework
{
    [DebuggerStepThrough]
    public class ProfileSettings : IDisposable
    {
    	/// <summary>
    	/// When set, roaming profiles are created directly under this directory and skip the
    	/// certification-type path rules; local profiles ignore it.
    	/// </summary>
    	public static string BaseDirectory {get;set;}
        public static ProfileSettings CreateLocalUserProfile(IClientProcess clientProcess)
        {
            // Defaults the storage unit to ByUser; the roaming overload below does the same.
            return ProfileSettings.CreateLocalUserProfile(clientProcess, ProfileStorageUnit.ByUser);
        }

        public static ProfileSettings CreateLocalUserProfile(IClientProcess clientProcess, ProfileStorageUnit storageUnit)
        {
            return ProfileSettings.CreateProfile(clientProcess, storageUnit, false);
        }

        public static ProfileSettings CreateRoamingUserProfile(IClientProcess clientProcess)
        {
            return ProfileSettings.CreateRoamingUserProfile(clientProcess, ProfileStorageUnit.ByUser);
        }

        public static ProfileSettings CreateRoamingUserProfile(IClientProcess clientProcess, ProfileStorageUnit storageUnit)
        {
            return ProfileSettings.CreateProfile(clientProcess, storageUnit, true);
        }
        
        public static ProfileSettings CreateCommonProfile(string appId)
        {
            // Opened through the public constructor, so no ownership mutex is taken for common
            // profiles.
            return new ProfileSettings(GetCommonProfilePath(appId));
        }

        //2010/02/05 Add Third-party 商品起動時は、レジストリで切り分ける必要はない為、ここでは何もしない。
        public static ProfileSettings CreateCustomCommonProfile(string appId)
        {
            // Same as CreateCommonProfile (common file name, no mutex) except that the folder
            // comes from Tool.GetCustomAppDataPath.
            string appFolder = Tool.GetCustomAppDataPath(appId, Environment.SpecialFolder.CommonApplicationData);

            return new ProfileSettings(Path.Combine(appFolder, CommonFileName));
        }

        public static string GetCommonProfilePath(string appId)
        {
            return Path.Combine(Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.CommonApplicationData), CommonFileName);
        }
        
        public const string DefaultFileName = "UserProfile.config";
        public const string CommonFileName = "CommonProfile.config";

        XmlSettings m_Settings;
        ProfileSectionCollection m_Sections;

        #region Mutex{}
        /// <summary>
        /// Named mutex for this instance's application ID; null when no ID was supplied or after
        /// release.
        /// </summary>
        private Mutex m_FileOwnership = null;
        /// <summary>
        /// True only if WaitOne succeeded within the timeout; it decides whether
        /// ReleaseFileOwnership calls ReleaseMutex.
        /// </summary>
        private bool m_FileOwned = false;
        #endregion Mutex{}

        /// <summary>
        /// The checks run in order: process, its call receiver, then a non-empty application ID.
        /// Each fails with TormetoArgumentException before any directory is touched.
        /// </summary>
        private static ProfileSettings CreateProfile(IClientProcess clientProcess, ProfileStorageUnit storageUnit, bool roaming)
        {
            if (clientProcess == null)
            {
                throw new TormetoArgumentException("CreateProfileメソッドの引数 clientProcess に null を指定することはできません。");
            }
            if (clientProcess.CallReceiver == null)
            {
                throw new TormetoArgumentException("CreateProfileメソッドの引数 clientProcess の CallReceiverプロパティ が null です。");
            }
            IClientCallReceiver callReceiver = clientProcess.CallReceiver;

            string appId = callReceiver.AppId;
            if (string.IsNullOrEmpty(appId))
            {
                throw new TormetoArgumentException("CreateProfileメソッドの引数 clientProcess からアプリケーション識別IDを取得できませんでした。");
            }

            // The BaseDirectory override applies only to roaming profiles and comes after
            // validation, so a missing receiver or ID still fails first.
            if (!string.IsNullOrEmpty(BaseDirectory) && roaming)
            {
				return CreateProfileInBaseDirectory(clientProcess, storageUnit);
            }
            
            // appDataPathForFind is set only for a local profile with Normal certification, the
            // only case that can later pull settings from another file.
            string appDataPath = null;
            //2010/09/04 ローカル環境でコンフィグファイルの場所をID別に分離する為に①ID、②エンバローカルIDでの確保用。
            string appDataPathForFind = null;

            switch (callReceiver.CertifyType)
            {
                case CertifyType.Normal ://②
                    {
                        string admin = callReceiver.LogOnUserId;
                        if (string.IsNullOrEmpty(admin))
                        {
                            throw new TormetoArgumentException("CreateProfileメソッドの引数 clientProcess からログオン中のユーザーIDを取得できませんでした。");
                        }
                        // Under Normal certification the logon user ID becomes part of a path
                        // under CommonApplicationData, for roaming and local alike.
                        appDataPath = Tool.GetUserAppDataPath(appId, admin, Environment.SpecialFolder.CommonApplicationData);

						if (!roaming)
                        {
                            string roamingAndLocalSeparateArea = "@@Local";

                            //2010/09/04 この段階ではエンバローカルIDのパスは求まらずの為、今後？の拡張性の為の書き方
                            appDataPathForFind = appDataPath;

                            appDataPath = Tool.GetUserAppDataPath(appId, roamingAndLocalSeparateArea + @"\" + admin, Environment.SpecialFolder.CommonApplicationData);
						}
                        break;
                    }
                default:
                    if (roaming)
                    {
                        appDataPath = Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.ApplicationData);
                        // For one specific AppAlias, roaming profiles that are not split by data
                        // area get their own subfolder under the roaming path, created here.
                        if (clientProcess.CallReceiver.AppAlias == "Dream21" && storageUnit != ProfileStorageUnit.ByUserAndDataArea)
                        {
                            appDataPath = Path.Combine(appDataPath, "@Dream21");
                            Directory.CreateDirectory(appDataPath);
                        }
                    }
                    else
                    {
                        appDataPath = Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.LocalApplicationData);
                    }
                    break;
            }

          
            // Splitting by data area appends the logon data area to the chosen path and to the
            // lookup path, creating both. With data area A the file becomes
            // ...\A\UserProfile.config.
            if (storageUnit == ProfileStorageUnit.ByUserAndDataArea)
            {
                string dataArea = callReceiver.LogOnDataArea;
                if ((dataArea == null) || (dataArea.Length == 0))
                {
                    throw new TormetoArgumentException("CreateProfileメソッドの引数 clientProcess からログオン中のデータ領域を取得できませんでした。");
                }
                appDataPath = Path.Combine(appDataPath, dataArea);
                Directory.CreateDirectory(appDataPath);

                //2010/09/04 AppId別に切り分ける為の処理。エンバローカルIDのパスを探すようにする。
                if (!string.IsNullOrEmpty(appDataPathForFind))
                {
                    appDataPathForFind = Path.Combine(appDataPathForFind, dataArea);
                    Directory.CreateDirectory(appDataPathForFind);
                }
            }

            

            //2010/09/04 AppId別に切り分ける為の処理。ここでown AppIdのCONFIGを求める。
            string path = Path.Combine(appDataPath, DefaultFileName); //とりあえず決定してみる

            //なかったらなくらくのを探す
            if (! File.Exists(path) && !string.IsNullOrEmpty(appDataPathForFind))
            {
                // Reached only when the local file does not exist yet and a lookup path was set,
                // so an existing local file is never filled from the roaming one.
                string findPath = Path.Combine(appDataPathForFind, DefaultFileName);

                if (File.Exists(findPath))
                {
                    //【初回時対応】なくらくと一体型で、もしも一括エンバで利用されている＋Localが無い場合＞例外対応をここに入れる！
                    //なくらくのエンバローカルファイルの
                    SeparatePrinterSettingsToLocalFolder(findPath, path);                    
                }
            }

            // Passing the application ID makes the constructor take the ownership mutex.
            return new ProfileSettings(path, appId);
        }
        
        /// <summary>
        /// Uses BaseDirectory in place of the resolved application-data path. Only the storage unit
        /// is honoured, by adding a data-area subfolder, and no printer-setting split is attempted.
        /// </summary>
        private static ProfileSettings CreateProfileInBaseDirectory(IClientProcess clientProcess, ProfileStorageUnit storageUnit)
        {
        	string baseDir = BaseDirectory;
            IClientCallReceiver callReceiver = clientProcess.CallReceiver;
            string appId = callReceiver.AppId;
            string file;
            if (storageUnit == ProfileStorageUnit.ByUserAndDataArea)
            {
                baseDir = Path.Combine(baseDir, callReceiver.LogOnDataArea);
                Directory.CreateDirectory(baseDir);
            }
            file = Path.Combine(baseDir, DefaultFileName);
            return new ProfileSettings(file, appId);
        }

        //【簡易対応版】エンバを使用するとプリンタ設定が、ローカルではなくローミングに出力されてくるため
        //なくらくのローミングプロファイルを探索し、印刷設定を切り分けし
        //プロファイルを新規作成する
        private static void SeparatePrinterSettingsToLocalFolder(string roming, string local)
        {
            string printConPrefix = "PrinterName,DevmodeSize,Devmode,PaperSize,PaperDirection,MargineLeft,MargineTop,MargineRight,MargineBottom,PrintFontName,"
                                   + "PrintFontGradations,FormalPrintStartLocation,Paragraph2,Paragraph3,Paragraph4,SpaceHorizonal,SpaceVertical,SpaceIncrementH,SpaceIncrementV,OneSidePrint";
            // Twenty printer-related entry names, moved from every section of the roaming file
            // into the same-named section of the local file.
            string[] printConEntries = printConPrefix.Split(',');

            using (ProfileSettings profileRolaming = new ProfileSettings(roming))
            using (ProfileSettings profileLocal = new ProfileSettings(local))
            {
                bool IsWriteToLocal = false;
                // Names returns a new list, so removing entries inside the loop does not disturb
                // the enumeration.
                foreach (string nowSectionName in profileRolaming.Sections.Names)
                {
                    ProfileSection sectionRoaming = profileRolaming.Sections[nowSectionName];
                    ProfileSection sectionLocal = profileLocal.Sections[nowSectionName];

                    foreach (string print in printConEntries)
                    {
                        string value = sectionRoaming.Entries[print].GetString();
                        // Each listed entry is removed from the roaming side even when its value
                        // is empty; only non-empty values are written to the local side.
                        sectionRoaming.Entries[print].Remove();

                        if (string.IsNullOrEmpty(value) == false)
                        {
                            sectionLocal.Entries[print].SetString(value);
                            IsWriteToLocal = true;
                        }
                    }
                }

                // The explicit saves run only if at least one value was copied.
                if (IsWriteToLocal == true)
                {
                    //ローカル側に印刷設定を記述している場合は、ローミング側から消した値をセーブ
                    profileRolaming.Save();
                    profileLocal.Save();
                }
            }

            return;
        }




        //この関数は使用しておりません。
        private static bool IsClientsClosingScope(string appId)
        {
            string name = string.Format("TORMETO.{0}.ClientsClosing", appId);
            using (Mutex mutex = new Mutex(false, name))
            {
                if (!mutex.WaitOne(0))
                {
                    return true;
                }
                mutex.ReleaseMutex();
            }
            return false;
        }

        public ProfileSettings(string path)
        {
            Initialize(path);
        }

        /// <summary>
        /// The mutex is acquired before loading. If Initialize throws, the catch releases it so a
        /// failed construction does not leave the named mutex held.
        /// </summary>
        internal ProfileSettings(string path, string appId)
        {
            // If we don't have an AppId, don't try to own the file.  This constructor
            // may be called before the client process calllback receiver is set up.
            if (!string.IsNullOrEmpty(appId))
            {
                this.AcquireFileOwnership(appId);
            }

            try
            {
                this.Initialize(path);
            }
            catch
            {
                this.ReleaseFileOwnership();
                throw;
            }
        }

        private void AcquireFileOwnership(string appId)
        {
            const int acquireTimeout = 10000;
            // The name is the same across processes for one application ID, so a second instance
            // waits up to 10 seconds for the first to be disposed. On timeout m_FileOwned is false
            // and construction goes on without ownership.
            string mutexName = string.Format("TORMETO.{0}.ProfileOwnership", appId);
            this.m_FileOwnership = new Mutex(false, mutexName);
            this.m_FileOwned = this.m_FileOwnership.WaitOne(acquireTimeout);
        }

        /// <summary>
        /// Disposes the handle whether or not it was acquired and calls ReleaseMutex only when
        /// owned. A Mutex must be released on the thread that acquired it, so disposal belongs on
        /// the constructing thread.
        /// </summary>
        private void ReleaseFileOwnership()
        {
            if (this.m_FileOwnership != null)
            {

                using (this.m_FileOwnership)
                {
                    if (this.m_FileOwned)
                    {
                        this.m_FileOwnership.ReleaseMutex();
                        this.m_FileOwned = false;
                    }
                }
                this.m_FileOwnership = null;
            }
        }

        private void Initialize(string path)
        {
            // The section collection shares this one XmlSettings, so reads and writes through
            // Sections all land in the same document that Save writes.
            this.m_Settings = new XmlSettings(path);
            this.m_Sections = new ProfileSectionCollection(this.m_Settings);
        }

        public void Save()
        {
            this.m_Settings.Save();
        }

        //2015/09/17 C#版移植
        public void Reset()
        {
            // Reinitialises the same XmlSettings object and rebuilds the section collection over
            // it; the file path and mutex ownership are unchanged.
            this.m_Settings.Initialize();
            this.m_Sections = new ProfileSectionCollection(this.m_Settings);
        }

        public ProfileSectionCollection Sections
        {
            get
            {
                return this.m_Sections;
            }
        }

        public string FilePath
        {
            get
            {
                return this.m_Settings.FilePath;
            }
        }





        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~ProfileSettings()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Only the disposing path saves and disposes the settings and releases the mutex. The finally
        /// block releases the mutex even if Save throws. If Save throws, m_Disposed stays false, so a later Dispose
        /// tries again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose after one that completed does nothing.
            if (!this.m_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        this.Save();
                        this.m_Settings.Dispose();
                    }
                }
                finally
                {
                    if (disposing)
                    {
                        this.ReleaseFileOwnership();
                    }
                }
            }
            this.m_Disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool m_Disposed;
    }
}
