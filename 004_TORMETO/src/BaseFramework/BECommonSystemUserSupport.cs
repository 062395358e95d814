
namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ユーザーサポートについて保持するクラスです．
	/// </summary>
	/// <remarks>
	/// ユーザーサポートに関する機能の<br />
	/// エンティティです．<br />
	/// 誤入力によるパスワードロックや，他の端末で使用している<br />
	/// ユーザーの強制ロック解除機能に対応しています．<br />
	/// </remarks>
	public class BECommonSystemUserSupport : BusinessEntityBase
	{
		/// <summary>
		/// ユーザーIDです．
		/// </summary>
		public string UserId
		{
			// Properties here carry no validation; callers supply whatever the support action
			// needs.
			set; get;
		}
		/// <summary>
		/// ユーザー名(=予約)です．
		/// </summary>
		public string UserName
		{
			set; get;
		}
		/// <summary>
		/// 有効（ロック）かどうかです．
		/// </summary>
		public bool ChangeValid
		{
			// Selects whether the user's lock state is changed by the support action.
			set; get;
		}
		/// <summary>
		/// パスワードを初期化するかどうかです．
		/// </summary>
		public bool ClearPassword
		{
			// Selects whether the user's password is reset by the support action.
			set; get;
		}
        /// <summary>
        /// ワンタイム認証を利用しない状態に変更するかどうかです。
        /// </summary>
        public bool CancelOTPUse
        {
            set;
            get;
        }

        /// <summary>
        /// ロックを掛けた処理のプログラムIDです．
        /// </summary>
        public string ProgramId
		{
			set; get;
		}
		/// <summary>
		/// ロックを掛けた処理のプログラム名です．
		/// </summary>
		public string ProgramName
		{
			set; get;
		}
		/// <summary>
		/// ロックを掛けたコンピュータ名です．
		/// </summary>
		public string ComputerName
		{
			set; get;
		}
	}
}
