/*
 * Runs each site parser's Init against pages served by a local Site and checks the Articles built
 * from CSDN rows, Cnblogs post items and ITEye blog blocks. Each article has a title, link, time
 * and source name. Init takes an address containing {index} and a page number. A page without the
 * expected markup, or a site that no longer answers, yields an empty list rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using BLL;
using Model;
using Xunit;

namespace Tests
{
    public class ParserTests
    {
        [Fact]
        public void CsdnSkipsFirstLastAndPinnedRowsAndDatesInTheLastYear()
        {
            // A month-day time one hour ahead cannot have passed this year, so the parser must
            // date it in the previous year.
            string future = DateTime.Now.AddHours(1).ToString("MM-dd HH:mm");
            using (Site site = new Site())
            {
                // Of five rows, the header and the paging row are skipped and the pinned row
                // beginning "[置顶]" is dropped, leaving 甲 and 丙.
                site.Page = a => "<div class=\"content\"><table><tr><th>标题</th></tr>"
                    + "<tr><td><a href=\"/topics/1\">甲</a></td><td><span class=\"time\">x</span><span class=\"time\">01-02 03:04</span></td></tr>"
                    + "<tr><td><a href=\"/topics/2\">[置顶] 乙</a></td><td><span class=\"time\">x</span><span class=\"time\">01-02 03:04</span></td></tr>"
                    + "<tr><td><a href=\"/topics/3\">丙</a></td><td><span class=\"time\">x</span><span class=\"time\">" + future + "</span></td></tr>"
                    + "<tr><td>分页</td></tr></table></div>";
                List<Article> list = new CSDNManager().Init(site.Root + "forums/c?page={index}", 2);

                // {index} is replaced by the page number 2.
                Assert.Equal("/forums/c?page=2", site.Requests[0]);
                Assert.Equal(new[] { "甲", "丙" }, list.ConvertAll(m => m.Title));
                Assert.Equal("http://bbs.csdn.net/topics/1", list[0].Link);
                // Only the second time span is read, and "01-02 03:04" takes the current year.
                Assert.Equal(new DateTime(DateTime.Now.Year, 1, 2, 3, 4, 0), list[0].CreateTime);
                Assert.Equal(DateTime.Now.Year - 1, list[1].CreateTime.Year);
                Assert.Equal("CSDN", list[1].SourceShowName);
            }
        }

        [Fact]
        public void CnblogsReadsEachItemInTheCharsetThatThePageNames()
        {
            using (Site site = new Site())
            {
                // The page names gbk as its charset, so the title is readable only if decoded
                // accordingly.
                site.Charset = "gbk";
                site.Page = a => "<div class=\"post_item_body\"><h3><a class=\"titlelnk\" href=\"http://www.cnblogs.com/a/p/1.html\">委托与事件</a></h3>"
                    + "<div class=\"post_item_foot\"><a href=\"#\">作者</a>\r\n发布于 2013-12-04 19:03\r\n<span>评论(0)</span></div></div>";
                List<Article> list = new CnblogsManager().Init(site.Root + "cate/c/{index}", 1);

                Article m = Assert.Single(list);
                Assert.Equal("委托与事件", m.Title);
                Assert.Equal("http://www.cnblogs.com/a/p/1.html", m.Link);
                // The time is read from the "发布于" line in the footer.
                Assert.Equal(new DateTime(2013, 12, 4, 19, 3, 0), m.CreateTime);
                Assert.Equal("博客园", m.SourceShowName);
            }
        }

        [Fact]
        public void ITEyeSkipsTheFirstThreeBlocksAndThoseWithNoTitle()
        {
            // The first three blog blocks are skipped whatever they hold, and the fifth is dropped
            // for having no h3 title, leaving one.
            string block = "<div class=\"blog clearfix\"><div>导航</div></div>";
            using (Site site = new Site())
            {
                site.Page = a => block + block + block
                    + "<div class=\"blog clearfix\"><h3><a href=\"http://x.iteye.com/blog/1\" title=\"t\">线程池</a></h3>"
                    + "<div class=\"blog_info\"><a href=\"#\">作者</a><span class='date'>2013-12-04 19:03</span></div></div>"
                    + block;
                List<Article> list = new ITEyeBlogManager().Init(site.Root + "blogs?page={index}", 1);

                Article m = Assert.Single(list);
                Assert.Equal("线程池", m.Title);
                Assert.Equal("http://x.iteye.com/blog/1", m.Link);
                Assert.Equal(new DateTime(2013, 12, 4, 19, 3, 0), m.CreateTime);
                Assert.Equal("ITEye", m.SourceShowName);
            }
        }

        [Fact]
        public void APageWithNoListOrNoAnswerGivesNoArticles()
        {
            // Each parser is tried on a page without its markup, then again after the Site is
            // disposed and nothing answers.
            List<Func<string, List<Article>>> managers = new List<Func<string, List<Article>>>
            {
                u => new CSDNManager().Init(u, 1), u => new CnblogsManager().Init(u, 1), u => new ITEyeBlogManager().Init(u, 1)
            };
            string closed;
            using (Site site = new Site())
            {
                site.Page = a => "<html><body>没有列表</body></html>";
                foreach (var init in managers)
                {
                    Assert.Empty(init(site.Root + "list/{index}"));
                }
                // The root is kept for use after the using block has closed the site.
                closed = site.Root;
            }
            foreach (var init in managers)
            {
                Assert.Empty(init(closed + "list/{index}"));
            }
        }
    }
}
