/*
 * Runs the entry point of the assembly holding MetadataTestDataModel with no arguments, then opens
 * the file that run is expected to write, checking five filled cells and that AE11 holds a number.
 */
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace FastExcelReport.Tests
{
    public class ProgramTest
    {
        [Fact]
        public void ProgramFillsEachRange()
        {
            typeof(MetadataTestDataModel).Assembly.EntryPoint.Invoke(null, [new string[0]]);
            using var workbook = new XLWorkbook(@"c:\temp\metadatatest-result.xlsx");
            var sheet = workbook.Worksheet(1);
            Assert.Equal(["Item1 in range A", "Item1 in range B", "120", "1290865", "Item1 in range D"],
                new[] { "A1", "G11", "T10", "AE11", "AF40" }.Select(a => sheet.Cell(a).GetString()));
            Assert.Equal(XLDataType.Number, sheet.Cell("AE11").DataType);
        }
    }
}
