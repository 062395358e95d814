/*
 * Extension methods for XmlDocument and XmlNode. SaveAtomic writes a document to a temporary file
 * that then replaces the target, retrying failed attempts. GetAttributeValue finds an attribute by
 * a case-insensitive name.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// System.Xml.XmlDocument のための拡張メソッド
    /// </summary>
    public static class XmlDocumentExtension
    {
        /// <summary>
        /// XmlDocument の内容をファイルに保存する。
        /// ファイルに UnauthorizedAccessException、IOException、PlatformNotSupportedExceptionのいずれかがスローされた場合は、リトライをする。
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="filename">保存先ファイルパス</param>
        /// <param name="retryCount">リトライ回数。0 の場合はリトライせずに即時例外を向かう。</param>
        /// <param name="waitMilliseconds">リトライの場合の待機時間</param>
        public static void SaveAtomic(this XmlDocument doc, string filename, int retryCount = 0, int waitMilliseconds = 0)
        {
            if (doc is null)
            {
                throw new ArgumentNullException(nameof(doc));
            }

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException(nameof(filename));
            }

            if (retryCount < 0)
            {
                throw new ArgumentException(nameof(retryCount));
            }

            if (waitMilliseconds < 0)
            {
                throw new ArgumentException(nameof(waitMilliseconds));
            }

            // retryCount counts extra attempts: 0 means one attempt and 2 means up to three. Each
            // failure sleeps waitMilliseconds before the next try, except the last failure, which
            // is rethrown.
            int remainingCount = retryCount + 1;
            while (0 < remainingCount)
            {
                try
                {
                    try
                    {
                        doc.SaveAtomicCore(filename);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // When the replace-based save is refused, the document is written straight
                        // to the target. A failure of this fallback still reaches the outer catch
                        // and is retried.
                        doc.Save(filename);
                    }
                    catch (PlatformNotSupportedException)
                    {
                        doc.Save(filename);
                    }

                    return;
                }
                catch (Exception)
                {
                    if (--remainingCount <= 0)
                    {
                        throw;
                    }
                    else
                    {
                        Thread.Sleep(waitMilliseconds);
                    }
                }
            }
        }

        private static void SaveAtomicCore(this XmlDocument doc, string filename)
        {
            // The "N" GUID format gives 32 hex digits. So "a.xml" gets sibling files
            // "a.xml~<guid>.TMP" and "a.xml~<guid>.BACK", distinct for each call.
            string uniqueId = ("~" + Guid.NewGuid().ToString("N"));
            string newfile = filename + uniqueId + ".TMP";
            string backfile = filename + uniqueId + ".BACK";
            // The whole document is written to the temporary file first, so the target is swapped
            // only once a complete file exists.
            doc.Save(newfile);
            try
            {
                if (File.Exists(filename))
                {
                    // File.Replace moves the new file over the target and keeps the old content as
                    // the backup, which is deleted straight after.
                    File.Replace(newfile, filename, backfile);
                    File.Delete(backfile);
                }
                else
                {
                    File.Move(newfile, filename);
                }
            }
            finally
            {
                // After a successful Replace or Move the temporary file is gone, and File.Delete
                // ignores a missing file. After a failure this removes the leftover file.
                File.Delete(newfile);
            }
        }

        /// <summary>
        /// XmlNode から指定した名前の属性の値を取得する。
        /// </summary>
        public static string GetAttributeValue(this XmlNode node, string name)
        {
            if (node is null)
            {
                throw new ArgumentNullException(nameof(node));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            // Returns the value of the first matching attribute, or null when none matches. "ID"
            // and "id" count as the same name.
            return node.Attributes.OfType<XmlAttribute>()
                .Where(attr => string.Equals(attr.Name, name, StringComparison.OrdinalIgnoreCase))
                .Select(attr => attr.Value)
                .FirstOrDefault();
        }
    }
}
