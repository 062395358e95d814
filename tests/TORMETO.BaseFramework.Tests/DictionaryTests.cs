/*
 * Tests the dictionary readers against small fixture files built on the fly in a per-test
 * temporary folder: a SQLite city database, binary address and bank files written by
 * WriteAddressFile and WriteBankFile, and a faked web request for the corporate number search. The
 * address and bank readers find their file through a static test path, which a test must set
 * before constructing the reader and which Dispose clears afterwards. Build turns a run of
 * BinaryWriter calls into a byte array, and the file writers use it for each section and then for
 * the whole file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using TORMETO.BaseFramework.DictionaryTools;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class DictionaryTests : IDisposable
    {
        /// <summary>
        /// Shift-JIS encoding, used to write every kanji and kana name into the binary fixtures in
        /// the form the readers decode.
        /// </summary>
        private static readonly Encoding Sjis = Encoding.GetEncoding(932);

        /// <summary>
        /// A fresh GUID-named folder per test class instance, and xUnit creates one instance per
        /// test, so tests never share fixture files.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "dict-" + Guid.NewGuid().ToString("N"));

        public DictionaryTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            // Resets the static test paths so a later test or reader does not pick up this test's
            // deleted folder.
            AddressDictionary.TormetoSharedPathForTest = null;
            BankDictionary.TormetoSharedPathForTest = null;
            // Pooled SQLite connections can keep the database file open after the dictionary is
            // disposed, and an open file would make the recursive delete below fail.
            SQLiteConnection.ClearAllPools();
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void CityDictionarySearchesByNameAndCodePrefix()
        {
            string path = Path.Combine(m_Dir, "TORMETO.CityDictionary.sqlite");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            using (SQLiteCommand command = connection.CreateCommand())
            {
                connection.Open();
                // Prefectures are inserted as 13 then 1, so the ordering assertion below checks
                // that the list is sorted rather than returned in insert order.
                command.CommandText = "CREATE TABLE Pref(Id INTEGER, Name TEXT); CREATE TABLE City(Code TEXT, PrefId INTEGER, Name TEXT, Kana TEXT);" +
                    "INSERT INTO Pref VALUES (13, '東京都'), (1, '北海道');" +
                    "INSERT INTO City VALUES ('131016', 13, '千代田区', 'ﾁﾖﾀﾞｸ'), ('131024', 13, '中央区', 'ﾁｭｳｵｳｸ'), ('011002', 1, '札幌市', 'ｻｯﾎﾟﾛｼ'), ('019999', 1, '50%区', 'ﾃｽﾄ');";
                command.ExecuteNonQuery();
            }

            using (CityDictionary dictionary = new CityDictionary(path))
            {
                // Expects 北海道 (Id 1) before 東京都 (Id 13), the reverse of the insert order.
                Assert.Equal(new[] { "北海道", "東京都" }, dictionary.GetPrefList().Items.Select(p => p.Name));
                // "代田" is a substring of 千代田区 only, and it is found only when the prefecture
                // filter is 13; the next line shows prefecture 1 excludes it.
                Assert.Equal(new[] { "131016" }, dictionary.SearchByCityName(13, "代田").Items.Select(c => c.Code));
                Assert.Empty(dictionary.SearchByCityName(1, "代田").Items);
                // "1310" is a prefix of both 131016 and 131024 but not of 011002 or 019999.
                Assert.Equal(new[] { "131016", "131024" }, dictionary.SearchByCityCode("1310").Items.Select(c => c.Code));
                // % in the keyword is matched literally, not as a wildcard.
                Assert.Equal(new[] { "019999" }, dictionary.SearchByCityName(-1, "0%").Items.Select(c => c.Code));
            }
        }

        [Fact]
        public void AddressDictionarySearchesByZipCodeAndAddress()
        {
            WriteAddressFile(Path.Combine(m_Dir, "PCAZAC.DAT"), "ZAPCATAY\0\0");
            // Points the reader at the temp folder before construction, since the constructor
            // opens the file.
            AddressDictionary.TormetoSharedPathForTest = m_Dir;

            using (AddressDictionary dictionary = new AddressDictionary())
            {
                AddressItem[] byZip = dictionary.SearchByZipCode("100-000").Items;
                // The zips were written as 1000005 then 1000003, so this order shows results
                // follow the Main table rather than numeric order, and each code comes back
                // formatted with a hyphen after three digits.
                Assert.Equal(new[] { "100-0005", "100-0003" }, byZip.Select(i => i.ZipCode));
                Assert.Equal("東京都", byZip[0].Pref);
                Assert.Equal("千代田区丸の内", byZip[0].CityFullName);
                Assert.Equal("ﾁﾖﾀﾞｸﾏﾙﾉｳﾁ", byZip[0].CityKanaFullName);

                // No written zip code begins with 999, so the result is an empty array rather than
                // null.
                Assert.Empty(dictionary.SearchByZipCode("999").Items);

                // A shorter town match after an earlier search's longer one is found too.
                Assert.Equal(new[] { "100-0005" }, dictionary.SearchByAddress("東京都千代田区丸の内").Items.Select(i => i.ZipCode));
                // "一ツ" is only a prefix of 一ツ橋, so it must match the second town even after the
                // previous search matched the full, longer 丸の内.
                Assert.Equal(new[] { "100-0003" }, dictionary.SearchByAddress("東京都千代田区一ツ").Items.Select(i => i.ZipCode));
            }
        }

        [Fact]
        public void DictionaryFileWithWrongSignatureIsRefused()
        {
            // Same layout as the valid file, with only the last signature letter changed, so the
            // signature check alone must reject it.
            WriteAddressFile(Path.Combine(m_Dir, "PCAZAC.DAT"), "ZAPCATAX\0\0");
            AddressDictionary.TormetoSharedPathForTest = m_Dir;
            Assert.Throws<TormetoException>(() => new AddressDictionary());

            // 48 zero bytes is exactly the bank header size, so the file is long enough to read,
            // but its signature is all zeros.
            File.WriteAllBytes(Path.Combine(m_Dir, "PCAKYK.DAT"), new byte[48]);
            BankDictionary.TormetoSharedPathForTest = m_Dir;
            Assert.Throws<TormetoException>(() => new BankDictionary());
        }

        [Fact]
        public void BankDictionarySearchesBanksAndBranches()
        {
            WriteBankFile(Path.Combine(m_Dir, "PCAKYK.DAT"));
            BankDictionary.TormetoSharedPathForTest = m_Dir;

            using (BankDictionary dictionary = new BankDictionary())
            {
                Assert.Equal("三菱ＵＦＪ銀行", dictionary.SearchBankByCode("0005").Items.Single().Name);
                // An empty code prefix matches both banks.
                Assert.Equal(2, dictionary.SearchBankByCode("").Items.Length);

                // Branch code "4" matches the branch stored as 4 under bank 0001, and the reader
                // returns it padded to three digits as "004".
                BankItem branch = dictionary.SearchBranchByCode("0001", "4").Items.Single();
                Assert.Equal("004", branch.Code);
                Assert.Equal("丸の内", branch.Name);

                Assert.Equal(new[] { "0001" }, dictionary.SearchBankByText("みずほ", BankSearchTextMode.Kanji).Items.Select(b => b.Code));
                Assert.Equal(new[] { "0005" }, dictionary.SearchBankByText("ﾐﾂ", BankSearchTextMode.Kana).Items.Select(b => b.Code));
                // Bank 0005 owns only 本店; the other branch named with 本 would be out of scope even
                // if it existed.
                Assert.Equal(new[] { "本店" }, dictionary.SearchBranchByText("0005", "本", BankSearchTextMode.Kanji).Items.Select(b => b.Name));
            }
        }

        [Fact]
        public void CompanyNameSearchSendsTheNameAsOneQueryValue()
        {
            RecordingRequestCreator creator = new RecordingRequestCreator();
            // Routes every request under this prefix to the recorder, so no network call is made
            // and the request address can be inspected.
            WebRequest.RegisterPrefix("https://api.houjin-bangou.nta.go.jp/", creator);
            using (ProfileSettings settings = new ProfileSettings(Path.Combine(m_Dir, ApplicationConfigReader.FileName)))
            {
                // Writes the AppId the search needs into a config file in the temp folder, which
                // becomes the current directory below.
                settings.Sections["ProgramEnvironment"].Entries["AppId"].SetString("Sales");
                settings.Save();
            }
            string current = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = m_Dir;
                // Clears the cached config so it is reread from the temp folder; the finally block
                // clears it again so later code does not keep this folder's settings.
                ApplicationConfigReader.ClearCache(false);
                // The name holds &, =, + and #, each of which would split or cut the query string
                // unless escaped.
                HoujinBangouTool.SearchByName(new NameToHoujinCondition { Name = "株式会社A&B=C+D#1", Mode = SearchMode.PartialMatch, DivideNumber = 1 });
            }
            finally
            {
                Environment.CurrentDirectory = current;
                ApplicationConfigReader.ClearCache(false);
            }

            // ParseQueryString decodes the escaped query, so getting the whole name back under
            // "name" proves it was sent as a single value.
            var query = HttpUtility.ParseQueryString(creator.RequestUri.Query);
            Assert.Equal("株式会社A&B=C+D#1", query["name"]);
            // SearchMode.PartialMatch is expected to be sent as mode 2.
            Assert.Equal("2", query["mode"]);
            Assert.Equal("1", query["divide"]);
        }

        /// <summary>Answers a request to the corporate number service with an empty result, and keeps its address.</summary>
        private class RecordingRequestCreator : IWebRequestCreate
        {
            /// <summary>
            /// Set by Create to the last requested address; the test reads its query after the
            /// search returns.
            /// </summary>
            public Uri RequestUri;

            public WebRequest Create(Uri uri)
            {
                RequestUri = uri;
                return new EmptyResultRequest(uri);
            }
        }

        private class EmptyResultRequest : WebRequest
        {
            private readonly Uri m_Uri;

            public EmptyResultRequest(Uri uri)
            {
                m_Uri = uri;
            }

            public override Uri RequestUri => m_Uri;

            /// <summary>
            /// Every request gets the same empty answer, whatever its address.
            /// </summary>
            public override WebResponse GetResponse() => new EmptyResultResponse();
        }

        private class EmptyResultResponse : WebResponse
        {
            /// <summary>
            /// A count of 0 with no records lets the search finish without data to parse.
            /// </summary>
            public override Stream GetResponseStream() => new MemoryStream(Encoding.UTF8.GetBytes("<corporations><count>0</count></corporations>"));
        }

        private static byte[] Build(Action<BinaryWriter> write)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                write(writer);
                // Pushes any buffered bytes into the stream before its contents are copied out.
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>PCAZAC.DAT: one prefecture, one city, two towns; index tables end with a marker record.</summary>
        private static void WriteAddressFile(string path, string signature)
        {
            byte[] pref = Sjis.GetBytes("東京都"), prefKana = Sjis.GetBytes("ﾄｳｷｮｳﾄ");
            byte[] city = Sjis.GetBytes("千代田区"), cityKana = Sjis.GetBytes("ﾁﾖﾀﾞｸ");
            byte[][] towns = { Sjis.GetBytes("丸の内"), Sjis.GetBytes("一ツ橋") };
            byte[][] townKanas = { Sjis.GetBytes("ﾏﾙﾉｳﾁ"), Sjis.GetBytes("ﾋﾄﾂﾊﾞｼ") };
            // Listed out of numeric order so the zip search shows that results follow the Main
            // table order.
            int[] zips = { 1000005, 1000003 };

            // Sections in file order, with record size and count.
            var sections = new List<Tuple<byte[], short, int>>
            {
                Tuple.Create(new byte[0], (short)0, 0), // Zip5Index
                Tuple.Create(Build(w =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // One 15-byte Main record per town, matching the size declared for the
                        // section: uint zip, byte 1, short 1, uint i + 1 (the ids 1 and 2 used in
                        // TownIndex), uint i.
                        w.Write((uint)zips[i]); w.Write((byte)1); w.Write((short)1); w.Write((uint)(i + 1)); w.Write((uint)i);
                    }
                }), (short)15, 2), // Main
                Tuple.Create(Build(w =>
                {
                    // Two 15-byte rows: the prefecture at offset 0 with its kanji and kana
                    // lengths, then an id-2 row with zero lengths as the end marker.
                    w.Write(0u); w.Write((ushort)1); w.Write((byte)pref.Length); w.Write(0u); w.Write((uint)prefKana.Length);
                    w.Write(0u); w.Write((ushort)2); w.Write((byte)0); w.Write(0u); w.Write(0u);
                }), (short)15, 2), // PrefectureIndex
                Tuple.Create(Build(w =>
                {
                    // Same shape as the prefecture rows but with a uint id, making 17 bytes per
                    // row; the id-3 row with zero lengths ends the table.
                    w.Write(0u); w.Write(1u); w.Write((byte)city.Length); w.Write(0u); w.Write((uint)cityKana.Length);
                    w.Write(0u); w.Write(3u); w.Write((byte)0); w.Write(0u); w.Write(0u);
                }), (short)17, 2), // CityIndex
                Tuple.Create(Build(w =>
                {
                    w.Write(0u); w.Write(1u); w.Write((ushort)towns[0].Length); w.Write(0u); w.Write((uint)townKanas[0].Length);
                    // The second town starts where the first ends in both TownData and TownRead,
                    // so its offsets are the first town's byte lengths.
                    w.Write((uint)towns[0].Length); w.Write(2u); w.Write((ushort)towns[1].Length); w.Write((uint)townKanas[0].Length); w.Write((uint)townKanas[1].Length);
                    // An all-zero 18-byte row ends the town table.
                    w.Write(0u); w.Write(0u); w.Write((ushort)0); w.Write(0u); w.Write(0u);
                }), (short)18, 3), // TownIndex
                Tuple.Create(pref, (short)0, 1), // PrefectureData
                Tuple.Create(city, (short)0, 1), // CityData
                Tuple.Create(towns[0].Concat(towns[1]).ToArray(), (short)0, 2), // TownData
                Tuple.Create(new byte[0], (short)0, 0), // Zip7Index
                Tuple.Create(prefKana, (short)0, 1), // PrefectureRead
                Tuple.Create(cityKana, (short)0, 1), // CityRead
                Tuple.Create(townKanas[0].Concat(townKanas[1]).ToArray(), (short)0, 2), // TownRead
            };

            // 10-byte signature, two uints, twelve 10-byte section entries (uint offset, short
            // record size, uint count) and a 256-byte comment: 394 bytes.
            const int headerSize = 10 + 4 + 4 + 12 * 10 + 256;
            File.WriteAllBytes(path, Build(w =>
            {
                w.Write(Encoding.ASCII.GetBytes(signature));
                w.Write(2048u);
                w.Write((uint)headerSize);
                // Section offsets count from the first byte after the header, so Zip5Index and
                // Main, the first being empty, both get offset 0.
                uint offset = 0;
                foreach (var section in sections)
                {
                    w.Write(offset); w.Write(section.Item2); w.Write((uint)section.Item3);
                    offset += (uint)section.Item1.Length;
                }
                byte[] comment = new byte[256];
                Encoding.ASCII.GetBytes("test data").CopyTo(comment, 0);
                w.Write(comment);
                foreach (var section in sections)
                {
                    w.Write(section.Item1);
                }
            }));
        }

        /// <summary>PCAKYK.DAT: two banks, three branches.</summary>
        private static void WriteBankFile(string path)
        {
            // Each bank tuple holds code, kanji name, kana name and two branch row numbers; bank 1
            // takes rows 0 and 1, and bank 5 takes row 2, which are the branches its searches are
            // expected to find.
            var banks = new[] { Tuple.Create(1, "みずほ銀行", "ﾐｽﾞﾎ", 0, 1), Tuple.Create(5, "三菱ＵＦＪ銀行", "ﾐﾂﾋﾞｼﾕ-ｴﾌｼﾞｴｲ", 2, 2) };
            var branches = new[] { Tuple.Create(1, "東京営業部", "ﾄｳｷﾖｳ"), Tuple.Create(4, "丸の内", "ﾏﾙﾉｳﾁ"), Tuple.Create(1, "本店", "ﾎﾝﾃﾝ") };

            MemoryStream bankNames = new MemoryStream(), branchNames = new MemoryStream();
            byte[] bankTable = Build(w =>
            {
                foreach (var bank in banks)
                {
                    byte[] kanji = Sjis.GetBytes(bank.Item2), kana = Sjis.GetBytes(bank.Item3);
                    // 16-byte bank record: three ushorts, two byte lengths, then two uint offsets
                    // into the shared bank name block.
                    w.Write((ushort)bank.Item1); w.Write((ushort)bank.Item4); w.Write((ushort)bank.Item5);
                    w.Write((byte)kanji.Length); w.Write((byte)kana.Length);
                    // Each offset is the name block's length before the name is appended, so kanji
                    // and kana names sit back to back.
                    w.Write((uint)bankNames.Length); bankNames.Write(kanji, 0, kanji.Length);
                    w.Write((uint)bankNames.Length); bankNames.Write(kana, 0, kana.Length);
                }
            });
            byte[] branchTable = Build(w =>
            {
                foreach (var branch in branches)
                {
                    byte[] kanji = Sjis.GetBytes(branch.Item2), kana = Sjis.GetBytes(branch.Item3);
                    // 12-byte branch record: ushort code, two byte lengths and two int offsets
                    // into the branch name block.
                    w.Write((ushort)branch.Item1); w.Write((byte)kanji.Length); w.Write((byte)kana.Length);
                    w.Write((int)branchNames.Length); branchNames.Write(kanji, 0, kanji.Length);
                    w.Write((int)branchNames.Length); branchNames.Write(kana, 0, kana.Length);
                }
            });

            // 16 + 4 + 2 + 2 + 4 + 4 + 8 + 8 = 48 bytes, which is also the size of the zero file
            // in the signature test.
            const int headerSize = 16 + 4 + 2 + 2 + 4 + 4 + 8 + 8;
            // Unlike the address file, these offsets are absolute: the bank table sits at 48 and
            // two 16-byte banks put the branch table at 80.
            int bankTableOffset = headerSize, branchTableOffset = bankTableOffset + bankTable.Length;
            // Three 12-byte branches put the bank names at 116, and the branch names follow right
            // after them.
            int bankNameOffset = branchTableOffset + branchTable.Length, branchNameOffset = bankNameOffset + (int)bankNames.Length;
            File.WriteAllBytes(path, Build(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("KYKDATAY\0\0\0\0\0\0\0\0"));
                w.Write(0u); w.Write((ushort)2); w.Write((ushort)0);
                w.Write((uint)bankNameOffset); w.Write((uint)branchNameOffset);
                // Each table is described by its offset, record size and record count.
                w.Write((uint)bankTableOffset); w.Write((ushort)16); w.Write((ushort)banks.Length);
                w.Write((uint)branchTableOffset); w.Write((ushort)12); w.Write((ushort)branches.Length);
                w.Write(bankTable); w.Write(branchTable); w.Write(bankNames.ToArray()); w.Write(branchNames.ToArray());
            }));
        }
    }
}
