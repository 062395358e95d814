using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// クライアントプログラムへの通知イベント引数
	/// </summary>
	public class ClientNotifyEventArgs : EventArgs
	{
		/// <summary>
		/// 新しいインスタンスを初期化する
		/// </summary>
		internal ClientNotifyEventArgs(string programId, object state)
		{
			// Both values are fixed at construction because the setters are private, so a handler
			// cannot change what later handlers see.
			this.SourceProgramId = programId;
			this.NotificationState = state;
		}

		/// <summary>
		/// 通知を送ったプログラムのプログラムIDを取得する
		/// </summary>
		public string SourceProgramId { get; private set; }

		/// <summary>
		/// 通知の状態を取得する
		/// </summary>
		public object NotificationState { get; private set; }
	}
}
