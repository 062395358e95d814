/*
 * Runs HSConv imports with the sales-management library enabled, then opens the company data
 * through HBODDSLib to check what was written. Op1Dir extends WorkDir with the library's home and
 * data folders. Run hands HBODDSLIB_HOME to the program, and Open sets the same variable in the
 * test process before it opens an Application on the data folder. Master tests import one file,
 * then a second under a new name with a changed field, and expect one new record followed by one
 * update. Slip tests store the referenced masters directly with AddMasters, import a slip built by
 * Slip, and then look it up by its key.
 */
using System;
using System.IO;
using System.Linq;
using HBODDSLib;
using Xunit;

namespace HSConv.Tests
{
    /// <summary>
    /// Imports with the sales-management library (Bcpos.INI [kihon] UseSalesOP=1): HSConv.exe
    /// AUTOMODE runs in a working directory made from 001_HSConv/sample-op1, against an empty
    /// company data of the HBODDSLib stand-in. Needs MONO_IOMAP=all and a display (xvfb-run).
    /// </summary>
    public class SalesOP1Tests
    {
        /// <summary>A working directory of sample-op1 with an empty company data of the stand-in.</summary>
        class Op1Dir : WorkDir
        {
            public string Home { get { return Path.Combine(Dir, "hbodds"); } }
            public string Data { get { return Path.Combine(Home, "Data", "DATA1"); } }

            /// <summary>
            /// The data folder and its parents are created up front, so each test begins with empty
            /// company data.
            /// </summary>
            public Op1Dir() : base("sample-op1")
            {
                Directory.CreateDirectory(Data);
            }

            public string Run()
            {
                return Run("HBODDSLIB_HOME", Home);
            }

            public HBODDSLib.Application Open()
            {
                // The variable is set for the whole test process, so the Application created next
                // uses the same home as the program run.
                Environment.SetEnvironmentVariable("HBODDSLIB_HOME", Home);
                var app = new HBODDSLib.Application();
                app.SetCurrentData(Data);
                return app;
            }
        }

        /// <summary>
        /// The second file has a different name but the same key with changed data, so its run must
        /// count an update and not a new record.
        /// </summary>
        static void ImportTwice(Op1Dir w, string kind, string first, string second)
        {
            w.Put(kind + "20240501.CSV", first);
            Assert.Contains("取込完了 新規：1件  更新：0件", w.Run());
            w.Put(kind + "20240502.CSV", second);
            Assert.Contains("取込完了 新規：0件  更新：1件", w.Run());
        }

        [Fact]
        public void DepartmentsAreAddedToClassificationOneThenUpdated()
        {
            var w = new Op1Dir();
            ImportTwice(w, "BM",
                WorkDir.CsvLine("00001", "0001", "12", "食品", "ｼｮｸﾋﾝ", "2024/05/01 10:00:00", "0", "", "0", "1", "1", "0", "8", "1"),
                WorkDir.CsvLine("00001", "0001", "12", "生鮮食品", "ｾｲｾﾝ", "2024/05/02 10:00:00", "0", "", "0", "1", "1", "0", "8", "1"));

            Shob1 bun = w.Open().Shob1;
            bun.GetByCode(12);
            // Department 12 is stored as classification 1 under its department code, and the name
            // from the second file replaces the first.
            Assert.Equal("生鮮食品", (object)bun.strName);
        }

        [Fact]
        public void ADepartmentListedForTwoStoresIsImportedWithTheLaterTaxData()
        {
            var w = new Op1Dir();
            w.Put("BM20240501.CSV",
                WorkDir.CsvLine("00001", "0001", "12", "食品", "ｼｮｸﾋﾝ", "2024/05/01 10:00:00", "0", "", "0", "1", "1", "0", "8", "1"),
                WorkDir.CsvLine("00001", "0002", "12", "食品", "ｼｮｸﾋﾝ", "2024/05/01 10:00:00", "0", "", "0", "1", "1", "0", "10", "0"));

            // Both lines share department 12, so the second line counts as an update, and its tax
            // rate, 10 rather than 8, is the one kept.
            Assert.Contains("取込完了 新規：1件  更新：1件", w.Run());
            Assert.Equal("10", w.Scalar("SELECT taxrate FROM ChgGenre WHERE hsdiv = 12"));
        }

        [Fact]
        public void SuppliersAreAddedThenUpdated()
        {
            var w = new Op1Dir();
            string[] line = { "00001", "123", "ｼｲﾚ", "仕入先A", "", "100-0001", "東京都千代田区1-1", "", "03-1234-5678", "", "", "", "", "担当", "", "1", "", "0", "", "0", "25", "0", "0", "0", "0", "1", "0", "1", "1", "", "0", "0", "", "2024/05/01 10:00:00" };
            string first = WorkDir.CsvLine(line);
            line[3] = "仕入先B";
            ImportTwice(w, "SI", first, WorkDir.CsvLine(line));

            Shi shi = w.Open().Shi;
            shi.GetByCode("123");
            Assert.Equal("仕入先B", (object)shi.strNm1);
            // No column sets the honorific, yet the import fills in 様; the closing day 25 comes
            // from the twenty-first column.
            Assert.Equal("様", (object)shi.strKei);
            Assert.Equal(25, (object)shi.lShime);
        }

        [Fact]
        public void StaffAreAddedThenUpdatedByTheirNumericCode()
        {
            var w = new Op1Dir();
            // The codes 7 and 0007 both read as the number 7, so the second file updates the first
            // record.
            ImportTwice(w, "SM", WorkDir.CsvLine("00001", "0001", "7", "山田", "1"), WorkDir.CsvLine("00001", "0001", "0007", "山田花子", "1"));

            Tan tan = w.Open().Tan;
            tan.GetByCode(7);
            Assert.Equal("山田花子", (object)tan.strNm1);
        }

        [Fact]
        public void CustomersAreAddedWithCheckedFieldsThenUpdated()
        {
            var w = new Op1Dir();
            string[] line = Enumerable.Repeat("", 44).ToArray();
            line[0] = "00001"; line[1] = "0001"; line[2] = "1234567"; line[3] = "ﾔﾏ ﾀﾞ"; line[4] = "03-1111-2222";
            line[6] = "山田太郎"; line[7] = "東京都港区1-2-3"; line[8] = "100-0001"; line[13] = "1"; line[15] = "1";
            string first = WorkDir.CsvLine(line);
            line[6] = "山田次郎";
            ImportTwice(w, "MM", first, WorkDir.CsvLine(line));

            Tok tok = w.Open().Tok;
            tok.GetByCode("1234567");
            Assert.Equal("山田次郎", (object)tok.strNm1);
            // These checks show cleaning on import: the space in the kana is removed, hyphens are
            // dropped from the phone number and postal code, and with no closing-day column
            // filled, the closing day is 30.
            Assert.Equal("ﾔﾏﾀﾞ", (object)tok.strKcode);
            Assert.Equal("0311112222", (object)tok.strTel);
            Assert.Equal("1000001", (object)tok.strZip);
            Assert.Equal("東京都港区1-2-3", (object)tok.strAdd1);
            Assert.Equal(30, (object)tok.lShime);
        }

        [Fact]
        public void ShopsAreAddedAsWarehousesThenUpdated()
        {
            var w = new Op1Dir();
            ImportTwice(w, "TM",
                WorkDir.CsvLine("00001", "0001", "本店", "本店", "東京都", "03-0000-0000", "", "1000001", "2024/05/01 10:00:00"),
                WorkDir.CsvLine("00001", "0001", "本店営業部", "本店", "東京都", "03-0000-0000", "", "1000001", "2024/05/02 10:00:00"));

            Sou sou = w.Open().Sou;
            // Shop code 0001 becomes warehouse 1.
            sou.GetByCode(1);
            Assert.Equal("本店営業部", (object)sou.strNm1);
        }

        [Fact]
        public void GoodsAreAddedByTheGoodsMappingThenUpdated()
        {
            var w = new Op1Dir();
            string head = WorkDir.CsvLine("会社コード", "店舗コード", "商品コード", "商品名", "商品名カナ", "部門コード", "売価", "原価", "在庫管理");
            w.Put("GM20240501.CSV", head, WorkDir.CsvLine("00001", "0001", "490000000001", "りんご", "ﾘﾝｺﾞ", "12", "100", "60", "1"));
            Assert.Contains("取込完了 新規：1件  更新：0件", w.Run());
            w.Put("GM20240502.CSV", head, WorkDir.CsvLine("00001", "0001", "490000000001", "りんご", "ﾘﾝｺﾞ", "12", "120", "60", "1"));
            Assert.Contains("取込完了 新規：0件  更新：1件", w.Run());

            Sho sho = w.Open().Sho;
            sho.GetByCode("490000000001");
            Assert.Equal("りんご", (object)sho.strNm1);
            // The department column 12 lands in classification 1 and the changed price 120 in the
            // first selling price, so the update took the second file's values.
            Assert.Equal(12, (object)sho.lBun1);
            Assert.Equal(120m, (object)sho.cyBaika1BaraTank);
        }

        [Fact]
        public void DepartmentsWithAnAssignmentKeyBecomeGoods()
        {
            var w = new Op1Dir();
            // BumonUriMst=YES is written under the [KIHON] section header; the CSV's eighth
            // column, 490000000099, is the code the department's goods get.
            w.EditIni("[KIHON]", "[KIHON]\r\nBumonUriMst=YES");
            w.Put("BM20240501.CSV", WorkDir.CsvLine("00001", "0001", "13", "雑貨", "ｻﾞｯｶ", "2024/05/01 10:00:00", "0", "490000000099", "0", "1", "1", "0", "10", "0"));

            string log = w.Run();

            Assert.Contains("部門商品マスタを作成しました 1件", log);
            Sho sho = w.Open().Sho;
            sho.GetByCode("490000000099");
            Assert.Equal("雑貨", (object)sho.strNm1);
            Assert.Equal(13, (object)sho.lBun1);
            // No CSV remains in Up, so the department file counts as consumed once the goods are
            // made.
            Assert.Empty(Directory.GetFiles(w.Up, "*.CSV"));
        }

        [Fact]
        public void AStaffCodeThatIsNotANumberStopsTheImport()
        {
            var w = new Op1Dir();
            w.Put("SM20240501.CSV", WorkDir.CsvLine("00001", "0001", "12a", "山田", "1"));

            Assert.Contains("値が不正なため取込を中止します 行：1 エラー項目:担当者コード 内容：12a", w.Run());
            Assert.True(File.Exists(Path.Combine(w.Up, "SM20240501.CSV")));
            // The stop leaves the file in Up, and the lookup of staff 12 is expected to throw, so
            // no staff record was written.
            Assert.ThrowsAny<Exception>(() => w.Open().Tan.GetByCode(12));
        }

        /// <summary>The masters the slips refer to, stored directly in the company data.</summary>
        static void AddMasters(HBODDSLib.Application app)
        {
            // Each record is filled after ClearBuffer and saved with AddNew; the codes are the
            // ones Slip uses: staff 7 in column 11, customer 1234567 or supplier 123 in column 12,
            // warehouse 1, and product 490000000001 in column 24.
            app.Tan.ClearBuffer(); app.Tan.lCode = 7; app.Tan.strNm1 = "山田"; app.Tan.AddNew();
            app.Tok.ClearBuffer(); app.Tok.strCode = "1234567"; app.Tok.strNm1 = "山田太郎"; app.Tok.AddNew();
            app.Shi.ClearBuffer(); app.Shi.strCode = "123"; app.Shi.strNm1 = "仕入先A"; app.Shi.AddNew();
            app.Sou.ClearBuffer(); app.Sou.lCode = 1; app.Sou.strNm1 = "本店"; app.Sou.AddNew();
            app.Sho.ClearBuffer(); app.Sho.strCode = "490000000001"; app.Sho.strNm1 = "りんご"; app.Sho.lZkf = 1; app.Sho.AddNew();
        }

        static string[] Slip(int kind)
        {
            // Arguments to Sd alternate a column number and its value. Column 8 holds the slip
            // kind, and column 4 is 0 on the header line and 1 on a detail line. Column 3 is 13 on
            // every line and becomes the last two digits of the key looked up later. Kind 35 has
            // only a header line, with its amount 5000 in column 40.
            switch (kind)
            {
                case 35: return new[] { WorkDir.Sd(3, "13", 4, "0", 8, "35", 11, "7", 12, "1234567", 40, "5000") };
                case 2: return new[] { WorkDir.Sd(3, "13", 4, "0", 8, "2", 11, "7", 12, "123"),
                                       WorkDir.Sd(3, "13", 4, "1", 8, "2", 24, "490000000001", 25, "りんご", 38, "50", 39, "10", 40, "500", 48, "50", 49, "0", 118, "10") };
                case 22: return new[] { WorkDir.Sd(3, "13", 4, "0", 8, "22", 11, "7", 68, "1"),
                                        WorkDir.Sd(3, "13", 4, "1", 8, "22", 24, "490000000001", 25, "りんご", 38, "100", 39, "1", 40, "100") };
                default: return new[] { WorkDir.Sd(3, "13", 4, "0", 8, "1", 11, "7"),
                                        WorkDir.Sd(3, "13", 4, "1", 8, "1", 24, "490000000001", 25, "りんご", 38, "100", 39, "2", 40, "200", 48, "60", 49, "0") };
            }
        }

        [Theory]
        [InlineData(35, "入金伝票")]
        [InlineData(2, "仕入伝票")]
        [InlineData(22, "振替伝票")]
        [InlineData(1, "売上伝票")]
        public void SlipsAreAddedWithTheirKeyInDumBufAndARerunUpdatesThem(int kind, string name)
        {
            var w = new Op1Dir();
            // The masters are stored first so that the staff, partner and product codes on the
            // slip lines exist in the data.
            AddMasters(w.Open());

            w.Put("SD20240501.CSV", Slip(kind));
            Assert.Contains(name + " 取込 新規：1件  更新：0件", w.Run());
            w.Put("SD20240501.CSV", Slip(kind));
            Assert.Contains(name + " 取込 新規：0件  更新：1件", w.Run());

            var app = w.Open();
            // The slip kind chooses which library object to search: 35 for receipts, 2 for
            // purchases, 22 for transfers, and anything else for sales.
            HbSlip slip = kind == 35 ? app.Nyuden : kind == 2 ? app.Shiden : kind == 22 ? (HbSlip)app.Souden : app.Uriden;
            slip.SetJokenDumBuf("00012405010013", 1);
            // The key ends in 13 from column 3, and GetFirst must run without an exception for the
            // slip to count as found.
            Assert.Null(Record.Exception(() => slip.GetFirst()));
        }

        [Fact]
        public void WithBCDenNo6TheSlipKeyIsKeptAsANumberInDumKg()
        {
            var w = new Op1Dir();
            // BCDenNo=6 makes the slip key be stored as a number in DumKg instead of as text in
            // DumBuf.
            w.EditIni("BCDenNo=1", "BCDenNo=6");
            AddMasters(w.Open());

            w.Put("SD20240501.CSV", Slip(1));
            Assert.Contains("売上伝票 取込 新規：1件  更新：0件", w.Run());
            w.Put("SD20240501.CSV", Slip(1));
            Assert.Contains("売上伝票 取込 新規：0件  更新：1件", w.Run());

            Uriden uri = w.Open().Uriden;
            // Read as a number, the text key 00012405010013 loses its leading zeros and gives
            // 12405010013; the range starts and ends on it to pick that one slip.
            uri.SetJokenDumKg(12405010013d, 12405010013d);
            uri.GetFirst();
            Assert.Equal("490000000001", (object)uri.Mei(1).strSho);
        }

        [Fact]
        public void ANumericQuantityCoefficientKeepsItsFraction()
        {
            var w = new Op1Dir();
            // SD column 80 fills the detail's quantity calculation coefficient as a number.
            w.Sql("INSERT INTO D_HS VALUES(6,'dCalcKeisu','0','1','1'); UPDATE D_BC SET assigned_nos = '6' WHERE uno = 81;");
            AddMasters(w.Open());

            w.Put("SD20240501.CSV", WorkDir.Sd(3, "13", 4, "0", 8, "1", 11, "7"),
                WorkDir.Sd(3, "13", 4, "1", 8, "1", 24, "490000000001", 25, "りんご", 38, "100", 39, "2", 40, "200", 48, "60", 49, "0", 80, "1.5"));
            Assert.Contains("売上伝票 取込 新規：1件  更新：0件", w.Run());

            Uriden uri = w.Open().Uriden;
            uri.SetJokenDumBuf("00012405010013", 1);
            uri.GetFirst();
            // 1.5 comes back unchanged, so the coefficient was read as a real number and not
            // rounded.
            Assert.Equal(1.5, (object)uri.Mei(1).dCalcKeisu);
        }

        [Theory]
        [InlineData(1, "売上伝票")]
        [InlineData(2, "仕入伝票")]
        public void ANumericQuantityKeepsItsFraction(int kind, string name)
        {
            var w = new Op1Dir();
            AddMasters(w.Open());

            // SD column 39 fills the detail's quantity as a number (D_HS dSuu, type 0).
            w.Put("SD20240501.CSV", WorkDir.Sd(3, "13", 4, "0", 8, kind.ToString(), 11, "7", 12, kind == 2 ? "123" : ""),
                WorkDir.Sd(3, "13", 4, "1", 8, kind.ToString(), 24, "490000000001", 25, "りんご", 38, "100", 39, "1.5", 40, "150", 48, "60", 49, "0", 118, "10"));
            Assert.Contains(name + " 取込 新規：1件  更新：0件", w.Run());

            var app = w.Open();
            HbSlip slip = kind == 2 ? (HbSlip)app.Shiden : app.Uriden;
            slip.SetJokenDumBuf("00012405010013", 1);
            slip.GetFirst();
            Assert.Equal(1.5, (object)slip.Mei(1).dSuu);
        }

        [Fact]
        public void AnImportedFileThatCannotBeDeletedCountsAsFailed()
        {
            var w = new Op1Dir();
            AddMasters(w.Open());
            // A bad tax type stops the file first and marks it as the shop's interrupted file.
            w.Put("SD20240501.CSV", Slip(1)[0], WorkDir.Sd(3, "13", 4, "1", 8, "1", 24, "490000000001", 38, "100", 39, "2", 40, "200", 48, "60", 49, "9"));
            w.Run();
            // After the stop, the INI records the file under SDFileName, which the final assertion
            // expects to be still there.
            Assert.Contains("SDFileName=SD20240501.CSV", w.Ini());
            w.Put("SD20240501.CSV", Slip(1));
            // The file is made undeletable so the import succeeds but its removal fails; finally
            // clears the flag even if Run throws, so the directory can still be cleaned up.
            w.Undeletable("SD20240501.CSV", true);
            string log;
            try
            {
                log = w.Run();
            }
            finally
            {
                w.Undeletable("SD20240501.CSV", false);
            }

            Assert.Contains("取込後のファイル削除に失敗しました ファイル:SD20240501.CSV", log);
            // The file stays in Up, so the shop's journal import is not taken as done.
            Assert.Contains("SDFileName=SD20240501.CSV", w.Ini());
        }
    }
}
