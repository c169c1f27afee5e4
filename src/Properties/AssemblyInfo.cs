using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;

// What the About box (WPFAboutBox1) shows of the program.
[assembly: AssemblyTitle("PresetGUI")]
[assembly: AssemblyDescription("Press lines, print jobs, scanned pages and ink-zone curves of a newspaper print shop.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("PresetGUI")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// Themes/Generic.xaml holds the style of CloseableTabItem.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
