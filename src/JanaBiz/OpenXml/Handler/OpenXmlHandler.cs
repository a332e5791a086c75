/*
 * Fills an Excel template with values read by reflection from a data model. GetTemplateService
 * must run first, because ParseTemplate opens the workbook from the path the stored service gives.
 * ParseWorkbook then fills each kept sheet with DataProviderManager's model through Fill.
 * WriteParsedDocument saves the workbook, and Close disposes it. Members collects attributed
 * public fields and properties, and Fill matches them to {Name} marker cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using JanaBiz.OpenXml.Data;
using JanaBiz.OpenXml.Template;

namespace JanaBiz.OpenXml.Handler
{
    public interface IOpenXmlHandler
    {
        string TemplateId { get; set; }
        DataModelProviderManager DataProviderManager { get; set; }
        T GetTemplateService<T>() where T : LocalTemplateService, new();
        void ParseTemplate(bool[] skipSheets);
        void ParseWorkbook(object parameters);
        void WriteParsedDocument(Stream output);
        void Close();
    }

    public class OpenXmlHandler : IOpenXmlHandler
    {
        private LocalTemplateService templateService;
        private XLWorkbook workbook;
        private bool[] skipSheets;

        public string TemplateId { get; set; }
        public DataModelProviderManager DataProviderManager { get; set; }

        public T GetTemplateService<T>() where T : LocalTemplateService, new() => (T)(templateService = new T());

        public void ParseTemplate(bool[] skipSheets)
        {
            workbook = new XLWorkbook(templateService.GetTemplatePath(TemplateId));
            this.skipSheets = skipSheets;
        }

        /// <summary>
        /// Fills each sheet not skipped: the model's own range with the model, then each member's
        /// range with its value.
        /// </summary>
        public void ParseWorkbook(object parameters)
        {
            var model = DataProviderManager.DataModel;
            // A sheet is kept when its index is past the end of skipSheets or its flag is false;
            // with {true} and three sheets, the second and third are filled.
            foreach (var sheet in workbook.Worksheets.Where((sheet, i) => i >= skipSheets.Length || !skipSheets[i]))
            {
                // The model's class-level range is filled with the model itself as the single
                // item.
                Fill(sheet, model.GetType().GetCustomAttribute<ExcelRangeAttribute>(), model);
                foreach (var (range, value) in Members<ExcelRangeAttribute>(model))
                {
                    Fill(sheet, range, value);
                }
            }
        }

        public void WriteParsedDocument(Stream output) => workbook.SaveAs(output);

        public void Close() => workbook.Dispose();

        #region Range services
        /// <summary>
        /// RowListRangeService puts list item i i times the range's row count below the markers.
        /// </summary>
        private static void Fill(IXLWorksheet sheet, ExcelRangeAttribute range, object value)
        {
            var block = sheet.Range(range.Range);
            // Only RowListRangeService treats the value as a list, taking at most PageSize items;
            // any other service fills the range from the value alone.
            var items = range.Service == "RowListRangeService" ? ((IEnumerable)value).Cast<object>().Take(range.PageSize) : [value];
            // Each item becomes a map from "{Name}" to its member value; two members with the same
            // Name in one item make ToDictionary throw.
            var rows = items.Select(item => Members<ExcelAttribute>(item).ToDictionary(m => "{" + m.Attribute.Name + "}", m => m.Value)).ToList();
            // The used cells are listed before any write, so values placed below markers are not
            // scanned as markers in the same pass.
            foreach (var cell in block.CellsUsed().ToList())
            {
                var text = cell.GetString();
                for (var i = 0; i < rows.Count; i++)
                {
                    if (rows[i].TryGetValue(text, out var item))
                    {
                        // Item i lands i block heights below the marker: for a three-row block
                        // with the marker in A1, items 0, 1 and 2 go to A1, A4 and A7, so item 0
                        // replaces the marker.
                        cell.CellBelow(i * block.RowCount()).Value = XLCellValue.FromObject(item);
                    }
                }
            }
        }

        private static IEnumerable<(T Attribute, object Value)> Members<T>(object item) where T : Attribute =>
            item.GetType().GetMembers().Where(m => m.IsDefined(typeof(T)))
                .Select(m => (m.GetCustomAttribute<T>(), m is FieldInfo f ? f.GetValue(item) : ((PropertyInfo)m).GetValue(item)));
        #endregion
    }
}
