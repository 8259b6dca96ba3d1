/*
 * Parses a CSDN forum list page into Article objects. It isolates the first div with class
 * "content", splits it into table rows, and reads each inner row's first link as title and URL and
 * its second time span as the posting date.
 */
using System;
using System.Collections.Generic;
using Common.PageHelper;
using System.Text.RegularExpressions;
namespace DAL
{
    /// <summary>
    /// http://bbs.csdn.net
    /// </summary>
    public class CSDNDAO : ArticleDAO
    {
        protected override List<Model.Article> GetModel(string html)
        {
            string domain = "bbs.csdn.net";
            List<Model.Article> l = new List<Model.Article>();
            #region 处理文章列表
            // (?<o>) pushes on each nested opening div, (?<-o>) pops on each closing div, and
            // (?(o)(?!)) fails while any remain open. The match therefore ends at the outer div's
            // own closing tag.
            string reg1 = "<div\\s*class=\"content\"[^>]*>(((?<o>)<div[^>]*>|(?<-o>)</div>|(?:(?!</?div)[\\s\\S]))*)(?(o)(?!))</div>";
            Regex re = new Regex(reg1, RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string str = re.Match(html).Value;

            string year = DateTime.Now.Year.ToString();
            string reg2 = "<tr\\s*[^>]*>(((?<o>)<tr[^>]*>|(?<-o>)</tr>|(?:(?!</?tr)[\\s\\S]))*)(?(o)(?!))</tr>";
            re = new Regex(reg2, RegexOptions.IgnoreCase | RegexOptions.Compiled);

            MatchCollection mc = re.Matches(str);
            // Rows are read only when more than four were found, and the first and last are
            // skipped; 10 rows gives indexes 1 to 8.
            if (mc != null && mc.Count > 4)
            {
                //获取的第一条数据与第最后一条删除 第二与倒数第二条的开始操作知道分页

                for (int i = 1; i < mc.Count - 1; i++)
                {
                    Model.Article m = new Model.Article();
                    string htmlstr = mc[i].Value;

                    //内容标题 链接 
                    string reg3 = "<a[^>]*href=(['\"]?)(?<url>[^'\">\\s]*)\\1?[^>]*>(?<text>[^<]*)</a>";
                    re = new Regex(reg3);

                    Match m2 = re.Match(htmlstr);
                    m.Title = m2.Groups["text"].Value;

                    // Rows marked [置顶] (pinned) are left out.
                    if (htmlstr.Contains("[置顶]"))
                    {
                        continue;
                    }
                    m.Link = "http://" + domain + m2.Groups["url"].Value;

                    //发布人日期
                    string reg4 = "<span\\s*class=\"time\"[^>]*>(((?<o>)<span[^>]*>|(?<-o>)</span>|(?:(?!</?span)[\\s\\S]))*)(?(o)(?!))</span>";

                    re = new Regex(reg4, RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection mc3 = re.Matches(htmlstr);

                    int idx2 = 1;
                    if (mc3 != null && mc3.Count > idx2)
                    {
                        DateTime date = DateTime.Now;
                        // The span text carries no year, so the current year is prefixed. A
                        // "12-30" date read in January would land in the future and is moved back
                        // one year below.
                        DateTime.TryParse(year + "-" + mc3[idx2].Value.Substring(mc3[idx2].Value.IndexOf(">") + 1).Replace("</span>", ""), out date);
                        if (DateTime.Compare(date, DateTime.Now) > 0)
                        {
                            date = date.AddYears(-1);
                        }
                        m.CreateTime = date;
                    }

                    m.SourceDomain = domain;
                    m.SourceShowName = "CSDN";
                    m.Category = "C#";
                    l.Add(m);
                }
            }
            #endregion

            return l;
        }
    }
}
