using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Allgemeine Informationen über eine Assembly werden über die folgenden
// Attribute gesteuert.
[assembly: AssemblyTitle("WelteLin")]
[assembly: AssemblyDescription("Datensätze und Firmware der Streuer-Steuerung")]
[assembly: AssemblyProduct("WelteLin")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]

// Die Tests erreichen Properties.Settings.
[assembly: InternalsVisibleTo("WelteLin.Tests")]
