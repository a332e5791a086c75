/*
 * Carries the data model whose attributed members the handler writes into template cells.
 */
namespace JanaBiz.OpenXml.Data
{
    public class DataModelProviderManager(object dataModel)
    {
        public object DataModel = dataModel;
    }
}
