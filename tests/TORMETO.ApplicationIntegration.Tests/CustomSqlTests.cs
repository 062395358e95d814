/*
 * Exercises custom SQL commands through the integration host on data area P0001, using InDataArea
 * and WithApplication from the other part of this class. A command's text starts with "-- @Name
 * Type" lines that declare its parameters. Commands come either from the application as isolated
 * commands or from a transactional session that is committed or rolled back. ReadAll drains a
 * command's reader into rows of Code and the second column, so each test can compare what a
 * command sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Customize;
using TORMETO.BaseFramework;
using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// Custom SQL through the host: the templates run on data area P0001's SQLite database.
    /// </summary>
    public partial class IntegrationChainTests
    {
        /// <summary>
        /// IF NOT EXISTS lets each test create the table without failing when it is already there.
        /// </summary>
        private const string CreateMeisai = "CREATE TABLE IF NOT EXISTS Meisai (Code TEXT, Kingaku NUMERIC)";

        /// <summary>
        /// Reads each row as Code by name and column 1 by index, so both lookups of the reader are
        /// exercised; the using disposes the reader even when Read throws.
        /// </summary>
        private static List<object[]> ReadAll(ICustomCommand command)
        {
            var rows = new List<object[]>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(new[] { reader.GetValue("Code"), reader.GetValue(1) });
                }
            }
            return rows;
        }

        [Fact]
        public void CustomCommandWithParametersReadsRowsBackInBatches()
        {
            InDataArea(app =>
            {
                app.CreateIsolatedCommand(CreateMeisai).ExecuteNonQuery();
                // Clears rows from any earlier insert, so the range check below sees only these
                // 25.
                app.CreateIsolatedCommand("DELETE FROM Meisai").ExecuteNonQuery();

                using (var session = app.CreateTransactionalSession())
                {
                    // String(10) declares @Code with size 10, and Currency declares @Kingaku.
                    var insert = session.CreateCommand("-- @Code String(10)\n-- @Kingaku Currency\nINSERT INTO Meisai (Code, Kingaku) VALUES (@Code, @Kingaku)");
                    Assert.Equal(10, insert.Parameters["@Code"].Size);
                    // Inserts C01 to C25 with Kingaku 100 to 2500, and each insert must report one
                    // affected row.
                    for (int i = 1; i <= 25; i++)
                    {
                        insert.Parameters["@Code"].Value = "C" + i.ToString("00");
                        insert.Parameters["@Kingaku"].Value = i * 100;
                        Assert.Equal(1, insert.ExecuteNonQuery());
                    }
                    // Commit makes the 25 rows visible outside the session to the isolated select
                    // below.
                    session.Commit();
                }

                // 20 rows come back in batches of 10 (Next(10) of the remote reader), in order.
                var select = app.CreateIsolatedCommand("-- @Min Currency\nSELECT Code, Kingaku FROM Meisai WHERE Kingaku >= @Min ORDER BY Kingaku");
                // @Min = 600 keeps Kingaku 600 to 2500: that is C06 to C25, 20 rows, the last with
                // 2500.
                select.Parameters[0].Value = 600;
                var rows = ReadAll(select);
                Assert.Equal(Enumerable.Range(6, 20).Select(i => "C" + i.ToString("00")), rows.Select(r => (string)r[0]));
                Assert.Equal(2500m, Convert.ToDecimal(rows.Last()[1]));

                // A template must declare its parameters, and only a query may be read.
                Assert.Throws<SqlTemplateException>(() => app.CreateIsolatedCommand("SELECT Code, Kingaku FROM Meisai WHERE Code = @Code"));
                // Creating a DELETE command succeeds; only ExecuteReader on it throws.
                Assert.Throws<TormetoIntegratedException>(() => app.CreateIsolatedCommand("DELETE FROM Meisai").ExecuteReader());
            });
        }

        [Fact]
        public void SizeCalculationKeepsTheStringSizeOfTheTemplate()
        {
            InDataArea(app =>
            {
                // Index 0 is the only declared parameter, @Code.
                var select = app.CreateIsolatedCommand("-- @Code String(10)\nSELECT Code, Kingaku FROM Meisai WHERE Code = @Code");
                var code = (CustomParameter)select.Parameters[0];

                // CalculateFixedSize reports a fixed size and keeps the 10 from String(10); a
                // value set afterwards reads back unchanged.
                Assert.True(code.CalculateFixedSize());
                Assert.Equal(10, code.Size);
                code.Value = "C01";
                Assert.Equal("C01", code.Value);
            });
        }

        [Fact]
        public void TransactionalSessionRollsBack()
        {
            InDataArea(app =>
            {
                app.CreateIsolatedCommand(CreateMeisai).ExecuteNonQuery();
                // Groups by Code, so a matching code yields exactly one row and no match yields
                // none.
                const string count = "-- @Code String(10)\nSELECT Code, COUNT(*) FROM Meisai WHERE Code = @Code GROUP BY Code";

                using (var session = app.CreateTransactionalSession())
                {
                    var insert = session.CreateCommand("-- @Code String(10)\nINSERT INTO Meisai (Code) VALUES (@Code)");
                    insert.Parameters[0].Value = "R01";
                    insert.ExecuteNonQuery();

                    var inSession = session.CreateCommand(count);
                    inSession.Parameters[0].Value = "R01";
                    // The uncommitted insert is visible to another command of the same session.
                    Assert.Single(ReadAll(inSession));

                    session.Rollback();
                }

                var afterwards = app.CreateIsolatedCommand(count);
                afterwards.Parameters[0].Value = "R01";
                // After Rollback the row is gone for an isolated command.
                Assert.Empty(ReadAll(afterwards));
            });
        }

        [Fact]
        public void AddinAttachNeedsTheCallersLiveSession()
        {
            WithApplication("Pelrinix", app =>
            {
                // The random LogOnId, encoded with Tool.EncodeByTripleDES, matches no logged-on
                // session, so the attach fails with the message below.
                var attached = app.AttachAddin(Tool.EncodeByTripleDES("LogOnId=" + Guid.NewGuid() + ";ProgramId=Addin;"));
                Assert.Equal(IntegratedStatus.Failure, attached.Status);
                Assert.Equal("呼び出し元のセッションはログオンしていません。", attached.ErrorMessage);
                // Without a selected data area there is no database for a custom session.
                Assert.Throws<TormetoSessionNotAvailableException>(() => app.CreateIsolatedCommand("SELECT Code FROM Meisai"));
            });
        }
    }
}
