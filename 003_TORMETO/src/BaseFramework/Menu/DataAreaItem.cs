/*
 * Describes one item of a data area: name, group, caption, display width, format string, two
 * visibility flags and an optional property name that replaces the name when the item is bound.
 * Fields start non-null and every string setter stores an empty string in place of null, so the
 * string getters never return null. GetFinalPropertyName chooses the property name actually used,
 * and Validate reports whether both name and caption are filled.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// データエリアの１項目を表す情報を保持するクラスです。
    /// </summary>
    [Serializable]
    public class DataAreaItem
    {
        #region フィールド

        private string m_Name = string.Empty;
        private string m_Group = string.Empty;
        private string m_Caption = string.Empty;
        /// <summary>
        /// Defaults to 0 and has no range check.
        /// </summary>
        private int m_Width;
        /// <summary>
        /// Default is a composite format with one placeholder; assigning null through Format yields
        /// an empty string, not this default.
        /// </summary>
        private string m_Format = "{0}";
        /// <summary>
        /// New items start shown in the menu list (true) and not selectable in list-selection data
        /// areas (false).
        /// </summary>
        private bool m_MenuVisible = true;
        private bool m_AreaSelectVisible = false;
        private string m_PropertyName = string.Empty;

        #endregion

        #region 構築

        /// <summary>
        /// DataAreaItemクラスの新しいインスタンスを、空文字に初期化された項目名、グループ名、
        /// キャプションを持って初期化します。
        /// </summary>
        public DataAreaItem() { }

        /// <summary>
        /// DataAreaItemクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="name">項目名。</param>
        /// <param name="caption">項目のキャプション。</param>
        public DataAreaItem(string name, string caption)
        {
            // Goes through the setters, so a null name or caption is stored as an empty string,
            // which Validate then rejects.
            this.Name = name;
            this.Caption = caption;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 項目名。
        /// </summary>
        /// <remarks>
        /// 値を空に設定すると、空文字が設定されます。
        /// </remarks>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// グループ名。
        /// </summary>
        /// <remarks>
        /// 値を空に設定すると、空文字が設定されます。
        /// </remarks>
        public string Group
        {
            get { return m_Group; }
            set { m_Group = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 項目のキャプション。
        /// </summary>
        /// <remarks>
        /// 値を空に設定すると、空文字が設定されます。
        /// </remarks>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 項目の表示幅。
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// 書式指定子。
        /// </summary>
        /// <remarks>
        /// 値を空に設定すると、空文字が設定されます。
        /// </remarks>
        public string Format
        {
            get { return m_Format; }
            set { m_Format = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// 選択可能なメニュー一覧にこの項目を表示するかどうか。
        /// </summary>
        public bool MenuVisible
        {
            get { return m_MenuVisible; }
            set { m_MenuVisible = value; }
        }

        /// <summary>
        /// 一覧から選ぶデータエリアで、この項目を選択可能にするかどうか。
        /// </summary>
        public bool AreaSelectVisible
        {
            get { return m_AreaSelectVisible; }
            set { m_AreaSelectVisible = value; }
        }

        /// <summary>
        /// プロパティ名。
        /// </summary>
        /// <remarks>
        /// 値を空に設定すると、空文字が設定されます。
        /// <para>空になっている時は Name に設定された文字列が使用されます。</para>
        /// </remarks>
        public string PropertyName
        {
            get { return m_PropertyName; }
            set { m_PropertyName = value == null ? string.Empty : value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// この項目を扱うために使用するプロパティ名を取得します。
        /// </summary>
        /// <returns>プロパティ名。</returns>
        public string GetFinalPropertyName()
        {
            // Example: Name "Amount" with PropertyName empty returns "Amount"; with PropertyName
            // "TotalAmount" it returns "TotalAmount". Because the setter turns null into empty,
            // the empty check covers both cases.
            return string.IsNullOrEmpty(this.PropertyName) ? Name : PropertyName;
        }

        /// <summary>
        /// 不正な設定がされているかどうかをチェックし、結果を返します。
        /// </summary>
        /// <returns>検証に合格した場合は true。失敗した場合は false。</returns>
        public bool Validate()
        {
            // Only Name and Caption are checked; Group, Format, Width and PropertyName may hold
            // any value. A name of only spaces passes, because IsNullOrEmpty does not trim.
            return !(string.IsNullOrEmpty(this.Name) || string.IsNullOrEmpty(this.Caption));
        }

        #endregion
    }
}
