/*
 * Describes one computer taking part in automatic backup, and fills in defaults from the local
 * machine when it is built: a new random Id, the machine name as both NetBIOS and Name, and a
 * hardware address read from the first network interface. Each column has a static check that
 * wraps EntityValidator calls in BusinessEntityBase.ValidateItemHelper. The instance Validate
 * calls all seven checks with throwOnError set, gathers every failure message and keeps the text
 * for GetInvalidMessage. DisplayMacAddress turns a twelve-character address into colon-separated
 * pairs, and the caption, length and field-name constants supply each column's label, size and
 * property name.
 */
#region using
using System;
using System.Linq;
using System.Text;
using TORMETO.BaseFramework;
using System.Net.NetworkInformation;
#endregion

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// 自動バックアップコンピュータ情報のビジネスエンティティクラス
	/// </summary>
	[Serializable]
    public partial class BEAutoBackupComputer : BusinessEntityBase, IEntityUpdateTime
    {
        #region コンストラクタ
        /// <summary>
        /// 自動バックアップコンピュータ情報のビジネスエンティティクラス　コンストラクタ
        /// </summary>
        public BEAutoBackupComputer()
        {
			//コンストラクタの初期値
            this.Id = Guid.NewGuid();
            // Environment.MachineName reads the local computer's NetBIOS name at construction
            // time, so a serialized entity keeps the name of the machine that created it until the
            // property is overwritten.
            this.NetBIOS = Environment.MachineName;
            // Queries the network stack on every construction; the result is never null, because
            // GetMacAddress falls back to MacAddressEmpty.
            this.MacAddress = GetMacAddress();
            // Name copies NetBIOS, so this assignment must stay after the one above, or Name would
            // be copied while NetBIOS is still null; ComputerType, CreateTime and UpdateTime keep
            // their type defaults for the caller to fill.
            this.Name = this.NetBIOS;

		}
		#endregion

        #region パブリック定数
        /// <summary>
        /// MACアドレスの入力なしの場合の値
        /// </summary>
        public const string MacAddressEmpty = "000000000000";
		/// <summary>
		/// エンティティ名
		/// </summary>
		public const string EntityName = "自動バックアップコンピュータ情報";
		/// <summary>
		/// ロック名
		/// </summary>
        public const string LockName = "AutoBackup_Global_Computer";
		/// <summary>
		/// 物理テーブル名
		/// </summary>
        public const string PhysicalTableName = "AutoBackup_Global_Computer";
        /// <summary>
        /// 各見出し名
        /// </summary>
        public const string IdCaption = "コンピュータID";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string ComputerTypeCaption = "種類";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string NameCaption = "実行コンピュータ名";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string NetBIOSCaption = "NetBIOS名";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string MacAddressCaption = "MACアドレス";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string CreateTimeCaption = "作成日時";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>
        /// データサイズ
        /// </summary>
        public const int IdLength = 36;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int NameLength = 64;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int NetBIOSLength = 63;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int MacAddressLength = 17;
		#endregion

        #region パブリックプロパティ
        /// <summary>
        /// 画面表示用MACアドレス
        /// </summary>
        public string DisplayMacAddress
        {
            get
            {
                // A null or empty address is returned unchanged rather than formatted.
                if (string.IsNullOrEmpty(this.MacAddress)) return this.MacAddress;
                // Only the bare twelve-digit form, which PhysicalAddress.ToString produces for a
                // six-byte address, is split; any other length, including an address that already
                // has separators, passes through as is.
                if (this.MacAddress.Length == 12)
                {
                    // Cuts the string into six two-character pieces at offsets 0, 2, 4, 6, 8 and
                    // 10; for example "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E".
                    return string.Format("{0}:{1}:{2}:{3}:{4}:{5}"
                                       , this.MacAddress.Substring(0, 2)
                                       , this.MacAddress.Substring(2, 2)
                                       , this.MacAddress.Substring(4, 2)
                                       , this.MacAddress.Substring(6, 2)
                                       , this.MacAddress.Substring(8, 2)
                                       , this.MacAddress.Substring(10, 2));
                }
                return this.MacAddress;
            }
        }
        #endregion

        #region プライベート変数
        /// <summary>
        /// 無効時のメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region 静的パブリックメソッド
        /// <summary>
        /// MACアドレスを取得します
        /// </summary>
        public static string GetMacAddress()
        {
            // Starts as null, so an interface with no address and a thrown exception both end in
            // the same fallback below.
            var rtn = (string)null;
            try
            {
                // Takes whichever interface the system lists first, with no filter on type or
                // status, so the address may come from a loopback, virtual or disconnected
                // adapter.
                var nif = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault();
                if (nif != null)
                {
                    rtn = nif.GetPhysicalAddress().ToString();
                }
            }
            catch
            {
            }
            // Reached when no interface was found, when the lookup threw (the catch above swallows
            // every exception), and when the interface reported an empty physical address.
            if (string.IsNullOrEmpty(rtn))
            {
                rtn = MacAddressEmpty;
            }
            return rtn;
        }

		/// <summary>
		///  コンピュータIDの検証
		/// </summary>
		public static bool ValidateId(Guid id, bool throwOnError, object tag)
		{
			// With throwOnError true a failed check throws TormetoBEException; otherwise the
			// helper reports the failure through the returned bool.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                // The caption puts the column's display name into any failure message, and tag is
                // passed through unchanged; Validate passes the checked value itself as tag.
                EntityValidator.CheckNull(id, IdCaption, tag);
			});
		}
		/// <summary>
		///  種類の検証
		/// </summary>
		public static bool ValidateComputerType(AutoBackupComputerType computerType, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(computerType, ComputerTypeCaption, tag);
			});
		}
		/// <summary>
		///  実行コンピュータ名の検証
		/// </summary>
		public static bool ValidateName(string name, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(name, NameCaption, tag);
                // Name is the only column here that goes through CheckEmpty as well as CheckNull;
                // the other string columns get CheckNull alone.
                EntityValidator.CheckEmpty(name, NameCaption, tag);
			});
		}
		/// <summary>
		///  NetBIOS名の検証
		/// </summary>
		public static bool ValidateNetBIOS(string netBIOS, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(netBIOS, NetBIOSCaption, tag);
			});
		}
		/// <summary>
		///  MACアドレスの検証
		/// </summary>
		public static bool ValidateMacAddress(string macAddress, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(macAddress, MacAddressCaption, tag);
			});
		}
		/// <summary>
		///  作成日時の検証
		/// </summary>
		public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
			});
		}
		/// <summary>
		///  更新日時の検証
		/// </summary>
		public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
			});
		}
        #endregion

		/// <summary>
		/// 妥当な値かをチェックする
		/// </summary>
		public bool Validate()
		{
			// Collects one line per failed check, so a single call reports every problem instead
			// of stopping at the first.
			var invalidInfo = new StringBuilder();
			try
			{
				// Each check is run with throwOnError true, and only TormetoBEException is
				// caught; any other exception type propagates out of Validate.
				BEAutoBackupComputer.ValidateId(this.Id, true, this.Id);
			}
			catch (TormetoBEException ex)
			{
				// AppendLine ends each message with a newline, so two failures give two lines in
				// the stored text.
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				BEAutoBackupComputer.ValidateComputerType(this.ComputerType, true, this.ComputerType);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				BEAutoBackupComputer.ValidateName(this.Name, true, this.Name);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				BEAutoBackupComputer.ValidateNetBIOS(this.NetBIOS, true, this.NetBIOS);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupComputer.ValidateMacAddress(this.MacAddress, true, this.MacAddress);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupComputer.ValidateCreateTime(this.CreateTime, true, this.CreateTime);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupComputer.ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}

			// Any appended text means at least one check failed; the joined messages are stored
			// for GetInvalidMessage and false is returned.
			if (0 < invalidInfo.Length)
			{
				m_InvalidMessage = invalidInfo.ToString();
				return false;
			}
			return true;
		}

		#region プロパティ

        /// <summary>
        /// コンピュータID
        /// </summary>
        public new Guid Id 
        { 
            // Declared with new, so it hides the base class's Id: code that holds this object as a
            // BusinessEntityBase reads the base member, not this Guid.
            get; 
            set; 
        }
        /// <summary>
        /// 種類
        /// </summary>
        public AutoBackupComputerType ComputerType 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 実行コンピュータ名
        /// </summary>
        public string Name 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// NetBIOS名
        /// </summary>
        public string NetBIOS 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddress 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateTime 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime 
        { 
            get; 
            set; 
        }
        #endregion

		#region 情報の取得・設定

		/// <summary>
		/// 無効時の原因情報を順次取得する
		/// </summary>
		public string GetInvalidMessage()
		{
			// Returns the text stored by the last failing Validate call, one message per line, or
			// the empty string if Validate has never failed on this instance.
			return m_InvalidMessage;
		}

        #endregion

        #region フィールド名の定義
        /// <summary>　
        /// クラスのフィールド名
        /// </summary>
        public class FieldNames
        {
            #region パブリック定数
            /// <summary>
            /// IdのフィールドName
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// ComputerTypeのフィールドName
            /// </summary>
            public const string ComputerType = "ComputerType";
            /// <summary>
            /// NameのフィールドName
            /// </summary>
            public const string Name = "Name";
            /// <summary>
            /// NetBIOSのフィールドName
            /// </summary>
            public const string NetBIOS = "NetBIOS";
            /// <summary>
            /// MacAddressのフィールドName
            /// </summary>
            public const string MacAddress = "MacAddress";
            /// <summary>
            /// CreateTimeのフィールドName
            /// </summary>
            public const string CreateTime = "CreateTime";
            /// <summary>
            /// UpdateTimeのフィールドName
            /// </summary>
            public const string UpdateTime = "UpdateTime";
            #endregion
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// オブジェクトの複写を行う(浅い複写)
        /// </summary>
        public void CopyTo(BEAutoBackupComputer obj)
		{
			// Delegates entirely to the base copy; the typed parameter only restricts the target
			// to this class.
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトの複製を行う(浅い複写)
		/// </summary>
        public new BEAutoBackupComputer Clone()
		{
            // The cast throws InvalidCastException if the base clone is not a
            // BEAutoBackupComputer; because the method is declared new, callers reach this typed
            // version only through a BEAutoBackupComputer reference.
            return ((BEAutoBackupComputer)(base.Clone()));
		}
		#endregion
    }
}
