namespace JanaBiz.OpenXml.Template
{
    /// <summary>
    /// Finds a template as Templates/{templateId}.xlsx beside the program.
    /// </summary>
    public class LocalTemplateService
    {
        public string GetTemplatePath(string templateId) => System.AppContext.BaseDirectory + "Templates/" + templateId + ".xlsx";
    }
}
