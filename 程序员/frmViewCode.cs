/*
 * Shows one article's raw HTML in a read-only text box. The constructor stores the address and
 * source name, and Load sets the title and fetches the page.
 */
using System;
using System.Windows.Forms;
using Common.PageHelper;

namespace 程序员
{
    /// <summary>
    /// 内置文章查看窗口
    /// </summary>
    public partial class frmViewCode : Form
    {
        private string url;
        private string comeFrom;

        public frmViewCode(string url, string comeFrom)
        {
            InitializeComponent();
            this.url = url;
            this.comeFrom = comeFrom;
        }

        private void frmViewCode_Load(object sender, EventArgs e)
        {
            this.Text = comeFrom + " - " + url;
            HttpItem item = new HttpItem()
            {
                Method = "get",
                URL = url
            };
            // The fetch runs synchronously during Load, and a failure shows the error message in
            // place of the HTML.
            this.txtHtml.Text = new HttpHelper().GetHtml(item).Html;
        }
    }
}
