using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// プログラム情報を定義するビジネスエンティティクラスです。
	/// </summary>
	public class BEProgram : BusinessEntityBase
	{
        /// <summary>
        /// プログラムIDに設定できる文字数
        /// </summary>
        public const int ProgramIdLength = 10;

		/// <summary>
		/// プログラム名に設定できる文字数
		/// </summary>
		public const int ProgramNameLength = 128;

        /// <summary>
        /// Program情報の空インスタンス
        /// </summary>
        /// <returns>BEProgramクラス</returns>
        public static BEProgram Null { get; } = new BEProgram();

        #region パブリックプロパティ
        /// <summary>
        /// アプリケーションIDを取得／設定する
        /// </summary>
        public string AppId{ get; set; }

		/// <summary>
		/// プログラムID（10桁）を取得／設定する
		/// </summary>
		public string ProgramId{ get; set; }

		/// <summary>
		/// プログラム名を取得／設定する。
		/// </summary>
		public string ProgramName{ get; set; }

		/// <summary>
		/// プログラムの対象種別を取得／設定する。
		/// </summary>
		public ProgramTargetType TargetType{ get; set; }

		/// <summary>
		/// モジュールを取得／設定する。
		/// </summary>
		public string Module{ get; set; }

		/// <summary>
		/// オプション情報を取得／設定する
		/// </summary>
        public string OptionLicenseId { get; set; }
		#endregion

		#region パブリックメソッド

		/// <summary>
		/// 同じモジュールを利用しているか評価する
		/// </summary>
		/// <param name="beProgram">比較対象のプログラム情報オブジェクト</param>
		/// <returns>モジュールが異なる場合：FALSE<br/>
		/// モジュールが同じ場合：TRUE</returns>
		public bool IsSameModule( BEProgram beProgram )
		{
			// A null argument throws, whereas an empty Module simply gives false.
			if ( beProgram == null )
			{
				throw new ArgumentNullException( "beProgram" );
			}

			// Two programs that both have an empty module are never treated as sharing a module.
			if ( String.IsNullOrEmpty( this.Module ) || String.IsNullOrEmpty( beProgram.Module ) )
			{
				return false;
			}

			// Matching modules under different AppIds do not count as the same.
			return this.AppId == beProgram.AppId && this.Module == beProgram.Module;
		}

		/// <summary>
		/// 同じオプション情報を利用しているか評価する
		/// </summary>
		/// <param name="beProgram">比較対象のプログラム情報オブジェクト</param>
		/// <returns>オプション情報が異なる場合：FALSE<br/>
		/// オプション情報が同じ場合：TRUE</returns>
		public bool IsSameOption( BEProgram beProgram )
		{
			if ( beProgram == null )
			{
				throw new ArgumentNullException( "beProgram" );
			}

            // An empty option ID never matches, even against another empty one.
            if ( String.IsNullOrEmpty( this.OptionLicenseId ) || String.IsNullOrEmpty( beProgram.OptionLicenseId ) )
			{
				return false;
			}

            return this.AppId == beProgram.AppId && this.OptionLicenseId == beProgram.OptionLicenseId;
		}
		#endregion
	}
}
