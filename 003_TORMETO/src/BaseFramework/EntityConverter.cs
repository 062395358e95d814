/*
 * Converts objects between types by round-tripping them through XML, and saves or loads objects as
 * XML or BinaryFormatter files. A conversion writes the source with an XmlSerializer for its
 * runtime type and reads the text back with one for the target type. The file methods choose a
 * format and pass a stream callback to two private workers that check arguments and open the file,
 * so every format shares the same file handling.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Entity 変換クラス
    /// </summary>
    public abstract class EntityConverter
    {
        /// <summary>
        /// Default namespace given to both serializers in ConvertEntity and ConvertEntityTest, so
        /// the XML written for the source type uses the namespace that the target type's serializer
        /// expects.
        /// </summary>
        private const string dummyUri = "http://tempuri.org/";

        /// <summary>
        /// Xml経由で変換します
        /// </summary>
        public static object ConvertEntity(object sourceEntity, Type convertType)
        {
            // sourceEntityに参照を持たないように、XmlSerializerで変換してみる。
            if (sourceEntity == null) { return null; }

            // Entity -> XML -> Entity
            XmlSerializer serializer1 = new XmlSerializer(sourceEntity.GetType(), dummyUri);
            // Reading succeeds only if the root element name written for the source type matches
            // what convertType expects; members with matching element names are filled, and the
            // result shares no references with sourceEntity.
            XmlSerializer serializer2 = new XmlSerializer(convertType, dummyUri);
            object ret = null;
            using (Stream stream = new MemoryStream())
            {
                serializer1.Serialize(stream, sourceEntity);
                // Rewind after writing; otherwise Deserialize would start at the end of the
                // stream.
                stream.Position = 0;
                ret = serializer2.Deserialize(stream);
            }
            return ret;
        }

        /// <summary>
        /// Xml経由で変換します(テストメソッド)
        /// </summary>
        public static object ConvertEntityTest(object sourceEntity, Type convertType)
        {
            // sourceEntityに参照を持たないように、XmlSerializerで変換してみる。
            if (sourceEntity == null) { return null; }

            // Entity -> XML -> Entity
            XmlSerializer serializer1 = new XmlSerializer(sourceEntity.GetType(), dummyUri);
            XmlSerializer serializer2 = new XmlSerializer(convertType, dummyUri);
            object ret = null;
            // Same round trip as ConvertEntity but through temp.xml in the current directory; the
            // writing stream is closed before the file is reopened, so the reader sees the whole
            // document.
            using (Stream stream = new FileStream("temp.xml", FileMode.Create))
            {
                serializer1.Serialize(stream, sourceEntity);
            }
            using (Stream stream = new FileStream("temp.xml", FileMode.Open))
            {
                ret = serializer2.Deserialize(stream);
            }
            return ret;
        }

        /// <summary>
        /// 指定したEntityをファイルパスに Xml 形式でシリアライズします。
        /// </summary>
        /// <param name="entity">直列化するentity</param>
        /// <param name="path">ファイルパス</param>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static void SerializeToXmlFile(object entity, string path)
        {
            // entity.GetType() runs before SerializeToFile's checks, so a null entity throws
            // NullReferenceException here rather than TormetoArgumentException.
            XmlSerializer xs = new XmlSerializer(entity.GetType());

            SerializeToFile(entity, path, delegate(Stream stream)
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.UTF8;
                settings.Indent = true;

                // Disposing the XmlWriter flushes it into the file stream before SerializeToFile
                // closes that stream.
                using (XmlWriter xw = XmlWriter.Create(stream, settings))
                {
                    xs.Serialize(xw, entity);
                }
            });
        }

        /// <summary>
        /// 指定したファイルパスの Xml 形式から直列化を復元します。
        /// </summary>
        /// <param name="type">Entity の型</param>
        /// <param name="path">ファイルパス</param>
        /// <returns>復元したEntity</returns>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static object DeserializeFromXmlFile(Type type, string path)
        {
            XmlSerializer xs = new XmlSerializer(type);
            // The result comes back as object, and the caller casts it to type.
            return DeserializeFromFile(type, path, delegate(Stream stream)
            {
                return xs.Deserialize(stream);
            });
        }

        /// <summary>
        /// 指定したEntityをファイルパスに Binary 形式でシリアライズします。
        /// </summary>
        /// <param name="entity">直列化するentity</param>
        /// <param name="path">ファイルパス</param>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static void SerializeToBinaryFile(object entity, string path)
        {
            BinaryFormatter bf = new BinaryFormatter();

            SerializeToFile(entity, path, delegate(Stream stream)
            {
                // BinaryFormatter needs the entity's type and everything it references to be
                // marked Serializable, or it throws SerializationException.
                bf.Serialize(stream, entity);
            });
        }

        /// <summary>
        /// 指定したファイルパスの Binary 形式から直列化を復元します。
        /// 元の Entity.Class は Serializable 属性を指定しておく必要があります。
        /// </summary>
        /// <param name="type">Entity の型</param>
        /// <param name="path">ファイルパス</param>
        /// <returns>復元したEntity</returns>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        public static object DeserializeFromBinaryFile(Type type, string path)
        {
            BinaryFormatter bf = new BinaryFormatter();
            return DeserializeFromFile(type, path, delegate(Stream stream)
            {
                // The returned object's type is taken from the file's contents, not from type.
                return bf.Deserialize(stream);
            });
        }

        /// <summary>
        /// 直列化します。
        /// 引数で渡された serializer によってシリアライズ方式を指定します。
        /// </summary>
        /// <param name="entity">直列化するentity</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="serializer">シリアライザ</param>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        private static void SerializeToFile(object entity, string path, Action<Stream> serializer)
        {
            if (entity == null) { throw new TormetoArgumentException(); }
            if (path == null || path.Length == 0) { throw new TormetoArgumentException(); }

            // FileMode.Create creates the file or truncates an existing one, and the stream is
            // closed after the callback returns.
            using (Stream stream = new FileStream(path, FileMode.Create))
            {
                serializer(stream);
            }
        }

        /// <summary>
        /// 直列化を復元します。
        /// 引数で渡された deserializer によってシリアライズ方式を指定します。
        /// </summary>
        /// <param name="type">Entity の型</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="deserializer">シリアライザ</param>
        /// <returns>復元したEntity</returns>
        /// <exception cref="TormetoArgumentException">必須のパラメータが NULL の場合の例外です。</exception>
        private static object DeserializeFromFile(Type type, string path, Func<Stream, object> deserializer)
        {
            // パラメータチェック
            if (path == null || path.Length == 0) { throw new TormetoArgumentException(); }

            // 直列化の復元
            using (Stream stream =
                new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // FileMode.Open throws if the file is missing, and FileShare.Read still lets other
                // readers open it while it is read.
                return deserializer(stream);
            }
        }
    }
}
