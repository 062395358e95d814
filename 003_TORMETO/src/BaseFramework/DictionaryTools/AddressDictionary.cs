/*
 * Opens a binary postal-code dictionary from the shared data folder, checks its header, loads the
 * main table into memory and answers searches by postal code or by address text. The constructor
 * reads a signature, a version, twelve offset/size/count record descriptors and a comment.
 * CreateMainDictionary then keys every main row by its 1-based file position, while all names stay
 * on disk and are read on demand by seeking the one BinaryReader. A postal-code search scans the
 * main table for a 7-digit range; an address search narrows by prefecture, then city, then town
 * through prefix matching over the index tables, with partial-match fallbacks at each level. Both
 * hand main-table keys to GetAddressItemFromMainIndex, which follows a row's prefecture, city and
 * town indexes into the Shift-JIS name and reading tables. Calls on one instance must not overlap,
 * since they share the reader position and m_LastMatchLen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 郵便番号辞書クラスです。
    /// </summary>
    public class AddressDictionary : IAddressDictionary, IDisposable
    {
        /// <summary>
        /// 無効な住所を有効とするかどうか。
        /// </summary>
        private bool m_NotExistEnabled;

        /// <summary>
        /// 郵便番号辞書に接続するストリーム。
        /// </summary>
        private BinaryReader m_Reader;

        /// <summary>
        /// 郵便番号辞書のヘッダ。
        /// </summary>
        private Header m_Header;

        /// <summary>
        /// 郵便番号辞書で最後にマッチした文字数。
        /// </summary>
        private int m_LastMatchLen;

        /// <summary>
        /// 郵便番号辞書のメインテーブル。
        /// </summary>
        private Dictionary<int, MainTable> m_MainDictionary;

        /// <summary>
        /// 郵便番号辞書のファイル名。
        /// </summary>
        private const string DictionaryFileName = "PCAZAC.DAT";

        /// <summary>
        /// Dispose呼出しフラグ。
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// PCA共有フォルダのパスを取得します。
        /// </summary>
        private static string TormetoSharedPath
        {
            get
            {
                // A non-null TormetoSharedPathForTest replaces the default
                // CommonApplicationData\TORMETO\Shared folder. The path is resolved on every
                // access, so a test value must be set before the constructor or ExistsDataSource
                // runs.
                return TormetoSharedPathForTest ??
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        "TORMETO\\Shared");
            }
        }

        /// <summary>
        /// ユニットテスト用のPCA共有フォルダのパスを取得、設定します。
        /// </summary>
        internal static string TormetoSharedPathForTest { get; set; }

        /// <summary>
        /// 郵便番号辞書のファイルパスを取得します。
        /// </summary>
        private static string DictionaryFilePath
        {
            get
            {
                // The dictionary is always the fixed file name placed directly inside the folder
                // chosen by TormetoSharedPath.
                return Path.Combine(TormetoSharedPath, DictionaryFileName);
            }
        }

        /// <summary>
        /// 無効な住所を有効とするかどうかを取得、設定します。
        /// </summary>
        public bool NotExistEnabled
        {
            get { return m_NotExistEnabled; }
            set { m_NotExistEnabled = value; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public AddressDictionary()
        {
            // 共有フォルダの存在チェック
            string tormetoSahredPath = TormetoSharedPath;
            // Both existence checks sit outside the try below, so their TormetoException reaches
            // the caller with this message and not as a rewrapped ToString text.
            if (Directory.Exists(tormetoSahredPath) == false)
            {
                throw new TormetoException(string.Format("以下のディレクトリが存在しません。" + Environment.NewLine + "{0}", tormetoSahredPath));
            }

            // 辞書の存在チェック
            string tormetoDctPath = DictionaryFilePath;
            if (File.Exists(tormetoDctPath) == false)
            {
                throw new TormetoException(string.Format("以下のファイルが存在しません。" + Environment.NewLine + "{0}", tormetoDctPath));
            }

            // 辞書のストリーム作成
            FileStream sectionStream = new FileStream(tormetoDctPath, FileMode.Open, FileAccess.Read, FileShare.Read, DefineFile.StreamBufferSize);
            // The stream stays open for the object's lifetime because only the main table is
            // loaded; every later name lookup seeks and reads through this reader. FileShare.Read
            // lets other readers open the same file meanwhile.
            m_Reader = new BinaryReader(sectionStream);

            // Every failure below, including the TormetoException thrown for a bad header, is
            // rewrapped by the catch into a new TormetoException whose message is the original's
            // full ToString text.
            try
            {
                // ヘッダ作成
                m_Header = new Header();
                // The first 10 bytes, decoded as UTF-8, must equal the fixed signature exactly,
                // including its two trailing NUL characters.
                m_Header.Description = Encoding.UTF8.GetString(m_Reader.ReadBytes(DefineFile.DescriptionSize));
                if (m_Header.Description != "ZAPCATAY\0\0")
                {
                    throw new TormetoException("ファイル記述が異なります。");
                }
                // The 32-bit version must equal DefineFile.Version (2048), otherwise the file is
                // rejected before any table is read.
                m_Header.Version= (int)m_Reader.ReadUInt32();
                if (m_Header.Version != DefineFile.Version)
                {
                    throw new TormetoException("DLLとデータファイルのバージョンが異なります。");
                }
                // Header.Size is added to every stored record offset below, so offsets in the file
                // count from the position this value gives.
                m_Header.Size= (int)m_Reader.ReadUInt32();

                // The list holds the Header's own RecordInfo objects, not new ones, so filling the
                // list entries fills the header. Its order is the order of the descriptors in the
                // file; reordering it would attach offsets to the wrong tables.
                List<RecordInfo> recordInfos = new List<RecordInfo>(DefineFile.RecordInfoSize)
                {
                    m_Header.RecordInfoZip5Index,
                    m_Header.RecordInfoMain,
                    m_Header.RecordInfoPrefectureIndex,
                    m_Header.RecordInfoCityIndex,
                    m_Header.RecordInfoTownIndex,
                    m_Header.RecordInfoPrefectureData,
                    m_Header.RecordInfoCityData,
                    m_Header.RecordInfoTownData,
                    m_Header.RecordInfoZip7Index,
                    m_Header.RecordInfoPrefectureRead,
                    m_Header.RecordInfoCityRead,
                    m_Header.RecordInfoTownRead
                };

                foreach (RecordInfo recordInfo in recordInfos)
                {
                    // Each descriptor is 10 bytes: a 32-bit offset, a 16-bit row size used as the
                    // stride for indexed seeks, and a 32-bit row count. Example: a stored offset
                    // of 100 with Header.Size 300 makes every later seek into that table start at
                    // byte 400.
                    recordInfo.Offset = (int)m_Reader.ReadUInt32() + m_Header.Size;
                    recordInfo.Size = (short)m_Reader.ReadUInt16();
                    recordInfo.Count = (int)m_Reader.ReadUInt32();
                }

                // The 256-byte comment follows the last descriptor directly, and loading fails
                // with the empty-comment message when IsSafeEmpty rejects it.
                m_Header.Comment = Encoding.UTF8.GetString(m_Reader.ReadBytes(DefineFile.CommentSize));
                if (EntityValidator.IsSafeEmpty(m_Header.Comment) == false)
                {
                    throw new TormetoException("ファイルコメントが空文字です。");
                }

                // メインテーブル作成
                CreateMainDictionary();
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
        }

        /// <summary>
        /// 辞書ファイルが存在しているかどうかを取得します。
        /// </summary>
        public static bool ExistsDataSource()
        {
            // Only tests that the file exists in the resolved folder; it neither opens nor checks
            // the file, so true does not promise that the constructor will succeed.
            return File.Exists(DictionaryFilePath);
        }

        /// <summary>
        /// メインテーブルを作成します。
        /// </summary>
        private void CreateMainDictionary()
        {
            // メインの辞書を作る
            m_Reader.BaseStream.Position = m_Header.RecordInfoMain.Offset;
            // Reading starts at the main table's absolute offset, and rows are read back to back
            // as 15 bytes each: zip 4, prefecture 1, city 2, town 4, CSV order 4.
            m_MainDictionary = new Dictionary<int, MainTable>();

            List<KeyValuePair<int, MainTable>> mainTableList = new List<KeyValuePair<int, MainTable>>();

            // Each row's PrefIdx, CityIdx and TownIdx are 1-based row numbers in the prefecture,
            // city and town index tables.
            for (int i = 0; i < m_Header.RecordInfoMain.Count; i++)
            {
                MainTable mainTable = new MainTable();
                mainTable.Zip7 = (int)m_Reader.ReadUInt32();
                mainTable.PrefIdx = m_Reader.ReadByte();
                mainTable.CityIdx = m_Reader.ReadInt16();
                mainTable.TownIdx = (int)m_Reader.ReadUInt32();
                mainTable.CsvIdx = (int)m_Reader.ReadUInt32();

                // The key is the row's 1-based position in the file, the same number the town
                // index stores for a town, so GetAddressItemFromMainIndex can resolve those values
                // directly.
                mainTableList.Add(new KeyValuePair<int, MainTable>(i + 1, mainTable));
            }

            // Rows are inserted in ascending CsvIdx order; OrderBy is stable, so rows with equal
            // CsvIdx keep their file order. The keys themselves do not change with this ordering.
            foreach (KeyValuePair<int, MainTable> mainTable in mainTableList.OrderBy(mainTable => mainTable.Value.CsvIdx))
            {
                m_MainDictionary.Add(mainTable.Key, mainTable.Value);
            }
        }

        /// <summary>
        /// 郵便番号から住所項目を取得します。
        /// </summary>
        private AddressItem[] GetAddressItemFromZipCode(string targetZipCode)
        {
            AddressItem[] items;

            try
            {
                // 条件に一致する郵便番号を取得する
                string inputedZipCode = GetDigitString(7, targetZipCode);
                // With no half-width digits in the input the search returns an empty array instead
                // of matching every code.
                if (EntityValidator.IsSafeEmpty(inputedZipCode) == false)
                {
                    return new AddressItem[0];
                }

                // Padding turns a digit prefix into an inclusive range. Example: "060-00" yields
                // "06000", so begin is 600000 and end is 600099; a full 7-digit code makes begin
                // equal to end.
                int beginZipCode = int.Parse(inputedZipCode.PadRight(7, '0'));
                int endZipCode = int.Parse(inputedZipCode.PadRight(7, '9'));

                List<int> containMainIndexes = new List<int>();
                // Every main row is tested, so each postal-code search is a linear scan over the
                // whole table, and matches are collected in the order the keys are enumerated.
                foreach (int mainIdx in m_MainDictionary.Keys)
                {
                    if (m_MainDictionary[mainIdx].Zip7 >= beginZipCode && m_MainDictionary[mainIdx].Zip7 <= endZipCode)
                    {
                        containMainIndexes.Add(mainIdx);
                    }
                }

                int itemCount = 0;
                // At most LimitCount (1500) items are built and any further matches are dropped;
                // SearchByZipCode flags the result when this cap is reached.
                if (containMainIndexes.Count >= DefineAddress.LimitCount)
                {
                    itemCount = DefineAddress.LimitCount;
                }
                else
                {
                    itemCount = containMainIndexes.Count;
                }

                items = new AddressItem[itemCount];
                for (int i = 0; i < itemCount; i++)
                {
                    // Each item costs several seeks and reads, so capping the index list first
                    // also bounds the file work per search.
                    AddressItem item = GetAddressItemFromMainIndex(containMainIndexes[i]);
                    items[i] = item;                    
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return items;
        }

        /// <summary>
        /// 住所から住所項目を取得します。
        /// </summary>
        private AddressItem[] GetAddressItemFromAddress(string targetAddress)
        {
            AddressItem[] items;

            try
            {
                // 条件に一致する住所を取得する
                string inputedAddress = GetZenkakuString(targetAddress);
                // Half-width characters are stripped first, so input made only of them ends the
                // search with an empty array.
                if (EntityValidator.IsSafeEmpty(inputedAddress) == false)
                {
                    return new AddressItem[0];
                }

                List<int> containMainIndexes = new List<int>();
                // m_LastMatchLen is instance state that town matching raises as it finds longer
                // matches; resetting it here keeps the previous search's best length from
                // suppressing this search's towns.
                m_LastMatchLen = 0;
                containMainIndexes.AddRange(GetMainIndexesFromPref(inputedAddress));

                if (containMainIndexes.Count == 0)
                {
                    return new AddressItem[0];
                }

                int itemCount = 0;
                // Same cap as the postal-code path; items keep the order in which the prefecture,
                // city and town passes collected their indexes.
                if (containMainIndexes.Count >= DefineAddress.LimitCount)
                {
                    itemCount = DefineAddress.LimitCount;
                }
                else
                {
                    itemCount = containMainIndexes.Count;
                }

                items = new AddressItem[itemCount];
                for (int i = 0; i < itemCount; i++)
                {
                    AddressItem item = GetAddressItemFromMainIndex(containMainIndexes[i]);
                    items[i] = item;
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return items;
        }

        /// <summary>
        /// 半角文字を除く文字列を取得します。
        /// </summary>
        private static string GetZenkakuString(string target)
        {
            StringBuilder targetString = new StringBuilder();
            // Works on text elements rather than chars, so a surrogate pair or combining sequence
            // is measured and kept as one unit; elements whose StringTool width is 1 are dropped
            // and all others stay in order.
            TextElementEnumerator charEnum = StringInfo.GetTextElementEnumerator(target);
            while (charEnum.MoveNext())
            {
                string strChar = charEnum.GetTextElement();
                if (StringTool.GetStringWidth(charEnum.GetTextElement()) != 1)
                {
                    targetString.Append(strChar);
                }
            }

            return targetString.ToString();
        }

        /// <summary>
        /// 全角文字を除く、最大文字数分の文字列を取得します。
        /// </summary>
        private static string GetDigitString(int maxWidth, string target)
        {
            StringBuilder targetString = new StringBuilder();
            TextElementEnumerator charEnum = StringInfo.GetTextElementEnumerator(target);

            // Collection stops once maxWidth digits are held, so extra digits are ignored.
            // Example: "123-45678" keeps "1234567", because the hyphen is not a digit and the last
            // digit is past the limit.
            while (charEnum.MoveNext() && targetString.Length < maxWidth)
            {
                string strChar = charEnum.GetTextElement();
                if (StringTool.GetStringWidth(strChar) == 1 && char.IsDigit(char.Parse(strChar)))
                {
                    targetString.Append(strChar);
                }
            }

            return targetString.ToString();
        }

        /// <summary>
        /// 住所から一致する都道府県データのメインテーブルインデックスを取得します。
        /// </summary>
        private List<int> GetMainIndexesFromPref(string targetAddress)
        {
            List<int> containMainIndexes = new List<int>();

            try
            {
                // 都道府県マッチング
                for (int i = 0; i < m_Header.RecordInfoPrefectureIndex.Count - 1; i++)
                {
                    // 都道府県漢字データの開始位置、終了位置、文字数を取得する
                    m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureIndex.Offset + i * m_Header.RecordInfoPrefectureIndex.Size, SeekOrigin.Begin);
                    // A prefecture index row starts with a 32-bit offset into the prefecture name
                    // table, a 16-bit 1-based start into the city index and a byte count of name
                    // bytes.
                    int prefectureDataStart = (int)m_Reader.ReadUInt32();
                    int prefectureOrderStart = (short)m_Reader.ReadUInt16();
                    int prefectureDataCount = m_Reader.ReadByte();

                    // 都道府県名文字列を取得する
                    m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureData.Offset + prefectureDataStart, SeekOrigin.Begin);
                    // Names are stored as Shift-JIS bytes; the count read above is a byte length,
                    // not a character count.
                    string prefecture = Encoding.GetEncoding("Shift-JIS").GetString((byte[])m_Reader.ReadBytes(prefectureDataCount));

                    // The next row's city start closes this prefecture's city range, which is why
                    // the loop stops one row short of Count: the final row only serves as that end
                    // marker.
                    m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureIndex.Offset + (i + 1) * m_Header.RecordInfoPrefectureIndex.Size, SeekOrigin.Begin);
                    m_Reader.ReadUInt32();
                    int prefectureOrderLast = (short)m_Reader.ReadUInt16();

                    // 郵便番号データから一致する都道府県があるかどうかチェック
                    if (string.Compare(targetAddress, 0, prefecture, 0, prefecture.Length, StringComparison.CurrentCulture) == 0)
                    {
                        // The culture-sensitive comparison of the first prefecture.Length
                        // characters acts as a prefix test; the rest of the address goes to the
                        // city search over this prefecture's city rows, converted from 1-based to
                        // 0-based.
                        string targetCity = targetAddress.Substring(prefecture.Length);
                        containMainIndexes.AddRange(GetMainIndexesFromCity(targetCity, prefectureOrderStart - 1, prefectureOrderLast - 1));
                    }
                }

                if (containMainIndexes.Count == 0)
                {
                    // If no prefecture matched, or a matching prefecture gave nothing, the whole
                    // address is tried against every city row, so input that omits the prefecture
                    // can still match.
                    containMainIndexes.AddRange(GetMainIndexesFromCity(targetAddress, 0, m_Header.RecordInfoCityIndex.Count - 1));
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return containMainIndexes;
        }

        /// <summary>
        /// 市区町村名データのメインテーブルインデックスを取得します。
        /// </summary>
        private List<int> GetMainIndexesFromCity(string targetCity, int firstIdx, int lastIdx)
        {
            List<int> containMainIndexes = new List<int>();

            try
            {
                // Phase 1 matches city names as exact prefixes and runs only when IsSafeEmpty
                // accepts the city text.
                if (EntityValidator.IsSafeEmpty(targetCity))
                {
                    for (int i = firstIdx; i < lastIdx; i++)
                    {
                        // 郵便番号辞書の市区町村の開始位置、終了位置、文字数を取得する
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + i * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                        // A city row holds a 32-bit name offset, a 32-bit 1-based start into the
                        // town index and a byte name length; towns are then searched in [start-1,
                        // nextStart-1).
                        int cityDataStart = (int)m_Reader.ReadUInt32();
                        int cityOrderStart = (int)m_Reader.ReadUInt32();
                        int cityDataCount = m_Reader.ReadByte();

                        // 郵便番号辞書から市区町村漢字を取得する
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityData.Offset + cityDataStart, SeekOrigin.Begin);
                        string city = Encoding.GetEncoding("Shift-JIS").GetString((byte[])m_Reader.ReadBytes(cityDataCount));

                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + (i + 1) * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                        m_Reader.ReadUInt32();
                        // Row i+1 is read for every i below lastIdx, so callers pass lastIdx at
                        // most Count-1 and the final city row acts as an end marker.
                        int cityOrderTmp = (int)m_Reader.ReadUInt32();

                        // 郵便番号データから一致する市区町村があるかどうかチェック
                        List<int> cityMainIdxes = new List<int>();
                        // Prefix test as for prefectures; the text after the city name goes to
                        // town matching. Example: "千代田区丸の内" against "千代田区" passes "丸の内".
                        if (string.Compare(targetCity, 0, city, 0, city.Length, StringComparison.CurrentCulture) == 0)
                        {
                            string targetTown = targetCity.Substring(city.Length);
                            cityMainIdxes = GetMainIndexesFromTown(targetTown, cityOrderStart - 1, cityOrderTmp - 1);
                            containMainIndexes.AddRange(cityMainIdxes);
                        }
                    }

                    // Phase 2 runs only when no exact city prefix produced results; it scores each
                    // city with GetMatchLengthCity, which tolerates an omitted county segment or a
                    // missing separator character.
                    if (containMainIndexes.Count == 0)
                    {
                        // 市区町村で見つからなかった場合は部分一致で検索する
                        int cityMatchLength = 0;
                        int matchedDefaultMainIndexCount = 0;

                        for (int i = firstIdx; i < lastIdx; i++)
                        {
                            // 郵便番号辞書の市区町村の開始位置、終了位置、文字数を取得する
                            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + i * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                            int cityDataStart = (int)m_Reader.ReadUInt32();
                            int cityOrderStart = (int)m_Reader.ReadUInt32();
                            int cityDataCount = m_Reader.ReadByte();

                            // 郵便番号辞書から市区町村漢字を取得する
                            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityData.Offset + cityDataStart, SeekOrigin.Begin);
                            string city = Encoding.GetEncoding("Shift-JIS").GetString((byte[])m_Reader.ReadBytes(cityDataCount));

                            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + (i + 1) * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                            m_Reader.ReadUInt32();
                            int cityOrderTmp = (int)m_Reader.ReadUInt32();

                            // 郵便番号データから一致する町域があるかどうかチェック
                            // 部分マッチした文字数
                            int cityMatch = GetMatchLengthCity(targetCity, city);

                            List<int> cityMainIdxes = new List<int>();
                            // Cities tying the best score so far are accumulated; a strictly
                            // better score clears earlier results and the town-length tracker, so
                            // only the longest city matches survive.
                            if (cityMatch > 0 && cityMatchLength <= cityMatch)
                            {
                                if (cityMatchLength < cityMatch)
                                {
                                    containMainIndexes.Clear();
                                    matchedDefaultMainIndexCount = 0;
                                }

                                cityMatchLength = cityMatch;

                                // The input after the matched characters goes to town matching.
                                // Example: "札幌中央区北一条" scores 5 against "札幌市中央区", so "北一条" is
                                // passed on.
                                string targetTown = targetCity.Substring(cityMatch);
                                cityMainIdxes = GetMainIndexesFromTown(targetTown, cityOrderStart - 1, cityOrderTmp - 1);

                                // 一番多く一致したものだけを入れる。
                                if (matchedDefaultMainIndexCount < m_LastMatchLen)
                                {
                                    // m_LastMatchLen only grows during a search, so a rise after
                                    // this town search means this city produced a longer town
                                    // match than any earlier city, and the earlier results are
                                    // discarded.
                                    containMainIndexes.Clear();
                                    matchedDefaultMainIndexCount = m_LastMatchLen;
                                }
                                containMainIndexes.AddRange(cityMainIdxes);
                            }
                        }
                    }
                }                

                // Phase 3 runs when nothing was found so far, including when IsSafeEmpty rejected
                // the city text, and only for ranges of fewer than 250 city rows; it matches the
                // whole input against every town of every city in the range, ignoring city names.
                if (containMainIndexes.Count == 0 && lastIdx - firstIdx < 250)
                {
                    int matchedDefaultMainIndexCount = 0;

                    for (int i = firstIdx; i < lastIdx; i++)
                    {
                        // 郵便番号辞書の市区町村の開始位置、終了位置、文字数を取得する
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + i * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                        int cityDataStart = (int)m_Reader.ReadUInt32();
                        int cityOrderStart = (int)m_Reader.ReadUInt32();
                        int cityDataCount = m_Reader.ReadByte();

                        // 郵便番号辞書から市区町村漢字を取得する
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityData.Offset + cityDataStart, SeekOrigin.Begin);
                        Encoding.GetEncoding("Shift-JIS").GetString((byte[])m_Reader.ReadBytes(cityDataCount));

                        m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + (i + 1) * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
                        m_Reader.ReadUInt32();
                        int cityOrderTmp = (int)m_Reader.ReadUInt32();

                        // 郵便番号データから一致する市区町村があるかどうかチェック
                        List<int> cityMainIdxes = new List<int>();
                        // The full input is used as town text, so an address naming a town but not
                        // its city can still be matched within the range.
                        cityMainIdxes = GetMainIndexesFromTown(targetCity, cityOrderStart - 1, cityOrderTmp - 1);

                        // 一番多く一致したものだけを入れる。
                        if (matchedDefaultMainIndexCount < m_LastMatchLen)
                        {
                            containMainIndexes.Clear();
                            matchedDefaultMainIndexCount = m_LastMatchLen;
                        }

                        containMainIndexes.AddRange(cityMainIdxes);
                    }
                }
                
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return containMainIndexes;
        }

        /// <summary>
        /// 入力した住所と辞書データの字句を比較して、市区町村が何文字マッチしているかを返します。
        /// </summary>
        /// <param name="targetAddress">入力した住所。</param>
        /// <param name="checkCity">辞書データの字句。</param>
        private static int GetMatchLengthCity(string targetAddress, string checkCity)
        {
            int ret = 0; // 市区町村が何文字マッチしているかを格納する変数
            List<int> cityStringLengthList = new List<int>();
            // Returns 0 when either string is empty.
            int maxLength = Math.Min(targetAddress.Length, checkCity.Length);
            if (maxLength == 0)
            {
                return ret;
            }

            int cityStringLength = 0; // 辞書データの字句から、1文字ずつ調べたときに、市区町村までの文字数を格納する変数
            int cityMatchIndex = 0;

            // Splits checkCity into segments that each end at a separator character, scanning from
            // index 1 so the first character never ends a segment. Separators must follow the
            // CitySeparator order: after one matches, only later ones are tried. Example:
            // "西多摩郡日の出町" gives two segments of 4, ending at 郡 and 町.
            for (int i = 1; i < checkCity.Length; i++)
            {
                for (int j = cityMatchIndex; j < DefineAddress.CitySeparator.Length; j++)
                {
                    if (checkCity[i] == DefineAddress.CitySeparator[j])
                    {
                        if (cityStringLengthList.Count == 0)
                        {
                            cityStringLengthList.Add(i + 1);
                        }
                        else
                        {
                            // Later segment lengths are measured from the end of the previous
                            // segment; characters after the last separator belong to no segment
                            // and are never compared.
                            cityStringLengthList.Add(i - cityStringLength + 1);
                        }

                        cityStringLength += cityStringLengthList[cityStringLengthList.Count - 1];
                        cityMatchIndex = j + 1;

                        break;
                    }
                }
            }

            if (cityStringLengthList.Count == 0)
            {
                // A name without any separator character is compared as one segment.
                cityStringLengthList.Add(checkCity.Length);
            }

            int compareLength = 0; // 「ヶケ」であるために、追加で読み込みまれる文字数
            int targetIndex = 0;

            for (int i = 0; i < cityStringLengthList.Count; i++)
            {
                for (int j = 0; j < cityStringLengthList[i]; j++)
                {
                    // Comparison stops once the input is used up, so an input shorter than the
                    // name scores only the characters it supplies.
                    if (ret + compareLength >= targetAddress.Length)
                    {
                        break;
                    }

                    // An input ヶ is accepted where the dictionary has ケ; any other mismatch ends
                    // the current segment.
                    if (targetAddress[ret + j] == DefineAddress.MatchKe[0] && checkCity[targetIndex + j] == DefineAddress.MatchKe[1])
                    {
                        // ヶとケは同じものとしてみなす。
                        compareLength++;
                    }
                    else if (targetAddress[ret + j] != checkCity[targetIndex + j])
                    {
                        break;
                    }
                    else
                    {
                        // 文字が一致した場合
                        compareLength++;
                    }
                }
                // While nothing has matched yet, a segment counts only if it matched all but at
                // most one character, which allows an omitted separator. Example: "札幌中央区" against
                // "札幌市中央区" keeps 2 for "札幌市", then 3 for "中央区", returning 5.
                if (ret == 0 && compareLength < cityStringLengthList[i] - 1)
                {
                    compareLength = 0;
                }
                ret += compareLength;
                compareLength = 0;
                // ret counts input characters consumed while targetIndex walks checkCity by whole
                // segments, so an unmatched segment is skipped in the name but not in the input.
                // Example: "日の出町平井" against "西多摩郡日の出町" misses the first segment, matches the
                // second and returns 4.
                targetIndex += cityStringLengthList[i];
            }

            return ret;
        }

        /// <summary>
        /// 町域名データのメインテーブルインデックスを取得します。
        /// </summary>
        private List<int> GetMainIndexesFromTown(string targetTown, int firstIdx, int lastIdx)
        {
            List<int> containMainIndexes = new List<int>();

            try
            {
                // Town names are compared only when IsSafeEmpty accepts the town text; otherwise
                // the range can still be filled by the all-towns branch below.
                if (EntityValidator.IsSafeEmpty(targetTown))
                {
                    /*
                     * 「東京都千代田区大字一ツ橋ニ番地」などの住所を正確にマッチさせるため
                     * 「大字」や「（大字）」という文字を除いて、住所と比較する。
                     */

                    targetTown = targetTown.Replace("（大字）", string.Empty);
                    // 「（大字）」 is removed before 「大字」, since removing 「大字」 first would leave 「（）」 in
                    // the text.
                    targetTown = targetTown.Replace("大字", string.Empty);

                    for (int i = firstIdx; i < lastIdx; i++)
                    {
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoTownIndex.Offset + i * m_Header.RecordInfoTownIndex.Size, SeekOrigin.Begin);
                        // A town index row holds a 32-bit name offset, the town's 32-bit
                        // main-table key and a 16-bit name byte length; a length of 0 marks a row
                        // without a town name, which is never matched by name.
                        int townDataStart = (int)m_Reader.ReadUInt32();
                        int townMainIdx = (int)m_Reader.ReadUInt32();
                        int townDataCount = (short)m_Reader.ReadUInt16();

                        if (townDataCount != 0)
                        {
                            m_Reader.BaseStream.Seek(m_Header.RecordInfoTownData.Offset + townDataStart, SeekOrigin.Begin);

                            byte[] bytTownName = new byte[townDataCount];
                            m_Reader.Read(bytTownName, 0, townDataCount);

                            string townName = Encoding.GetEncoding("Shift-JIS").GetString(bytTownName);
                            // The score is the number of leading characters both strings share,
                            // e.g. 3 for "丸の内一丁目" against "丸の内".
                            int match = GetMatchLength(targetTown, townName);

                            // Only entries tied at the highest score are kept. The threshold is
                            // the instance field m_LastMatchLen, which keeps its value between
                            // the calls of one search, so a town must match at least as long as
                            // the best match already recorded. A longer match clears this call's list and raises
                            // the threshold.
                            if (match > 0 && match >= m_LastMatchLen)
                            {
                                if (match > m_LastMatchLen)
                                {
                                    containMainIndexes.Clear();
                                    m_LastMatchLen = match;
                                }
                                containMainIndexes.Add(townMainIdx);
                            }
                        }
                    }
                }

                // m_LastMatchLen still 0 means no town has matched by name anywhere in this search
                // so far, as for an address that stops at the city; every town row in the range is
                // then returned, including rows without a name. Once an earlier call has raised
                // m_LastMatchLen, this branch no longer fires for later ranges.
                if (m_LastMatchLen == 0)
                {
                    for (int i = firstIdx; i < lastIdx; i++)
                    {
                        m_Reader.BaseStream.Seek(m_Header.RecordInfoTownIndex.Offset + i * m_Header.RecordInfoTownIndex.Size, SeekOrigin.Begin);
                        m_Reader.ReadUInt32();
                        // Only the main-table key is needed here, so the name offset is read past.
                        int townMainIdx = (int)m_Reader.ReadUInt32();
                        containMainIndexes.Add(townMainIdx);
                    }
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return containMainIndexes;
        }

        /// <summary>
        /// 文字列から住所一致文字数を取得します。
        /// </summary>
        private static int GetMatchLength(string target, string check)
        {
            // Ordinal character comparison; the result is the index of the first difference, or
            // the shorter length when one string is a prefix of the other.
            int targetLength = Math.Min(target.Length, check.Length);

            int i;
            for (i = 0; i < targetLength; i++)
            {
                if (target[i] != check[i])
                {
                    return i;
                }
            }

            return i;
        }

        /// <summary>
        /// 指定されたメインテーブルインデックスから住所項目を作成します。
        /// </summary>
        private AddressItem GetAddressItemFromMainIndex(int targetMainIdx)
        {
            AddressItem item = new AddressItem();
            // The flag is copied into each item when it is built, so changing NotExistEnabled
            // later does not alter items already returned.
            item.NotExistEnabled = NotExistEnabled;

            // A key outside 1..Count throws here, and the callers wrap that in a
            // TormetoException. The zip string below is rebuilt from the integer: PadLeft
            // restores leading zeros, so 600000 becomes "0600000" and is shown as "060-0000".
            MainTable mainTable = m_MainDictionary[targetMainIdx];

            // 郵便番号
            item.ZipCode = string.Format(
                "{0:3}-{1:4}", 
                mainTable.Zip7.ToString().PadLeft(7, '0').Substring(0, 3),
                mainTable.Zip7.ToString().PadLeft(7, '0').Substring(3, 4));

            // 都道府県漢字
            int prefIdx = mainTable.PrefIdx - 1;
            // Index fields are 1-based, hence the -1 before multiplying by the row size. A
            // prefecture row is read as name offset, a skipped 16-bit city start, name byte count,
            // then offset and byte count into the kana reading table.
            m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureIndex.Offset + prefIdx * m_Header.RecordInfoPrefectureIndex.Size, SeekOrigin.Begin);
            int prefStart = (int)m_Reader.ReadUInt32();
            m_Reader.ReadInt16();
            int prefCount = m_Reader.ReadByte();
            int rdPrefStart = (int)m_Reader.ReadUInt32();
            int rdPrefCount = (int)m_Reader.ReadUInt32();

            m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureData.Offset + prefStart, SeekOrigin.Begin);
            // Name and kana reading come from separate tables, each reached by its own offset from
            // the same index row.
            item.Pref = Encoding.GetEncoding("Shift-JIS").GetString((byte[])m_Reader.ReadBytes(prefCount));

            // 都道府県カナ
            m_Reader.BaseStream.Seek(m_Header.RecordInfoPrefectureRead.Offset + rdPrefStart, SeekOrigin.Begin);
            item.PrefKana = Encoding.GetEncoding("Shift-JIS").GetString(
                (byte[])m_Reader.ReadBytes(rdPrefCount));

            // 市区町村漢字
            int cityIdx = mainTable.CityIdx - 1;
            // City rows follow the same pattern; the skipped 32-bit field is the town-range start
            // used by the city search.
            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityIndex.Offset + cityIdx * m_Header.RecordInfoCityIndex.Size, SeekOrigin.Begin);
            int cityStart = (int)m_Reader.ReadUInt32();
            m_Reader.ReadInt32();
            int cityCount = m_Reader.ReadByte();
            int rdCityStart = (int)m_Reader.ReadUInt32();
            int rdCityCount = (int)m_Reader.ReadUInt32();

            // City and town names are joined into one full name, and their kana readings likewise.
            StringBuilder cityFullName = new StringBuilder();
            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityData.Offset + cityStart, SeekOrigin.Begin);
            cityFullName.Append(Encoding.GetEncoding("Shift-JIS").GetString(
                (byte[])m_Reader.ReadBytes(cityCount)));

            // 市区町村カナ
            StringBuilder cityKanaFullName = new StringBuilder();
            m_Reader.BaseStream.Seek(m_Header.RecordInfoCityRead.Offset + rdCityStart, SeekOrigin.Begin);
            cityKanaFullName.Append(Encoding.GetEncoding("Shift-JIS").GetString(
                (byte[])m_Reader.ReadBytes(rdCityCount)));

            // 町域名漢字
            int townIdx = mainTable.TownIdx - 1;
            // The skipped 32-bit field is the main-table key used by the town search; the 16-bit
            // count is the town name's byte length.
            m_Reader.BaseStream.Seek(m_Header.RecordInfoTownIndex.Offset + townIdx * m_Header.RecordInfoTownIndex.Size, SeekOrigin.Begin);
            int townStart = (int)m_Reader.ReadUInt32();
            m_Reader.ReadInt32();
            int townCount = m_Reader.ReadUInt16();
            int rdTownStart = (int)m_Reader.ReadUInt32();
            int rdTownCount = (int)m_Reader.ReadUInt32();

            // A zero-length town name marks the row as nonexistent, and CityFullName and
            // CityKanaFullName then hold only the city parts.
            if (townCount == 0)
            {
                // 住所が無効（町域名未登録）の場合
                item.NotExist = true;
            }
            else
            {
                m_Reader.BaseStream.Seek(m_Header.RecordInfoTownData.Offset + townStart, SeekOrigin.Begin);
                cityFullName.Append(Encoding.GetEncoding("Shift-JIS").GetString(
                    (byte[])m_Reader.ReadBytes(townCount)));

                // 町域名カナ
                m_Reader.BaseStream.Seek(m_Header.RecordInfoTownRead.Offset + rdTownStart, SeekOrigin.Begin);
                cityKanaFullName.Append(Encoding.GetEncoding("Shift-JIS").GetString(
                    (byte[])m_Reader.ReadBytes(rdTownCount)));
            }

            item.CityFullName = cityFullName.ToString();
            item.CityKanaFullName = cityKanaFullName.ToString();

            return item;
        }

        /// <summary>
        /// 郵便番号を指定して住所検索を行います。
        /// </summary>
        /// <param name="zipCode">郵便番号。</param>
        public AddressSearchResult SearchByZipCode(string zipCode)
        {
            // Null or empty input throws ArgumentNullException before the try block, so it reaches
            // the caller unwrapped. Every other failure arrives as a TormetoException.
            if (EntityValidator.IsSafeEmpty(zipCode) == false)
            {
                throw new ArgumentNullException("zipCode");
            }

            AddressSearchResult result;
            try
            {
                result = new AddressSearchResult(GetAddressItemFromZipCode(zipCode));

                // Since the item array is capped at LimitCount, reaching that length means the cap
                // was hit; LimitOver is set even when exactly 1500 rows matched.
                if (result.Items.Length >= DefineAddress.LimitCount)
                {
                    result.LimitOver = true;
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// 住所を指定して住所検索を行います。
        /// </summary>
        /// <param name="address">住所。</param>
        public AddressSearchResult SearchByAddress(string address)
        {
            if (EntityValidator.IsSafeEmpty(address) == false)
            {
                throw new ArgumentNullException("address");
            }

            AddressSearchResult result;
            try
            {
                // The address passes through half-width stripping and the prefecture, city and
                // town passes before items are built; LimitOver follows the same 1500-item rule as
                // the postal-code search.
                result = new AddressSearchResult(GetAddressItemFromAddress(address));

                if (result.Items.Length >= DefineAddress.LimitCount)
                {
                    result.LimitOver = true;
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~AddressDictionary()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// Disposeします。
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool disposing)を呼び出す。引数の"true"はマネージリソースを破棄することを意味する。
            this.Dispose(true);

            // GCにこのクラスのDestructor（ファイナライザ）を実行しないように要求する（二重呼出し防止）。
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 引数で指定された値によってDisposeします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue。そうでない場合はfalse。</param>
        private void Dispose(bool disposing)
        {
            // A second Dispose call finds m_Disposed set and does nothing.
            if (this.m_Disposed == false)
            {
                if (disposing == true)
                {
                    // m_Readerを閉じる
                    if (m_Reader != null)
                    {
                        // Only the explicit Dispose path closes the reader; the finalizer path
                        // only marks the instance disposed. After disposal m_Reader is null, so
                        // searches that read the file fail inside their try blocks and surface as
                        // TormetoException.
                        m_Reader.Close();
                        m_Reader = null;
                    }
                }
            }
            m_Disposed = true;
        }

        /// <summary>
        /// メインテーブルを表します。
        /// </summary>
        private class MainTable
        {
            /// <summary>
            /// 7桁の郵便番号を取得、設定します。
            /// </summary>
            public int Zip7 { get; set; }

            /// <summary>
            /// 都道府県データの先頭から数えたインデックスを取得、設定します。
            /// </summary>
            public int PrefIdx { get; set; }

            /// <summary>
            /// 市区町村データの先頭から数えたインデックスを取得、設定します。
            /// </summary>
            public int CityIdx { get; set; }

            /// <summary>
            /// 町域名データの先頭から数えたインデックスを取得、設定します。
            /// </summary>
            public int TownIdx { get; set; }

            /// <summary>
            /// 郵便番号CSV出力順のインデックスを取得、設定します。
            /// </summary>
            public int CsvIdx { get; set; }
        }

        /// <summary>
        /// ヘッダ情報を表します。
        /// </summary>
        private class Header
        {
            /// <summary>
            /// 記述を取得、設定します。
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// バージョンを取得、設定します。
            /// </summary>
            public int Version { get; set; }

            /// <summary>
            /// データファイルの合計サイズを取得、設定します。
            /// </summary>
            public int Size { get; set; }

            /// <summary>
            /// 郵便番号のレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoZip5Index { get { return m_RecordInfoZip5Index; } }

            /// <summary>
            /// メインのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoMain { get { return m_RecordInfoMain; } }

            /// <summary>
            /// 都道府県漢字のインデックスのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoPrefectureIndex { get { return m_RecordInfoPrefectureIndex; } }

            /// <summary>
            /// 市区町村漢字のインデックスのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoCityIndex { get { return m_RecordInfoCityIndex; } }

            /// <summary>
            /// 町域名漢字のインデックスのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoTownIndex { get { return m_RecordInfoTownIndex; } }

            /// <summary>
            /// 都道府県漢字のレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoPrefectureData { get { return m_RecordInfoPrefectureData; } }

            /// <summary>
            /// 市区町村漢字のレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoCityData { get { return m_RecordInfoCityData; } }
            
            /// <summary>
            /// 町域名漢字のレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoTownData { get { return m_RecordInfoTownData; } }

            /// <summary>
            /// 郵便番号のレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoZip7Index { get { return m_RecordInfoZip7Index; } }

            /// <summary>
            /// 都道府県カナのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoPrefectureRead { get { return m_RecordInfoPrefectureRead; } }

            /// <summary>
            /// 市区町村カナのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoCityRead { get { return m_RecordInfoCityRead; } }

            /// <summary>
            /// 町域名カナのレコード情報を取得します。
            /// </summary>
            public RecordInfo RecordInfoTownRead { get { return m_RecordInfoTownRead; } }

            /// <summary>
            /// コメントを取得、設定します。
            /// </summary>
            public string Comment { get; set; }

            /// <summary>
            /// Each RecordInfo is created together with the Header and exposed through get-only
            /// properties, so the constructor fills these objects in place through shared
            /// references.
            /// </summary>
            private RecordInfo m_RecordInfoZip5Index = new RecordInfo();
            private RecordInfo m_RecordInfoMain = new RecordInfo();
            private RecordInfo m_RecordInfoPrefectureIndex = new RecordInfo();
            private RecordInfo m_RecordInfoCityIndex = new RecordInfo();
            private RecordInfo m_RecordInfoTownIndex = new RecordInfo();
            private RecordInfo m_RecordInfoPrefectureData = new RecordInfo();
            private RecordInfo m_RecordInfoCityData = new RecordInfo();
            private RecordInfo m_RecordInfoTownData = new RecordInfo();
            private RecordInfo m_RecordInfoZip7Index = new RecordInfo();
            private RecordInfo m_RecordInfoPrefectureRead = new RecordInfo();
            private RecordInfo m_RecordInfoCityRead = new RecordInfo();
            private RecordInfo m_RecordInfoTownRead = new RecordInfo();
        }

        /// <summary>
        /// 各レコードのインデックス情報を表します。
        /// </summary>
        private enum IndexRecordInfo
        {
            Zip5Index = 0,
            Zip7Index = 1,
            Main = 2,
            PrefectureIndex = 3,
            CityIndex = 4,
            TownIndex = 5,
            PrefectureData = 6,
            CityData = 7,
            TownData = 8,
            PrefectureRead = 9,
            CityRead = 10,
            TownRead = 11,
            Max,
        }

        /// <summary>
        /// 各レコードのインデックス情報を格納するクラスです。
        /// </summary>
        private class RecordInfo
        {
            /// <summary>
            /// 開始位置。
            /// </summary>
            public int Offset { get; set; }

            /// <summary>
            /// レコードサイズ。
            /// </summary>
            public short Size { get; set; }

            /// <summary>
            /// レコード数。
            /// </summary>
            public int Count { get; set; }
        }

        /// <summary>
        /// 郵便番号辞書の定義情報を格納するクラスです。
        /// </summary>
        private static class DefineFile
        {
            /// <summary>
            /// FileStreamで読み取るときのストリームバッファサイズ。
            /// </summary>
            internal const int StreamBufferSize = 1024;

            /// <summary>
            /// 郵便番号辞書のバージョン。
            /// </summary>
            internal const int Version = 2048;

            /// <summary>
            /// ファイル記述。
            /// </summary>
            internal const int DescriptionSize = 10;

            /// <summary>
            /// レコード情報リストの初期容量。
            /// </summary>
            internal const int RecordInfoSize = 10;

            /// <summary>
            /// ファイルコメント
            /// </summary>
            internal const int CommentSize = 256;
        }

        /// <summary>
        /// 郵便番号辞書の住所定義情報を格納するクラスです。
        /// </summary>
        private static class DefineAddress
        {
            /// <summary>
            /// 市区町村の区切り文字。
            /// </summary>
            internal const string CitySeparator = "島郡市区町村";

            /// <summary>
            /// ヶとケのマッチ定義。
            /// </summary>
            internal const string MatchKe = "ヶケ";

            /// <summary>
            /// 検索結果の上限値。
            /// </summary>
            internal const int LimitCount = 1500;
        }
    }
}
