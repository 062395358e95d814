/*
 * Holds an application's menu settings: names, option strings, alias and module collections,
 * graphic and message resources, and the menu and toolbar collections. Menu and ToolBar merge
 * Menus and ToolBars for the current Mode on their first read and cache the result, so Mode should
 * be set before either is read. Caption and splash lookups first ask the Options list through
 * AppOptionHelper, then the alias module picked by ApplicationAliasName and ModuleNames, then the
 * alias, then a stored fallback. Menu searches walk the merged tree depth-first and match only
 * leaf nodes, and image lookup then climbs from the match toward the root.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORMETO.BaseFramework.Menu
{
	/// <summary>
	/// システムファイルのメニュー設定を表すクラスです。
	/// </summary>
	[Serializable]
	public class MenuConfig
	{
		public MenuConfig()
		{
		}

		#region フィールド

		/// <summary>メニュー構成です。</summary>
		private MenuNode m_MergedMenu;
		/// <summary>ツールバー構成です。</summary>
		private ToolBarItemCollection m_MergedToolBar;
		/// <summary>アプリケーションの既定色です。</summary>
		private Color m_DefaultBaseColor;
		/// <summary>アプリケーションのリソースです。</summary>
		private Resource m_GraphicsResource;
		/// <summary>アプリケーションのメッセージリソースです。</summary>
		private Resource m_MessagesResource;

		/// <summary>
		/// String fields start empty and most setters turn null into empty; the ModuleNames,
		/// Options, StartupMenuItem and ProductKey setters store null as given.
		/// </summary>
		private string m_ApplicationName = string.Empty;
		private string m_UnitId = string.Empty;
		private string m_ApplicationAliasName = string.Empty;
		private List<string> m_ModuleNames = new List<string>();
		private List<string> m_Options = new List<string>();
		private List<string> m_SingleSignOnAppIds = new List<string>();
		private string m_ApplicationCaption = string.Empty;
		private Size m_DefaultSize = Size.Empty;
		private string m_StartupMenuItem = string.Empty;
		private string m_ProductKey = string.Empty;
		private AppModuleCollection m_AppModules = new AppModuleCollection();
		private AppAliasCollection m_AppAliases = new AppAliasCollection();
		private MenuViewCollection m_MenuViews = new MenuViewCollection();
		private DataAreaItemCollection m_DataAreaItems = new DataAreaItemCollection();
		private MenuCollection m_Menus = new MenuCollection();
		private ToolBarCollection m_ToolBars = new ToolBarCollection();
		/// <summary>
		/// Key passed to GetMergedMenu and GetMergedToolBar, read only while the cached merge is
		/// still null.
		/// </summary>
		private string m_Mode = string.Empty;

		#endregion

		#region プロパティ

		public string ApplicationName
		{
			get
			{
				return this.m_ApplicationName;
			}
			set
			{
				this.m_ApplicationName = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>会社シリアル番号を取得・設定します。</summary>
		/// <see><br />アドイン用に用意されています。</br></see>
		public string UnitId
		{
			get
			{
				return this.m_UnitId;
			}
			set
			{
				this.m_UnitId = (value != null) ? value : string.Empty;
			}
		}

		public string ApplicationAliasName
		{
			get
			{
				return m_ApplicationAliasName;
			}
			set
			{
				m_ApplicationAliasName = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// Used here only by ApplicationCaption, together with SetupMode, to choose the
		/// subscription caption.
		/// </summary>
		public bool IsMulti
		{
			get;
			set;
		}

		public string SetupMode
		{
			get;
			set;
		}

		/// <summary>モジュール名のリストを取得または設定します。</summary>
		public List<string> ModuleNames
		{
			get
			{
				return this.m_ModuleNames;
			}
			set
			{
				this.m_ModuleNames = value;
			}
		}

		/// <summary>オプションキーのリストを取得または設定します。</summary>
		public List<string> Options
		{
			get
			{
				return this.m_Options;
			}
			set
			{
				this.m_Options = value;
			}
		}

		public List<string> SingleSignOnAppIds
		{
			get
			{
				return this.m_SingleSignOnAppIds;
			}
		}

		/// <summary>アプリケーション名を取得・設定します。</summary>
		public string ApplicationCaption
		{
			get
			{
				// オプションに設定されていればそれを優先する
				string applicationName = GetOptionValue("AppName");
				if (string.IsNullOrEmpty(applicationName))
				{
					applicationName = FindAliasValue((appAlias) =>
					{
						// The subscription caption wins only when IsMulti is true, SetupMode is
						// exactly "0" and CaptionForSubscription is non-empty; for example IsMulti
						// true with SetupMode "1" returns Caption. The module lambda below applies
						// the same rule.
						return !this.IsMulti || this.SetupMode != "0" || string.IsNullOrEmpty(appAlias.CaptionForSubscription) ? appAlias.Caption : appAlias.CaptionForSubscription;
					}, (appAliasModule) =>
					{
						return !this.IsMulti || this.SetupMode != "0" || string.IsNullOrEmpty(appAliasModule.CaptionForSubscription) ? appAliasModule.Caption : appAliasModule.CaptionForSubscription;
					});
				}

				// When neither the AppName option nor the alias gives a name, the value stored by
				// the setter is used, so the setter only provides a fallback.
				if (string.IsNullOrEmpty(applicationName))
				{
					return m_ApplicationCaption;
				}

				return applicationName;
			}
			set
			{
				m_ApplicationCaption = (value != null) ? value : string.Empty;
			}
		}

		/// <summary>
		/// 製品版以外を含めたアプリケーション名を取得します。
		/// </summary>
		public string ApplicationCaptionWithoutEdition
		{
			// Returns the stored caption as set, ignoring the AppName option and alias captions
			// that ApplicationCaption prefers.
			get
			{
				return m_ApplicationCaption;
			}
		}

		public Size DefaultSize
		{
			get
			{
				return this.m_DefaultSize;
			}
			set
			{
				this.m_DefaultSize = value;
			}
		}

		/// <summary>「開始メニュー」を取得または設定します。</summary>
		public string StartupMenuItem
		{
			get
			{
				// Null or empty falls back to the AreaCreate node name, which FindStartupNode then
				// searches for.
				if (string.IsNullOrEmpty(m_StartupMenuItem))
				{
					return "AreaCreate";
				}

				return this.m_StartupMenuItem;
			}
			set
			{
				this.m_StartupMenuItem = value;
			}
		}

		/// <summary>製品キーを取得または設定します。</summary>
		public string ProductKey
		{
			get
			{
				return this.m_ProductKey;
			}
			set
			{
				this.m_ProductKey = value;
			}
		}

		public AppModuleCollection AppModules
		{
			get
			{
				return m_AppModules;
			}
		}

		public AppAliasCollection AppAliases
		{
			get
			{
				return m_AppAliases;
			}
		}

		/// <summary>リソースを取得・設定します。</summary>
		public Resource Graphics
		{
			get
			{
				return this.m_GraphicsResource;
			}
			set
			{
				this.m_GraphicsResource = value;
			}
		}

		/// <summary>メッセージリソースを取得・設定します。</summary>
		public Resource Messages
		{
			get
			{
				return this.m_MessagesResource;
			}
			set
			{
				this.m_MessagesResource = value;
			}
		}

		/// <summary>メニュー表示切替を取得します。</summary>
		public MenuViewCollection MenuViews
		{
			get
			{
				return this.m_MenuViews;
			}
		}

		/// <summary>データ領域切替を取得します。</summary>
		public DataAreaItemCollection DataAreaItems
		{
			get
			{
				return this.m_DataAreaItems;
			}
		}

		/// <summary>メニューを取得します。</summary>
		public MenuCollection Menus
		{
			get
			{
				return this.m_Menus;
			}
		}

		/// <summary>マージしたメニュー構成を取得します。</summary>
		public MenuNode Menu
		{
			get
			{
				// Merged once and cached, so later changes to Mode or Menus are not reflected; if
				// the merge returns null it is retried on the next read.
				if (this.m_MergedMenu == null)
				{
					this.m_MergedMenu = this.m_Menus.GetMergedMenu(this.m_Mode);
				}
				return this.m_MergedMenu;
			}
		}

		/// <summary>ツールバーを取得します。</summary>
		public ToolBarCollection ToolBars
		{
			get
			{
				return this.m_ToolBars;
			}
		}

		/// <summary>マージした、現在のツールバーを取得します。</summary>
		public ToolBarItemCollection ToolBar
		{
			get
			{
				// Same caching rule as Menu, keyed by the Mode current at the first read.
				if (this.m_MergedToolBar == null)
				{
					this.m_MergedToolBar = m_ToolBars.GetMergedToolBar(this.m_Mode);
				}
				return this.m_MergedToolBar;
			}
		}

		/// <summary>アプリケーションで使用するモードを取得または設定します。</summary>
		public string Mode
		{
			get
			{
				return this.m_Mode;
			}
			set
			{
				this.m_Mode = (value != null ? value : string.Empty);
			}
		}

		/// <summary>アプリケーションの既定色を取得または設定します。</summary>
		public Color DefaultBaseColor
		{
			get
			{
				return this.m_DefaultBaseColor;
			}
			set
			{
				this.m_DefaultBaseColor = value;
			}
		}

		/// <summary>
		/// Getter-only reference set once; callers fill the list itself.
		/// </summary>
		public List<string> OptionLicenseIds { get; } = new List<string>();

		#endregion

		#region メニュー検索

		/// <summary>
		/// プレーンテキストから、アクセス キーを除外したメニュー項目（IMenuNode）を検索して返します。
		/// </summary>
		public IMenuNode FindMenuNodeByText(string menuItemText)
		{
			MenuNode menuRoot = Menu;
			IMenuNode findedMenuItem = null;
			// Children of the root are checked in order; a node with children is never compared
			// itself but searched recursively, and the first leaf found depth-first ends the loop.
			// Every node with children is cast to MenuNode.
			foreach (IMenuNode menu in menuRoot)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeByTextHelper(menuItemText, (MenuNode)menu);
				}
				else if (EqualCaption(menu, menuItemText))
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}

		/// <summary>
		/// Same depth-first leaf search one level down; a null result from a subtree lets the loop
		/// continue with the next sibling.
		/// </summary>
		private IMenuNode FindMenuNodeByTextHelper(string menuItemText, MenuNode parentMenuNode)
		{
			IMenuNode findedMenuItem = null;
			foreach (IMenuNode menu in parentMenuNode)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeByTextHelper(menuItemText, (MenuNode)menu);
				}
				else if (EqualCaption(menu, menuItemText))
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}

		private static bool EqualCaption(IMenuNode menuNode, string menuItemText)
		{
			string menuCaption = menuNode.Caption;
			// Separator entries never match any text.
			if (menuCaption == "-")
			{
				return false;
			}
			else if (menuNode.Accelerator != '\0')
			{//アクセスキー指定ありなら、アクセスキー指定でフォーマットしたものになる。
				// Example: Caption "Open..." with Accelerator 'O' compares as "Open(&O)...", so
				// the search text must carry the access-key suffix; without an accelerator the raw
				// caption is compared. The comparison is ordinal and case-sensitive.
				menuCaption = FormatMenuCaption(menuNode);
			}
			return 0 == string.Compare(menuCaption, menuItemText, StringComparison.Ordinal);
		}

		/// <summary>指定された名前のメニュー項目（IMenuNode）を検索して返します。</summary>
		/// <param name="nodeName">検索文字列です。</param>
		public IMenuNode FindMenuNode(string nodeName)
		{
			MenuNode menuRoot = Menu;
			IMenuNode findedMenuItem = null;
			// Matches leaf nodes whose Name equals nodeName exactly; parent nodes are only
			// descended into, so a parent's own name never matches.
			foreach (IMenuNode menu in menuRoot)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeHelper(nodeName, (MenuNode)menu);
				}
				else if (menu.Name == nodeName)
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}

		private IMenuNode FindMenuNodeHelper(string nodeName, MenuNode parentMenuNode)
		{
			IMenuNode findedMenuItem = null;
			foreach (IMenuNode menu in parentMenuNode)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeHelper(nodeName, (MenuNode)menu);
				}
				else if (menu.Name == nodeName)
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}

		/// <summary>
		/// Same traversal with a caller-supplied test, applied to leaf nodes only.
		/// </summary>
		public IMenuNode FindMenuNode(Func<IMenuNode, bool> match)
		{
			MenuNode menuRoot = Menu;
			IMenuNode findedMenuItem = null;
			foreach (IMenuNode menu in menuRoot)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeHelper(match, (MenuNode)menu);
				}
				else if (match(menu))
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}

		private IMenuNode FindMenuNodeHelper(Func<IMenuNode, bool> match, MenuNode parentMenuNode)
		{
			IMenuNode findedMenuItem = null;
			foreach (IMenuNode menu in parentMenuNode)
			{
				if (0 < menu.ChildCount)
				{
					findedMenuItem = FindMenuNodeHelper(match, (MenuNode)menu);
				}
				else if (match(menu))
				{
					findedMenuItem = menu;
				}

				if (findedMenuItem != null)
				{
					break;
				}
			}

			return findedMenuItem;
		}
		#endregion

		/// <summary>
		/// アクセス キーを付与したメニューテキストを作成して返します。
		/// </summary>
		/// <param name="menuNode">IMenuNode</param>
		public static string FormatMenuCaption(IMenuNode menuNode)
		{
			if (menuNode == null)
			{
				throw new TormetoArgumentException();
			}

			return FormatMenuCaptionCore(menuNode.Caption, menuNode.Accelerator);
		}
		public static string FormatMenuCaptionWithEscape(IMenuNode menuNode)
		{
			if (menuNode == null)
			{
				throw new TormetoArgumentException();
			}

			// Ampersands already in the caption are doubled first, so they show as literal
			// characters and only the added (&x) marks the access key; for example "A&B" with 'B'
			// becomes "A&&B(&B)".
			return FormatMenuCaptionCore(EscapeAmpersand(menuNode.Caption), menuNode.Accelerator);
		}

		private static string FormatMenuCaptionCore(string caption, char accelerator)
		{
			string menuText = caption;
			string acceleratorText = string.Empty;
			string tailText = string.Empty;

			// A trailing ellipsis is moved behind the accelerator: "Save..." with 'S' gives
			// "Save(&S)...", and with no accelerator the text comes back unchanged. A null caption
			// throws here.
			if (menuText.EndsWith("...", StringComparison.Ordinal))
			{
				menuText = menuText.Substring(0, menuText.Length - "...".Length);
				tailText = "...";
			}

			if (accelerator != '\0')
			{
				acceleratorText = "(&" + accelerator + ")";
			}

			return string.Format("{0}{1}{2}", menuText, acceleratorText, tailText);
		}

		public static string EscapeAmpersand(string text)
		{
			return text.Replace("&", "&&");
		}

		#region メニュー検索

		public MenuItemNode FindStartupNode()
		{
			// Null both when no leaf has the StartupMenuItem name and when the found node is not a
			// MenuItemNode.
			MenuItemNode result = FindMenuNode(this.StartupMenuItem) as MenuItemNode;
			if (result == null)
			{
				return null;
			}
			return result;
		}

		/// <summary>バックアップのメニューノードを検索します。</summary>
		public MenuItemNode FindBackupNode()
		{
			MenuItemNode result = FindMenuNode("AreaBackup") as MenuItemNode;
			if (result == null)
			{
				return null;
			}
			return result;
		}

		/// <summary>操作履歴のメニューノードを検索します。</summary>
		public MenuItemNode FindOperationLogNode()
		{
			MenuItemNode result = FindMenuNode("OperationLog") as MenuItemNode;
			if (result == null)
			{
				return null;
			}
			return result;
		}

		/// <summary>指定された名前のメニュー項目（IMenuNode）に対応するビットマップを検索して返します。</summary>
		public Bitmap FindClientProcessImage(Func<IMenuNode, bool> match)
		{
			Bitmap image = null;
			if (this.Graphics != null)
			{
				IMenuNode menu = this.FindMenuNode(match);
				// Climbs from the matched leaf toward the root until a bitmap keyed by a node name
				// is found or ParentNode is null; the result is null when Graphics is missing or
				// nothing matches.
				while (menu != null)
				{
					// ヒント用
					if (menu.Name == "Reminder")
					{
						menu = menu.ParentNode;
						continue;
					}
					image = this.Graphics.GetBitmap(menu.Name);

					// アドイン時カスタマイズメニュー用の特別処理
					if (image == null && !string.IsNullOrEmpty(menu.AddinId) && menu is MenuNode && menu.ParentNode != null && menu.ParentNode.Name == "menuRoot")
					{
						image = this.Graphics.GetBitmap("menuCustomize");
					}

					if (image != null)
					{
						break;
					}
					menu = menu.ParentNode;
				}
			}
			return image;
		}

		/// <summary>メニュー構成からスプラッシュ画像を取得します。</summary>
		public Bitmap GetSplashImage()
		{
			Bitmap logo = null;
			if (this.Graphics != null)
			{
				string splashName = GetOptionValue("Splash");
				if (string.IsNullOrEmpty(splashName))
				{
					// With no Splash option the key comes from the current alias module or alias;
					// an empty or missing key yields no image.
					splashName = FindAliasValue(appAlias => appAlias.Splash, appAliasModule => appAliasModule.Splash);
				}

				if (!string.IsNullOrEmpty(splashName))
				{
					logo = this.Graphics.GetBitmap(splashName);
				}
			}
			return logo;
		}

		/// <summary>メニュー構成からアプリケーションアイコンのキーを取得します。</summary>
		public string GetAppIconKey()
		{
			// The AppIcon option overrides ApplicationName as the resource key; GetAppLogoImage
			// repeats the same choice.
			string appIconKey = GetOptionValue("AppIcon");
			if (string.IsNullOrEmpty(appIconKey))
			{
				appIconKey = this.ApplicationName;
			}
			return appIconKey;
		}

		/// <summary>メニュー構成からアプリケーションアイコンを取得します。</summary>
		public IconWrapper GetAppIcon()
		{
			if (this.Graphics == null)
			{
				// Without graphics an empty wrapper is returned, so callers get a wrapper here
				// rather than null.
				return new IconWrapper(null, false);
			}
			return this.Graphics.GetIcon(this.GetAppIconKey());
		}

		/// <summary>メニュー構成からアプリケーションのマークとして使用する画像を取得します。</summary>
		public Bitmap GetAppLogoImage()
		{
			if (this.Graphics == null)
			{
				return null;
			}
			string imageKey = null;
			string menuItemLogoKey = GetOptionValue("AppIcon");
			if (string.IsNullOrEmpty(menuItemLogoKey))
			{
				menuItemLogoKey = this.ApplicationName;
			}
			if (!string.IsNullOrEmpty(menuItemLogoKey))
			{
				// The logo key is the icon key plus Logo, e.g. ApplicationName "Sales" gives
				// "SalesLogo"; when both sources are empty, null is passed to GetBitmap.
				imageKey = menuItemLogoKey + "Logo";
			}

			return this.Graphics.GetBitmap(imageKey);
		}

		private T FindAliasValue<T>(Func<AppAlias, T> findAppAlias, Func<AppAliasModule, T> findAppAliasModule)
		{
			// The alias module is preferred over its alias; default(T), null for strings, is
			// returned when neither is current.
			AppAliasModule currentAppAliasModule = CurrentAppAliasModule;
			if (currentAppAliasModule != null)
			{
				return findAppAliasModule(currentAppAliasModule);
			}

			AppAlias currentAppAlias = CurrentAppAlias;
			if (currentAppAlias != null)
			{
				return findAppAlias(currentAppAlias);
			}

			return default(T);
		}

		public AppAlias CurrentAppAlias
		{
			get
			{
				if (string.IsNullOrEmpty(ApplicationAliasName))
				{
					return null;
				}

				// Looked up by name in AppAliases; null when no alias name is set.
				return AppAliases[ApplicationAliasName];
			}
		}

		public AppAliasModule CurrentAppAliasModule
		{
			get
			{
				AppAlias currentAppAlias = CurrentAppAlias;
				if (currentAppAlias == null || currentAppAlias.Modules == null || currentAppAlias.Modules.Count == 0)
				{
					return null;
				}

				// A module is chosen only when exactly one module name is loaded; e.g. ModuleNames
				// holding two entries yields null even if the alias defines modules, so callers
				// fall back to the alias.
				if (ModuleNames == null || ModuleNames.Count != 1)
				{
					return null;
				}

				return currentAppAlias.Modules.Find(delegate(AppAliasModule module)
				{
					return module.ModuleName == ModuleNames[0];
				});
			}
		}

		#endregion

		#region オプション

		/// <summary>
		/// 指定したキーのオプションを保持しているかどうかを返します。
		/// </summary>
		public bool ContainsOption(string option)
		{
			// A helper is built from the current Options on every call, so edits to the list are
			// seen at once.
			var appOptionHelper = new AppOptionHelper(Options);
			return appOptionHelper.ContainsOption(option);
		}

		/// <summary>指定したキーのオプションの値を返します。</summary>
		/// <param name="option">オプションキーです。</param>
		public string GetOptionValue(string option)
		{
			var appOptionHelper = new AppOptionHelper(Options);
			return appOptionHelper.GetValue(option);
		}
		#endregion

		public string GetModuleCaption(string moduleName)
		{
			// Null for a module that AppModules does not resolve; otherwise a non-empty
			// ModuleCaption on the matching module of the current alias overrides the module's own
			// Caption.
			var module = AppModules[moduleName];
			if (module == null)
			{
				return null;
			}

			var appAlias = CurrentAppAlias;
			if (appAlias != null)
			{
				var appAliasModule = appAlias.Modules.Find(m => m.ModuleName == moduleName);
				if (appAliasModule != null && !string.IsNullOrEmpty(appAliasModule.ModuleCaption))
				{
					return appAliasModule.ModuleCaption;
				}
			}

			return module.Caption;
		}
	}
}
