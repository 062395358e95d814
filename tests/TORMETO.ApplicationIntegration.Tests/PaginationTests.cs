/*
 * Checks paged reading of a Find result. Five suppliers are created in one Create call, then a
 * Find with Pagination=true returns only a summary holding TotalListCount and a SnapshotId. Later
 * Finds name that SnapshotId with Offset and Limit to read the rows in slices, and an unknown
 * SnapshotId must come back as a Failure status rather than an exception.
 */
using System.Linq;
using System.Xml.Linq;

using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// A large Find result kept as a snapshot on the host and read back page by page.
    /// </summary>
    public partial class IntegrationChainTests
    {
        [Fact]
        public void PagedFindReturnsThePagesInOrder()
        {
            InDataArea(app =>
            {
                // Codes run P01 to P05 through the {0:00} format, so their order is easy to check
                // across pages.
                var suppliers = string.Concat(Enumerable.Range(1, 5).Select(i => string.Format("<BEMasterRms><ShiresakiCode>P{0:00}</ShiresakiCode><ShiresakiMei1>仕入先{0}</ShiresakiMei1></BEMasterRms>", i)));
                Assert.Equal(IntegratedStatus.Success, app.Create("MasterRms", "<ArrayOfBEMasterRms>" + suppliers + "</ArrayOfBEMasterRms>").Status);

                var snapshot = app.Find("MasterRms?Pagination=true");
                Assert.Equal(IntegratedStatus.Success, snapshot.Status);
                var pagination = XDocument.Parse(snapshot.BusinessValue).Root;
                Assert.Equal(5, (int)pagination.Element("TotalListCount"));

                // Pages 0, 1 and 2 give offsets 0, 2 and 4 with Limit 2, so the last page holds
                // only the fifth row.
                var codes = Enumerable.Range(0, 3).Select(page =>
                {
                    var found = app.Find(string.Format("MasterRms?SnapshotId={0}&Offset={1}&Limit=2", (string)pagination.Element("SnapshotId"), page * 2));
                    Assert.Equal(IntegratedStatus.Success, found.Status);
                    return XDocument.Parse(found.BusinessValue).Root.Elements("BEMasterRms").Select(e => (string)e.Element("ShiresakiCode")).ToList();
                }).ToList();
                Assert.Equal(new[] { new[] { "P01", "P02" }, new[] { "P03", "P04" }, new[] { "P05" } }, codes.Select(c => c.ToArray()));

                Assert.Equal(IntegratedStatus.Failure, app.Find("MasterRms?SnapshotId=unknown").Status);
            });
        }
    }
}
