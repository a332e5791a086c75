/*
 * Builds a sample data model for filling a workbook template, with fields and nested objects
 * tagged by named cell ranges, service names and item names. The top-level class holds two
 * strings, two single nested objects and a list of row objects that its constructor fills.
 */
using JanaBiz.OpenXml;

namespace FastExcelReport
{
    [ExcelRange("A-Range", "A1", "AF40", "BlockRangeService")]
    public class MetadataTestDataModel
    {
        #region Variables
        [ExcelAttribute("AItem1")]
        public string Item1 = "Item1 in range A";

        [ExcelAttribute("AItem3")]
        public string Item3 = "Item3 in range A";
        #endregion

        #region Lists
        [ExcelRange("B-Range", "G11", "Q32", "BlockRangeService")]
        public BRange bRange = new BRange();

        /// <summary>
        /// The constructor adds four entries to this list, the same number as the PageSize of 4 set
        /// here.
        /// </summary>
        [ExcelRange("C-Range", "T4", "AE5", "RowListRangeService", PageSize = 4)]
        public System.Collections.Generic.IList<CRange> cRangeList = new System.Collections.Generic.List<CRange>();

        [ExcelRange("D-Range", "B35", "AF40", "BlockRangeService")]
        public DRange dRange = new DRange();

        #endregion

        public MetadataTestDataModel()
        {
            for (int i = 0; i < 4; i++) 
            {
                // This overrides the default Item1 of 300: i from 0 to 3 gives 30, 60, 90 and 120,
                // and the other CRange fields keep their defaults.
                cRangeList.Add(new CRange() { Item1 = (i+1)*30 });
            }
        }
    }

    public class BRange
    {
        [ExcelAttribute("BItem1")]
        public string Item1 = "Item1 in range B";

        [ExcelAttribute("BItem2")]
        public string Item2 = "Item2 in range B";
    }

    public class CRange
    {
        [ExcelAttribute("CItem2")]
        public double Item2 = 0;

        [ExcelAttribute("CItem1")]
        public int Item1 = 300;

        [ExcelAttribute("CItem3")]
        public double Item3 = 12.5;

        [ExcelAttribute("CItem4")]
        public string Item4 = "Item4 in range C";

        [ExcelAttribute("CItem6")]
        public long Item6 = 1290865;
    }

    public class DRange
    {
        #region Variables

        /// <summary>
        /// Unlike the other tagged members, this is an auto-property rather than a field.
        /// </summary>
        [ExcelAttribute("DItem1")]
        public string Item1 { get; set; } = "Item1 in range D";

        #endregion
    }
}
