// Stand-in for Microsoft.Reporting.WinForms (the report viewer and its local reports), which is
// Windows only. A renderer is not rebuilt: a report is laid out as plain text lines from its .rdlc
// file, first the parameters it declares (their prompt and value), then a line for each row of each
// data set it declares (the declared fields' values). Render draws those lines on page images of
// the report's page size. A missing report file, a data source or parameter the report does not
// declare, and a declared data set with no data source are errors, as with the real viewer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class Warning
    {
    }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message) : base(message)
        {
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        /// <summary>A DataTable or a DataView.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private const float Dpi = 96f;
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            XElement report = Load();
            foreach (ReportParameter parameter in values)
            {
                if (!Declared(report, "ReportParameter").Any(p => p.Attribute("Name").Value == parameter.Name))
                {
                    throw new LocalProcessingException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                }
                parameters[parameter.Name] = parameter;
            }
        }

        /// <summary>
        /// Draws the report's lines on pages of its page size and writes each page as a PNG image to a
        /// stream the callback gives.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // format and deviceInfo are ignored and every page comes out as PNG, whereas
            // LocalReport renders in the format asked for (such as PDF or Excel), set up by the
            // device info; warnings is always empty here.
            XElement report = Load();
            List<string> lines = Layout(report);
            // A report that declares no PageWidth or PageHeight gets a page of 8 cm by 29.7 cm
            // here, while the report definition's own defaults are 8.5 by 11 inches.
            float width = Size(report, "PageWidth", 8f / 2.54f) * Dpi;
            float height = Size(report, "PageHeight", 29.7f / 2.54f) * Dpi;
            float margin = Dpi / 10f;
            int page = 0;
            int next = 0;
            // Every line is drawn in this one fixed font, not in the fonts and layout that the
            // report's items set.
            using (Font font = new Font("宋体", 9f))
            {
                do
                {
                    using (Bitmap image = new Bitmap((int)width, (int)height))
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        image.SetResolution(Dpi, Dpi);
                        g.Clear(Color.White);
                        float y = margin;
                        for (; next < lines.Count; next++)
                        {
                            SizeF size = g.MeasureString(lines[next], font, (int)(width - 2 * margin));
                            if (y + size.Height > height - margin && y > margin)
                            {
                                break;
                            }
                            g.DrawString(lines[next], font, Brushes.Black, new RectangleF(margin, y, width - 2 * margin, size.Height));
                            y += size.Height;
                        }
                        page++;
                        Stream stream = createStream(Path.GetFileNameWithoutExtension(ReportPath) + "_" + page, "png", null, "image/png", false);
                        image.Save(stream, ImageFormat.Png);
                    }
                }
                while (next < lines.Count);
            }
            warnings = new Warning[0];
        }

        /// <summary>The report as text lines, as the viewer shows it.</summary>
        internal List<string> Layout()
        {
            return Layout(Load());
        }

        private List<string> Layout(XElement report)
        {
            List<string> lines = new List<string>();
            foreach (XElement declared in Declared(report, "ReportParameter"))
            {
                ReportParameter parameter;
                string value = parameters.TryGetValue(declared.Attribute("Name").Value, out parameter) ? string.Join(" ", parameter.Values.Cast<string>()) : "";
                XElement prompt = declared.Elements().FirstOrDefault(e => e.Name.LocalName == "Prompt");
                lines.Add(prompt == null || prompt.Value == "" ? value : prompt.Value + " " + value);
            }
            List<XElement> dataSets = Declared(report, "DataSet").ToList();
            foreach (ReportDataSource source in dataSources)
            {
                if (!dataSets.Any(d => d.Attribute("Name").Value == source.Name))
                {
                    throw new LocalProcessingException("The data source '" + source.Name + "' is not defined in this report.");
                }
            }
            foreach (XElement dataSet in dataSets)
            {
                string name = dataSet.Attribute("Name").Value;
                ReportDataSource source = dataSources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                {
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + name + "'.");
                }
                List<string> fields = Declared(dataSet, "Field").Select(f => f.Elements().First(e => e.Name.LocalName == "DataField").Value).ToList();
                DataView view = source.Value as DataView ?? ((DataTable)source.Value).DefaultView;
                foreach (DataRowView row in view)
                {
                    lines.Add(string.Join("  ", fields.Select(f => row.Row.Table.Columns.Contains(f) ? Text(row[f]) : "")));
                }
            }
            return lines;
        }

        private static string Text(object value)
        {
            // Values ignore the report's Format properties: a decimal always shows two places
            // (12.5 gives 12.50), and a DateTime at midnight shows as the current culture's short
            // date.
            if (value is decimal)
            {
                return ((decimal)value).ToString("0.00", CultureInfo.InvariantCulture);
            }
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
            {
                return ((DateTime)value).ToShortDateString();
            }
            return Convert.ToString(value);
        }

        private XElement Load()
        {
            if (string.IsNullOrEmpty(ReportPath) || !File.Exists(ReportPath))
            {
                throw new LocalProcessingException("The report definition for report '" + ReportPath + "' has not been specified. Could not find file '" + ReportPath + "'.");
            }
            return XDocument.Load(ReportPath).Root;
        }

        private static IEnumerable<XElement> Declared(XElement parent, string name)
        {
            return parent.Descendants().Where(e => e.Name.LocalName == name);
        }

        /// <summary>A size such as 8cm, 80mm, 3.15in or 226pt, in inches.</summary>
        private static float Size(XElement report, string name, float inches)
        {
            XElement size = Declared(report, name).FirstOrDefault();
            if (size == null)
            {
                return inches;
            }
            string text = size.Value.Trim();
            float number = float.Parse(text.Substring(0, text.Length - 2), CultureInfo.InvariantCulture);
            // A size in pc, a unit the report definition also allows, falls to the default and is
            // read as inches, so 6pc gives 6 inches rather than 1.
            switch (text.Substring(text.Length - 2))
            {
                case "cm":
                    return number / 2.54f;
                case "mm":
                    return number / 25.4f;
                case "pt":
                    return number / 72f;
                default:
                    return number;
            }
        }
    }
}
