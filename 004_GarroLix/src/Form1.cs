/*
 * Gathers whichever configuration objects the caller set into captioned sections of
 * parameter/value rows. Form1_Load then shows those sections as list view groups, and
 * GetReportHtml renders the same sections as HTML tables. BuildSections is the only place rows are
 * made, and both readers use the m_sections list it fills. Every input is optional: a null object
 * or an empty list just leaves its section out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrideTro;

namespace GarroLix
{
    /// <summary>
    /// Shows a configuration for the user to check: the configuration read back from the
    /// controller after a download (OK confirms it, Cancel does not), or, in report mode, the
    /// configuration built from the project, which can be printed with a cover from PrintTool.
    /// The rows come from the configuration classes' ToJson(true) parameter/value lists.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the sec_ and row_ captions from this form's own resources, so the labels follow
        /// the current UI culture.
        /// </summary>
        private readonly ComponentResourceManager m_res = new ComponentResourceManager(typeof(Form1));
        /// <summary>
        /// Each row is a two-element array, parameter then value. The order is main module,
        /// modules, network, hardware, device, logic errors.
        /// </summary>
        private readonly List<KeyValuePair<string, List<string[]>>> m_sections = new List<KeyValuePair<string, List<string[]>>>();

        /// <summary>
        /// Set by the caller before the form is shown.
        /// </summary>
        public List<LogicErrorInfo> LogicErrors { get; set; }
        public ProjectConfig ProConfigToConfirm { get; set; }
        public CpuConfig CpuConfigToConfirm { get; set; }
        public DeviceNetworkInfo DevNetInfo { get; set; }
        public DeviceSerialInfo DevSerialInfo { get; set; }
        /// <summary>
        /// Shown only inside the main module section, so they appear only when CpuConfigToConfirm
        /// is set.
        /// </summary>
        public uint HarSofCheckSum { get; set; }
        public uint SofCheckSum { get; set; }
        /// <summary>
        /// True for the project report: Print replaces the confirm button.
        /// </summary>
        public bool IsReportMode { get; set; }

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Exactly one action button is visible: confirm when checking a download, print for
            // the report.
            this.btn_confirm.Visible = !IsReportMode;
            this.btn_print.Visible = IsReportMode;
            BuildSections();
            // Clearing first keeps a second Load from doubling the rows, and BeginUpdate holds
            // redrawing until every group is filled.
            this.listView_cfg.BeginUpdate();
            this.listView_cfg.Items.Clear();
            this.listView_cfg.Groups.Clear();
            foreach (KeyValuePair<string, List<string[]>> section in m_sections)
            {
                ListViewGroup group = new ListViewGroup(section.Key);
                this.listView_cfg.Groups.Add(group);
                foreach (string[] row in section.Value)
                {
                    this.listView_cfg.Items.Add(new ListViewItem(row, group));
                }
            }
            this.listView_cfg.EndUpdate();
        }

        private void BuildSections()
        {
            // Cleared so that a repeated call replaces the sections instead of appending to them.
            m_sections.Clear();
            if (CpuConfigToConfirm != null)
            {
                List<string[]> rows = JsonRows(CpuConfigToConfirm.SystemInfo.ToJson(true));
                // X8 pads to eight upper-case hex digits, so a checksum of 0x1A2B shows as
                // 0x00001A2B.
                rows.Add(new string[] { m_res.GetString("row_harSofCheckSum"), "0x" + HarSofCheckSum.ToString("X8") });
                rows.Add(new string[] { m_res.GetString("row_sofCheckSum"), "0x" + SofCheckSum.ToString("X8") });
                m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_mainModule"), rows));

                // This array only decides whether the modules section exists and how many entries
                // are read. The rows come from each entry's own ToJson(true).
                string[] links = CpuConfigToConfirm.ModuleLinkInfos.ToJson(true);
                if (links != null)
                {
                    List<string[]> linkRows = new List<string[]>();
                    // Each module's own rows: the same fields as its link's, under the captions.
                    for (int i = 0; i < links.Length; i++)
                    {
                        linkRows.AddRange(JsonRows(CpuConfigToConfirm.ModuleLinkInfos[i].ToJson(true)));
                    }
                    m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_modules"), linkRows));
                }
                // A project's own network parameters hold only IP, mask and gateway: ToJson also
                // needs the DNS, MAC and port that come from a device, so the rows are taken here.
                NetWorkPars net = CpuConfigToConfirm.NetWorkPars;
                m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_network"), new List<string[]> {
                    new string[] { m_res.GetString("row_ipAddr"), net.IpAddr }, new string[] { m_res.GetString("row_subNetMask"), net.SubNetMask },
                    new string[] { m_res.GetString("row_gateWay"), net.GateWay } }));
            }
            // Needs both the project and its HardwareGraphic; otherwise there is no hardware
            // section.
            if (ProConfigToConfirm != null && ProConfigToConfirm.HardwareGraphic != null)
            {
                List<string[]> hwRows = new List<string[]>();
                foreach (DevModule module in ProConfigToConfirm.HardwareGraphic.ModuleList)
                {
                    List<string> names = new List<string>();
                    foreach (DevElement element in module.DevElements)
                    {
                        names.Add(element.Name);
                    }
                    // A module X with TotalOrderNum 2 and elements a and b gives the row (X[2], a,
                    // b).
                    hwRows.Add(new string[] { module.RepleacementName + "[" + module.TotalOrderNum + "]", string.Join(", ", names) });
                }
                m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_hardware"), hwRows));
            }
            // Both device kinds feed one section. If both are set, the network rows come before
            // the serial rows. The section is added only when at least one of them gave rows.
            List<string[]> devRows = new List<string[]>();
            if (DevNetInfo != null)
            {
                devRows.Add(new string[] { m_res.GetString("row_modelNumber"), DevNetInfo.m_mdlNumString });
                devRows.Add(new string[] { m_res.GetString("row_serialNumber"), DevNetInfo.m_SNString });
                devRows.Add(new string[] { "MAC", DevNetInfo.m_macString });
            }
            if (DevSerialInfo != null)
            {
                devRows.Add(new string[] { m_res.GetString("row_modelNumber"), DevSerialInfo.MdlNumString });
                devRows.Add(new string[] { m_res.GetString("row_serialNumber"), DevSerialInfo.SNString });
                devRows.Add(new string[] { m_res.GetString("row_port"), DevSerialInfo.Portname });
            }
            if (devRows.Count > 0)
            {
                m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_device"), devRows));
            }
            // An empty list is treated like null.
            if (LogicErrors != null && LogicErrors.Count > 0)
            {
                List<string[]> errRows = new List<string[]>();
                foreach (LogicErrorInfo err in LogicErrors)
                {
                    // The parameter cell places the error as UnitType[UnitIndex] followed by the
                    // page name.
                    errRows.Add(new string[] { err.UnitType + "[" + err.UnitIndex + "] " + err.PageName, err.ErrorDescription });
                }
                m_sections.Add(new KeyValuePair<string, List<string[]>>(m_res.GetString("sec_logicErrors"), errRows));
            }
        }

        /// <summary>
        /// Rows of a ToJson(true) text: a parameter/value object gives one row, any other object
        /// one row per key. Text that is not JSON is shown as it is.
        /// </summary>
        private static List<string[]> JsonRows(string json)
        {
            List<string[]> rows = new List<string[]>();
            // Null or empty text gives no rows.
            if (string.IsNullOrEmpty(json))
            {
                return rows;
            }
            JToken token;
            try
            {
                // Only a JsonReaderException is caught. In that case the whole text becomes one
                // row with an empty parameter.
                token = JToken.Parse(json);
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                rows.Add(new string[] { "", json });
                return rows;
            }
            // A single token is wrapped in an array so the same loop handles it.
            foreach (JToken item in (token is JArray ? (IEnumerable<JToken>)token : new JToken[] { token }))
            {
                JObject obj = item as JObject;
                if (obj == null)
                {
                    // Items that are not objects, such as a bare string or number, become
                    // value-only rows.
                    rows.Add(new string[] { "", item.ToString() });
                }
                else if (obj["parameter"] != null)
                {
                    rows.Add(new string[] { (string)obj["parameter"], (string)obj["value"] });
                }
                else
                {
                    foreach (JProperty prop in obj.Properties())
                    {
                        // {"a":1,"b":true} gives (a, 1) and (b, True). Nested values appear as
                        // their JSON text.
                        rows.Add(new string[] { prop.Name, prop.Value.ToString() });
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// The report as an HTML page: PrintTool's cover, then one table a section.
        /// </summary>
        public string GetReportHtml()
        {
            // Builds the sections here too, so the report also works for a form that was never
            // loaded.
            if (m_sections.Count == 0)
            {
                BuildSections();
            }
            PrintTool printTool = new PrintTool();
            printTool.Inital(CpuConfigToConfirm);
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><style>");
            html.Append(printTool.CoverTocStyle);
            html.Append("table{border-collapse:collapse;width:100%;margin-bottom:16px;}td,th{border:1px solid #999;padding:4px;}</style></head><body>");
            html.Append(printTool.CoverTocCSS);
            foreach (KeyValuePair<string, List<string[]>> section in m_sections)
            {
                // HtmlEncode keeps captions and values that contain <, > or & from being read as
                // markup.
                html.Append("<h3>").Append(System.Net.WebUtility.HtmlEncode(section.Key)).Append("</h3><table>");
                foreach (string[] row in section.Value)
                {
                    html.Append("<tr><td>").Append(System.Net.WebUtility.HtmlEncode(row[0]))
                        .Append("</td><td>").Append(System.Net.WebUtility.HtmlEncode(row[1])).Append("</td></tr>");
                }
                html.Append("</table>");
            }
            html.Append("</div></body></html>");
            return html.ToString();
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            WebBrowser webBrowser = new WebBrowser();
            // Setting DocumentText loads the page asynchronously, so the preview opens from
            // DocumentCompleted. The handler is attached before the text is set so the event is
            // not missed.
            webBrowser.DocumentCompleted += (s, args) =>
            {
                webBrowser.ShowPrintPreviewDialog();
            };
            webBrowser.DocumentText = GetReportHtml();
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and tells the caller the configuration
            // was confirmed.
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
