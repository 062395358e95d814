/*
 * Holds one application alias as a serializable record: a name given at construction, display
 * texts for caption, splash and filter button, and a list of module aliases. Name, Caption, Splash
 * and FilterBase never hand back null, because each setter turns null into an empty string and
 * each getter also falls back to empty when the field is null; CaptionForSubscription has no such
 * handling.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// アプリケーションエイリアス。
    /// </summary>
    [Serializable]
    public class AppAlias
    {
        private string m_Name = string.Empty;
        private string m_Caption = string.Empty;
        private string m_Splash = string.Empty;
        private string m_FilterBase = string.Empty;
        /// <summary>
        /// Created once with no setter on Modules, so callers add and remove module aliases on this
        /// same list instance.
        /// </summary>
        private List<AppAliasModule> m_Modules = new List<AppAliasModule>();

        public AppAlias(string aliasName)
        {
            // Assigns the field directly and skips the setter, so a null alias name is stored as
            // null; the Name getter still reports it as an empty string.
            this.m_Name = aliasName;
        }

        /// <summary>名前。</summary>
        public string Name
        {
            get
            {
                if (this.m_Name == null)
                {
                    return string.Empty;
                }
                return this.m_Name;
            }
            set { this.m_Name = value != null ? value : string.Empty; }
        }

        /// <summary>表示名称。</summary>
        public string Caption
        {
            get
            {
                if (this.m_Caption == null)
                {
                    return string.Empty;
                }
                return this.m_Caption;
            }
            set { this.m_Caption = value != null ? value : string.Empty; }
        }

        /// <summary>表示名称。</summary>
        public string CaptionForSubscription { get; set; }

        /// <summary>スプラッシュ。</summary>
        public string Splash
        {
            get
            {
                if (this.m_Splash == null)
                {
                    return string.Empty;
                }
                return this.m_Splash;
            }
            set { this.m_Splash = value != null ? value : string.Empty; }
        }

        /// <summary>フィルタボタンの文言。</summary>
        public string FilterBase
        {
            get
            {
                if (this.m_FilterBase == null)
                {
                    return string.Empty;
                }
                return this.m_FilterBase;
            }
            set { this.m_FilterBase = value != null ? value : string.Empty; }
        }

        /// <summary>モジュールのエイリアス一覧。</summary>
        public List<AppAliasModule> Modules { get { return this.m_Modules; } }
    }
}
