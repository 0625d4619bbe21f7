// Stand-in for Microsoft.Reporting.WinForms (the report viewer and its local reports), which is
// Windows only: a named report parameter.
using System;
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        private readonly StringCollection values = new StringCollection();

        public ReportParameter(string name, string value)
        {
            Name = name;
            values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values
        {
            get { return values; }
        }
    }
}
