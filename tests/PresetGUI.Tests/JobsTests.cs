/*
 * Checks two things: that the program's status enum values equal the ids of their rows in the
 * lookup tables, and that each data set in the job report definition declares exactly the public
 * properties of the class bound to it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PresetGUI;
using PresetGUI.View;
using Xunit;

namespace PresetGUI.Tests
{
    public class JobsTests
    {
        [Fact]
        public void StatusValuesAreTheIdsOfTheirLookupRows()
        {
            // tbJobsStatus 3 is the printing job; tbScanStatus 1 Valid and 3 Processed.
            Assert.Equal(3, (int)tbJobs.jobStatus.INSERTING);
            Assert.Equal(3, (int)VcFileSearch.JobStatus.PROCESSING);
            Assert.Equal(1, (int)VcFileSearch.FileScanStatus.RECEIVED);
            Assert.Equal(3, (int)VcFileSearch.FileScanStatus.PARSED);
        }

        [Fact]
        public void ReportDataSetsHoldThePropertiesOfTheirClasses()
        {
            // The report is read from the test output folder, so reportJob.rdlc must be copied
            // there by the build. If it is missing, Load throws and the test fails.
            XDocument report = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "reportJob.rdlc"));
            XNamespace rdl = report.Root.Name.Namespace;
            // Single picks the one DataSet with the given Name and throws if there is none or more
            // than one. Its DataField texts are returned sorted.
            Func<string, string[]> fields = name => report.Descendants(rdl + "DataSet").Single(o => (string)o.Attribute("Name") == name)
                .Descendants(rdl + "DataField").Select(o => o.Value).OrderBy(o => o).ToArray();
            // Both sides are sorted by name, so declaration order does not matter, but any field
            // or property that exists on only one side fails the comparison.
            Assert.Equal(typeof(JobReportData).GetProperties().Select(o => o.Name).OrderBy(o => o), fields("DataSet1"));
            Assert.Equal(typeof(JobReportDataSection).GetProperties().Select(o => o.Name).OrderBy(o => o), fields("DataSet2"));
        }
    }
}
