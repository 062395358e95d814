using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TORMETO.ApplicationIntegration")]
[assembly: InternalsVisibleTo("TORMETO.BaseFramework.Tests")]
