using System;
using System.Diagnostics;
using System.IO;

using TORMETO.ApplicationIntegration.Remoting;
using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// AppIdentity validation of the host-side accessor: a registered identity is accepted only from
    /// a caller whose program carries a verified Authenticode signature.
    /// </summary>
    public partial class IntegrationChainTests
    {
        /// <summary>A plug-in accessor whose entity "Secret" asks for the caller's identity.</summary>
        [AppIdentityValidation("Secret")]
        public class GuardedAccessor : RemoteDataAreaAccessorBase
        {
            public override IntegratedResult FindCore(string uri)
            {
                return new IntegratedResult { Status = IntegratedStatus.Success };
            }
        }

        [Fact]
        public void RegisteredIdentityIsRefusedWhenTheCallersProgramIsNotVerified()
        {
            var config = Path.Combine(Path.GetDirectoryName(typeof(ExternalAppIdentity).Assembly.Location), ExternalAppIdentity.FileName);
            File.WriteAllText(config, "<configuration><AppIdentity id=\"Caller\"/></configuration>");
            var directory = Environment.CurrentDirectory;
            try
            {
                // The accessor reads TORMETO.Application.config where the host runs: the installation's Bin.
                var run = Environment.GetEnvironmentVariable("TORMETO_STANDIN_DIR") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "run");
                Environment.CurrentDirectory = Path.Combine(run, "Pelrinix", "Bin");
                var accessor = new GuardedAccessor();

                // No caller process known (id 0): nothing to verify.
                var error = Assert.Throws<TormetoIntegratedException>(() => accessor.Find("Secret?AppIdentity=Caller"));
                Assert.Contains("身元が確認できない", error.Message);

                // This test's own process, set as the host session sets it: its program (the Mono runtime) is unsigned.
                typeof(RemoteDataAreaAccessorBase).GetProperty("CallerProcessId").SetValue(accessor, Process.GetCurrentProcess().Id);
                error = Assert.Throws<TormetoIntegratedException>(() => accessor.Find("Secret?AppIdentity=Caller"));
                Assert.Contains("身元が確認できない", error.Message);
            }
            finally
            {
                Environment.CurrentDirectory = directory;
                File.Delete(config);
            }
        }
    }
}
