/*
 * Reads StartupUri from the source App.xaml and checks that the built ErrorDisplay.exe holds a
 * matching compiled page resource.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using Xunit;

namespace ErrorDisplay.Tests
{
    public class StartupTests
    {
        // App.xaml's StartupUri must name a page compiled into the program, or no window opens.
        [Fact]
        public void StartupUriNamesACompiledPage()
        {
            string here = Path.GetDirectoryName(typeof(StartupTests).Assembly.Location);
            // Climbs four folders up from the test output folder to reach the source tree.
            string appXaml = Path.Combine(here, "..", "..", "..", "..", "src", "App.xaml");
            string startupUri = XDocument.Load(appXaml).Root.Attribute("StartupUri").Value;
            // WPF stores compiled pages as lowercase .baml keys, so "MainWindow.xaml" must appear
            // as "mainwindow.baml".
            string page = Path.ChangeExtension(startupUri, ".baml").ToLowerInvariant();

            var program = Assembly.LoadFile(Path.Combine(here, "ErrorDisplay.exe"));
            using (var stream = program.GetManifestResourceStream("ErrorDisplay.g.resources"))
            using (var reader = new ResourceReader(stream))
            {
                // Each resource key is a page path, so the match is an exact string comparison.
                var pages = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
                Assert.Contains(page, pages);
            }
        }
    }
}
