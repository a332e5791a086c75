using System;

namespace JanaBiz.OpenXml
{
    /// <summary>
    /// The member's value goes into each cell of its range that reads {name}.
    /// </summary>
    public class ExcelAttribute(string name) : Attribute
    {
        public string Name = name;
    }

    /// <summary>
    /// The cells from:to, filled by the range service that service names.
    /// </summary>
    public class ExcelRangeAttribute(string name, string from, string to, string service) : Attribute
    {
        public string Name = name, Range = from + ":" + to, Service = service;
        public int PageSize = int.MaxValue;
    }
}
