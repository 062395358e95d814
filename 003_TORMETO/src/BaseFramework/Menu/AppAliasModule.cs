/*
 * Serializable record of one module's alias: its module name, which the second constructor can
 * set, and its display texts, all automatic properties that may hold null.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// モジュールのエイリアス。
    /// </summary>
    [Serializable]
    public class AppAliasModule
    {
        public AppAliasModule() { }
        public AppAliasModule(string moduleName)
        {
            this.ModuleName = moduleName;
        }

        public string ModuleName { get; set; }
        public string ModuleCaption { get; set; }
        public string Caption { get; set; }
        public string CaptionForSubscription { get; set; }
        public string Splash { get; set; }
    }
}
