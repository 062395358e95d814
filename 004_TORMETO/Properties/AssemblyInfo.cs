using System.Runtime.CompilerServices;

// BECommonBuiltinUser.CreateCallerId (internal) is called by the API and by the tests.
[assembly: InternalsVisibleTo("TORMETO.ApplicationIntegration")]
[assembly: InternalsVisibleTo("TORMETO.BaseFramework.Common.Tests")]
