/*
 * Checks that ErrorLog writes each exception to an XML file under an errorlog root, nests an inner
 * exception inside its outer one, and appends on each call rather than overwriting.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using PresetGUI.Controls;
using Xunit;

namespace PresetGUI.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Throwing and catching gives the exception a stack trace, which the log needs to record
        /// its method element.
        /// </summary>
        private static Exception thrown(Exception e)
        {
            try { throw e; }
            catch (Exception caught) { return caught; }
        }

        [Fact]
        public void ErrorLogNestsTheInnerExceptionAndAppendsEachCall()
        {
            // A fresh temporary file per run keeps runs apart, and the finally block removes it
            // even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-exception.xml");
            try
            {
                ErrorLog log = new ErrorLog(file);
                log.SaveExeptionToLog(thrown(new InvalidOperationException("outer", new ArgumentException("inner"))));
                log.SaveExeptionToLog(thrown(new FormatException("second")));

                XElement root;
                // The file names errorlog.dtd, which is not there.
                using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                    root = XDocument.Load(reader).Root;
                Assert.Equal("errorlog", root.Name.LocalName);
                XElement[] logged = root.Elements("exception").ToArray();
                Assert.Equal(new[] { "outer", "second" }, logged.Select(x => (string)x.Element("description")));
                Assert.Equal("inner", (string)logged[0].Element("exception").Element("description"));
                Assert.NotNull(logged[0].Element("method"));
                // An exception without an inner one gets no nested element.
                Assert.Null(logged[1].Element("exception"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
