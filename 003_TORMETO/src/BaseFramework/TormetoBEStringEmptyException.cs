namespace TORMETO.BaseFramework
{
    using System;

	/// <summary>
	/// 文字が空（String.Empty）の場合に返す例外クラスです。
	/// </summary>
	[Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
	public class TormetoBEStringEmptyException : TormetoBEException
	{
		/// <summary>
		/// Adds nothing to TormetoBEException; target, message and tag pass through unchanged.
		/// </summary>
		public TormetoBEStringEmptyException(string target, string message, object tag)
			: base(target, message, tag)
		{
		}
	}
}
