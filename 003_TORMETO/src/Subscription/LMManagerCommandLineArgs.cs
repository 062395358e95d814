/*
 * Holds the launch parameters for the registration tool and turns them into a command line; only
 * Setup mode can be turned into one.
 */
using System;
using System.Linq;

namespace TORMETO.Subscription
{
	/// <summary>
	/// サブスクリプション購入者登録アプリケーション起動時に指定するコマンドパラメータを定義しているクラス。
	/// </summary>
	public class LMManagerCommandLineArgs
	{
		public LMManagerMode Mode { get; set; }

		public string AppId { get; set; }

		public string[] AppAliases { get; set; }

		public bool ModuleRequired { get; set; }

		public LMManagerInstallation Installation { get; set; }

		public int ProcessId { get; set; }

		public override string ToString()
		{
			if (this.Mode == LMManagerMode.Setup)
			{
				// AppAliases is joined with commas, so a null array throws here; aliases {"A","B"}
				// give -AppAlias:A,B.
				var parameter = string.Format("-Setup -AppId:{0} -AppAlias:{1} -Installation:{2} -ProcessId:{3}", this.AppId, string.Join(",", this.AppAliases), this.Installation, this.ProcessId);

				if (this.ModuleRequired)
				{
					parameter += " -ModuleRequired";
				}

				return parameter;
			}
			else
			{
				throw new InvalidOperationException();
			}
		}
	}
}
