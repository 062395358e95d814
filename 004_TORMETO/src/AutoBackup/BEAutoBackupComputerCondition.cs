/*
 * Holds search conditions for computer records, pairing each filterable value with a
 * WhereQueryOperator that records how the value is compared. Assigning Id or ComputerType sets the
 * matching operator to Equal, and assigning the collection property sets it to CollectionEqual, so
 * the last assignment decides the operator unless the operator is then set directly. Sort starts
 * as "CreateTime DESC", and Validate performs no checks, so it clears the stored message and
 * returns true.
 */
#region using
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
#endregion

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// (条件用)自動バックアップコンピュータ情報のビジネスエンティティクラス
	/// </summary>
	[Serializable]
	public partial class BEAutoBackupComputerCondition : BusinessEntityBase
	{
		#region プライベート変数
		/// <summary>
		/// Id
		/// </summary>
		private Guid m_Id;
		/// <summary>
		/// Id
		/// </summary>
		private WhereQueryOperator m_IdOperator;
		/// <summary>
		/// IdCollection
		/// </summary>
		private List<Guid> m_IdCollection = new List<Guid>();
		/// <summary>
		/// ComputerType
		/// </summary>
		private AutoBackupComputerType m_ComputerType;
		/// <summary>
		/// ComputerType
		/// </summary>
		private WhereQueryOperator m_ComputerTypeOperator;
		/// <summary>
		/// ComputerTypeCollection
		/// </summary>
		private List<AutoBackupComputerType> m_ComputerTypeCollection = new List<AutoBackupComputerType>();
		/// <summary>
		/// ソートオプション
		/// </summary>
		private string m_Sort = string.Empty;

		/// <summary>
		/// 無効時のメッセージ
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// 自動バックアップコンピュータ情報のビジネスエンティティクラス　コンストラクタ
		/// </summary>
        public BEAutoBackupComputerCondition()
		{
			//コンストラクタの初期値
			Sort = "CreateTime DESC";
		}
		/// <summary>
		/// 自動バックアップコンピュータ情報のビジネスエンティティクラス　コンストラクタ
		/// </summary>
		/// <param name="entityValue">自動バックアップコンピュータ情報のビジネスエンティティ(BEAutoBackupComputer)</param>
        public BEAutoBackupComputerCondition(BEAutoBackupComputer entityValue)
		{
			//コンストラクタの初期値
			Sort = "CreateTime DESC";
			// Only Id is taken from the entity, and it goes through the property so that
			// IdOperator becomes Equal; a null entityValue throws NullReferenceException here.
			this.Id = entityValue.Id;
		}
		#endregion
		#region 検証
		/// <summary>
		///  コンピュータIDの検証
		/// </summary>
		public static bool ValidateId(Guid id, bool throwOnError, object tag)
		{
			// The check body is empty, so ValidateItemHelper receives throwOnError and an action
			// that examines nothing.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		#endregion

		/// <summary>
		/// 妥当な値かをチェックする
		/// </summary>
		public bool Validate()
		{
			var invalidInfo = new StringBuilder();
			// Cleared first, so GetInvalidMessage does not report anything from an earlier call.
			m_InvalidMessage = string.Empty;

			// Nothing is appended between the StringBuilder's creation and this test, so this
			// branch is not taken and the method returns true.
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
		public Guid Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
				// The operator is written after the value, so any IdOperator chosen earlier is
				// overwritten; set IdOperator after Id to use a different comparison.
				m_IdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// コンピュータID配列
		/// </summary>
		public List<Guid> IdCollection
		{
			get
			{
				// Returns the live list, which starts empty; calling Add on it leaves IdOperator
				// unchanged, because only assigning the property switches the operator to
				// CollectionEqual.
				return m_IdCollection;
			}
			set
			{
				m_IdCollection = value;
				// A null list is accepted here and still switches the operator to CollectionEqual.
				m_IdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// コンピュータID比較オプション
		/// </summary>
		public WhereQueryOperator IdOperator
		{
			get
			{
				return m_IdOperator;
			}
			set
			{
				m_IdOperator = value;
			}
		}
		/// <summary>
		/// 種類
		/// </summary>
		public AutoBackupComputerType ComputerType
		{
			get
			{
				return m_ComputerType;
			}
			set
			{
				m_ComputerType = value;
				// Follows the same rule as Id: whichever of ComputerType, ComputerTypeCollection
				// or ComputerTypeOperator is assigned last decides the comparison.
				m_ComputerTypeOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 種類配列
		/// </summary>
		public List<AutoBackupComputerType> ComputerTypeCollection
		{
			get
			{
				return m_ComputerTypeCollection;
			}
			set
			{
				m_ComputerTypeCollection = value;
				m_ComputerTypeOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// 種類比較オプション
		/// </summary>
		public WhereQueryOperator ComputerTypeOperator
		{
			get
			{
				return m_ComputerTypeOperator;
			}
			set
			{
				m_ComputerTypeOperator = value;
			}
		}
        /// <summary>
        /// ユーザーID
        /// </summary>
        public string ComputerUserUserId 
        {
            // Unlike Id and ComputerType, this and ComputerUserAppId have no paired operator or
            // collection; they are plain stored values.
            get;
            set;
        }
        /// <summary>
        /// 業務コード
        /// </summary>
        public string ComputerUserAppId
        {
            get;
            set;
        }
        /// <summary>
        /// ソートオプション
        /// </summary>
        public string Sort
		{
			get
			{
				return m_Sort;
			}
			set
			{
				// The sort text is stored as given, with no check of its content; assigning a new
				// string replaces the constructor's default completely.
				m_Sort = value;
			}
		}
		#endregion

		#region 情報の取得・設定

		/// <summary>
		/// 無効時の原因情報を順次取得する
		/// </summary>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

		#endregion
		#region ユーティリティ
		/// <summary>
		/// オブジェクトの複写を行う(浅い複写)
		/// </summary>
        public void CopyTo(BEAutoBackupComputerCondition obj)
		{
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトの複製を行う(浅い複写)
		/// </summary>
        public new BEAutoBackupComputerCondition Clone()
		{
            return ((BEAutoBackupComputerCondition)(base.Clone()));
		}
		#endregion
    }
}
