/*
 * Holds one supplier-category master record: an EmsId category identifier guarded by a set flag,
 * plus code, name and update date. KubunId is the public short form. Its setter checks the number
 * against the declared EmsId members and stores it through KubunIdEnum. KubunIdEnum is skipped by
 * XML serialization and throws when read before any identifier has been set.
 */
using System;
using System.Xml.Serialization;
// API
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 仕入先区分を保持する業務エンティティです。
	/// </summary>
	[Serializable]
	public class BEMasterShiresakiKubun : BusinessEntityBase
	{
		/// <summary>区分IDの列挙体設定指定フラグ</summary>
		private Boolean m_SetKubunIdEnum;

		/// <summary>区分IDの列挙体</summary>
		private EmsId m_KubunIdEnum;

		/// <summary>区分ID列挙体プロパティ</summary>
		[XmlIgnore()]
		internal EmsId KubunIdEnum
		{
			get
			{
				// The constructor writes the field but not the flag, so reading KubunId or
				// KubunIdEnum on a fresh instance throws until one of them is assigned.
				if (!this.m_SetKubunIdEnum)
				{
					throw new TormetoIntegratedException(String.Format("'{0}'が指定されていません。", "区分ID"));
				}
				return this.m_KubunIdEnum;
			}
			set
			{
				this.m_KubunIdEnum = value;
				this.m_SetKubunIdEnum = true;
			}
		}

		/// <summary>区分ID</summary>
		public short KubunId
		{
			get
			{
				return ((short)(this.KubunIdEnum));
			}
			set
			{
				// Only a number that matches a declared EmsId member is accepted. Any other value
				// throws before the stored identifier or the flag changes.
				if (Enum.IsDefined(typeof(EmsId), (Int32)value))
				{
					this.KubunIdEnum = ((EmsId)(value));
					this.m_SetKubunIdEnum = true;
				}
				else
				{
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "区分ID"));
				}
			}
		}

		/// <summary>仕入先区分コード</summary>
		public string ShiresakiKubunCode { get; set; }

		/// <summary>仕入先区分名</summary>
		public string ShiresakiKubunMei { get; set; }

		/// <summary>更新日</summary>
		public DateTime Kosinbi { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BEMasterShiresakiKubun()
			: base()
		{
			// 区分ID
			this.m_KubunIdEnum = EmsId.ShiresakiKubun;

			// 仕入先区分コード
			this.ShiresakiKubunCode = String.Empty;

			// 仕入先区分名
			this.ShiresakiKubunMei = String.Empty;

			// 更新日
			this.Kosinbi = DateTime.Now;
		}
	}
}
