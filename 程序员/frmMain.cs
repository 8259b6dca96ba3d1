/*
 * Loads a list of category, site, URL and selected-flag entries from Configuration.xml and uses it
 * to fetch article lists into a list view on a background thread. Load reads the file into the
 * list field, fills the browser box and builds the category tree. The settings tab changes the
 * IsSelect flags in that list, and closing the window writes the whole list back to the file. Get
 * keeps the entries for the chosen category that are selected, asks the manager whose DomainName
 * matches each one for the current page, and appends every result to the list. Previous and Next
 * change the shared page index, then click Get.
 */
using System;
using System.Xml;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Model;
using BLL;
using Common;
using Common.PageHelper;

namespace 程序员
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            // InitializeComponent wires Load and FormClosing, and the list field stays null until
            // Load has run LoadXmlFile.
            InitializeComponent();
        }
       
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="lstArticle"></param>
        private void InitList(List<Article> list,ListView lstArticle)
        {
            // The fetch thread adds the items on the list's own thread.
            if (lstArticle.InvokeRequired)
            {
                lstArticle.Invoke(new Action<List<Article>, ListView>(InitList), list, lstArticle);
                return;
            }
            // Each article becomes one row with columns in the order title, link, time, source,
            // and lstList_DoubleClick reads the link from column 1 and the source from column 3,
            // so the two must agree. Rows are only appended, so the caller clears the list before
            // a new page.
            for (int i = 0; i < list.Count; i++)
            {
                string[] artArray = {list[i].Title,list[i].Link,list[i].CreateTime.ToString(),list[i].SourceShowName};
                ListViewItem lvItem = new ListViewItem(artArray);
                lstArticle.Items.Add(lvItem);
            }
        }
        /// <summary>
        /// 初始化浏览器
        /// </summary>
        private void InitOpenBrowser()
        {
            IList<Browser> blist = new List<Browser>();
            BrowserManager bm = new BrowserManager();
            blist = bm.GetBrowserPath();
            if (blist != null && blist.Count > 0)
            {
                // selectIndex stays 0 when no browser is marked default, and when several are the
                // last one wins: flags false, true, true give index 2.
                int selectIndex = 0;
                int k = 0;
                foreach (Browser b in blist)
                {
                    if (b.IsDefault)
                    {
                        selectIndex = k;
                    }
                    k++;
                }
                // SelectedValue then yields the chosen browser's BrowserPath, which
                // lstList_DoubleClick passes to Process.Start.
                this.cbOpenBrowser.DisplayMember = "BrowserName";
                this.cbOpenBrowser.ValueMember = "BrowserPath";
                this.cbOpenBrowser.DataSource = blist;
                this.cbOpenBrowser.SelectedIndex = selectIndex;
            }
            else
            {
                // The box is left empty here, so SelectedValue is null and a double click falls
                // back to the built-in viewer.
                MessageBox.Show("检测不到系统浏览器，请确认是否安装了浏览器");
            }
        }
        /// <summary>
        /// 根据类型获取对应的地址
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private List<Types> GetUrl(string category)
        {
            // Reads the list field, so LoadXmlFile must have filled it first. Matching is exact
            // string equality: for "SQL" with CSDN selected and Cnblogs not, only the CSDN entry
            // comes back. With no match the result is empty and a fetch adds no rows.
            IEnumerable<Types> iList = from t in list
                where t.Category == category && t.IsSelect == true
                select t;
            return iList.ToList();
        }
        
        /// <summary>
        /// 读取配置文件信息
        /// </summary>
        /// <returns></returns>
        public List<Types> LoadXmlFile()
        {
            List<Types> list = new List<Types>();
            Types type = null;
            XmlDocument xdoc = null;
            try
            {
                xdoc = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs. The
                // file name is relative, so it is looked up in the process's current working
                // directory.
                xdoc.XmlResolver = null;
                xdoc.Load("Configuration.xml");
                XmlNode xn = xdoc.DocumentElement;//获取根节点
                // Each child of the root becomes one entry and its children are matched by element
                // name. Unknown names are ignored and a missing element leaves that property at
                // its default. IsSelect text other than True or False makes bool.Parse throw.
                foreach (XmlNode xn1 in xn.ChildNodes)//获取的子节点
                {
                    type = new Types();
                    foreach (XmlNode xn2 in xn1)//获子节点中的 孙节点 
                    {

                        switch (xn2.Name)
                        {
                            case "Category":
                                type.Category = xn2.InnerText;
                                break;
                            case "DomainName":
                                type.DomainName = xn2.InnerText;
                                break;
                            case "Url":
                                type.Url = xn2.InnerText;
                                break;
                            case "IsSelect":
                                type.IsSelect = bool.Parse(xn2.InnerText);
                                break;
                        }
                    }
                    list.Add(type);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return list;
        }
        /// <summary>
        /// 保存设置到配置文件Configuration.xml
        /// </summary>
        /// <param name="list"></param>
        public void SaveToXmlFile(List<Types> list)
        {

            XmlDocument doc = new XmlDocument();
            // The document is rebuilt from the list, not edited in place, and its element names
            // match what LoadXmlFile reads. IsSelect.ToString writes "True" or "False", which
            // bool.Parse reads back.
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n" + "<types></types>");
            XmlNode data = doc.SelectSingleNode("types");
            for (int i = 0; i < list.Count; i++)
            {
                XmlElement xmlEle1 = doc.CreateElement("type");
                XmlElement xmlEle2 = doc.CreateElement("Category");
                XmlElement xmlEle3 = doc.CreateElement("DomainName");
                XmlElement xmlEle4 = doc.CreateElement("Url");
                XmlElement xmlEle5 = doc.CreateElement("IsSelect");

                data.AppendChild(xmlEle1);
                xmlEle1.AppendChild(xmlEle2);
                xmlEle1.AppendChild(xmlEle3);
                xmlEle1.AppendChild(xmlEle4);
                xmlEle1.AppendChild(xmlEle5);


                xmlEle2.InnerText = list[i].Category;
                xmlEle3.InnerText = list[i].DomainName;
                xmlEle4.InnerText = list[i].Url;
                xmlEle5.InnerText = list[i].IsSelect.ToString();
            }

            // The file is overwritten. A null list throws at list.Count before anything is saved.
            doc.Save("Configuration.xml");
        }
        
        /// <summary>
        /// 获取文章的HTML内容
        /// </summary>
        /// <param name="articleUrl"></param>
        /// <param name="comefrom"></param>
        private void GetArticleHtml(string articleUrl,string comefrom)
        {
            HttpHelper http = new HttpHelper();
            HttpItem item = new HttpItem()
            {
                Method = "get",
                URL = articleUrl
            };
            HttpResult result = http.GetHtml(item);
            string html = result.Html;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            // Index 0 is "Winform", so a category is set before Get can be clicked.
            this.cbArticleType.SelectedIndex = 0;
            InitOpenBrowser();
            list = LoadXmlFile();
            this.picLoading.Visible = false;
            this.lblLoading.Visible = false;
            this.Text = "程序员资讯助手v1.0";
            InitCategoryTree();
            
        }

        private void InitCategoryTree()
        {
            
            // These names are compared by string equality with Category in Configuration.xml, as
            // are the cbArticleType items, so all three must be spelled the same.
            string[] trees = {"Winform","ASP.NET","SQL","前端","WP开发","Android","IOS","PHP","Java","C++"};
            foreach (var tree in trees)
            {
                this.trvCategory.Nodes.Add(tree);
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Fetching runs on its own thread so the window stays responsive. It reads index when
            // the thread runs, so Next and Previous change index before starting it. One fetch at a
            // time clears and fills the list, the list and labels are changed on the window's own
            // thread, and a fetch still running when the window closes stops there.
            Thread thGet = new Thread(() =>
            {
                try
                {
                    // A second click while a fetch is running waits here and then clears the first
                    // fetch's rows before adding its own.
                    lock (getLock)
                    {
                        Stopwatch sw = new Stopwatch();
                        string articleType = "";
                        // Invoke blocks until the delegate has run, so articleType is set before
                        // GetUrl reads it.
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.picLoading.Visible = true;
                            this.lblLoading.Visible = true;
                            this.lstList.Items.Clear();
                            articleType = this.cbArticleType.Text;
                        });
                        sw.Start();
                        List<Model.Types> types = GetUrl(articleType);
                        for (int i = 0; i < types.Count; i++)
                        {
                            // A DomainName other than the three checked here is skipped. Every
                            // selected site's rows go into the same list, so one page mixes
                            // results from all of them.
                            if (types[i].DomainName == "CSDN")
                            {
                                CSDNManager cm = new CSDNManager();
                                List<Article> list = cm.Init(types[i].Url, index);
                                InitList(list, lstList);
                            }
                            if (types[i].DomainName == "Cnblogs")
                            {
                                CnblogsManager cbm = new CnblogsManager();
                                List<Article> list = cbm.Init(types[i].Url, index);
                                InitList(list, lstList);
                            }
                            if (types[i].DomainName == "ITEyeBlog")
                            {
                                ITEyeBlogManager tbm = new ITEyeBlogManager();

                                List<Article> list = tbm.Init(types[i].Url,index);
                                InitList(list, lstList);
                            }
                        }
                        sw.Stop();
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.picLoading.Visible = false;
                            this.lblLoading.Visible = false;
                            // Dividing by 1000.0 keeps the fraction, so 2350 ms shows as 2.35. The
                            // stopwatch starts after the clear, so it times only the fetching.
                            this.lblInfo.Text = "共耗时" + (sw.ElapsedMilliseconds/1000.0) + "秒";
                            this.lblRowsCount.Text = string.Format("当前第{0}页,本页共{1}条数据", index.ToString(),
                                this.lstList.Items.Count.ToString());
                        });
                    }
                }
                catch (InvalidOperationException) when (this.IsDisposed)
                {
                    // The window closed during the fetch.
                }
            });
            // A background thread does not keep the process running once the window has closed.
            thGet.IsBackground = true;
            thGet.Start();
            
        }

        private void lstList_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstList.SelectedItems.Count > 0)
            {
                string url = this.lstList.SelectedItems[0].SubItems[1].Text;
                string comeFrom = this.lstList.SelectedItems[0].SubItems[3].Text;
                if (this.ckViewCode.Checked && this.cbOpenBrowser.SelectedValue != null)
                {
                    // When checked and a browser with a path is chosen, the article opens in that
                    // browser. Otherwise it opens in the built-in viewer.
                    Process.Start(this.cbOpenBrowser.SelectedValue.ToString(), url);
                }
                else
                {
                  new frmViewCode(url,comeFrom).ShowDialog();
                }
                
            }
        }

        /// <summary>
        /// The index is static, so every frmMain shares it. It starts at page 1 and is not reset
        /// when the category changes.
        /// </summary>
        private static int index = 1;

        /// <summary>
        /// Held by a fetch thread while it clears and fills the list, so fetches don't mix.
        /// </summary>
        private readonly object getLock = new object();
       
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The index never drops below 1: at 2 it becomes 1 and fetches, and at 1 nothing
            // happens.
            if (index >= 2)
            {
                index--;
                // The index is changed before PerformClick starts the fetch thread, so the thread
                // reads the new page.
                btnGet.PerformClick();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {

            // There is no upper limit, and a page past the last comes back with whatever the
            // managers return for it.
            index++;
            btnGet.PerformClick();
        }

        private void trvCategory_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Every site box is first hidden and unchecked, then each site the clicked category has
            // is shown, ticked when it is selected.
            this.panel1.Visible = true;
            cbCSDN.Visible = false;
            cbCnblogs.Visible = false;
            cbITEyeBlog.Visible = false;
            cbCSDN.Checked = false;
            cbCnblogs.Checked = false;
            cbITEyeBlog.Checked = false;
            string category = e.Node.Text;
            // If a category has two entries for the same site, the last one's IsSelect decides the
            // box.
            IEnumerable<Types> iList = from t in list
                              where t.Category == category
                              select t;
            List<Types> list2 = iList.ToList();
            foreach (var x in list2)
            {
                if (x.DomainName == "CSDN")
                {
                    cbCSDN.Visible = true;
                    cbCSDN.Checked = x.IsSelect;
                }
                if (x.DomainName == "Cnblogs")
                {
                    cbCnblogs.Visible = true;
                    cbCnblogs.Checked = x.IsSelect;
                }
                if (x.DomainName == "ITEyeBlog")
                {
                    cbITEyeBlog.Visible = true;
                    cbITEyeBlog.Checked = x.IsSelect;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the in-memory entries of the selected category change, and each one only when
            // its site matches a box. The file is written when the window closes.
            string category = trvCategory.SelectedNode.Text;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Category == category)
                {
                    if (list[i].DomainName == "CSDN")
                    {
                        if (cbCSDN.Checked)
                        {
                            list[i].IsSelect = true;
                        }
                        else
                        {
                            list[i].IsSelect = false;
                        }
                    }
                    if (list[i].DomainName == "Cnblogs")
                    {
                        if (cbCnblogs.Checked)
                        {
                            list[i].IsSelect = true;
                        }
                        else
                        {
                            list[i].IsSelect = false;
                        }
                    }
                    if (list[i].DomainName == "ITEyeBlog")
                    {
                        if (cbITEyeBlog.Checked)
                        {
                            list[i].IsSelect = true;
                        }
                        else
                        {
                            list[i].IsSelect = false;
                        }
                    }
                }
            }
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Hidden boxes are ticked too, but btnSave_Click changes only the entries this
            // category has, so that has no effect on other sites.
            if (this.cbSelectAll.Checked)
            {
                cbCSDN.Checked = true;
                cbCnblogs.Checked = true;
                cbITEyeBlog.Checked = true;
            }
            else
            {
                cbCSDN.Checked = false;
                cbCnblogs.Checked = false;
                cbITEyeBlog.Checked = false;
            }
        }
        /// <summary>
        /// Shared by GetUrl, the tree click, Save and closing, and replaced as a whole by
        /// LoadXmlFile in Load.
        /// </summary>
        List<Types> list=null;
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is the only point where settings reach the file, so changes are lost if the
            // process ends without closing the window.
            SaveToXmlFile(list);
        }
    }
}
