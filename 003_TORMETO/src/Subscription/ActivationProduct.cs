using System;
using TORMETO.BaseFramework;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.Subscription
{
	/// <summary>
	/// アプリケーション起動キーの導入情報を格納するためのクラス。
	/// </summary>
	[Serializable]
	public class ActivationProduct
	{
		#region -- アプリケーション情報プロパティ --

		/// <summary>
		/// アプリケーションIDを取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string AppId { get; set; }

		/// <summary>
		/// アプリケーションエイリアスを取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string AppAlias { get; set; }

		/// <summary>
		/// アプリケーション名称を取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string AppName { get; set; } = "未登録";

		/// <summary>
		/// シリアル番号を取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string SerialNumber { get; set; }

		/// <summary>
		/// 追加モジュールのシリアル番号一覧を取得または設定します。
		/// キーはアプリケーションID、値がシリアル番号となります。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public Dictionary<string, string> ModuleSerialNumbers { get; set; }

		/// <summary>
		/// セットアップ種別を取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string SetupType { get; set; } = "0";

		/// <summary>
		/// セットアップモードを取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public string SetupMode { get; set; } = "0";

		/// <summary>
		/// 接続見込数を取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public int Cal { get; set; } = -1;

		/// <summary>
		/// 接続見込数を表す文字列を取得します。登録されていない場合は「-」です。
		/// </summary>
		public string CalText
		{
			// Any negative Cal, including the default -1, means the count is unregistered and
			// shows as "-".
			get
			{
				if (this.Cal >= 0)
                {
					return this.Cal.ToString();
				}

				return "-";
			}
		}

		/// <summary>
		/// ライセンス情報のリストを取得または設定します。
		/// </summary>
		/// <remarks>導入済みの商品情報</remarks>
		public List<SubscriptionLicense> Licenses { get; set; }

		/// <summary>
		/// ライセンス表示用の文字列を取得します。
		/// </summary>
		public static string GetLicenseText(IEnumerable<SubscriptionLicense> licenses)
        {
			if (licenses == null)
            {
				throw new ArgumentNullException(nameof(licenses));
            }

			if (licenses.Any() == false)
            {
				return "ライセンスなし";
            }

			// Only the first license decides the type shown. Later licenses affect only the "ほか"
			// suffix, and only for WebAuth.
			var license = licenses.First();
			if (license.LicenseType == LMLicenseType.WebAuth)
            {
				// A single WebAuth license always counts as the same contract, so no "ほか"
				// suffix is added.
				var isSameContract = licenses.All(x => x.ContractTypeName == license.ContractTypeName);
				if (isSameContract)
                {
					return $"{Tool.GetEnumFieldText(license.LicenseType)}（{license.ContractTypeName}）";
				}
				else
                {
					return $"{Tool.GetEnumFieldText(license.LicenseType)}（{license.ContractTypeName} ほか）";
				}
			}
            else
            {
				// The fallback text appears only when GetEnumFieldText returns null for the type.
				return Tool.GetEnumFieldText(license.LicenseType) ?? "不明なライセンス";
            }
        }

		/// <summary>
		/// ライセンス表示用の文字列を取得または設定します。
		/// </summary>
		public string LicenseText { get; set; } = "-";

		#endregion

		/// <summary>
		/// 認証を行うサーバーの種類を取得します。
		/// </summary>
		public ActivationCertifyType GetCertifyType()
        {
			// The comparisons are exact and case-sensitive. "SystemB" maps to emergency cloud only
			// in setup mode "7". Every other combination falls through to on-premises.
			if (this.AppAlias == "SaaS")
            {
				return ActivationCertifyType.Cloud;
			}
            else if (this.AppAlias == "SystemB" && this.SetupMode == "7")
            {
				return ActivationCertifyType.CloudEmergency;
			}

			return ActivationCertifyType.OnPremises;
        }

		/// <summary>
		/// ライセンスマネージャー（ダイヤルアップ認証）の対象商品かどうか判定します。
		/// </summary>
		/// <returns>ライセンスマネージャーの対象商品であればtrueを返却します。</returns>
		public bool IsLicenseManagerTarget
        {
            get
            {
				return this.GetCertifyType() == TORMETO.Subscription.ActivationCertifyType.OnPremises;
            }
        }

		/// <summary>
		/// PCAマルチエディション版対象、かつPCAマルチエディション版商品かどうか判定します。
		/// </summary>
		/// <returns>PCAマルチエディション版対象、かつPCAマルチエディション版商品の場合はtrueを返却します。</returns>
		public bool UseFakeLicense
		{
			get
			{
				// True only for on-premises certification with AppId "Mn". A "Mn" product under
				// the "SaaS" alias is excluded.
				return this.IsLicenseManagerTarget && this.AppId == "Mn";
			}
		}

		/// <summary>
		/// 特定のライセンス形態を含んでいるかどうか判定します。
		/// </summary>
		public bool ContainsLicenseType(LMLicenseType licenseType)
        {
			// A null Licenses list counts as not containing the type, so no exception is thrown.
			return this.Licenses?.Any(x => x.LicenseType == licenseType) == true;
        }

		/// <summary>
		/// ネットワーク版かどうか判定します。
		/// </summary>
		public bool IsNetworkEdition => AppAliases.IsNetworkEdition(this.AppAlias);

		/// <summary>
		/// スタンドアロン版かどうか判定します。
		/// </summary>
		public bool IsStandaloneEdition => !this.IsNetworkEdition;
	}
}
