// Stands for CrystalDecisions.Windows.Forms (Crystal Reports runtime): the viewer is a plain
// control that shows, read-only, the text a print of the report it holds spools (report name,
// parameters, each table's columns and rows, subreports), kept up as the program fills the report.
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0,
        GroupTree = 1,
        ParameterPanel = 2,
    }

    public class CrystalReportViewer : UserControl
    {
        private object reportSource;
        private readonly TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F) };

        public CrystalReportViewer() { Controls.Add(box); }

        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                var old = reportSource as ReportDocument;
                if (old != null) old.Changed -= ShowReport;
                reportSource = value;
                var doc = value as ReportDocument;
                if (doc != null) doc.Changed += ShowReport;
                ShowReport(this, EventArgs.Empty);
            }
        }

        /// <summary>The program may set parameters after handing the report over, so the text follows each change.</summary>
        private void ShowReport(object sender, EventArgs e)
        {
            var doc = reportSource as ReportDocument;
            Text = box.Text = doc != null ? doc.ReportText() : System.Convert.ToString(reportSource);
            box.Select(0, 0);
        }
    }
}
