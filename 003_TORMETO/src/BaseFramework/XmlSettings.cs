/*
 * Keeps an XML settings file in memory and reads, writes and removes values addressed by paths of
 * segments separated by '/' or '\' under the <configuration> root. The constructor creates the
 * file if needed and loads it. GetString, GetElements, SetString and RemoveElements walk the
 * loaded document one segment at a time, and GetNodeSchema turns each segment into an element name
 * plus optional attribute conditions written as 'name?key=value&key2=value2'. Edits only mark the
 * instance dirty; Save writes them through SaveAtomic, and Dispose calls Save, so a using block
 * keeps the edits. Save and Initialize hold a lock shared by all instances, while reads and edits
 * take no lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// XMLファイルの読み書きを行います。
    /// </summary>
    [DebuggerStepThrough]
    public class XmlSettings : IDisposable
    {
        #region 宣言部
        // クラスインスタンスの同期オブジェクト
        private static object s_Sync = new object();

        #region インスタンス変数

        /// <summary>
        /// Used both for loading and saving, and in every error message.
        /// </summary>
        private readonly string m_Path;
        /// <summary>
        /// Set by SetString, and by RemoveElements when at least one node is removed; Save writes
        /// only while it is true and then clears it.
        /// </summary>
        private bool m_IsDirty = false;
        /// <summary>
        /// Ensures that Dispose(true) tries Save only until a Dispose call completes.
        /// </summary>
        private bool m_Disposed = false;
        /// <summary>
        /// Replaced by the constructor and by Initialize before any lookup runs.
        /// </summary>
        private XmlDocument m_Doc = new XmlDocument();
        #endregion

        #region プロパティ

        /// <summary>設定情報ファイルのパスを取得します。</summary>
        public string FilePath
        {
            get { return m_Path; }
        }
        #endregion

        #endregion

        /// <summary> XmlSettingsクラスの新しいインスタンスを初期化します。 </summary>
        /// <param name="path"> 設定情報ファイルのパス。 </param>
        public XmlSettings(string path)
        {
            // Creates the directory and an empty file if missing, then loads the file. Throws
            // TormetoException if the file cannot be parsed or has no <configuration> root.
            m_Path = path;

            // 設定情報ファイルの作成
            CreateSettings(path);

            // XMLファイルの読み込み
            m_Doc = LoadSettings(path);
        }

        #region パブリックメソッド

        /// <summary>
        /// 指定したノードパスのXmlNode要素を取得します。
        /// </summary>
        /// <param name="nodePath">ノードパス</param>
        /// <returns>nodePathのXmlNode要素</returns>
        public List<XmlNode> GetElements(string nodePath)
        {
            // Checked before the try, so a null path raises TormetoArgumentException rather than
            // the wrapped TormetoException.
            if (nodePath == null)
            {
                throw new TormetoArgumentException();
            }

            // 返却する要素リスト
            List<XmlNode> returnNodes = new List<XmlNode>();

            try
            {
                // Every path is relative to the <configuration> element, which LoadSettings
                // guarantees exists.
                XmlNode currentNode = m_Doc["configuration"];

                // Both separators work, so 'a/b' and 'a\b' are the same path; an empty segment,
                // such as one from a leading '/', names no element and matches nothing.
                string[] strings = nodePath.Split(new char[] { '\\', '/' });
                // Index of the last segment: matches are collected only at this depth, while
                // shallower levels follow a single match.
                int maxLanks = strings.Length - 1;
                int searchLanks = 0;

                // XMLファイルからノードを順に検索していく
                foreach (string s in strings)
                {
                    // ノードが見つからなかったら抜ける
                    if (currentNode == null)
                    {
                        // A missing intermediate level yields an empty list rather than an
                        // exception.
                        return returnNodes;
                    }

                    // The segment is parsed anew on every call; attribute conditions apply at
                    // every level, not only at the last.
                    NodeSchema schema = GetNodeSchema(s);

                    //currentNodeと同階層の兄弟ノードをループして検索する
                    currentNode = currentNode.FirstChild;
                    // Text and comment nodes are visited too but never match, because their names
                    // such as '#text' differ from any element name.
                    while (currentNode != null)
                    {
                        // 検索条件に合致した場合
                        if (schema.IsMatchNode(currentNode))
                        {
                            // 最下層でなければ、パスの次の階層の検索対象ノードとする
                            if (maxLanks != searchLanks)
                            {
                                // Only the first matching sibling is descended into; for example,
                                // in 'db/server' with two <db> elements, servers under the second
                                // <db> are not returned.
                                break;
                            }

                            // 最下層なら合致した要素をすべてリストに追加する
                            returnNodes.Add(currentNode);
                        }
                        // 次の兄弟ノードへ
                        currentNode = currentNode.NextSibling;
                    }

                    // 階層を1つ下げる
                    searchLanks++;
                }

                // At the last level the while loop runs to the end, so every matching sibling
                // there is included, in document order.
                return returnNodes;
            }
            catch (Exception ex)
            {
                // The message names both the file and the path, and the original error is kept as
                // the inner exception.
                throw new TormetoException("設定情報ファイル '" + m_Path +
                    "' のノード '" + nodePath + "' の読み込みに失敗しました。", ex);
            }
        }

        /// <summary>
        /// 指定したXMLノードを削除します。
        /// </summary>
        /// <param name="nodePath">ノードパス</param>
        public void RemoveElements(string nodePath)
        {
            //指定したパスのXmlNode要素を取得
            List<XmlNode> elementNode = this.GetElements(nodePath);

            // Each node is removed from its own parent, so matches with different parents are all
            // removed.
            for (int i = 0; i < elementNode.Count; i++)
            {
                //親ノードから、指定した要素を参照して削除を行う
                elementNode[i].ParentNode.RemoveChild(elementNode[i]);
                // Set only inside the loop, so a path that matches nothing leaves a later Save
                // doing nothing.
                m_IsDirty = true;
            }
        }

        /// <summary>
        /// 指定したノードパスに保存された値を取得します。
        /// </summary>
        /// <param name="nodePath">ノードパス</param>
        /// <param name="defaultValue">ノードが存在しない場合に返す文字列</param>
        /// <returns>nodePathに保存された値。保存されていない場合はdefaultValue。</returns>
        public string GetString(string nodePath, string defaultValue)
        {
            // Returned unchanged when any level, including the last, has no match.
            string result = defaultValue;

            if (nodePath == null)
            {
                throw new TormetoArgumentException();
            }

            try
            {
                XmlNode currentNode = m_Doc["configuration"];

                foreach (string s in nodePath.Split(new char[] { '\\', '/' }))
                {
                    // ノードが見つからなかったら抜ける
                    if (currentNode == null)
                    {
                        // Reached when the previous level found no match.
                        return defaultValue;
                    }

                    NodeSchema ns = GetNodeSchema(s);

                    currentNode = currentNode.FirstChild;
                    while (currentNode != null)
                    {
                        // 検索条件に合致した場合
                        if (ns.IsMatchNode(currentNode))
                        {
                            // Unlike GetElements, every level including the last takes the first
                            // matching sibling, so with duplicates the first one in document order
                            // wins.
                            break;
                        }
                        // 次の兄弟ノードへ
                        currentNode = currentNode.NextSibling;
                    }
                }

                // A found node's InnerText joins all of its descendant text; for example
                // '<a>x<b>y</b></a>' gives 'xy'.
                if (currentNode != null)
                {
                    result = currentNode.InnerText;
                }
            }
            catch (Exception ex)
            {
                throw new TormetoException("設定情報ファイル '" + m_Path +
                    "' のノード '" + nodePath + "' の読み込みに失敗しました。", ex);
            }

            return result;
        }

        /// <summary>
        /// 指定したノードパスに保存された値を取得します。
        /// ノードが存在しない場合は null を返します。
        /// </summary>
        /// <param name="nodePath">ノードパス</param>
        /// <returns>nodePathに保存された値。保存されていない場合は null を返します。</returns>
        public string GetString(string nodePath)
        {
            // Passing null as the default makes a missing node return null.
            return GetString(nodePath, (string)null);
        }

        /// <summary>
        /// 設定情報ファイルに指定したノードパスの値を書き込みます。
        /// ノードパスが存在しない場合は作成します。
        /// </summary>
        /// <param name="nodePath">ノードパス</param>
        /// <param name="settingValue">設定値</param>
        /// <returns>常にtrue</returns>
        public bool SetString(string nodePath, string settingValue)
        {
            if (nodePath == null)
            {
                throw new TormetoArgumentException();
            }

            try
            {
                // An empty path or segment makes the element creation fail, which surfaces as the
                // TormetoException below.
                XmlNode currentNode = m_Doc["configuration"];

                foreach (string s in nodePath.Split(new char[] { '\\', '/' }))
                {
                    NodeSchema ns = GetNodeSchema(s);

                    // 親ノードを保持
                    XmlNode parentNode = currentNode;

                    // Matching uses the same first-sibling rule as GetString, so SetString
                    // overwrites the value that GetString would read.
                    currentNode = currentNode.FirstChild;
                    while (currentNode != null)
                    {
                        // 検索条件に合致した場合
                        if (ns.IsMatchNode(currentNode))
                        {
                            break;
                        }
                        // 次の兄弟ノードへ
                        currentNode = currentNode.NextSibling;
                    }

                    // Missing levels are created with the segment's attributes; for example,
                    // 'user?id=1/name' on an empty file builds <user id="1"><name/></user> and
                    // then sets the text of <name>.
                    if (currentNode == null)
                    {
                        XmlElement e = ns.CreateElement(m_Doc);
                        currentNode = parentNode.AppendChild(e);
                    }
                }

                // Replaces all children of the final node with this text.
                currentNode.InnerText = settingValue;

                // Marked dirty even when the value is unchanged; nothing reaches disk until Save
                // or Dispose.
                m_IsDirty = true;
            }
            catch (Exception ex)
            {
                throw new TormetoException("設定情報ファイル '" + m_Path +
                    "' のノード '" + nodePath + "' への書き込みに失敗しました。", ex);
            }

            // Every path that does not throw returns true.
            return true;
        }

        /// <summary>
        /// 指定した設定情報ファイルからXmlDocumentを生成して返します。
        /// </summary>
        /// <param name="path">設定情報ファイルのパス</param>
        /// <returns>XmlDocument</returns>
        /// <remarks>
        /// XMLファイルの書式に誤りがあるか、configurationノードが存在しない場合は例外をスローします。
        /// </remarks>
        private static XmlDocument LoadSettings(string path)
        {
            // 設定情報ファイルの内容をロード
            XmlDocument doc = new XmlDocument();
            try
            {
                // Parse and I/O errors alike are wrapped with the file path.
                doc.Load(path);
            }
            catch (Exception ex)
            {
                throw new TormetoException("設定情報ファイル '" + path + "' の読み込みに失敗しました。", ex);
            }

            // 設定情報ファイルのチェック
            if (doc["configuration"] == null)
            {
                // A well-formed file whose root is not <configuration> is rejected here, because
                // every lookup starts from that element.
                throw (new TormetoException("設定情報ファイル '" + path + "' の書式が正しくありません。"));
            }

            return doc;
        }

        /// <summary>
        /// 指定したパスに空の設定情報ファイルを作成します。
        /// ディレクトリが存在しない場合は、設定情報ファイルのディレクトリも作成されます。
        /// </summary>
        /// <param name="path">設定情報ファイルのパス</param>
        private static void CreateSettings(string path)
        {
            // ディレクトリが存在しない場合は設定情報ファイルのディレクトリを作成する
            string dir = Path.GetDirectoryName(path);
            // GetDirectoryName gives null or an empty string for a root or a bare file name, so
            // only a real directory part is passed to Tool.CreateDirectory.
            if (dir != null && dir.Length != 0)
            {
                Tool.CreateDirectory(dir);
            }

            // An existing file is never overwritten here; Initialize deletes it first when a fresh
            // file is wanted.
            if (File.Exists(path))
            {
                return;
            }

            // XML設定情報ファイルがないなら
            XmlTextWriter xw = null;
            try
            {
                // Writes an XML declaration and an empty <configuration> root, the minimum that
                // LoadSettings accepts.
                xw = new XmlTextWriter(path, Encoding.UTF8);
                xw.WriteStartDocument();
                xw.WriteWhitespace(Environment.NewLine);
                xw.WriteStartElement("configuration");
                xw.WriteWhitespace(Environment.NewLine);
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
            finally
            {
                if (xw != null)
                {
                    xw.Close();
                }
            }
        }

        /// <summary>
        /// 設定情報ファイルの内容に修正があれば、変更内容を書き込みます。
        /// </summary>
        public void Save()
        {
            try
            {
                // The dirty check and the write both run under the lock shared by all instances,
                // so saves and initialisations of any instances do not overlap.
                lock (s_Sync)
                {
                    if (!m_IsDirty)
                    {
                        return;
                    }

                    m_Doc.SaveAtomic(m_Path, 0, 0);

                    // Cleared only after SaveAtomic returns, so a failed save keeps the edits
                    // pending for a later Save.
                    m_IsDirty = false;
                }
            }
            catch (Exception ex)
            {
                throw new TormetoException("設定情報ファイル '" + m_Path + "' の保存に失敗しました。", ex);
            }
        }

        /// <summary>
        /// 設定情報ファイルを空のファイルで初期化します。
        /// </summary>
        public void Initialize()
        {
            try
            {
                lock (s_Sync)
                {
                    // File.Delete does not throw when only the file is missing, and CreateSettings
                    // then writes an empty file.
                    File.Delete(m_Path);

                    CreateSettings(m_Path);

                    // Unsaved edits in the old document are discarded; m_IsDirty keeps its
                    // previous value.
                    m_Doc = LoadSettings(m_Path);
                }
            }
            catch (Exception ex)
            {
                throw new TormetoException("設定情報ファイル '" + m_Path + "' の初期化に失敗しました。", ex);
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ノードパスのスキーマを取得します。
        /// </summary>
        /// <param name="nodeName">ノード名（属性を含んだ文字列）。</param>
        private static NodeSchema GetNodeSchema(string nodeName)
        {
            NodeSchema schema = new NodeSchema();

            // Only the first '?' splits the name from its conditions; without one, the whole
            // segment is the element name.
            int index = nodeName.IndexOf('?');
            if (index < 0)
            {
                schema.NodeName = nodeName;
            }
            else
            {
                schema.NodeName = nodeName.Substring(0, index);
                // For example, 'item?name=a & type=b' gives NodeName 'item' and the conditions
                // name='a' and type='b' after trimming; the name itself is not trimmed.
                string[] ss = nodeName.Substring(index + 1).Split(new char[] { '&' });
                foreach (string s in ss)
                {
                    string[] sss = s.Split(new char[] { '=' });
                    // Pairs without exactly one '=', such as 'x' or 'x=1=2', are ignored.
                    if (sss.Length == 2)
                    {
                        // A repeated key keeps its last value.
                        schema.Attributes[sss[0].Trim()] = sss[1].Trim();
                    }
                }
            }

            return schema;
        }

        /// <summary>ノードパスのスキーマ情報を定義する構造体クラス。 </summary>
        [DebuggerStepThrough]
        private class NodeSchema
        {
            /// <summary>ノード名。 </summary>
            public string NodeName = String.Empty;

            /// <summary>スキーマの持つ属性のコレクション。 </summary>
            public Hashtable Attributes = new Hashtable();

            /// <summary>指定したXmlNodeがスキーマと合致するノードかどうか判断する。</summary>
            /// <returns>判断に合致するならtrue。</returns>
            public bool IsMatchNode(XmlNode node)
            {
                // Names are compared exactly and case-sensitively.
                if (node.Name != NodeName)
                {
                    return false;
                }

                XmlAttribute a = null;
                // Every condition must be present with exactly that value; extra attributes on the
                // node are ignored, and a schema without conditions matches by name alone.
                foreach (string key in Attributes.Keys)
                {
                    a = node.Attributes[key];
                    if (a == null)
                    {
                        return false;
                    }

                    if (a.Value != (string)Attributes[key])
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>指定したXmlDocumentオブジェクト上にスキーマに一致するXmlNodeを作成します。</summary>
            /// <param name="doc">ノードを作成する対象のドキュメントオブジェクト。</param>
            /// <returns>作成されたノード要素。</returns>
            public XmlElement CreateElement(XmlDocument doc)
            {
                // The new element carries exactly the schema's attributes, so an element created
                // by SetString matches the same segment in later lookups.
                XmlElement e = doc.CreateElement(NodeName);
                XmlAttribute a;
                foreach (string key in Attributes.Keys)
                {
                    a = doc.CreateAttribute(key);
                    a.Value = (string)Attributes[key];
                    e.Attributes.Append(a);
                }

                return e;
            }
        }
        #endregion

        #region IDisposable メンバ

        #region インスタンス変数

        /// <summary>オブジェクトの後処理を行います。</summary>
        ~XmlSettings()
        {
            // Passes false, so the finalizer never saves; edits are kept only through Save or
            // Dispose().
            Dispose(false);
        }

        #endregion

        /// <summary>オブジェクトの後処理を行います。</summary>
        /// <param name="disposing">
        /// このメソッドが呼び出されたとき、IDisposable インターフェイスを
        /// 実装するオブジェクト内に保持されているすべてのマネージ オブジェクトに
        /// 対して Dispose() メソッドが呼び出された場合は true。
        /// なお、false の場合はアンマネージリソースのみを開放する。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Save runs only on an explicit Dispose and only until one Dispose call completes.
            if (!this.m_Disposed)
            {
                if (disposing)
                {
                    Save();
                }
            }

            // Not reached when Save throws, so a later Dispose() tries the save again.
            m_Disposed = true;
        }
        /// <summary> リソースを開放します </summary>
        /// <remarks>
        /// IDisposableの実装 <br/>
        /// 変更内容を保存して、リソースを開放する
        /// </remarks>
        public void Dispose()
        {

            // Saves before the finalizer is suppressed; if Save throws, the finalizer stays
            // registered and later runs Dispose(false).
            Dispose(true);

            // ガベージ コレクタに、このオブジェクトに対するデストラクタ(ファイナライザ)を
            // 呼び出さないように指示する(これを行わないと処理が重複する)

            GC.SuppressFinalize(this);

        }

        #endregion
    }
}
