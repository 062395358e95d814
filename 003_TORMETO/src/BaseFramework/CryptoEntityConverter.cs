/*
 * Writes an object as indented UTF-8 XML through a TripleDES encrypting stream into a file, and
 * reads such a file back by decrypting and deserializing it. The public generic methods build an
 * XmlSerializer for T and pass a stream callback to a private worker. The worker checks the
 * arguments, derives the key from the password and the IV, opens the file and hands the callback a
 * CryptoStream. Both directions derive the key and IV the same way, so a file reads back only with
 * the password that wrote it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 暗号化されたファイルを読み書きする機能を提供するクラスです。
    /// </summary>
    public static class CryptoEntityConverter
    {
        #region Internal Constants

        /// <summary>
        /// The string from Tool._fuscated(1, 0, false) becomes the IV bytes and is also fed into
        /// key derivation, so writing and reading must both see the same value.
        /// </summary>
        private static string CryptoIV
        {
            get { return Tool._fuscated(1, 0, false); }
        }
        #endregion Internal Constants

        #region XmlSerialize

        /// <summary>
        /// 指定したEntityをファイルパスに Xml 形式でシリアライズします。
        /// <para>暗号化して出力します。</para>
        /// </summary>
        /// <param name="entity">直列化するentity</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="password">暗号化時に使用するパスワード</param>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static void SerializeToXmlFile<T>(T entity, string path, string password)
        {
            // The serializer is built for T, not for the runtime type of entity, so the XML
            // follows T's shape; it is created before any argument check runs.
            XmlSerializer xs = new XmlSerializer(typeof(T));

            SerializeToFile(entity, path, password, delegate(Stream stream)
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.UTF8;
                settings.Indent = true;

                // Disposing the XmlWriter here flushes its buffered XML into the CryptoStream
                // before the worker disposes that stream; without it the end of the document could
                // be lost.
                using (XmlWriter xw = XmlWriter.Create(stream, settings))
                {
                    xs.Serialize(xw, entity);
                }
            });
        }

        #endregion XmlSerialize

        #region PrivateMethod

        /// <summary>
        /// 直列化して暗号化します。
        /// 引数で渡された serializer によってシリアライズ方式を指定します。
        /// </summary>
        /// <param name="entity">直列化するentity</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="password">暗号化時に使用するパスワード</param>
        /// <param name="serializer">シリアライザ</param>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        private static void SerializeToFile(object entity, string path, string password, Action<Stream> serializer)
        {
            // パラメータチェック
            if (entity == null) { throw new TormetoArgumentException(); }
            // A null entity, or a null or empty path or password, throws TormetoArgumentException
            // before the file is created or truncated.
            if (path == null || path.Length == 0) { throw new TormetoArgumentException(); }
            if (password == null || password.Length == 0) { throw new TormetoArgumentException(); }

            // 暗号化の準備
            byte[] initializationVector = StringTool.StringToByteArray(CryptoIV);
            // The key comes from the password bytes together with the IV bytes; the read path
            // repeats exactly this derivation to get the key back.
            byte[] key = Tool.CreateTripleDESCryptoKey(
                StringTool.StringToByteArray(password),
                initializationVector);

            // ファイルを通常モードで開く
            using (Stream stream = new FileStream(path, FileMode.Create))
            {
                // 暗号化の設定
                using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
                {
                    // 暗号化方式を決定して、暗号化を行うオブジェクトを生成する
                    using (ICryptoTransform ct = tdes.CreateEncryptor(key, initializationVector))
                    {
                        // ファイルに書き込むための出力ストリーム
                        using (CryptoStream cs = new CryptoStream(stream, ct, CryptoStreamMode.Write))
                        {
                            // FileMode.Create above truncates any existing file. The callback
                            // writes plaintext into cs, and disposing cs encrypts and writes the
                            // final padded block, so the file is complete only once this using
                            // block ends.
                            serializer(cs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Xml 形式から直列化を復元します。
        /// 復元するときに暗号化されたEntityから戻します。
        /// </summary>
        /// <typeparam name="T">Entity の型</typeparam>
        /// <param name="path">ファイルパス</param>
        /// <param name="password">暗号化時に使用したパスワード</param>
        /// <returns>復元したEntity</returns>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static T DeserializeFromXmlFile<T>(string path, string password)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            // The decrypted bytes are read by an XmlSerializer for T, and the object result is
            // cast back to T.
            return (T)DeserializeFromFile(path, password, delegate(Stream stream)
                {
                    return xs.Deserialize(stream);
                });
        }

        /// <summary>
        /// 暗号化された直列化を復元します。
        /// 引数で渡された deserializer によってシリアライズ方式を指定します。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="password">暗号化時に使用したパスワード</param>
        /// <param name="deserializer">シリアライザ</param>
        /// <returns>復元したEntity</returns>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        private static object DeserializeFromFile(string path, string password, Func<Stream, object> deserializer)
        {
            // パラメータチェック
            if (path == null || path.Length == 0) { throw new TormetoArgumentException(); }
            // As on write, a null or empty path or password throws TormetoArgumentException; there
            // is no entity to check.
            if (password == null || password.Length == 0) { throw new TormetoArgumentException(); }

            // 暗号化の準備
            byte[] initializationVector = StringTool.StringToByteArray(CryptoIV);
            // Rebuilt exactly as on write from the same IV and the password's bytes, so a
            // different password gives a different key, and decryption or deserialization then
            // fails.
            byte[] key = Tool.CreateTripleDESCryptoKey(
                StringTool.StringToByteArray(password),
                initializationVector);

            // ファイルを通常モードで開く
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // 暗号化した数値を元に戻す為の設定
                using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
                {
                    // 復号方式を決定して、復号を行うオブジェクトを生成する
                    using (ICryptoTransform ct = tdes.CreateDecryptor(key, initializationVector))
                    {
                        // ファイル読み取り用の入力ストリーム
                        using (CryptoStream cs = new CryptoStream(stream, ct, CryptoStreamMode.Read))
                        {
                            // FileMode.Open requires the file to exist, and FileShare.Read lets
                            // other readers open it meanwhile. The object is returned once the
                            // delegate has read it, and the streams and transform are then
                            // disposed as the using blocks unwind.
                            return deserializer(cs);
                        }
                    }
                }
            }
        }

        #endregion PrivateMethod
    }
}
