/*
 * Fills the template named by an id with the sample model and writes the result to a local xlsx
 * file. The calls run in order: choose the template service, set the id and data provider, parse
 * the template and then the workbook, write, and close the stream and then the handler.
 */
using JanaBiz.OpenXml.Data;
using JanaBiz.OpenXml.Handler;
using JanaBiz.OpenXml.Template;

namespace FastExcelReport
{
    class Program
    {
        static void Main(string[] args)
        {
            IOpenXmlHandler excelHandler = new OpenXmlHandler();
            excelHandler.GetTemplateService<LocalTemplateService>();
            excelHandler.TemplateId = "MetadataTest";
            excelHandler.DataProviderManager = new DataModelProviderManager(new MetadataTestDataModel());
            excelHandler.ParseTemplate(new bool[] { false });
            excelHandler.ParseWorkbook(null);
            var outputstream = new System.IO.FileStream(@"c:\temp\metadatatest-result.xlsx", System.IO.FileMode.Create);
            excelHandler.WriteParsedDocument(outputstream);
            outputstream.Close();
            excelHandler.Close();
        }
    }
}
