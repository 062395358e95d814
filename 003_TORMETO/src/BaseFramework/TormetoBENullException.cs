namespace TORMETO.BaseFramework
{
    using System;

	/// <summary>
	/// null の場合に返す例外クラスです。
	/// </summary>
	[Serializable]
    [System.Diagnostics.DebuggerStepThrough()]
	public class TormetoBENullException : TormetoBEException
	{
		/// <summary>
		/// Adds nothing to TormetoBEException; target, message and tag pass through unchanged.
		/// </summary>
		public TormetoBENullException(string target, string message, object tag)
			: base(target, message, tag)
		{
		}
	}
}
