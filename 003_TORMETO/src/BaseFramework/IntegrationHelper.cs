/*
 * Converts objects to XML and back with XmlSerializer, using writer and reader settings built once
 * in the static constructor. When the logical-call XmlSerializationContext enables pagination,
 * SerializeToXml writes the object to files instead. A generic list is split into numbered page
 * files, sized by sampling in CalculatePageSize, and their running byte total is checked against a
 * configured megabyte limit. A BEArrayPagination metadata record is then written and returned.
 * ReadXmlFromFiles reads that metadata and joins an offset/limit window of list elements from the
 * page files into one document. When the context asks for JSON-convertible output, writers are
 * built from a NodeMemberInfo scan of the target type so that collection elements are marked for
 * Json.NET.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Messaging;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    public static class IntegrationHelper
    {
        public const string MutexName = "TORMETO.Integration";

        /// <summary>
        /// Shared writer settings with no XML declaration and tab indentation; a caller needing
        /// another Indent value clones them rather than changing this instance.
        /// </summary>
        private static XmlWriterSettings s_XmlWriterSettings;

        private static XmlReaderSettings s_XmlReaderSettings;

        /// <summary>
        /// Maps the empty prefix to the empty namespace so XmlSerializer does not add its default
        /// xsi and xsd namespace declarations to the root.
        /// </summary>
        private static XmlSerializerNamespaces s_EmptyNamespaces;

        /// <summary>
        /// Upper bound, in megabytes, on the summed size of the page files one SerializeToXmlFiles
        /// call may write.
        /// </summary>
        private static int s_MaxSerializableSize = int.MaxValue;

        static IntegrationHelper()
        {
            // XmlWriter設定
            s_XmlWriterSettings = new XmlWriterSettings();
            s_XmlWriterSettings.OmitXmlDeclaration = true;
            s_XmlWriterSettings.Indent = true;
            s_XmlWriterSettings.IndentChars = "\t";

            // XmlReader設定
            s_XmlReaderSettings = new XmlReaderSettings();
            s_XmlReaderSettings.IgnoreComments = true;
            s_XmlReaderSettings.IgnoreProcessingInstructions = true;

            // 名前空間 空
            s_EmptyNamespaces = new XmlSerializerNamespaces();
            s_EmptyNamespaces.Add(string.Empty, string.Empty);

            using (var prof = ProfileSettings.CreateCustomCommonProfile("Shared"))
            {
                int i;
                // The limit is read once per process from the XmlSerialization section of the
                // Shared common profile; a value that fails int.TryParse leaves int.MaxValue in
                // place.
                if (int.TryParse(prof.Sections["XmlSerialization"].Entries["MaxSerializableSize"].GetString(), out i))
                {
                    s_MaxSerializableSize = i;
                }
            }
        }

        #region XML

        public static string SerializeToXml(object target)
        {
            return SerializeToXml(target, true);
        }

        /// <summary>
        /// With pagination enabled, the returned string is the metadata XML from
        /// SerializeToXmlFiles and not the object's own XML. The object itself goes to files, so
        /// what the result means depends on the context.
        /// </summary>
        public static string SerializeToXml(object target, bool indent)
        {
            var context = XmlSerializationContext;
            if (context != null && context.IsPaginationEnabled)
            {
                return SerializeToXmlFiles(target);
            }
            else
            {
                return SerializeToXmlCore(target, indent);
            }
        }

        private static string SerializeToXmlCore(object target, bool indent)
        {
            var serializer = new XmlSerializer(target.GetType(), string.Empty);
            using (var writer = new StringWriter())
            {
                var setting = s_XmlWriterSettings;
                // Cloning only when Indent differs keeps the shared static settings unchanged,
                // since every call reads them.
                if (setting.Indent != indent)
                {
                    setting = setting.Clone();
                    setting.Indent = indent;
                }
                using (var xmlWriter = CreateXmlWriter(target, writer, setting))
                {
                    serializer.Serialize(xmlWriter, target, s_EmptyNamespaces);
                    return writer.GetStringBuilder().ToString();
                }
            }
        }

        /// <summary>
        /// With JsonConvertableXmlSerializeEnabled, the Path of every collection node in the type's
        /// NodeMemberInfo tree is handed to JsonConvertableXmlTextWriter so it can mark the
        /// children of those elements as arrays. The settings argument is used only in the
        /// XmlWriter.Create branch.
        /// </summary>
        private static XmlWriter CreateXmlWriter(object target, TextWriter output, XmlWriterSettings settings)
        {
            var context = XmlSerializationContext;
            if (context != null && context.JsonConvertableXmlSerializeEnabled)
            {
                var info = new NodeMemberInfo(target.GetType());
                var paths = info.EnumeurateFlat().Where(m => m.IsCollection).Select(m => m.Path);
                return new JsonConvertableXmlTextWriter(output) { CollectionElementPaths = paths.ToArray() };
            }
            else
            {
                return XmlWriter.Create(output, settings);
            }
        }

        /// <summary>
        /// Stream counterpart of the factory above; the JSON-convertible branch writes UTF-8.
        /// </summary>
        private static XmlWriter CreateXmlWriter(object target, Stream output, XmlWriterSettings settings)
        {
            var context = XmlSerializationContext;
            if (context != null && context.JsonConvertableXmlSerializeEnabled)
            {
                var info = new NodeMemberInfo(target.GetType());
                var paths = info.EnumeurateFlat().Where(m => m.IsCollection).Select(m => m.Path);
                return new JsonConvertableXmlTextWriter(output, Encoding.UTF8) { CollectionElementPaths = paths.ToArray() };
            }
            else
            {
                return XmlWriter.Create(output, settings);
            }
        }

        public static T DeserializeFromXml<T>(string xml)
        {
            return DeserializeFromXml<T>(xml, true);
        }

        /// <summary>
        /// The reader settings drop comments and processing instructions. With withCorrect true,
        /// which the one-argument overload passes, the result goes through
        /// CorrectDeserializedObject before it is returned.
        /// </summary>
        public static T DeserializeFromXml<T>(string xml, bool withCorrect)
        {
            var serializer = new XmlSerializer(typeof(T), string.Empty);
            T result;
            using (var reader = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(reader, s_XmlReaderSettings))
            {
                result = ((T)serializer.Deserialize(xmlReader));
            }
            if (withCorrect)
            {
                CorrectDeserializedObject(result);
            }
            return result;
        }

        /// <summary>
        /// Reports whether the first element's name starts with ArrayOf, the prefix XmlSerializer
        /// uses for a list or array root such as ArrayOfItem. Returns false when the text has no
        /// element, and malformed content before the first element raises XmlException from the
        /// reader.
        /// </summary>
        public static bool StartsWithArrayOf(string xml)
        {
            using (var reader = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(reader, s_XmlReaderSettings))
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        return xmlReader.Name.StartsWith("ArrayOf");
                    }
                }
            }
            return false;
        }

        // Xmlより復元したオブジェクトに対し、補正処理を行う
        public static void CorrectDeserializedObject(object obj)
        {
            if (obj == null)
            {
                return;
            }

            // Only BusinessEntityBase instances get CorrectFromXml; any other object is left as it
            // is.
            Action<object> correct = x =>
            {
                var be = x as BusinessEntityBase;
                if (be != null)
                {
                    be.CorrectFromXml();
                }
            };

            var objType = obj.GetType();
            // For a list, each direct item is corrected rather than the list, and nested lists are
            // not descended into; anything else is corrected as one object.
            var list = obj as IList;
            if (list != null && !objType.IsPrimitive && objType != typeof(string))
            {
                foreach (var item in list)
                {
                    correct(item);
                }
            }
            else
            {
                correct(obj);
            }
        }

        /// <summary>
        /// Returns true only when the trimmed text starts with '&lt;', ends with '&gt;' and
        /// XmlDocument.LoadXml parses it. The bracket check turns away plain non-XML without
        /// building a document, and only XmlException is turned into false.
        /// </summary>
        public static bool ValidateXml(string xml)
        {
            bool result = false;

            // null, 空文字
            if (xml == null)
            {
                return false;
            }
            xml = xml.Trim();
            if (string.IsNullOrEmpty(xml))
            {
                return false;
            }

            // タグ開始・終了
            if (!xml.StartsWith("<") || !xml.EndsWith(">"))
            {
                return false;
            }

            // 構文解析
            var document = new XmlDocument();
            try
            {
                document.LoadXml(xml);
                result = true;
            }
            catch (XmlException)
            {
            }

            return result;
        }

        /// <summary>
        /// Kept in CallContext logical data, so each logical call flow has its own context and it
        /// travels with work started from that flow. Setting null turns off pagination and
        /// JSON-convertible output for that flow.
        /// </summary>
        public static XmlSerializationContext XmlSerializationContext
        {
            get
            {
                return CallContext.LogicalGetData("XmlSerializationContext") as XmlSerializationContext;
            }
            set
            {
                CallContext.LogicalSetData("XmlSerializationContext", value);
            }
        }

        /// <summary>
        /// オブジェクトをXMLシリアル化し、出力先ディレクトリに書き出す。
        /// オブジェクトがIList&lt;T&gt;型の場合、サイズを分割して出力する。
        /// </summary>
        /// <param name="target">XMLシリアル化する対象のオブジェクト</param>
        /// <returns>処理対象オブジェクトを含む分割情報メタデータのXML</returns>
        public static string SerializeToXmlFiles(object target)
        {
            // Expects a context with TargetDirectory and BaseFileName set. Page files are named
            // BaseFileName_0, BaseFileName_1 and so on, and the metadata file is BaseFileName with
            // no suffix in the same directory.
            var context = XmlSerializationContext;
            var targetDirectory = context.TargetDirectory;
            var baseFileName = context.BaseFileName;

            // 出力先ディレクトリ 作成
            Directory.CreateDirectory(targetDirectory);

            // 分割が無い場合はメタデータのみとなる
            var paginationInfo = new BEArrayPagination()
            {
                SnapshotId = baseFileName,
            };

            var targetType = target.GetType();
            var list = target as IList;
            // Only generic list types are paged; an array such as Item[] is not a generic type and
            // takes the single-file branch.
            if (list != null && targetType.IsGenericType
                && !targetType.IsPrimitive && targetType != typeof(string))
            {
                // IList<T>型の処理
                var typeArg = targetType.GetGenericArguments()[0];

                // 分割サイズ
                var pageSize = context.PageSize;
                var page = 0;
                // A non-positive PageSize becomes 1, and a positive PageLimit can only lower the
                // page size further, because CalculatePageSize never returns more than the size it
                // is given.
                if (pageSize <= 0) { pageSize = 1; }
                // 分割サイズ算出
                if (0 < context.PageLimit)
                {
                    pageSize = CalculatePageSize(list, context.PageLimit, pageSize);
                }

                var totalLength = 0L;
                var writtenPaths = new List<string>();
                // Example: 250 items with page size 100 give files _0, _1 and _2 holding 100, 100
                // and 50 items, with PageCount 3 and TotalListCount 250. An empty list still
                // yields one empty page, so _0 is written and PageCount is 1.
                foreach (var pageList in EnumeratePages(typeArg, list, pageSize))
                {
                    // 出力先ファイル
                    var outputPath = Path.Combine(targetDirectory, string.Format("{0}_{1}", baseFileName, page++));
                    writtenPaths.Add(outputPath);
                    totalLength += SerializeToXmlFilesCore(pageList, outputPath, false);
                    // The limit applies to the running sum over all pages. Once it is passed,
                    // every page file written by this call, the current one included, is deleted
                    // before throwing, and no metadata file is written.
                    if (s_MaxSerializableSize * 1024L * 1024L < totalLength)
                    {
                        // サイズ超過
                        foreach (var path in writtenPaths)
                        {
                            File.Delete(path);
                        }
                        throw new TormetoOverflowSerializeException(
                            string.Format("要求されたオブジェクトに対するシリアル化データのサイズが大きすぎます。サイズ上限は {0} MB です。",
                                s_MaxSerializableSize)
                        );
                    }
                }
                paginationInfo.PageSize = pageSize;
                paginationInfo.PageCount = page;
                paginationInfo.TotalListCount = list.Count;
            }
            else
            {
                // 分割対象配列 でないため1ファイルとする
                var outputPath = Path.Combine(targetDirectory, string.Format("{0}_{1}", baseFileName, 0));
                SerializeToXmlFilesCore(target, outputPath, false);
                // PageSize -1 marks the unpaged layout; ReadXmlFromFiles returns that single file
                // whole for any non-positive page size.
                paginationInfo.PageSize = -1;
                paginationInfo.PageCount = 1;
                paginationInfo.TotalListCount = 1;
            }

            // メタデータ
            SerializeToXmlFilesCore(paginationInfo, Path.Combine(targetDirectory, baseFileName), true);
            // The metadata is also left on the context for the caller, and its indented XML
            // becomes the return value of SerializeToXml.
            context.Metadata = paginationInfo;
            return SerializeToXmlCore(paginationInfo, true);
        }

        /// <summary>
        /// Estimates how many elements fit in pageLimit megabytes. Up to 10 elements are picked at
        /// random, so repeats are possible, and the one with the longest unindented XML is kept.
        /// The limit is then divided by that element's UTF-8 byte count. Because the sampling is
        /// seeded from the tick count, the result can differ between calls on the same list.
        /// </summary>
        private static int CalculatePageSize(IList list, int pageLimit, int maxPageSize)
        {
            // 最大サイズ要素算出
            // ※ 配列要素数の上限値 10 個分の要素に対する XmlSerializer.Serialize の最大値を算出
            // ※ シリアル化されたデータ文字列値を byte 数によりサイズ算出

            object maxZiseObject = null;
            long maxSize = -1;
            if (list.Count <= 0)
            {
                return maxPageSize;
            }
            var rnd = new Random(Environment.TickCount);
            var count = Math.Min(list.Count, 10);
            foreach (var num in Enumerable.Range(0, count))
            {
                long length = -1;
                var index = rnd.Next(list.Count);
                var obj = list[index];

                // シリアル化テキスト
                var str = SerializeToXmlCore(obj, false);
                // Length counts characters here; the UTF-8 byte count is taken only for the chosen
                // element below.
                if (str != null)
                {
                    length = str.Length;
                }

                // サイズが最大の要素
                if (maxSize < length)
                {
                    maxZiseObject = obj;
                    maxSize = length;
                }
            }

            // サイズ算出
            if (maxZiseObject != null)
            {
                // 最大サイズ要素
                var serializedString = SerializeToXmlCore(maxZiseObject, false);
                var maxByteSize = 0;
                if (!string.IsNullOrEmpty(serializedString))
                {
                    try
                    {
                        maxByteSize = Encoding.UTF8.GetByteCount(serializedString);
                    }
                    catch (EncoderFallbackException)
                    {
                    }
                }

                // 1回分取得レコード数 : ページサイズ + 1レコード最大バイトサイズ < 生成ファイルサイズ上限(MB)
                if (0 < maxByteSize)
                {
                    // Example: pageLimit 2 gives 2,097,152 bytes, and a largest sample of 4,000
                    // bytes gives 524. That value is returned if it is below maxPageSize;
                    // otherwise maxPageSize stands. The estimate is never below 1.
                    var estimateSize = Math.Max(1, pageLimit * 1024 * 1024 / maxByteSize);
                    if (estimateSize < maxPageSize)
                    {
                        return estimateSize;
                    }
                }
            }
            return maxPageSize;
        }

        /// <summary>
        /// Builds a List&lt;T&gt; of the source's element type, so each page serializes like the
        /// original generic list.
        /// </summary>
        private static IEnumerable<IList> EnumeratePages(Type typeArg, IList list, int pageSize)
        {
            var cType = typeof(List<>).MakeGenericType(typeArg);
            IList page = (IList)Activator.CreateInstance(cType);
            if (0 < list.Count)
            {
                foreach (var item in list)
                {
                    page.Add(item);
                    if (pageSize <= page.Count)
                    {
                        // The same page instance is yielded and then cleared, so a consumer must
                        // finish with each page before asking for the next; SerializeToXmlFiles
                        // serializes each page straight away.
                        yield return page;
                        page.Clear();
                    }
                }
                if (0 < page.Count)
                {
                    yield return page;
                }
            }
            else
            {
                // An empty source still yields one empty page, so a page file exists for it.
                yield return page;
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file of the same name. The return value is the
        /// stream length after the stream is flushed, which the caller adds to its size total.
        /// </summary>
        private static long SerializeToXmlFilesCore(object target, string outputPath, bool indent)
        {
            var serializer = new XmlSerializer(target.GetType(), string.Empty);
            using (var stream = new FileStream(outputPath, FileMode.Create))
            {
                var setting = s_XmlWriterSettings;
                if (setting.Indent != indent)
                {
                    setting = setting.Clone();
                    setting.Indent = indent;
                }
                using (var xmlWriter = CreateXmlWriter(target, stream, setting))
                {
                    serializer.Serialize(xmlWriter, target, s_EmptyNamespaces);
                    stream.Flush();
                    return stream.Length;
                }
            }
        }

        /// <summary>
        /// Returns null when no metadata file named by the snapshot id exists in the directory.
        /// </summary>
        public static BEArrayPagination ReadMetadata(string targetDirectory, string snapshotId)
        {
            var metadataPath = Path.Combine(targetDirectory, snapshotId);
            if (!File.Exists(metadataPath))
            {
                return null;
            }

            var xml = File.ReadAllText(metadataPath);
            return DeserializeFromXml<BEArrayPagination>(xml);
        }

        /// <summary>
        /// Returns null when the metadata or all page files are missing.
        /// </summary>
        public static string ReadXmlFromFiles(string targetDirectory, string snapshotId, int startOffset, int limit)
        {
            var metadata = ReadMetadata(targetDirectory, snapshotId);
            if (metadata == null)
            {
                return null;
            }

            // A non-positive page size means the single-file layout: the whole file is returned,
            // and startOffset and limit are not applied.
            var pageSize = metadata.PageSize;
            if (pageSize <= 0)
            {
                var retrern = Path.Combine(targetDirectory, string.Format("{0}_{1}", snapshotId, 0));
                if (!File.Exists(retrern))
                {
                    return null;
                }
                return File.ReadAllText(retrern);
            }

            // Page files are matched by a trailing _N and sorted by N as a number, so _10 comes
            // after _2 rather than after _1.
            var targetFiles = Directory.GetFiles(targetDirectory,
                    string.Format("{0}_*.*", snapshotId))
                .Select(f => new { f, Match = Regex.Match(f, string.Format(@"{0}_(\d+)$", snapshotId)) })
                .Where(b => b.Match.Success)
                .Select(b => new { b, Number = int.Parse(b.Match.Groups[1].Value) })
                .OrderBy(b => b.Number)
                .Select(b => new { b.b.f, b.Number });

            var current = 0;
            var read = 0;
            XDocument ret = null;
            if (targetFiles.Any())
            {
                // The running index of each file's first element starts at the first page number
                // times the page size, so a missing leading page does not shift the offsets.
                current = targetFiles.First().Number * pageSize;
            }
            foreach (var targetFile in targetFiles)
            {
                if (ret == null)
                {
                    // 最初のファイルを基本構造とする
                    var xmlA = XDocument.Load(targetFile.f);
                    // The result's root copies the first file's root name and attributes, but none
                    // of its children.
                    var xmlA1 = new XElement(xmlA.Root.Name);
                    foreach (var attribute in xmlA.Root.Attributes())
                    {
                        xmlA1.SetAttributeValue(attribute.Name, attribute.Value);
                    }
                    ret = new XDocument(xmlA1);
                }

                var currentHeadIndex = current;
                var currentTailIndex = current + pageSize;
                var targetHeadIndex = startOffset;
                var targetTailIndex = startOffset + limit;
                // Example with page size 100, startOffset 150 and limit 80: file _0 (0 to 100) is
                // skipped; file _1 (100 to 200) skips 50 elements and adds 50; file _2 (200 to
                // 300) skips none and adds 30, which reaches 80 and stops the loop.
                if (targetHeadIndex <= currentTailIndex
                    && currentHeadIndex <= targetTailIndex)
                {
                    // 要求領域に対してヒットするファイル
                    var xml = XDocument.Load(targetFile.f);
                    var skips = Math.Max(0, startOffset - current);
                    var items = xml.Root.Elements().Skip(skips)
                        .Where(e => e.NodeType == XmlNodeType.Element);
                    foreach (var entry in items)
                    {
                        ret.Root.Add(entry);
                        read++;
                        if (limit <= read) break; // 取得レコード数
                    }
                }

                // The index moves on by the page size from the metadata, whether or not this file
                // was read.
                current += pageSize; // 構成要素数
                if (limit <= read) break; // 取得レコード数
            }

            if (ret == null)
            {
                return null;
            }
            return ret.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Per-call options read through IntegrationHelper.XmlSerializationContext. Pagination is on
    /// only when both TargetDirectory and BaseFileName are non-empty, and PageSize and PageLimit
    /// then control how a list is split.
    /// </summary>
    public class XmlSerializationContext
    {
        /// <summary>
        /// 出力ディレクトリ
        /// </summary>
        public string TargetDirectory { get; set; }

        /// <summary>
        /// 分割ファイルベース名
        /// </summary>
        public string BaseFileName { get; set; }

        /// <summary>
        /// ページサイズ
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// ページ最大サイズ(MB)
        /// </summary>
        public int PageLimit { get; set; }

        /// <summary>
        /// 取得したメタデータ
        /// </summary>
        public BEArrayPagination Metadata { get; set; }

        /// <summary>
        /// アレイ分割機能が有効か
        /// </summary>
        public bool IsPaginationEnabled
        {
            get
            {
                return !string.IsNullOrEmpty(TargetDirectory)
                    && !string.IsNullOrEmpty(BaseFileName);
            }
        }

        /// <summary>
        /// Xmlに対する Json.NET からのシリアル化を可能にするか
        /// </summary>
        public bool JsonConvertableXmlSerializeEnabled { get; set; }
    }

    /// <summary>
    /// アレイ分割クラス
    /// </summary>
    [Serializable]
    public class BEArrayPagination : BusinessEntityBase
    {
        /// <summary>
        /// スナップショットID
        /// </summary>
        [ToStringParameter]
        public string SnapshotId { get; set; }

        /// <summary>
        /// ページ当たりエンティティ数
        /// </summary>
        [ToStringParameter]
        public int PageSize { get; set; }

        /// <summary>
        /// 総ページ数
        /// </summary>
        [ToStringParameter]
        public int PageCount { get; set; }

        /// <summary>
        /// 総エンティティ数
        /// </summary>
        [ToStringParameter]
        public int TotalListCount { get; set; }
    }

    /// <summary>
    /// PCAオーバーフロー時の例外クラス
    /// </summary>
    public class TormetoOverflowSerializeException : TormetoException
    {
        /// <summary>
        /// Raised by SerializeToXmlFiles when the summed page file size passes the configured
        /// megabyte limit.
        /// </summary>
        public TormetoOverflowSerializeException(string message) : base(message) { }
    }
}
