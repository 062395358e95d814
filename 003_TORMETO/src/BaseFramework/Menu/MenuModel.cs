using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// メニューの項目 (サブメニューまたはプログラムを起動する項目)
    /// </summary>
    public interface IMenuNode
    {
        /// <summary>名前</summary>
        string Name { get; }

        /// <summary>表示文字列</summary>
        string Caption { get; }

        /// <summary>アクセスキー ('\0' はなし)</summary>
        char Accelerator { get; }

        /// <summary>アドイン ID (アドインの項目でなければ空)</summary>
        string AddinId { get; }

        /// <summary>子の項目の数</summary>
        int ChildCount { get; }

        /// <summary>親の項目 (最上位は null)</summary>
        IMenuNode ParentNode { get; }
    }

    /// <summary>
    /// 子の項目を持つメニュー (サブメニュー)
    /// </summary>
    [Serializable]
    public class MenuNode : IMenuNode, IEnumerable<IMenuNode>
    {
        private readonly List<IMenuNode> m_Children = new List<IMenuNode>();

        public MenuNode(string name, string caption)
        {
            this.Name = name ?? string.Empty;
            this.Caption = caption ?? string.Empty;
            this.AddinId = string.Empty;
        }

        public string Name { get; }

        public string Caption { get; set; }

        public char Accelerator { get; set; }

        public string AddinId { get; set; }

        public int ChildCount { get { return this.m_Children.Count; } }

        public IMenuNode ParentNode { get; private set; }

        /// <summary>子の項目を追加します。</summary>
        public void Add(IMenuNode child)
        {
            MenuNode node = child as MenuNode;
            if (node != null)
            {
                node.ParentNode = this;
            }
            MenuItemNode item = child as MenuItemNode;
            if (item != null)
            {
                item.ParentNode = this;
            }
            this.m_Children.Add(child);
        }

        public IEnumerator<IMenuNode> GetEnumerator()
        {
            return this.m_Children.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// プログラムを起動するメニューの項目
    /// </summary>
    [Serializable]
    public class MenuItemNode : IMenuNode
    {
        public string Name { get; }

        public string Caption { get; set; }

        public char Accelerator { get; set; }

        public string AddinId { get; set; }

        public int ChildCount { get { return 0; } }

        public IMenuNode ParentNode { get; internal set; }
    }

    /// <summary>
    /// モードごとのメニューの集まり。モードの指定がないメニューはすべてのモードで使われます。
    /// </summary>
    [Serializable]
    public class MenuCollection : Collection<KeyValuePair<string, MenuNode>>
    {
        /// <summary>
        /// 指定したモードのメニューを 1 つにまとめた、名前 "menuRoot" の最上位メニューを返します。
        /// </summary>
        public MenuNode GetMergedMenu(string mode)
        {
            MenuNode root = new MenuNode("menuRoot", string.Empty);
            foreach (var menu in this.Where(pair => pair.Key.Length == 0 || pair.Key == (mode ?? string.Empty)))
            {
                foreach (IMenuNode child in menu.Value.ToList())
                {
                    root.Add(child);
                }
            }
            return root;
        }
    }

    /// <summary>
    /// メニューの表示方法 (名前) の集まり
    /// </summary>
    [Serializable]
    public class MenuViewCollection : Collection<string>
    {
    }

    /// <summary>
    /// ツールバーのボタン (メニュー項目の名前) の集まり
    /// </summary>
    [Serializable]
    public class ToolBarItemCollection : Collection<string>
    {
    }

    /// <summary>
    /// モードごとのツールバーの集まり。モードの指定がないツールバーはすべてのモードで使われます。
    /// </summary>
    [Serializable]
    public class ToolBarCollection : Collection<KeyValuePair<string, ToolBarItemCollection>>
    {
        /// <summary>指定したモードのツールバーを 1 つにまとめて返します。</summary>
        public ToolBarItemCollection GetMergedToolBar(string mode)
        {
            ToolBarItemCollection result = new ToolBarItemCollection();
            foreach (var toolBar in this.Where(pair => pair.Key.Length == 0 || pair.Key == (mode ?? string.Empty)))
            {
                foreach (string item in toolBar.Value)
                {
                    result.Add(item);
                }
            }
            return result;
        }
    }

    /// <summary>
    /// 画像などのリソース (フォルダ内のファイル、名前 = 拡張子を除いたファイル名)
    /// </summary>
    [Serializable]
    public class Resource
    {
        public Resource(string directory)
        {
            this.Directory = directory;
        }

        /// <summary>リソースのフォルダ</summary>
        public string Directory { get; }

        private string FindFile(string name, params string[] extensions)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(this.Directory))
            {
                return null;
            }
            return extensions.Select(ext => Path.Combine(this.Directory, name + ext)).FirstOrDefault(File.Exists);
        }

        /// <summary>名前の画像を返します。なければ null。</summary>
        public Bitmap GetBitmap(string name)
        {
            string path = FindFile(name, ".png", ".bmp", ".gif", ".jpg");
            return path == null ? null : new Bitmap(path);
        }

        /// <summary>名前のアイコンを返します。なければ空のアイコン。</summary>
        public IconWrapper GetIcon(string name)
        {
            string path = FindFile(name, ".ico");
            return path == null ? new IconWrapper(null, false) : new IconWrapper(new Icon(path), true);
        }
    }

    /// <summary>
    /// アイコンと、その破棄の責任を持つかどうか
    /// </summary>
    public sealed class IconWrapper : IDisposable
    {
        public IconWrapper(Icon icon, bool ownsIcon)
        {
            this.Icon = icon;
            this.OwnsIcon = ownsIcon;
        }

        /// <summary>アイコン (ない場合は null)</summary>
        public Icon Icon { get; }

        /// <summary>このインスタンスがアイコンを破棄するかどうか</summary>
        public bool OwnsIcon { get; }

        public void Dispose()
        {
            if (this.OwnsIcon && this.Icon != null)
            {
                this.Icon.Dispose();
            }
        }
    }

    /// <summary>
    /// データ領域の項目のグループ
    /// </summary>
    [Serializable]
    public class DataAreaItemGroup
    {
    }

    /// <summary>組織の種類</summary>
    public enum OrganizationType
    {
        /// <summary>会社</summary>
        Company = 0,
    }

    /// <summary>会社の状態ラベルの表示スタイル</summary>
    public enum CompanyStateLabelStyle
    {
        /// <summary>標準</summary>
        Normal = 0,
    }
}
