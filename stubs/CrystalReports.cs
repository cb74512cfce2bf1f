// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine, .ReportSource, .Shared and
// .Windows.Forms), a report renderer that no registry serves here and that cannot run on Mono.
// Only the members that the program calls are here. It loads no .rpt layout: a report keeps the
// data source and the parameter values that it is given, and the viewer shows them as plain text.
namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
    }

    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using CrystalDecisions.Shared;

    public class Section
    {
    }

    public class ReportDefinition
    {
        // No layout is loaded, so a report has no sections.
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class ParameterField : IParameterField
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class DataDefinition
    {
        // The parameters in the order that they were first given a value.
        public List<ParameterField> ParameterFields { get; } = new List<ParameterField>();
    }

    public class ReportDocument : Component
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        internal IEnumerable DataSource { get; private set; }

        public void SetDataSource(IEnumerable enumerable)
        {
            this.DataSource = enumerable;
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterField field = this.DataDefinition.ParameterFields.Find(f => f.Name == name);
            if (field == null)
            {
                field = new ParameterField { Name = name };
                this.DataDefinition.ParameterFields.Add(field);
            }
            field.Value = val;
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Shows a report as text: each parameter with its value, then each item of the data source
    /// with its properties that hold a value.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private object reportSource;

        public CrystalReportViewer()
        {
            this.Controls.Add(this.text);
        }

        public int ActiveViewIndex { get; set; }

        public object ReportSource
        {
            get { return this.reportSource; }
            set
            {
                this.reportSource = value;
                this.text.Text = Render(value as ReportDocument);
            }
        }

        private static string Render(ReportDocument report)
        {
            if (report == null)
            {
                return "";
            }
            StringBuilder lines = new StringBuilder();
            foreach (ParameterField field in report.DataDefinition.ParameterFields)
            {
                lines.AppendLine(field.Name + ": " + Convert.ToString(field.Value, CultureInfo.InvariantCulture));
            }
            int number = 0;
            foreach (object item in report.DataSource ?? new object[0])
            {
                lines.AppendLine().AppendLine("Item " + ++number);
                foreach (var property in item.GetType().GetProperties())
                {
                    string value = Convert.ToString(property.GetValue(item, null), CultureInfo.InvariantCulture);
                    if (!string.IsNullOrEmpty(value))
                    {
                        lines.AppendLine(property.Name + ": " + value);
                    }
                }
            }
            return lines.ToString();
        }
    }
}
