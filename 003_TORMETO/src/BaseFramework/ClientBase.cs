/*
 * Serves as the common base form for client module windows. It handles F1 help, status-bar
 * messages, keeping form size through font changes, the close button, and a "starting up" state. A
 * shared client context is copied from a `ClientBase` owner when `Show`/`ShowDialog` are called.
 * For help, F1 goes through `PerformHelp`/`OnHelp` to `FindHelpFile` and `MakeTopicPath`; their
 * results, the help file and the menu config, are cached in static fields shared by every form.
 * Controls added to the form get Enter/Leave handlers that write to the first `StatusStrip` label.
 * `SetBoundsCore`, `ScaleControl` and `BottomControl` record the sizes and margins that
 * `OnFontChanged` and `AdjustSizeMargin` use to restore the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Security;

using TORMETO.BaseFramework.PInvoke;
using TORMETO.Logging;
using TORMETO.BaseFramework.Menu;
using TORMETO.BaseFramework.Properties;
using System.IO;



namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 各クライアントモジュールフォームのベースクラスです。
    /// UIの統一をサポートします。
    /// </summary>
    public class ClientBase : Form
    {
        /// <summary>
        /// Context shared between related forms; `SetContext` fills it at most once, so a form
        /// keeps the first context it receives.
        /// </summary>
        internal InternalClientContext ClientContext { get; set; }

        /// <summary>
        /// Declared with `new`, so the context is copied only when the call is made through a
        /// `ClientBase`-typed reference; calling through a `Form` reference runs `Form.ShowDialog`
        /// and skips `SetContextFromOwner`.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            SetContextFromOwner(owner);
            return base.ShowDialog(owner);
        }

        public new void Show(IWin32Window owner)
        {
            SetContextFromOwner(owner);
            base.Show(owner);
        }

        public void SetContext(ClientBase clientForm)
        {
            // An existing context is never overwritten, and a null source form is ignored, so
            // repeated `Show` calls with different owners keep the first context.
            if ((ClientContext == null) && (clientForm != null))
            {
                ClientContext = clientForm.ClientContext;
            }
        }

        private void SetContextFromOwner(IWin32Window owner)
        {
            // An owner that is not a `ClientBase` (a plain `Form`, any other window, or null)
            // leaves the context unchanged.
            var client = owner as ClientBase;
            if (client != null)
            {
                SetContext(client);
            }
        }

        #region ヘルプ

        /// <summary>
        /// Leaf part of the help file name; when null or empty, `MakeTopicPath` uses `MAIN`
        /// instead.
        /// </summary>
        [Category("PCAヘルプ")]
        [Description("このフォームに対するヘルプ記事をあらわす文字列（ヘルプパスのリーフノード）です。")]
        [DefaultValue((string)null)]
        public string HelpTopic { get; set; }

        /// <summary>
        /// Default help action for F1 (see `ProcessDialogKey`) and `PerformHelp`; derived forms can
        /// override it to show a different topic or skip help.
        /// </summary>
        protected virtual void OnHelp(EventArgs e)
        {
            ShowHelpTopic();
        }

        public void PerformHelp()
        {
            OnHelp(EventArgs.Empty);
        }

        public void ShowHelp(HelpNavigator command)
        {
            ShowHelp(command, null);
        }

        /// <summary>
        /// Does nothing when no help file can be located; a null parameter becomes an empty string
        /// in `ShowHelpCore`.
        /// </summary>
        public void ShowHelp(HelpNavigator command, String parameter)
        {
            String helpFile = FindHelpFile();
            if (!String.IsNullOrEmpty(helpFile))
            {
                ShowHelpCore(helpFile, command, parameter);
            }
        }

        /// <summary>
        /// An empty `HelpTopic` is turned into null here; either value ends up as `MAIN` in the
        /// built path.
        /// </summary>
        public void ShowHelpTopic()
        {
            string topic = null;
            if (!string.IsNullOrEmpty(HelpTopic))
            {
                topic = HelpTopic;
            }
            ShowHelpTopic(topic);
        }

        /// <summary>
        /// Both a help file and a topic path are needed. The path is null when there is no context,
        /// no program ID, no menu config or no matching menu node, and then nothing is shown and no
        /// error is raised.
        /// </summary>
        public void ShowHelpTopic(string topic)
        {
            String helpFile = FindHelpFile();

            if (!String.IsNullOrEmpty(helpFile))
            {
                var path = MakeTopicPath(topic);
                if (!string.IsNullOrEmpty(path))
                {
                    ShowHelpCore(helpFile, HelpNavigator.Topic, path);
                }
            }
        }

        /// <summary>
        /// Static form of `ShowHelp` for callers without a form instance; it takes no topic path
        /// from the form, so the caller supplies the navigator command and parameter directly.
        /// </summary>
        public static void ShowHelpWindow(HelpNavigator command, string parameter)
        {
            String helpFile = FindHelpFile();
            if (!String.IsNullOrEmpty(helpFile))
            {
                ShowHelpCore(helpFile, command, parameter);
            }
        }

        /// <summary>
        /// A fresh `Control` is passed as the parent required by `Help.ShowHelp`. Every exception
        /// is swallowed, so a failed help call never reaches F1 handling or other callers.
        /// </summary>
        static void ShowHelpCore(string helpFile, HelpNavigator command, string parameter)
        {
            try
            {
                Help.ShowHelp(new Control(), helpFile, command, parameter ?? String.Empty);
            }
            catch { }
        }

        /// <summary>
        /// Only a successful lookup is cached. When the app ID is empty or the file is missing,
        /// null is returned and the next call reads the app ID and checks the disk again.
        /// </summary>
        static string FindHelpFile()
        {
            if (!String.IsNullOrEmpty(s_HelpFileCache))
            {
                return s_HelpFileCache;
            }

            var appId = GetAppId();
            if (String.IsNullOrEmpty(appId))
            {
                return null;
            }

            // アプリケーション ID から ヘルプファイル名の決定を試みる
            // 末尾の数字を取り除いた部分をヘルプファイル名に使う
            string fixedAppId = appId.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            // For example, app id "ABC12" gives "TORMETO.ABC.Help.chm". Only trailing digits are
            // removed, so "AB1C2" gives "TORMETO.AB1C.Help.chm".
            string helpFileName = String.Format("TORMETO.{0}.Help.chm", fixedAppId);

            // ベースディレクトリからヘルプファイルのフルパスを作る
            string helpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, helpFileName);

            // The name is built from the app ID alone and looked up only in the application base
            // directory; there is no other fallback location.
            if (!File.Exists(helpFile))
            {
                return null;
            }

            return (s_HelpFileCache = helpFile);
        }

        /// <summary>
        /// Finds the menu node whose `ProgramId` equals the context's program ID; with no context
        /// or an empty ID there is nothing to match, so null is returned.
        /// </summary>
        string MakeTopicPath(string topic)
        {
            if (ClientContext == null)
            {
                return null;
            }

            // プログラム ID を取得する
            var programId = ClientContext.ProgramId;
            if (string.IsNullOrEmpty(programId))
            {
                return null;
            }

            return MakeTopicPath(topic, node => (node.ProgramId == programId));
        }

        /// <summary>
        /// Builds the help path from the menu tree. Example: node `P01` under menu `Sales`
        /// (HelpPath `sales`), which sits under `menuRoot`. The stack receives `P01`, then `sales`;
        /// popping gives `/sales/P01`, then `/P01_MAIN.htm` is appended, giving
        /// `/sales/P01/P01_MAIN.htm`. A topic `EDIT` would end in `P01_EDIT.htm`.
        /// </summary>
        public static string MakeTopicPath(string topic, Func<IMenuNode, bool> match)
        {
            // A null load result is not cached, so while the menu file is missing every call tries
            // to load it again.
            if (s_MenuConfigCache == null)
            {
                s_MenuConfigCache = LoadMenuConfig();
            }

            if (s_MenuConfigCache == null)
            {
                return null;
            }

            // メニュー構成定義ファイルから IMenuNode を探す
            var self = s_MenuConfigCache.FindMenuNode(match) as MenuItemNode;
            // Only `MenuItemNode` matches count; if the first match is another node type, the `as`
            // cast yields null and no path is built.
            if (self == null)
            {
                return null;
            }

            // ヘルプパスを探す
            // programIdではなくHelpPath（旧Name）を使う
            // ルートノードの手前まで親ノードを遡る
            var stack = new Stack<String>();
            {
                var node = self.ParentNode;

                // The item's own program ID is pushed first, so it ends up last, just before the
                // file name segment.
                stack.Push(self.ProgramId);

                while (node != null)
                {
                    var menuNode = node as MenuNode;
                    // The walk stops at the first ancestor that is not a `MenuNode`, has no
                    // parent, or is named `menuRoot`, so the top-level node is never part of the
                    // path.
                    if ((menuNode != null) && (menuNode.ParentNode != null) && (menuNode.Name != "menuRoot"))
                    {
                        if (!string.IsNullOrEmpty(menuNode.HelpPath))
                        {
                            stack.Push(menuNode.HelpPath);
                        }
                        else
                        {
                            stack.Push(menuNode.Name);
                        }

                        node = menuNode.ParentNode;
                    }
                    else
                    {
                        node = null;
                    }
                }
            }

            // パスの文字列を作る
            var builder = new StringBuilder();
            // Popping reverses the push order, so the outermost menu name comes first and each
            // segment gets a leading slash.
            while (0 < stack.Count)
            {
                builder.Append("/");
                builder.Append(stack.Pop());
            }

            // 機能番号と、その末尾にくっつく固定の文字列
            builder.Append("/");
            builder.Append(self.ProgramId);
            builder.Append("_");
            builder.Append(string.IsNullOrEmpty(topic) ? "MAIN" : topic);
            builder.Append(".htm");

            return builder.ToString();
        }

        /// <summary>
        /// Looks for `TORMETO.Menu.config` in a subfolder named after the app ID under the script
        /// directory; a missing app ID, script directory or file returns null.
        /// </summary>
        static Menu.MenuConfig LoadMenuConfig()
        {
            // アプリケーション ID を取得する
            var appId = GetAppId();
            if (string.IsNullOrEmpty(appId))
            {
                return null;
            }

            // メニューファイル名を探す
            var hintPath = Tool.FindScriptDirectory();
            string menuFilePath = null;
            if (!string.IsNullOrEmpty(hintPath))
            {
                hintPath = Path.Combine(hintPath, appId);
                menuFilePath = Path.Combine(hintPath, "TORMETO.Menu.config");
            }

            // When no script directory was found, `menuFilePath` is still null, and
            // `File.Exists(null)` returns false, so this check also covers that case.
            if (!File.Exists(menuFilePath))
            {
                return null;
            }

            // メニューファイルを読む
            var reader = new global::TORMETO.BaseFramework.Menu.MenuConfigReader(menuFilePath);

            return reader.Load(string.Empty, null, "*");
        }

        #endregion

        /// <summary>
        /// Opens a new `ApplicationConfigReader` on every call and disposes it after reading
        /// `AppId`; the value is not cached here.
        /// </summary>
        static string GetAppId()
        {
            string result = null;
            using (ApplicationConfigReader accessor = ApplicationConfigReader.FromServer())
            {
                result = accessor.AppId;
            }
            return result;
        }

        /// <summary>
        /// Per-control message providers registered through `InitializeStatusMessage`.
        /// `GetStatusMessage` consults them before the `ISupportStatusMessage` default.
        /// </summary>
        private readonly Dictionary<object, Func<string>> m_StatusMessageDictionary = new Dictionary<object, Func<string>>();

        /// <summary>
        /// Owns the startup status label (see `ToolStripStatusStartupImage`), so `Dispose` releases
        /// that label together with the form.
        /// </summary>
        private Container components;
        /// <summary>
        /// Last bounds passed to `SetBoundsCore`; `OnFontChanged` moves the window back to this
        /// width and height.
        /// </summary>
        private Rectangle m_BoundsCore;
        /// <summary>
        /// Last scale factor seen by `ScaleControl`. `OnFontChanged` resets it to Empty first, so a
        /// non-empty value afterwards means scaling happened during that font change.
        /// </summary>
        private SizeF m_Factor = SizeF.Empty;
        private Control m_BottomControl;
        private bool m_CloseButtonEnabled = true;
        private bool m_UseStartupStatus;
        /// <summary>
        /// Set in `OnLoad` and never cleared; gates the system-menu update in `CloseButtonEnabled`
        /// and the size work in `OnCreateControl`.
        /// </summary>
        private bool m_Loaded;

        private ToolStripStatusLabel m_ToolStripStatusStartupImage;
        /// <summary>
        /// Static caches are shared by every `ClientBase` in the application domain and are never
        /// cleared once filled.
        /// </summary>
        private static string s_HelpFileCache;
        private static Menu.MenuConfig s_MenuConfigCache;

        public ClientBase()
        {
            this.components = new System.ComponentModel.Container();
            // With `KeyPreview` on, the form receives key events before the focused child control.
            this.KeyPreview = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A minimized window is restored through the Win32 `ShowWindow` call and a maximized one
        /// is set to Normal; a Normal window is left as it is.
        /// </summary>
        public void RestoreWindowState()
        {
            switch (this.WindowState)
            {
                case FormWindowState.Minimized:
                    PInvoke.Win32Native.ShowWindow(this.Handle, PInvoke.Win32Native.SW_RESTORE);
                    break;
                case FormWindowState.Maximized:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }
        }

        /// <summary>
        /// The base call runs first so the handle exists. Only tool strips present in the tree when
        /// the handle is created get a hook here.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // ToolStrip は標準では自分自身をクリックした時にフォーカスを設定できないため、それを可能にする
            SetupClickThroughStripHooks(Controls);
        }

        /// <summary>
        /// Walks the entire control tree recursively and constructs one `ClickThroughStripHook` for
        /// each `ToolStrip` at any depth.
        /// </summary>
        private void SetupClickThroughStripHooks(Control.ControlCollection controls)
        {
            foreach (var control in controls.OfType<Control>())
            {
                var strip = control as ToolStrip;
                if (strip != null)
                {
                    new ClickThroughStripHook(strip);
                }

                SetupClickThroughStripHooks(control.Controls);
            }
        }

        /// <summary>
        /// 初期起動時のコントロールの境界情報をロックすることにより、フォントの変更やツールストリップの表示状態を変更時に
        /// フォームのサイズが拡大縮小するのを回避する。
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Records every requested bounds change, including changes made during scaling, before
            // passing it to the base form.
            m_BoundsCore = new Rectangle(x, y, width, height);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Stored before the base call so `OnFontChanged` can scale the bottom margin measured
            // before the font changed.
            m_Factor = factor;
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// The order is: measure the old bottom margin, switch to Normal, let the base scale, force
        /// the window back to the recorded size, rescale the margin, refit a scroll-panel form, and
        /// restore the window state. Measuring after `base.OnFontChanged` would read the
        /// already-scaled layout.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            FormWindowState beforeState = this.WindowState;
            var beforeScrollPanel = this.ScrollPanel;
            int factorBottomMargin = 0;
            // Cleared so that the check after the base call can tell whether `ScaleControl` ran
            // for this font change.
            m_Factor = SizeF.Empty;
            if (beforeScrollPanel == null)
            {
                factorBottomMargin = this.BottomMargin;
            }
            else
            {
                factorBottomMargin = this.PanelBottomMargin;
            }
            // Size changes below only take effect in the Normal state, so Minimized or Maximized
            // is left temporarily and restored at the end.
            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }

            base.OnFontChanged(e);

            // Runs only when the base font change left the form at a size other than the last
            // recorded bounds.
            if ((this.Width != m_BoundsCore.Width) || (this.Height != m_BoundsCore.Height))
            {
                //親フォームのマウスイベント（移動・サイズ変更）が状態変更と同時に走るのを防止
                this.SuspendLayout();

                //サイズ固定フォーム（MaximumSize）制限を避けるために最大サイズを解除
                var originalMaximumSize = this.MaximumSize;
                // Raises the size limit temporarily so `MoveWindow` is not clipped by a small
                // `MaximumSize`. Only sizable forms get their original limit back below;
                // fixed-border forms keep this value.
                this.MaximumSize = new Size(5000, 5000);

                //フォントの再描画を停止せずにサイズを固定のサイズに戻している間だけ変更を止める
                PInvoke.Win32Native.MoveWindow(this.Handle, this.Left, this.Top, m_BoundsCore.Width, m_BoundsCore.Height, true);
                // `MoveWindow` keeps the current Left/Top and applies the recorded width and
                // height directly through the window handle.
                if (IsSizable)
                {
                    //最大サイズの解除は可変長フォームのみ行う
                    this.MaximumSize = originalMaximumSize;
                }

                this.ResumeLayout(false);
                // Layout was resumed without performing it, so it is forced here once the size is
                // final.
                this.PerformLayout();

                // Growing a sizable form by one pixel each way triggers another resize pass, so
                // controls anchored to the bottom recompute their margins.
                if (IsSizable)
                {
                    //Bottomコントロールをアンカー設定している場合は、フォームの拡縮に影響されるため
                    //再度、余白を調整するためにサイズ変更を行う
                    this.Size += new Size(1, 1);
                }
            }

            // Rescales the pre-change margin and adjusts the form or inner-panel height by the
            // difference from the current margin. Example: margin 8 and factor 1.5 give 12; with a
            // current margin of 9, the height grows by 3. `Math.Round` rounds halves to even, so
            // 10 × 1.25 = 12.5 becomes 12.
            if (0 < factorBottomMargin && m_Factor != SizeF.Empty)
            {
                if (beforeScrollPanel == null)
                {
                    this.Height += (int)Math.Round(factorBottomMargin * m_Factor.Height) - this.BottomMargin;
                }
                else
                {
                    // スクロールパネルの場合はパネルの高さを余分に計算する
                    beforeScrollPanel.InnerPanel.Height += (int)Math.Round(factorBottomMargin * m_Factor.Height) - this.PanelBottomMargin;
                }
            }

            // Has effect only for forms containing a scroll panel: it fits the client area around
            // the inner panel and clamps the form to the screen.
            AjustFixedFormSize(beforeScrollPanel);

            // Restores the Minimized or Maximized state that was left before the resize.
            if (this.WindowState != beforeState)
            {
                this.WindowState = beforeState;
            }
        }

        /// <summary>
        /// Only direct children added to the form arrive here. A `StatusStrip` gets `TextChanged`
        /// handlers for the labels it already holds; other plain tool strips get an Enter handler.
        /// Leaf controls are wired directly, other containers are walked, and `UserControl`s are
        /// treated as single leaves.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            if ((e.Control as StatusStrip) != null)
            {
                // Only labels present at the moment the strip is added are hooked; items added to
                // the strip later are not.
                foreach (ToolStripItem toolStripItem in (e.Control as StatusStrip).Items)
                {
                    if (toolStripItem as ToolStripStatusLabel != null)
                    {
                        toolStripItem.TextChanged += new EventHandler(ToolStripStatusLabel_TextChanged);
                    }
                }
            }
            else if (this.IsToolStrip(e.Control))
            {
                (e.Control as ToolStrip).Enter += new EventHandler(ToolStrip_Enter);
            }

            // Controls added afterwards inside a nested container do not pass through this method,
            // so they are not wired automatically (see `InitializeChildStatusMessage`).
            if (!IsParentControl(e.Control))
            {
                this.AddMessageSupportEvent(e.Control);

                this.AddButtonEnterEvent(e.Control);
            }
            else if (e.Control as UserControl == null)
            {
                this.TraverseChildren(e.Control, AddMessageSupportEvent);

                this.TraverseChildren(e.Control, AddButtonEnterEvent);
            }
            else
            {
                // UserControl 内部は制御しない
                this.AddMessageSupportEvent(e.Control);

                this.AddButtonEnterEvent(e.Control);
            }

            base.OnControlAdded(e);
        }

        /// <summary>
        /// Mirrors `OnControlAdded`. Unsubscribing with a new delegate works because delegates are
        /// equal when they have the same target and method.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control as StatusStrip != null)
            {
                foreach (ToolStripItem toolStripItem in (e.Control as StatusStrip).Items)
                {
                    if (toolStripItem as ToolStripStatusLabel != null)
                    {
                        toolStripItem.TextChanged -= new EventHandler(ToolStripStatusLabel_TextChanged);
                    }
                }
            }
            else if (this.IsToolStrip(e.Control))
            {
                (e.Control as ToolStrip).Enter -= new EventHandler(ToolStrip_Enter);
            }

            if (!IsParentControl(e.Control))
            {
                this.RemoveMessageSupportEvent(e.Control);

                this.RemoveButtonEnterEvent(e.Control);
            }
            else if (e.Control as UserControl == null)
            {
                this.TraverseChildren(e.Control, RemoveMessageSupportEvent);

                this.TraverseChildren(e.Control, RemoveButtonEnterEvent);
            }
            else
            {
                // UserControl 内部は制御しない
                this.RemoveMessageSupportEvent(e.Control);

                this.RemoveButtonEnterEvent(e.Control);
            }

            base.OnControlRemoved(e);
        }

        /// <summary>
        /// Decides which controls are walked into. `ContainerControl` also covers `UserControl` and
        /// `SplitContainer`, and `Panel` also covers `TabPage`, `FlowLayoutPanel` and
        /// `TableLayoutPanel`.
        /// </summary>
        private bool IsParentControl(Control control)
        {
            if (control as ContainerControl != null)
            {
                return true;
            }
            if (control as Panel != null)
            {
                return true;
            }
            if (control as TabControl != null)
            {
                return true;
            }
            if (control as GroupBox != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Menus, status bars, binding navigators and drop-downs are excluded, so only ordinary
        /// tool strips get the Enter handler that blanks the status label.
        /// </summary>
        private bool IsToolStrip(Control control)
        {
            if (!(control as ToolStrip != null))
            {
                return false;
            }

            if (control as BindingNavigator != null)
            {
                return false;
            }
            if (control as MenuStrip != null)
            {
                return false;
            }
            if (control as StatusStrip != null)
            {
                return false;
            }
            if (control as ToolStripDropDown != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メッセージをサポートしているコントロールをツリーを辿って探す
        /// </summary>
        private void TraverseChildren(Control parent, Action<Control> actionToControl)
        {
            foreach (Control control in parent.Controls)
            {
                if (IsParentControl(control))
                {
                    // UserControl内は制御対象外とする
                    if (control as UserControl != null)
                    {
                        actionToControl(control);
                    }
                    else
                    {
                        this.TraverseChildren(control, actionToControl);
                    }
                }
                else
                {
                    actionToControl(control);
                }
            }
        }

        /// <summary>
        /// Supporting controls are hooked through their own `PreEnter` event rather than `Enter`,
        /// while leaving uses the standard `Leave` event; other controls are skipped.
        /// </summary>
        private void AddMessageSupportEvent(Control c)
        {
            var message = c as ISupportStatusMessage;
            if (message != null)
            {
                message.PreEnter += new EventHandler(this.Control_Enter);
                c.Leave += new EventHandler(this.Control_Leave);
            }
            // メッセージ対応していないコントロールなら処理は不要
        }

        private void RemoveMessageSupportEvent(Control c)
        {
            var message = c as ISupportStatusMessage;
            if (message != null)
            {
                message.PreEnter -= new EventHandler(this.Control_Enter);
                c.Leave -= new EventHandler(this.Control_Leave);
            }
            // メッセージ対応していないコントロールなら処理は不要
        }

        /// <summary>
        /// Entering a button blanks the status label (see `Button_Enter`), so an old message does
        /// not stay on screen.
        /// </summary>
        private void AddButtonEnterEvent(Control c)
        {
            if (c as Button != null)
            {
                (c as Button).Enter += new EventHandler(this.Button_Enter);
            }
        }

        private void RemoveButtonEnterEvent(Control c)
        {
            if (c as Button != null)
            {
                (c as Button).Enter -= new EventHandler(this.Button_Enter);
            }
        }

        /// <summary>
        /// Silently does nothing when the form has no direct `StatusStrip` child or the strip has
        /// no status label.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            var statusLabel = this.FindStatusLabel();
            if (statusLabel == null)
            {
                return;
            }
            statusLabel.Text = this.GetStatusMessage(sender);
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            var statusLabel = this.FindStatusLabel();
            if (statusLabel == null)
            {
                return;
            }
            // A single space is written rather than an empty string, matching
            // `ToolStripStatusLabel_TextChanged`, which turns empty text into a space.
            statusLabel.Text = " ";
        }

        /// <summary>
        /// ステータスバーのメッセージの取得メソッド
        /// </summary>
        protected virtual string GetStatusMessage(object sender)
        {
            if (m_StatusMessageDictionary.ContainsKey(sender))
            {
                return m_StatusMessageDictionary[sender]();
            }
            if (sender is ISupportStatusMessage)
            {
                return ClientBase.GetStatusMessage(sender as ISupportStatusMessage);
            }
            return " ";
        }

        /// <summary>
        /// ステータスバーのメッセージの取得メソッド
        /// </summary>
        /// <remarks>標準のメッセージのみをサポートします</remarks>
        private static string GetStatusMessage(ISupportStatusMessage control)
        {
            return control.GetStandardMessage();
        }

        /// <summary>
        /// メッセージの初期化処理（デザイナに記述してOK）
        /// </summary>
        /// <remarks>標準の設定ではサポートしていないコントロールを使用した場合に利用するのが良い</remarks>
        protected void InitializeStatusMessage(Control control, string message)
        {
            this.InitializeStatusMessage(control, () => message);
        }

        /// <summary>
        /// メッセージの初期化処理（デザイナに記述してOK）
        /// </summary>
        protected void InitializeStatusMessage(Control control, Func<string> getMessage)
        {
            // Handlers are attached before `Add`. Registering the same control twice makes
            // `Dictionary.Add` throw `ArgumentException`, and the handlers attached by this second
            // call stay in place.
            this.SetStatusSupportEvent(control);
            m_StatusMessageDictionary.Add(control, getMessage);
        }

        private void SetStatusSupportEvent(Control control)
        {
            // Controls implementing `ISupportStatusMessage` are skipped because
            // `AddMessageSupportEvent` already wires them through `PreEnter`; their dictionary
            // entry still takes priority in `GetStatusMessage`.
            if (control is ISupportStatusMessage)
            {
                return;
            }
            control.Enter += new EventHandler(this.Control_Enter);
            control.Leave += new EventHandler(this.Control_Leave);
        }

        /// <summary>
        /// ステータスバーのメッセージを子コントロールへ設定する
        /// </summary>
        protected void InitializeChildStatusMessage(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (this.IsParentControl(control) && !(control as UserControl != null))
                {
                    this.InitializeChildStatusMessage(control);
                }
                else
                {
                    this.AddMessageSupportEvent(control);
                }
            }
        }

        /// <summary>
        /// Keeps every hooked status label from ever holding empty text; a single space is put in
        /// its place.
        /// </summary>
        private void ToolStripStatusLabel_TextChanged(object sender, EventArgs e)
        {
            var label = sender as ToolStripStatusLabel;
            if (label != null && (string.IsNullOrEmpty(label.Text)))
            {
                label.Text = " ";
            }
        }

        /// <summary>
        /// `BeginInvoke` queues the clearing on the form's message loop, so it runs after the
        /// current Enter processing finishes. It needs the form's handle to exist.
        /// </summary>
        private void Button_Enter(object sender, EventArgs e)
        {
            var thread = new Action(delegate
            {
                var statusLabel = this.FindStatusLabel();
                if (statusLabel != null)
                {
                    statusLabel.Text = " ";
                }
            });
            this.BeginInvoke(thread);
        }

        /// <summary>
        /// Looks only at the first `StatusStrip` directly on the form. Once the startup label has
        /// been created, the overload is used so that label is never chosen as the message target.
        /// </summary>
        private ToolStripStatusLabel FindStatusLabel()
        {
            var statusBar = this.Controls.Cast<Control>().FirstOrDefault(c => c is StatusStrip) as StatusStrip;
            if (statusBar != null)
            {
                if (m_ToolStripStatusStartupImage != null)
                {
                    return this.FindStatusLabel(statusBar);
                }
                return statusBar.Items.Cast<ToolStripItem>().FirstOrDefault(item => item is ToolStripStatusLabel) as ToolStripStatusLabel;
            }
            return null;
        }

        /// <summary>
        /// Enter events raised before the strip has a handle are ignored.
        /// </summary>
        private void ToolStrip_Enter(object sender, EventArgs e)
        {
            if (!(sender as ToolStrip).IsHandleCreated)
                return;

            var statusLabel = this.FindStatusLabel();
            if (statusLabel == null)
            {
                return;
            }
            statusLabel.Text = " ";
        }

        /// <summary>
        /// サイズ変更可能なフォームかどうかを返却する。
        /// </summary>
        private bool IsSizable
        {
            get
            {
                var borderStyle = this.FormBorderStyle;
                return borderStyle == FormBorderStyle.Sizable || borderStyle == FormBorderStyle.SizableToolWindow;
            }
        }

        /// <summary>
        /// タスクバーにアイコンが表示されているかどうかを返却する。
        /// </summary>
        protected bool IconRequired
        {
            get
            {
                if (this.ShowInTaskbar)
                {
                    return true;
                }
                else if (!(this.ControlBox && this.ShowIcon))
                {
                    return false;
                }

                switch (this.FormBorderStyle)
                {
                    case FormBorderStyle.None:
                    case FormBorderStyle.FixedDialog:
                    case FormBorderStyle.FixedToolWindow:
                    case FormBorderStyle.SizableToolWindow:
                        return false;
                    default:
                        return true;
                }
            }
        }


        /// <summary>
        /// Returns the first direct child implementing `ITormetoScrollPanel`, or null; nested
        /// panels are not searched.
        /// </summary>
        private ITormetoScrollPanel ScrollPanel
        {
            get
            {
                ITormetoScrollPanel panel = null;
                foreach (var control in this.Controls)
                {
                    panel = control as ITormetoScrollPanel;
                    if (panel != null)
                    {
                        break;
                    }
                }
                return panel;
            }
        }

        /// <summary>
        /// Sets the client size to the inner panel size plus the heights of all top- and
        /// bottom-docked children. Example: inner panel 600×400 with a 25-pixel strip docked top
        /// and a 22-pixel status bar docked bottom gives a 600×447 client area. The result is then
        /// clamped to the primary screen working area.
        /// </summary>
        private void AjustFixedFormSize(ITormetoScrollPanel scrollPanel)
        {
            if (scrollPanel == null)
            {
                return;
            }

            var innerSize = scrollPanel.InnerPanel.Size;
            // An empty inner size skips the resize, but the screen clamp below still runs.
            if (innerSize != Size.Empty)
            {
                foreach (var control in this.Controls.OfType<Control>())
                {
                    if (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom)
                    {
                        innerSize.Height += control.Height;
                    }
                }
                this.ClientSize = innerSize;
            }

            //画面サイズを超えるサイズであれば、画面内に収まるようにサイズを調整
            var screenSize = Rectangle.Empty;
            screenSize = Screen.PrimaryScreen.WorkingArea;
            var thisSize = this.Size;
            if (screenSize.Width < thisSize.Width)
            {
                thisSize.Width = screenSize.Width;
            }
            if (screenSize.Height < thisSize.Height)
            {
                thisSize.Height = screenSize.Height;
            }
            // The form is resized only when clamping actually reduced a dimension.
            if (thisSize.Width != this.Size.Width || thisSize.Height != this.Size.Height)
            {
                this.Size = thisSize;
            }
        }

        //指定したコントロールと、ほかのアンカー未設定のコントロールの底辺との差分を取得する
        private int BottomMargin
        {
            // Measures, in screen coordinates, the gap from the bottom of `BottomControl` to the
            // top of the highest bottom-docked child, or to the client bottom when there is none.
            // Example: client bottom 500, status bar top 478, `BottomControl` bottom 460 gives 18.
            // Screen coordinates allow `BottomControl` to sit inside nested parents; it must have
            // a parent.
            get
            {
                if (this.BottomControl == null)
                {
                    return 0;
                }

                //同じ親コントロールにある他のアンカー未設定のコントロールのBottomを探す
                var bottomTarget = this.ClientRectangle.Bottom;
                foreach (var control in this.Controls.OfType<Control>())
                {
                    if (control.Dock == DockStyle.Bottom)
                    {
                        bottomTarget = Math.Min(bottomTarget, control.Bounds.Top);
                    }
                }

                //処理対象Bottomコントロールとアンカー未設定コントロールの底辺の差分を計算する
                var thisBottom = this.PointToScreen(new Point(0, bottomTarget));
                var scaleBottom = this.BottomControl.Parent.RectangleToScreen(this.BottomControl.Bounds);
                return thisBottom.Y - scaleBottom.Bottom;
            }
        }

        //指定したコントロールと、スクロールパネルの底辺との差分を取得する
        private int PanelBottomMargin
        {
            // Same measurement taken against the bottom of the scroll panel's inner panel. Callers
            // use it only when `ScrollPanel` is not null, because it dereferences that property.
            get
            {
                if (this.BottomControl == null)
                {
                    return 0;
                }

                //処理対象Bottomコントロールとスクロールパネルの底辺の差分を計算する
                var thisBottom = this.ScrollPanel.InnerPanel.Parent.RectangleToScreen(this.ScrollPanel.InnerPanel.Bounds);
                var scaleBottom = this.BottomControl.Parent.RectangleToScreen(this.BottomControl.Bounds);
                return thisBottom.Bottom - scaleBottom.Bottom;
            }
        }

        /// <summary>
        /// 指定したコントロールでReturnキーを押した時に次のコントロールへフォーカスを移す
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected void SetupMoveNextOnReturn(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "引数 control に null を指定することはできません。");
            }

            control.PreviewKeyDown += delegate (object sender, PreviewKeyDownEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Return:
                    case Keys.Up:  // 矢印キーでの移動も許可
                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Space:
                        this.SelectNextControl((Control)sender, true, true, true, true);
                        e.IsInputKey = true;
                        break;
                }
            };
        }

        /// <summary>
        /// Null disables the margin handling, because both margin properties then return 0. A
        /// control docked or anchored to the bottom is rejected: its bottom gap stays fixed when
        /// the form resizes, so it cannot serve as the reference.
        /// </summary>
        [Category("TORMETO")]
        [Browsable(true)]
        [Description("スケーリング時にフォームの高さの基準となるコントロールです。デザイン時に一番下に配置されるコントロールを指定してください。")]
        public Control BottomControl
        {
            get
            {
                return m_BottomControl;
            }

            set
            {
                if (value != null)
                {
                    if (value.Dock == DockStyle.Bottom)
                    {
                        throw new System.ArgumentException("下端にドッキングしているコントロールは指定できません。");
                    }
                    if ((value.Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                    {
                        throw new System.ArgumentException("下端にアンカー設定しているコントロールは指定できません。");
                    }
                }
                m_BottomControl = value;
            }
        }

        /// <summary>
        /// Becomes true after `OnLoad` and stays true for the life of the form.
        /// </summary>
        [Browsable(false)]
        public bool IsLoaded => m_Loaded;

        /// <summary>
        /// Before load, the value is only stored and takes effect through `CreateParams` when the
        /// handle is created. After load, the Close item in the system menu is greyed or
        /// re-enabled, with the handle read on the UI thread through `Invoke` when necessary.
        /// `WndProc` also blocks the close command while the button is disabled.
        /// </summary>
        [Category("TORMETO")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("閉じるボタンの有効無効を取得または設定します。")]
        protected bool CloseButtonEnabled
        {
            get
            {
                return m_CloseButtonEnabled;
            }
            set
            {
                if (m_CloseButtonEnabled != value)
                {
                    m_CloseButtonEnabled = value;

                    if (this.IsLoaded)
                    {
                        IntPtr handle = IntPtr.Zero;
                        if (this.InvokeRequired)
                        {
                            handle = (IntPtr)this.Invoke(new Func<IntPtr>(() => this.Handle));
                        }
                        else
                        {
                            handle = this.Handle;
                        }

                        var menu = PInvoke.Win32Native.GetSystemMenu(handle, false);
                        // Enabling passes no grey flag. `MF_BYCOMMAND` makes `SC_CLOSE` identify
                        // the menu item by command rather than by position.
                        Win32Native.MenuItemFlags menuItemFlags = value ? 0 : Win32Native.MenuItemFlags.MF_GRAYED;
                        menuItemFlags |= Win32Native.MenuItemFlags.MF_BYCOMMAND;
                        Win32Native.EnableMenuItem(menu, Win32Native.SC_CLOSE, (uint)menuItemFlags);
                    }
                }
            }
        }

        /// <summary>
        /// The extra class style is added only while the close button is disabled; `CreateParams`
        /// is read when a handle is created, so it applies to handles created after the change.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                if (!this.CloseButtonEnabled)
                {
                    var createParams = base.CreateParams;

                    createParams.ClassStyle |= 0x200;

                    return createParams;
                }

                return base.CreateParams;
            }
        }

        /// <summary>
        /// Without a scroll panel, `bottom` ends as the smallest Top among undocked controls, and
        /// the height change makes the gap below `BottomControl` equal that value. Example: topmost
        /// undocked control at Top 12 with a current margin of 20 makes the form shrink by 8. With
        /// a scroll panel, the inner panel is resized by the same rule, then the form is refitted.
        /// </summary>
        internal void AdjustSizeMargin()
        {
            if (!this.IsHandleCreated)
            {
                // ハンドル作成後に大きさは決まる
                return;
            }

            var bottom = this.ClientRectangle.Bottom;
            var scrollPanel = this.ScrollPanel;
            if (scrollPanel == null)
            {
                // 底辺の Dock されていないコントロールを探す
                foreach (var control in this.GetNotDockingControls(this))
                {
                    bottom = Math.Min(bottom, control.Bounds.Top);
                }

                // 底辺を合わせる
                this.Height += bottom - this.BottomMargin;
            }
            else
            {
                // スクロールパネルの場合はパネルの底辺を合わせる

                // 底辺の Dock されていないコントロールを探す
                foreach (var control in this.GetNotDockingControls(scrollPanel.InnerPanel))
                {
                    bottom = Math.Min(bottom, control.Bounds.Top);
                }

                // 底辺を合わせる
                if (bottom != this.PanelBottomMargin)
                {
                    var delta = bottom - this.PanelBottomMargin;// 底辺の差
                    scrollPanel.InnerPanel.Height += delta;
                    this.AjustFixedFormSize(scrollPanel);
                }
            }
        }

        /// <summary>
        /// Recurses only into Fill-docked children and collects controls with Dock None; controls
        /// docked to any edge are skipped with their contents. Each control's Top is relative to
        /// its own parent.
        /// </summary>
        private List<Control> GetNotDockingControls(Control parentControl)
        {
            var list = new List<Control>();
            foreach (var control in parentControl.Controls.OfType<Control>())
            {
                if (control.Dock == DockStyle.Fill)
                {
                    list.AddRange(this.GetNotDockingControls(control));
                }
                else if (control.Dock == DockStyle.None)
                {
                    list.Add(control);
                }
            }
            return list;
        }

        /// <summary>
        /// While the startup status is on, every dialog key is consumed, including Tab, Enter,
        /// Escape and F1. Otherwise F1 runs the help action and other keys go to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (this.UseStartupStatus)
            {
                //起動中はキーは押せない
                return true;
            }
            if (keyData == Keys.F1)
            {
                PerformHelp();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Blocks only `WM_SYSCOMMAND` with `SC_CLOSE`, which covers the title-bar button, the
        /// system menu and Alt+F4; `Close()` called from code is not affected.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            // 閉じるボタンが無効の場合はシステムメニューからの閉じる操作を無視する
            if (!this.CloseButtonEnabled && m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == SC_CLOSE)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The flag is set after `base.OnLoad`, so Load event handlers still see `IsLoaded` as
        /// false.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_Loaded = true;
        }

        /// <summary>
        /// `IsLoaded` is checked after the base call; when Load has not been raised yet, the size
        /// and screen adjustments are skipped.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!this.IsLoaded)
            {
                return;
            }

            // Requires a `BottomControl`, because `AdjustSizeMargin` measures against it.
            if (this.BottomControl != null)
            {
                // スケールする前のサイズなのでスケール後のサイズ合わせ込み
                this.AdjustSizeMargin();
            }
            // Modal forms skip `AjustInScreen`.
            if (!this.Modal)
            {
                this.AjustInScreen();
            }
        }

        #region 起動時表示

        /// <summary>
        /// The field is updated even if the form is already disposed, but the visual change is
        /// applied only on a live form, through `Invoke` when called from another thread.
        /// </summary>
        public bool UseStartupStatus
        {
            get
            {
                return m_UseStartupStatus;
            }
            set
            {
                if (m_UseStartupStatus != value)
                {
                    m_UseStartupStatus = value;
                    if (!this.IsDisposed) // スレッド切替後にDisposeされる可能性がある
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() => { this.UpdateStartupStatus(m_UseStartupStatus); }));
                        }
                        else
                        {
                            this.UpdateStartupStatus(m_UseStartupStatus);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turning the state on covers the whole client area with a fill-docked `TransparentLabel`
        /// brought to the front, then adds the startup text to the status bar. Turning it off
        /// undoes the status bar change first, then removes and disposes the cover, which is found
        /// by name among the form's `Label` children.
        /// </summary>
        private void UpdateStartupStatus(bool use)
        {
            const string transparentLabelName = "LabelClientRect";
            if (use)
            {
                var transparentLabel = new TransparentLabel();
                transparentLabel.Name = transparentLabelName;
                transparentLabel.Dock = DockStyle.Fill;
                // Adding the cover goes through `OnControlAdded` like any other child.
                this.Controls.Add(transparentLabel);
                transparentLabel.BringToFront();
                this.InitializeStatusStartup();
            }
            else
            {
                this.UninitializeStatusStartup();
                var transparentLabel = this.Controls.OfType<Label>().FirstOrDefault(x => x.Name == transparentLabelName);
                if (transparentLabel != null)
                {
                    this.Controls.Remove(transparentLabel);
                    transparentLabel.Dispose();
                }
            }
        }

        #region 起動時エフェクト表示 関連（起動時の描画表示を変更したいときはここを参照）

        const string MessageStartUp = "起動中です...";

        /// <summary>
        /// Protected so derived forms can build labels that look the same as the startup label; the
        /// resource is passed to the `ToolStripStatusLabel` constructor unchanged.
        /// </summary>
        protected ToolStripStatusLabel CreateBusyStatusLabel(string name, ToolStripItemDisplayStyle displayStyle)
        {
            return new ToolStripStatusLabel(Resources.起動中) { Name = name, DisplayStyle = displayStyle, BorderSides = ToolStripStatusLabelBorderSides.None, BorderStyle = Border3DStyle.Flat };
        }

        /// <summary>
        /// Created on first access and then reused. It is registered in `components` so it is
        /// disposed with the form. Once created, `FindStatusLabel()` starts excluding it.
        /// </summary>
        private ToolStripStatusLabel ToolStripStatusStartupImage
        {
            get
            {
                if (m_ToolStripStatusStartupImage == null)
                {
                    var toolStripStatusLabel = this.CreateBusyStatusLabel("StatusStartupImage", ToolStripItemDisplayStyle.ImageAndText);

                    toolStripStatusLabel.ImageAlign = ContentAlignment.MiddleLeft;
                    toolStripStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
                    toolStripStatusLabel.Spring = true;
                    m_ToolStripStatusStartupImage = toolStripStatusLabel;
                    components.Add(toolStripStatusLabel);
                }
                return m_ToolStripStatusStartupImage;
            }
        }

        /// <summary>
        /// The startup label is inserted at index 0 and the first other label is hidden, so only
        /// the startup text shows. Without a status strip, only the wait cursor changes.
        /// </summary>
        private void InitializeStatusStartup()
        {
            this.UseWaitCursor = true; // カーソルで起動中を示す
            var originalStatusBar = this.FindStatusStrip() as StatusStrip;
            if (originalStatusBar != null)
            {
                originalStatusBar.Items.Insert(0, this.ToolStripStatusStartupImage);
                this.ToolStripStatusStartupImage.Text = MessageStartUp;

                var originalBusyImageStatusLabel = this.FindStatusLabel(originalStatusBar);
                if (originalBusyImageStatusLabel != null)
                {
                    originalBusyImageStatusLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// The `finally` block clears the wait cursor even if restoring the status bar throws.
        /// </summary>
        private void UninitializeStatusStartup()
        {
            try
            {
                var originalStatusBar = this.FindStatusStrip() as StatusStrip;
                if (originalStatusBar != null)
                {
                    originalStatusBar.Items.Remove(this.ToolStripStatusStartupImage);
                    var originalBusyImageStatusLabel = this.FindStatusLabel(originalStatusBar);
                    if (originalBusyImageStatusLabel != null)
                    {
                        originalBusyImageStatusLabel.Visible = true;
                    }
                }
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Only direct children are searched; the first `StatusStrip` found wins.
        /// </summary>
        private StatusStrip FindStatusStrip()
        {
            return this.Controls.OfType<StatusStrip>().FirstOrDefault();
        }

        private ToolStripStatusLabel FindStatusLabel(StatusStrip statusBar)
        {
            if (statusBar == null)
            {
                return null;
            }

            // The filter reads `ToolStripStatusStartupImage`, so evaluating it can create the
            // startup label lazily.
            return statusBar.Items.OfType<ToolStripStatusLabel>().Where(x => !(x == ToolStripStatusStartupImage)).FirstOrDefault();
        }

        #endregion

        #endregion
    }
}
