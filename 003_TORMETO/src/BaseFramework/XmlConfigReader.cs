using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// XmlConfigからデータを簡単取得するためのManegerクラス
    /// </summary>
    public class XmlConfigReader
    {
        /// <summary>
        /// XmlConfigファイルのKeyValue値
        /// </summary>
        private Dictionary<string, string> ValuesDictionary { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public XmlConfigReader(Dictionary<string, string> valuesDictionary)
        {
            // The dictionary is kept by reference, not copied, so later changes to it show up in
            // the getters.
            ValuesDictionary = valuesDictionary;
        }

        /// <summary>
        /// Xmlファイルから<see cref="XmlConfigReader"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="filePath">Xmlファイルパス</param>
        public static XmlConfigReader FromFilePath(string filePath)
        {
            // 1段目の要素の子Elementのみ取得
            var childElements = XDocument.Load(filePath).Root.Elements();

            // Key Value 形式にする
            var dic = childElements.ToDictionary(element => element.Name.ToString(), element => element.Value);

            // ToDictionary throws on two child elements with the same name. Nested children add
            // their text to the parent element's Value.
            return new XmlConfigReader(dic);
        }

        /// <summary>
        /// カレントディレクトリにあるを指定のxmlファイルから<see cref="XmlConfigReader"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="fileName">Xmlファイル名</param>
        public static XmlConfigReader FromCurrentDirectory(string fileName)
        {
            // The application base directory is used, not Environment.CurrentDirectory, despite
            // the method name.
            return FromFilePath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
        }

        /// <summary>
        /// 文字列型の値を取得
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultValue">キーが見つからなかった場合に返す文字列</param>
        /// <returns>key に対応する文字列</returns>
        public string GetString(string key, string defaultValue = "")
        {
            return ValuesDictionary.ContainsKey(key) ? ValuesDictionary[key] : defaultValue;
        }

        /// <summary>
        /// int型の値を取得
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultValue">キーが見つからなかった場合に返す文字列</param>
        /// <returns>key に対応する文字列</returns>
        public int GetInt32(string key, int defaultValue = 0)
        {
            // A value that is present but not parseable gives the default, the same as a missing
            // key. For example, "12a" returns 0.
            return (!ValuesDictionary.ContainsKey(key) || !int.TryParse(ValuesDictionary[key], out int parsedValue)) ? defaultValue : parsedValue;
        }

        /// <summary>
        /// bool型の値を取得
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultValue">キーが見つからなかった場合に返す文字列</param>
        /// <returns>key に対応する文字列</returns>
        public bool GetBool(string key, bool defaultValue = false)
        {
            // bool.TryParse only accepts "true" or "false" in any letter case, so "1" or "yes"
            // returns the default.
            return (!ValuesDictionary.ContainsKey(key) || !bool.TryParse(ValuesDictionary[key], out bool parsedValue)) ? defaultValue : parsedValue;
        }

        /// <summary>
        /// Guid型の値を取得 key がみつからない場合は Guid.Emptyを返す。
        /// </summary>
        public Guid GetGuid(string key)
        {
            return GetGuid(key, Guid.Empty);
        }

        /// <summary>
        /// Guid型の値を取得
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultValue">キーが見つからなかった場合に返す値</param>
        /// <returns>key に対応する値</returns>
        public Guid GetGuid(string key, Guid defaultValue)
        {
            return (!ValuesDictionary.ContainsKey(key) || !Guid.TryParse(ValuesDictionary[key], out Guid parsedValue)) ? defaultValue : parsedValue;
        }

        /// <summary>
        /// 暗号化文字列を取得
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="encrypted">暗号化されている場合true</param>
        /// <param name="defaultValue">キーが見つからなかった場合に返す文字列</param>
        /// <returns>key に対応する文字列</returns>
        public string GetTripleDESString(string key, bool encrypted = true, string defaultValue = "")
        {
            // The default value is also decrypted when encrypted is true and the key is missing,
            // so a non-empty default must already be encrypted.
            string value = GetString(key, defaultValue);

            // 暗号化されている場合は戻す
            if (!string.IsNullOrEmpty(value) && encrypted)
            {
                // An empty value is returned as it is, without calling decrypt.
                value = CryptManager.DecryptTripleDES(value);
            }

            return value;
        }
    }
}
