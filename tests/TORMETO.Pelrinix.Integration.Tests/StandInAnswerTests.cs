using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using TORMETO.ApplicationIntegration;
using Xunit;
using static TORMETO.Pelrinix.Integration.Tests.PelrinixIntegrationTests;

namespace TORMETO.Pelrinix.Integration.Tests
{
    /// <summary>
    /// What 005 hands back from what the Pelrinix business server stand-in holds.
    /// </summary>
    public class StandInAnswerTests
    {
        private static string Sale(string date, decimal tanka, string soko = "S1", decimal suryo = 1)
        {
            return string.Format("<BEInputSYK><InputSYKH><Uriagebi>{0}</Uriagebi><TokuisakiCode>C01</TokuisakiCode></InputSYKH><InputSYKDList>"
                + "<BEInputSYKD><SyohinCode>G1</SyohinCode><SokoCode>{2}</SokoCode><Suryo>{3}</Suryo><Tanka>{1}</Tanka></BEInputSYKD></InputSYKDList></BEInputSYK>", date, tanka, soko, suryo);
        }

        [Fact]
        public void DirectDeliveryDestinationsAreNotShippingDestinations()
        {
            InDataArea(app =>
            {
                Xml(app.Create("MasterYms", "<BEMasterYms><ChokusosakiCode>Y01</ChokusosakiCode><ChokusosakiMei1>直送先</ChokusosakiMei1></BEMasterYms>"));
                Xml(app.Create("MasterXms", "<BEMasterXms><SyukasakiCode>X01</SyukasakiCode><SyukasakiMei1>出荷先</SyukasakiMei1></BEMasterXms>"));

                Assert.Equal(new[] { "Y01" }, Values(Xml(app.Find("MasterYms")), "ChokusosakiCode"));
                Assert.Equal(new[] { "X01" }, Values(Xml(app.Find("MasterXms")), "SyukasakiCode"));
            });
        }

        [Fact]
        public void SlipNumbersAreCountedPerSlipCategory()
        {
            InDataArea(app =>
            {
                Xml(app.Create("InputSYK", Sale("20261210", 120)));

                var kariden = Xml(app.InvokeVerb("Get", "DenpyoNo", "<BEDenpyoNoCondition><DenpyoNoType>3</DenpyoNoType><DenpyoHizuke>20261210</DenpyoHizuke></BEDenpyoNoCondition>"));
                Assert.Equal("1", kariden.Element("BusinessValue").Value);
            });
        }
    }
}
