/*
 * Reads the menu definition XML, whose root must be TormetoApp, into a MenuConfig. It reads the
 * application attributes, the AppModule list, each AppAlias with its AppAliasModule children, and
 * the Organization element. An instance reads the file given at construction. The static
 * GetOrganization instead finds the file from the running application's AppId and the script
 * directory, and reads only the Organization. Both paths check the file through LoadRoot and share
 * ReadOrganization. A missing attribute comes through as null, except the top-level productKey.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// メニュー定義ファイル (&lt;Script&gt;\&lt;AppId&gt;\TORMETO.Menu.config) を読み取ります。
    /// </summary>
    /// <remarks>
    /// 読み取る形式:
    /// <code>
    /// &lt;TormetoApp name="..." caption="..." unitId="..." productKey="..." startup="..."&gt;
    ///   &lt;AppModuleList&gt;&lt;AppModule name="..." caption="..." productKey="..."/&gt;&lt;/AppModuleList&gt;
    ///   &lt;AppAliasList&gt;
    ///     &lt;AppAlias name="..." caption="..." caption_subscription="..." splash="..." filterBase="..."&gt;
    ///       &lt;AppAliasModule module="..." moduleCaption="..." caption="..." caption_subscription="..." splash="..."/&gt;
    ///     &lt;/AppAlias&gt;
    ///   &lt;/AppAliasList&gt;
    ///   &lt;Organization type="Company" caption="..."/&gt;
    /// &lt;/TormetoApp&gt;
    /// </code>
    /// </remarks>
    public class MenuConfigReader
    {
        /// <summary>メニュー定義ファイルの名前</summary>
        public const string MenuConfigFileName = "TORMETO.Menu.config";

        private readonly string m_Path;

        public MenuConfigReader(string path)
        {
            this.m_Path = path;
        }

        /// <summary>
        /// アプリケーションの情報 (名前・表題・モジュール・エディション) を読み取ります。
        /// </summary>
        public MenuConfig LoadApplicationInfo()
        {
            // LoadRoot throws TormetoException if the file is absent or the root is not
            // TormetoApp. The file is read again on every call.
            XElement root = LoadRoot(this.m_Path);
            MenuConfig config = new MenuConfig();
            config.ApplicationName = (string)root.Attribute("name");
            config.ApplicationCaption = (string)root.Attribute("caption");
            config.UnitId = (string)root.Attribute("unitId");
            // The explicit string cast of an XAttribute yields null for a missing attribute. Only
            // productKey is replaced here with an empty string.
            config.ProductKey = (string)root.Attribute("productKey") ?? string.Empty;
            config.StartupMenuItem = (string)root.Attribute("startup");

            // Elements on a sequence yields nothing when AppModuleList is absent, so a missing
            // list gives no modules rather than an error. Modules are added in document order.
            foreach (XElement module in root.Elements("AppModuleList").Elements("AppModule"))
            {
                config.AppModules.Add(new AppModule
                {
                    Name = (string)module.Attribute("name"),
                    Caption = (string)module.Attribute("caption"),
                    ProductKey = (string)module.Attribute("productKey"),
                });
            }

            foreach (XElement alias in root.Elements("AppAliasList").Elements("AppAlias"))
            {
                AppAlias appAlias = new AppAlias((string)alias.Attribute("name"))
                {
                    Caption = (string)alias.Attribute("caption"),
                    CaptionForSubscription = (string)alias.Attribute("caption_subscription"),
                    Splash = (string)alias.Attribute("splash"),
                    FilterBase = (string)alias.Attribute("filterBase"),
                };
                // Only the direct AppAliasModule children of this AppAlias are read.
                foreach (XElement module in alias.Elements("AppAliasModule"))
                {
                    appAlias.Modules.Add(new AppAliasModule((string)module.Attribute("module"))
                    {
                        ModuleCaption = (string)module.Attribute("moduleCaption"),
                        Caption = (string)module.Attribute("caption"),
                        CaptionForSubscription = (string)module.Attribute("caption_subscription"),
                        Splash = (string)module.Attribute("splash"),
                    });
                }
                config.AppAliases.Add(appAlias);
            }

            config.DataAreaItems.Organization = ReadOrganization(root);
            return config;
        }

        /// <summary>
        /// 実行中のアプリケーション (TORMETO.Application.config の AppId) のメニュー定義から組織の情報を読み取ります。
        /// </summary>
        /// <exception cref="TormetoException">メニュー定義ファイルが見つからない場合</exception>
        public static Organization GetOrganization()
        {
            string appId;
            using (ApplicationConfigReader reader = ApplicationConfigReader.FromClient())
            {
                appId = reader.AppId;
            }
            string scriptDirectory = Tool.FindScriptDirectory();
            // If either value is empty, the path cannot be built, so this throws before touching
            // the file system.
            if (string.IsNullOrEmpty(scriptDirectory) || string.IsNullOrEmpty(appId))
            {
                throw new TormetoException("メニュー定義ファイルが見つかりません。");
            }
            // The path is the script directory, then the AppId folder, then TORMETO.Menu.config.
            return ReadOrganization(LoadRoot(Path.Combine(scriptDirectory, appId, MenuConfigFileName)));
        }

        private static Organization ReadOrganization(XElement root)
        {
            Organization organization = new Organization();
            XElement element = root.Element("Organization");
            // Without an Organization element, the default Organization is returned unchanged.
            if (element != null)
            {
                OrganizationType type;
                // Enum.TryParse is case-sensitive here. It also returns false for a missing
                // attribute (null), and in that case Type keeps its default.
                if (Enum.TryParse((string)element.Attribute("type"), out type))
                {
                    organization.Type = type;
                }
                organization.Caption = (string)element.Attribute("caption");
            }
            return organization;
        }

        private static XElement LoadRoot(string path)
        {
            if (!File.Exists(path))
            {
                throw new TormetoException(string.Format("メニュー定義ファイル '{0}' が見つかりません。", path));
            }
            XElement root = XDocument.Load(path).Root;
            // The name is compared as an XName with no namespace, so a root element in an XML
            // namespace is also rejected.
            if (root == null || root.Name != "TormetoApp")
            {
                throw new TormetoException(string.Format("メニュー定義ファイル '{0}' の形式が正しくありません。", path));
            }
            return root;
        }
    }
}
