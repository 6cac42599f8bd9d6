// Stand-in for Microsoft.Reporting.WinForms (the Report Viewer control), which has no build for Mono. The report
// renderer is not rebuilt: ReportViewer is a plain UserControl with the members the viewers set
// (Report_Viewer*.cs: DocumentMapWidth, ZoomPercent and the usual Control ones) and the local-report surface a
// viewer fills (LocalReport with ReportPath / ReportEmbeddedResource, DataSources, SetParameters; ReportDataSource;
// ReportParameter). RefreshReport shows, as text, the report named, its parameters and each data source's row count.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        private readonly List<string> mValues = new List<string>();

        public ReportParameter(string name, string value)
        {
            Name = name;
            mValues.Add(value);
        }

        public string Name { get; set; }

        public IList<string> Values
        {
            get { return mValues; }
        }
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection mDataSources = new ReportDataSourceCollection();
        private readonly List<ReportParameter> mParameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return mDataSources; }
        }

        internal IList<ReportParameter> Parameters
        {
            get { return mParameters; }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new ReportParameter[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                mParameters.RemoveAll(p => p.Name == parameter.Name);
                mParameters.Add(parameter);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport mLocalReport = new LocalReport();
        private readonly TextBox txtReport;

        public ReportViewer()
        {
            txtReport = new TextBox();
            txtReport.Dock = DockStyle.Fill;
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Name = "txtReport";
            Controls.Add(txtReport);
            ZoomPercent = 100;
        }

        /// <summary>
        /// The width is only stored; no document map is shown, unlike the real control, which sizes
        /// its document map pane with it.
        /// </summary>
        public int DocumentMapWidth { get; set; }

        /// <summary>
        /// The zoom is only stored; nothing is scaled by it, unlike the real control, which zooms
        /// the rendered report.
        /// </summary>
        public int ZoomPercent { get; set; }

        public LocalReport LocalReport
        {
            get { return mLocalReport; }
        }

        /// <summary>
        /// No report is rendered: the real control processes the report definition with its data
        /// and parameters, while this writes the report name, each parameter and each data source's
        /// row count into the text box.
        /// </summary>
        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder();
            string report = !string.IsNullOrEmpty(mLocalReport.ReportPath) ? mLocalReport.ReportPath : mLocalReport.ReportEmbeddedResource;
            text.Append("Report: ").Append(string.IsNullOrEmpty(report) ? "(none)" : report).AppendLine();
            foreach (ReportParameter parameter in mLocalReport.Parameters)
            {
                text.Append("Parameter ").Append(parameter.Name).Append(" = ").Append(string.Join(", ", parameter.Values)).AppendLine();
            }
            foreach (ReportDataSource source in mLocalReport.DataSources)
            {
                text.Append("Data source ").Append(source.Name).Append(": ").Append(RowCount(source.Value)).Append(" rows").AppendLine();
            }
            txtReport.Text = text.ToString();
        }

        private static int RowCount(object value)
        {
            if (value == null)
            {
                return 0;
            }
            DataTable table = value as DataTable;
            if (table != null)
            {
                return table.Rows.Count;
            }
            ICollection collection = value as ICollection;
            if (collection != null)
            {
                return collection.Count;
            }
            int count = 0;
            IEnumerable items = value as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
