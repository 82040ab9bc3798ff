using System.Reflection;

// The main screen shows the build date read back from the version (FrmPrincipal.Form1_Load, CaixaAberto):
// Build counts the days since 1 January 2000 and Revision half the seconds since midnight, as "*" makes them.
[assembly: AssemblyVersion("1.0.*")]
