/*
 * Drives the real main window end to end. Each test writes a Configuration.xml into a fresh
 * working folder, opens frmMain and pumps messages so the form loads, then works its controls by
 * name. Pages come from a local Site whose handler the tests set and whose request paths they
 * read; browsers come from TestRegistry. Background loads are awaited with WaitFor. Message boxes
 * and the viewer block while open, so a form timer ticking inside their loop closes them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 程序员;

namespace Tests
{
    /// <summary>
    /// The main window as the program opens it: Configuration.xml in the working folder, the
    /// browsers in the registry. Needs a display (Xvfb).
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own folder and never shares a
        /// Configuration.xml.
        /// </summary>
        private string folder = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid());
        private string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml");
        private frmMain form;

        public MainFormTests()
        {
            Directory.CreateDirectory(folder);
            // The main window reads and saves Configuration.xml in the working folder, hence the
            // change of directory.
            Environment.CurrentDirectory = folder;
            // The page number is static, so it would otherwise carry the page reached by one test
            // into the next; every test starts on page 1.
            typeof(frmMain).GetField("index", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 1);
            TestRegistry.Write("\"/b/firefox.exe\" -- \"%1\"",
                new Dictionary<string, string> { { "chrome.exe", "/b/chrome.exe" }, { "firefox.exe", "/b/firefox.exe" } });
        }

        public void Dispose()
        {
            // Closes the window this test opened so it does not outlive the test.
            if (form != null && !form.IsDisposed) form.Close();
        }

        private frmMain Open(string configuration)
        {
            File.WriteAllText("Configuration.xml", configuration);
            form = new frmMain();
            form.Show();
            // Lets Load and the first queued messages run before the test inspects any control.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Builds one &lt;type&gt; element with the four fields LoadXmlFile reads, e.g. Type("SQL",
        /// "CSDN", "u1", "True").
        /// </summary>
        private static string Type(string category, string domain, string url, string isSelect)
        {
            return "<type><Category>" + category + "</Category><DomainName>" + domain + "</DomainName><Url>" + url + "</Url><IsSelect>" + isSelect + "</IsSelect></type>";
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested controls as well; the test fails with an exception if no control has
            // that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 10 seconds, so results produced off the UI thread
        /// can reach the controls. It then fails the test if the condition is still false.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void StartShowsTheCategoriesAndTheBrowsersWithTheDefaultChosen()
        {
            Open(File.ReadAllText(shipped));

            Assert.Equal("程序员资讯助手v1.0", form.Text);
            Assert.Equal(new[] { "Winform", "ASP.NET", "SQL", "前端", "WP开发", "Android", "IOS", "PHP", "Java", "C++" },
                Get<TreeView>("trvCategory").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Every category in the shipped file lists the same three sites in the same order.
            Assert.All(form.LoadXmlFile().GroupBy(t => t.Category), g => Assert.Equal(new[] { "CSDN", "Cnblogs", "ITEyeBlog" }, g.Select(t => t.DomainName)));
            ComboBox browsers = Get<ComboBox>("cbOpenBrowser");
            Assert.Equal(2, browsers.Items.Count);
            // The registry holds two browsers, and the one quoted in the http command is
            // preselected by its path.
            Assert.Equal("/b/firefox.exe", browsers.SelectedValue);
        }

        [Fact]
        public void StartWithNoBrowserSaysSo()
        {
            // No App Paths entries means no browser, even though the http command still names one.
            TestRegistry.Write("\"/b/firefox.exe\" -- \"%1\"", new Dictionary<string, string>());
            List<string> messages = new List<string>();
            // The modal box would keep Open from returning. The timer ticks inside the box's loop,
            // records its text from the private msgbox_text field and closes it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
                {
                    messages.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box).ToString());
                    box.Close();
                }
            };
            timer.Start();
            Open(File.ReadAllText(shipped));
            timer.Stop();

            Assert.Equal(new[] { "检测不到系统浏览器，请确认是否安装了浏览器" }, messages);
            Assert.Empty(Get<ComboBox>("cbOpenBrowser").Items);
        }

        [Fact]
        public void GetListsTheTickedSitesOfTheCategoryWithTimeAndCount()
        {
            using (Site site = new Site())
            {
                // CSDN paths get five rows; the first and last are skipped, leaving three with the
                // second time span as the date. Other paths get one Cnblogs item, so 3 + 1 = 4
                // rows.
                site.Page = a => a.StartsWith("/csdn")
                    ? "<div class=\"content\"><table><tr></tr>" + string.Concat(Enumerable.Repeat("<tr><a href=\"/t/1\">甲</a><span class=\"time\"></span><span class=\"time\">01-02 03:04</span></tr>", 3)) + "<tr></tr></table></div>"
                    : "<div class=\"post_item_body\"><h3><a href=\"http://c/p/1.html\">乙</a></h3><div class=\"post_item_foot\">发布于 2013-12-04 19:03<span></span></div></div>";
                // Winform ticks CSDN and Cnblogs but not ITEyeBlog, and SQL is another category,
                // so only two requests are expected.
                Open("<types>" + Type("Winform", "CSDN", site.Root + "csdn?page={index}", "True") + Type("Winform", "Cnblogs", site.Root + "cnb/{index}", "True")
                    + Type("Winform", "ITEyeBlog", site.Root + "iteye/{index}", "False") + Type("SQL", "Cnblogs", site.Root + "sql/{index}", "True") + "</types>");

                Get<Button>("btnGet").PerformClick();
                WaitFor(() => Get<Label>("lblRowsCount").Text != "");

                // {index} is replaced by the current page number, 1 at start.
                Assert.Equal(new[] { "/csdn?page=1", "/cnb/1" }, site.Requests);
                Assert.Equal("当前第1页,本页共4条数据", Get<Label>("lblRowsCount").Text);
                Assert.StartsWith("共耗时", Get<Label>("lblInfo").Text);
                ListView list = Get<ListView>("lstList");
                // The columns are title, link, time and source. The relative link gains the CSDN
                // host, and the month-day date takes the current year.
                Assert.Equal(new[] { "甲", "http://bbs.csdn.net/t/1", new DateTime(DateTime.Now.Year, 1, 2, 3, 4, 0).ToString(), "CSDN" },
                    list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // The Cnblogs row follows the three CSDN rows, hence index 3.
                Assert.Equal("博客园", list.Items[3].SubItems[3].Text);
            }
        }

        [Fact]
        public void NextAndPreviousMoveThePageButNotBelowOne()
        {
            using (Site site = new Site())
            {
                Open("<types>" + Type("Winform", "Cnblogs", site.Root + "cnb/{index}", "True") + "</types>");
                Label rows = Get<Label>("lblRowsCount");

                Get<Button>("btnNext").PerformClick();
                WaitFor(() => rows.Text.StartsWith("当前第2页"));
                Get<Button>("btnPrevious").PerformClick();
                WaitFor(() => rows.Text.StartsWith("当前第1页"));
                // A third press on page 1 must not request a page below 1; the half-second wait
                // gives any such request time to be recorded.
                Get<Button>("btnPrevious").PerformClick();
                Thread.Sleep(500);

                Assert.Equal(new[] { "/cnb/2", "/cnb/1" }, site.Requests);

                // Two presses while a slow page is on its way list one page, not both.
                site.Page = a =>
                {
                    Thread.Sleep(300);
                    return "<div class=\"post_item_body\"><h3><a href=\"http://c/p/1.html\">" + a + "</a></h3><div class=\"post_item_foot\">发布于 2013-12-04 19:03<span></span></div></div>";
                };
                Get<Button>("btnNext").PerformClick();
                Get<Button>("btnNext").PerformClick();
                // Both presses reach the site, making 4 requests in all, and the page moves from 1
                // to 3.
                WaitFor(() => site.Requests.Count == 4 && !Get<PictureBox>("picLoading").Visible);
                // Half a second more of pumping gives a late page-2 response the chance to
                // overwrite the list. The handler echoes the path as the title, so the list's text
                // shows which response was kept.
                for (int i = 0; i < 25; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(new[] { "/cnb/3" }, Get<ListView>("lstList").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("当前第3页,本页共1条数据", rows.Text);
            }
        }

        [Fact]
        public void DoubleClickOpensTheViewerOrTheChosenBrowser()
        {
            string opened = Path.Combine(folder, "opened");
            string browser = Path.Combine(folder, "browser.sh");
            // The browser is a shell script that writes its first argument to a file, so the test
            // can read which address was opened.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // Quoting the script in the http command makes it the default, and so the selected
            // browser.
            TestRegistry.Write("\"" + browser + "\" -- \"%1\"", new Dictionary<string, string> { { "chrome.exe", browser } });
            using (Site site = new Site())
            {
                site.Page = a => "<h1>文章</h1>";
                Open(File.ReadAllText(shipped));
                ListView list = Get<ListView>("lstList");
                // The second column is the link and the fourth the source; selecting the item
                // makes it the target of the double click.
                list.Items.Add(new ListViewItem(new[] { "文章", site.Root + "a/1", "", "CSDN" })).Selected = true;
                // OnDoubleClick is protected, so reflection is used to raise the list's
                // DoubleClick event.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                string title = null, html = null;
                // The viewer opens modally. The timer ticking in its loop reads its title and its
                // single control's text, then closes it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form viewer in Application.OpenForms.OfType<frmViewCode>().ToList())
                    {
                        title = viewer.Text;
                        html = viewer.Controls[0].Text;
                        viewer.Close();
                    }
                };
                timer.Start();
                doubleClick.Invoke(list, new object[] { EventArgs.Empty });
                timer.Stop();

                Assert.Equal("CSDN - " + site.Root + "a/1", title);
                Assert.Equal("<h1>文章</h1>", html);

                // With ckViewCode ticked, the link goes to the chosen browser instead; echo ends
                // the address with a newline.
                Get<CheckBox>("ckViewCode").Checked = true;
                doubleClick.Invoke(list, new object[] { EventArgs.Empty });
                WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) != "");
                Assert.Equal(site.Root + "a/1\n", File.ReadAllText(opened));
            }
        }

        [Fact]
        public void SettingsShowTheTickedSitesAndWhatSaveKeepsIsReadAtTheNextStart()
        {
            // Within SQL only Cnblogs and ITEyeBlog are ticked. The PHP entry must come through
            // the save unchanged.
            Open("<types>" + Type("SQL", "CSDN", "u1", "False") + Type("SQL", "Cnblogs", "u2", "True") + Type("SQL", "ITEyeBlog", "u3", "True") + Type("PHP", "CSDN", "u4", "False") + "</types>");
            Get<TabControl>("tabControl1").SelectedIndex = 1;
            TreeView tree = Get<TreeView>("trvCategory");
            tree.SelectedNode = tree.Nodes[2];
            // Node 2 is SQL in the category order the first test checks. OnNodeMouseClick is
            // protected, so reflection raises the click that shows that category's site boxes.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes[2], MouseButtons.Left, 1, 0, 0) });
            CheckBox[] sites = { Get<CheckBox>("cbCSDN"), Get<CheckBox>("cbCnblogs"), Get<CheckBox>("cbITEyeBlog") };

            Assert.Equal(new[] { false, true, true }, sites.Select(c => c.Visible && c.Checked));
            Assert.All(sites, c => Assert.True(c.Visible));
            Get<CheckBox>("cbSelectAll").Checked = true;
            Assert.All(sites, c => Assert.True(c.Checked));
            Get<Button>("btnSave").PerformClick();
            form.Close();

            // Reopening from the saved file shows what was written: all three SQL sites are now
            // True, and PHP is kept as it was.
            Open(File.ReadAllText("Configuration.xml"));
            Assert.Equal(new[] { "SQL CSDN u1 True", "SQL Cnblogs u2 True", "SQL ITEyeBlog u3 True", "PHP CSDN u4 False" },
                form.LoadXmlFile().Select(t => t.Category + " " + t.DomainName + " " + t.Url + " " + t.IsSelect));
        }

        [Fact]
        public void ASelectionThatIsNeitherTrueNorFalseStopsTheLoad()
        {
            // IsSelect must read as True or False; "yes" is neither.
            File.WriteAllText("Configuration.xml", "<types>" + Type("SQL", "CSDN", "u1", "yes") + "</types>");

            // LoadXmlFile is called without showing the form, so the exception reaches the test
            // directly.
            Assert.Throws<FormatException>(() => new frmMain().LoadXmlFile());
        }
    }
}
