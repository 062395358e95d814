/*
 * Holds one immutable link of an invocation chain: the program ID, a GUID that ties execution logs
 * together, the argument object, and the caller's own link. Following SourceClient walks back
 * toward the first invocation, where it is null.
 */
namespace TORMETO.BaseFramework
{
	using System;
	using TORMETO.BaseFramework.Menu;

	/// <summary>
	/// 起動チェーン情報を保持します。
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("ProgramId={ProgramId}, Guid={Guid}, State={State}, SourceClient={SourceClient}")]
	[Serializable]
	public class ClientInvocationChain
	{
		/// <summary>
		/// プログラムの実行に使用する ID。
		/// </summary>
		public string ProgramId { get; }

		/// <summary>
		/// 実行ログを紐づける時に使用する ID。
		/// </summary>
		public Guid Guid { get; }

		/// <summary>
		/// プログラムの実行に使用する引数。
		/// </summary>
		public object State { get; }

		/// <summary>
		/// 呼び出し元の起動チェーン情報。
		/// </summary>
		public ClientInvocationChain SourceClient { get; }

		internal ClientInvocationChain(string programId, Guid guid, object state, ClientInvocationChain sourceClient = null)
		{
			// An empty ID is rejected the same way as null, both with ArgumentNullException.
			if (string.IsNullOrEmpty(programId))
				throw new ArgumentNullException(nameof(programId));

			ProgramId = programId;
			Guid = guid;
			State = state;
			SourceClient = sourceClient;
		}
	}
}
