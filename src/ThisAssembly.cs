/// <summary>
/// Build metadata held as compile-time constants. Const values are copied into any assembly that
/// reads them, so those assemblies must be rebuilt when a value changes.
/// </summary>
internal sealed class ThisAssembly
{
	internal const string ProductName = "Rotor-Gene AssayManager";
	internal const string AssemblyVersion = "2.1.1.0";
	internal const string BuildVersion = "2.1.1.1";
	internal const string FullBuildVersion = "2.1.1.125";
	internal const string CompanyName = "Sample Diagnostics GmbH";
	internal const string Title = "Rotor-Gene AssayManager";
	internal const string Copyright = "Copyright © 2019 Sample Diagnostics GmbH";
	internal const string AssemblyDescription = "";
	internal const string AssemblyConfiguration = "";
	internal const string AssemblyTrademark = "";
	internal const string AssemblyCulture = "";
	internal const string BuildTimestamp = "Tue Apr 09 13:14:31 CEST 2019";
	internal const string BuildNumber = "125";
	internal const string ReleaseDate = "2019/01/30 02:53:00";
	internal const string SourceRevision = "60684";

	/// <summary>
	/// The private constructor keeps this constants-only class from being instantiated.
	/// </summary>
	private ThisAssembly()
	{
	}
}
