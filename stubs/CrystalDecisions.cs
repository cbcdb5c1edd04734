// Stand-in for Crystal Reports, a report renderer that can't be had here. It reads no .rpt file:
// it lists the report's name, each row of its data and each parameter, a line each, in a one-page PDF.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        // the lines the report shows
        List<string> lines = new List<string>();

        /// <summary>
        /// This adds only the file's name as a line. Crystal Reports would load the report layout
        /// from the .rpt file.
        /// </summary>
        public void Load(string filename)
        {
            lines.Add(Path.GetFileNameWithoutExtension(filename));
        }

        public void SetDataSource(DataTable data)
        {
            foreach (DataRow row in data.Rows)
            {
                lines.Add("");
                foreach (DataColumn column in data.Columns)
                {
                    lines.Add(column.ColumnName + ": " + row[column]);
                }
            }
        }

        public void SetParameterValue(string name, object value)
        {
            lines.Add("");
            lines.Add(name + ": " + value);
        }

        public void ExportToHttpResponse(CrystalDecisions.Shared.ExportFormatType format, HttpResponse response, bool asAttachment, string attachmentName)
        {
            // page text: one line each, from the top of the page down
            StringBuilder text = new StringBuilder("BT /F1 10 Tf 14 TL 40 800 Td\n");
            foreach (string line in lines)
            {
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            }
            text.Append("ET");

            string[] objects = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
            };

            // the objects, then the table of their offsets
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref_offset = pdf.Length;
            pdf.Append(xref + "trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref_offset + "\n%%EOF\n");

            response.ClearContent();
            response.ContentType = "application/pdf";
            response.AddHeader("Content-Disposition", (asAttachment ? "attachment" : "inline") + "; filename=" + attachmentName + ".pdf");
            response.BinaryWrite(Encoding.ASCII.GetBytes(pdf.ToString()));
            response.End();
        }
    }
}
