// The csproj's InternalsVisibleTo item is not emitted while GenerateAssemblyInfo is false, so the
// tests' access to internal types (ParamLabelHelper) is granted here.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Program.Tests")]
