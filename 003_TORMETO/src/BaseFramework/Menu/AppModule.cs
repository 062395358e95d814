/*
 * Serializable record of one module: name, display caption and product key, without any
 * validation.
 */
using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// モジュール。
    /// </summary>
    [Serializable]
    public class AppModule
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string ProductKey { get; set; }
    }
}
