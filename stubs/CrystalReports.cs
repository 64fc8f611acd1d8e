// Stand-in for Crystal Reports, a renderer that no registry serves: ReportDocument checks a report file and
// holds its data; CrystalReportViewer renders the data's tables as plain HTML tables, a page of rows at a time.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    // A namespace exists for another assembly only through a type in it.
    internal class NamespaceMarker
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        internal readonly List<DataTable> Tables = new List<DataTable>();

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
        }

        /// <summary>Adds a table to the report's data; the tables are rendered in the order given.</summary>
        public void SetDataSource(DataTable table)
        {
            Tables.Add(table);
        }

        public void Close()
        {
            Tables.Clear();
        }

        public object Clone()
        {
            ReportDocument copy = new ReportDocument();
            copy.Tables.AddRange(Tables);
            return copy;
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace CrystalDecisions.Web
{
    public class NavigateEventArgs : EventArgs
    {
    }

    public class ViewInfo
    {
        private readonly CrystalReportViewer viewer;

        internal ViewInfo(CrystalReportViewer viewer)
        {
            this.viewer = viewer;
        }

        public int PageNumber { get { return viewer.PageNumber; } }

        public int LastPageNumber { get { return viewer.LastPageNumber; } }
    }

    public class CrystalReportViewer : WebControl
    {
        // One row of each table a page: a page holds one employee's month.
        private const int RowsPerPage = 1;

        public object ReportSource { get; set; }

        public ViewInfo ViewInfo { get { return new ViewInfo(this); } }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        private IEnumerable<DataTable> Tables
        {
            get
            {
                ReportDocument report = ReportSource as ReportDocument;
                return report == null ? new List<DataTable>() : report.Tables;
            }
        }

        internal int LastPageNumber
        {
            get
            {
                int last = 1;
                foreach (DataTable table in Tables)
                    last = Math.Max(last, (table.Rows.Count + RowsPerPage - 1) / RowsPerPage);
                return last;
            }
        }

        internal int PageNumber
        {
            get { return Math.Min(ViewState["PageNumber"] == null ? 1 : (int)ViewState["PageNumber"], LastPageNumber); }
            set { ViewState["PageNumber"] = Math.Max(1, Math.Min(value, LastPageNumber)); }
        }

        public void ShowFirstPage()
        {
            PageNumber = 1;
        }

        public void ShowPreviousPage()
        {
            PageNumber = PageNumber - 1;
        }

        public void ShowNextPage()
        {
            PageNumber = PageNumber + 1;
        }

        public void ShowLastPage()
        {
            PageNumber = LastPageNumber;
        }

        /// <summary>Each table with the rows of the current page; a table that fits in one page stands on every page.</summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int page = PageNumber;
            foreach (DataTable table in Tables)
            {
                writer.Write("<table border=\"1\"><tr>");
                foreach (DataColumn column in table.Columns)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(column.ColumnName) + "</th>");
                writer.Write("</tr>");
                int first = table.Rows.Count <= RowsPerPage ? 0 : (page - 1) * RowsPerPage;
                for (int i = first; i < Math.Min(first + RowsPerPage, table.Rows.Count); i++)
                {
                    writer.Write("<tr>");
                    foreach (object value in table.Rows[i].ItemArray)
                        writer.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(value)) + "</td>");
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
        }
    }
}
