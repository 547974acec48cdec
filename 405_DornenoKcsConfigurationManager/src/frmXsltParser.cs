using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Transforms an XML document with an XSLT (the Xslt and Xml values of the settings) and
    /// shows the result.
    /// </summary>
    public class frmXsltParser : Form
    {
        private TextBox txtXml;
        private TextBox txtXslt;
        private TextBox txtResult;
        private Button btnParse;
        private Button btnOpenXml;
        private Button btnOpenXslt;
        private TableLayoutPanel tlpMain;

        public frmXsltParser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtXml = new TextBox { Name = "txtXml", Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            this.txtXslt = new TextBox { Name = "txtXslt", Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            this.txtResult = new TextBox { Name = "txtResult", Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, ReadOnly = true };
            this.btnOpenXml = new Button { Name = "btnOpenXml", Text = "Open XML..." , AutoSize = true };
            this.btnOpenXslt = new Button { Name = "btnOpenXslt", Text = "Open XSLT...", AutoSize = true };
            this.btnParse = new Button { Name = "btnParse", Text = "Parse", AutoSize = true };
            this.btnOpenXml.Click += new EventHandler(this.btnOpenXml_Click);
            this.btnOpenXslt.Click += new EventHandler(this.btnOpenXslt_Click);
            this.btnParse.Click += new EventHandler(this.btnParse_Click);

            this.tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.btnOpenXml, 0, 0);
            this.tlpMain.Controls.Add(this.btnOpenXslt, 1, 0);
            this.tlpMain.Controls.Add(this.btnParse, 2, 0);
            this.tlpMain.Controls.Add(this.txtXml, 0, 1);
            this.tlpMain.Controls.Add(this.txtXslt, 1, 1);
            this.tlpMain.Controls.Add(this.txtResult, 2, 1);

            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.tlpMain);
            this.Text = "Xslt Parser";
        }

        private void btnOpenXml_Click(object sender, EventArgs e)
        {
            OpenInto(this.txtXml, "XML files (*.xml)|*.xml|All files (*.*)|*.*");
        }

        private void btnOpenXslt_Click(object sender, EventArgs e)
        {
            OpenInto(this.txtXslt, "XSLT files (*.xslt;*.xsl)|*.xslt;*.xsl|All files (*.*)|*.*");
        }

        private static void OpenInto(TextBox textBox, string filter)
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = File.ReadAllText(dialog.FileName);
                }
            }
        }

        private void btnParse_Click(object sender, EventArgs e)
        {
            try
            {
                var transform = new XslCompiledTransform();
                using (var xsltReader = XmlReader.Create(new StringReader(this.txtXslt.Text)))
                {
                    transform.Load(xsltReader);
                }
                using (var xmlReader = XmlReader.Create(new StringReader(this.txtXml.Text)))
                using (var output = new StringWriter())
                {
                    transform.Transform(xmlReader, null, output);
                    this.txtResult.Text = output.ToString();
                }
            }
            catch (Exception ex)
            {
                this.txtResult.Text = ex.Message;
            }
        }
    }
}
