/*
 * Tests SqlTemplateParser on its own. A template is parsed once, and the parser then reports its
 * statement Type, whether it reads or writes, and the tables on each side. Tables are listed in
 * the order they appear, subqueries included, and text after "--" is ignored unless the "--" sits
 * inside a quoted literal. Templates outside the accepted subset must fail in Parse itself with
 * SqlTemplateException.
 */
using TORMETO.ApplicationIntegration.Customize;
using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// SqlTemplateParser on its own: what a template reads and writes, and the templates it refuses.
    /// </summary>
    public class SqlTemplateParserTests
    {
        /// <summary>
        /// Returns the parser itself, because Parse only fills its properties; a refused template
        /// throws here, before any property is read.
        /// </summary>
        private static SqlTemplateParser Parse(string sqlTemplate)
        {
            var parser = new SqlTemplateParser();
            parser.Parse(sqlTemplate);
            return parser;
        }

        [Fact]
        public void ParserReportsReadingAndWritingTables()
        {
            // Both JOIN tables and the subquery's Tanka are reading tables, in that order, and the
            // "-- 部門" comment adds nothing.
            var select = Parse("SELECT Syohin.Code, Bumon.Name\n  FROM Syohin INNER JOIN Bumon ON Syohin.BumonId = Bumon.Id -- 部門\n WHERE Syohin.Code IN (SELECT Code FROM Tanka)");
            Assert.Equal(SqlTemplateType.Select, select.Type);
            Assert.Equal(SqlTemplateIoType.Read, select.IoType);
            Assert.Equal(new[] { "Syohin", "Bumon", "Tanka" }, select.ReadingTables);
            Assert.Empty(select.WritingTables);

            // The UPDATE target goes to WritingTables only, while the table read by the subquery
            // stays in ReadingTables.
            var update = Parse("UPDATE Syohin SET Kingaku = @Kingaku WHERE Code IN (SELECT Code FROM Tanka)");
            Assert.Equal(SqlTemplateType.Update, update.Type);
            Assert.Equal(SqlTemplateIoType.Write, update.IoType);
            Assert.Equal(new[] { "Tanka" }, update.ReadingTables);
            Assert.Equal(new[] { "Syohin" }, update.WritingTables);

            // "--" inside a string literal starts no comment.
            var literal = Parse("SELECT Code FROM Syohin WHERE Mei = '--' AND Code IN (SELECT Code FROM Tanka) -- 商品名");
            Assert.Equal(new[] { "Syohin", "Tanka" }, literal.ReadingTables);
        }

        /// <summary>
        /// Assert.Throws needs exactly SqlTemplateException, so a refusal raised as another
        /// exception type fails these cases.
        /// </summary>
        [Theory]
        [InlineData("SELECT Code FROM Syohin; DELETE FROM Syohin")]   // セミコロン
        [InlineData("SELECT Code FROM Syohin SELECT Code FROM Tanka")] // 2つ目のテンプレート
        [InlineData("SELECT Code FROM dbo.Syohin")]                    // スキーマ修飾
        [InlineData("DELETE Syohin WHERE Code = @Code")]               // DELETE に FROM がない
        [InlineData("SELECT Code")]                                    // FROM がない
        [InlineData("SELECT GETDATE() FROM Shohin")]                   // 標準SQLにない関数
        [InlineData("SELECT Code FROM Shohin OPTION (MAXDOP 1)")]      // DBMS固有の句
        public void ParserRejectsTheTemplate(string sqlTemplate)
        {
            Assert.Throws<SqlTemplateException>(() => Parse(sqlTemplate));
        }
    }
}
