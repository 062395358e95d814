/*
 * Reads a multi-edition options XML file and returns the option names enabled for the product,
 * looked up by the product's AppAlias and SetupMode; if the file is missing, the result is an
 * empty list.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.Subscription
{
	/// <summary>
	/// マルチエディション版の動作オプション設定ファイル（TORMETO.AppId.Multi.options）に対して、
	/// アプリケーションエイリアスとセットアップモードで対象製品を指定して、使用できる動作オプションをList&lt;string&gt;の形式で戻す。
	/// </summary>
	public static class AppOptionsFile
	{
		public static List<string> GetAppOptions(string filePath, ActivationProduct currentProduct)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException("filePath");
			}

			if (filePath.EndsWith(".Multi.options") == false)
			{
				throw new InvalidOperationException("マルチエディション版の動作オプション設定ファイル（TORMETO.AppId.Multi.options）を指定する必要があります。");
			}

			if (currentProduct == null)
			{
				throw new ArgumentNullException("currentProduct");
			}

			// ファイルが存在しない場合は終了
			if (File.Exists(filePath) == false)
			{
				return new List<string>();	
			}

			var doc = XDocument.Load(filePath);
			var xpaths = new string[]
			{
				"/AppOptions/AppOption[@AppAlias='" + currentProduct.AppAlias + "'][@SetupMode='" + currentProduct.SetupMode + "']",
				"/AppOptions/AppOption[@AppAlias='" + currentProduct.AppAlias + "']"
			};
			// Both queries always run and their results merge. XPathSelectElement takes only the
			// first match in document order, so the alias-only query may pick the same element as
			// the first. Values "a,b" and "b,,c" give [a, b, c].
			return xpaths.Select(xpath => doc.XPathSelectElement(xpath)?.Value).Where(x => string.IsNullOrEmpty(x) == false).Select(x => x.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).SelectMany(x => x).Distinct().ToList();
		}
	}
}
