/*
 * Parses a cnblogs list page into Article objects, one per div with class post_item_body, using
 * the nested-div balancing regex. In each item, the first anchor of the first h3 gives the title
 * and link. The post_item_foot div gives the posting date. Items without an h3 are dropped.
 */
using System;
using System.Collections.Generic;
using Common.PageHelper;
using System.Text.RegularExpressions;
namespace DAL
{
    /// <summary>
    /// http://www.cnblogs.com
    /// </summary>
    public class CnblogsDAO : ArticleDAO
    {
        protected override List<Model.Article> GetModel(string html)
        {
            List<Model.Article> l = new List<Model.Article>();
            #region 处理文章列表

            Regex re = new Regex("<div\\s*class=\"post_item_body\"[^>]*>(((?<o>)<div[^>]*>|(?<-o>)</div>|(?:(?!</?div)[\\s\\S]))*)(?(o)(?!))</div>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            MatchCollection mc = re.Matches(html);

            if (mc != null)
            {

                string year = DateTime.Now.Year.ToString();

                foreach (Match m in mc)
                {
                    Model.Article ma = new Model.Article();

                    string str = m.Value;
                    //内容标题 链接            
                    re = new Regex("<h3\\s*[^>]*>(((?<o>)<h3[^>]*>|(?<-o>)</h3>|(?:(?!</?h3)[\\s\\S]))*)(?(o)(?!))</h3>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection mc2 = re.Matches(str);
                    if (mc2 != null && mc2.Count > 0)
                    {
                        string str1 = mc2[0].Value;

                        //链接
                        re = new Regex(@"<a[^>]*href=(['""]?)(?<url>[^'"">\s]*)\1?[^>]*>(?<text>[^<]*)</a>");
                        Match m1 = re.Match(str1);

                        ma.Title = m1.Groups["text"].Value;
                        ma.Link = m1.Groups["url"].Value;
                        //发布人日期
                        re = new Regex("<div\\s*class=\"post_item_foot\"[^>]*>(((?<o>)<div[^>]*>|(?<-o>)</div>|(?:(?!</?div)[\\s\\S]))*)(?(o)(?!))</div>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                        MatchCollection mc3 = re.Matches(str);
                        if (mc3 != null && mc3.Count > 0)
                        {
                            // Only the footer text before its first span is kept. The text after
                            // the 发布于 marker, with line breaks removed, is then parsed as the
                            // date.
                            string authorDate = mc3[0].Value.Substring(0, mc3[0].Value.IndexOf("<span"));

                            authorDate = authorDate.Substring(authorDate.IndexOf("发布于") + 6).Replace("\r\n", "");

                            DateTime date = DateTime.Now;

                            DateTime.TryParse(authorDate, out date);

                            ma.CreateTime = date;
                            // SourceShowName is set only when a footer was found, but an item
                            // without a footer is still added with its title and link.
                            ma.SourceShowName = "博客园";

                        }

                        l.Add(ma);
                    }
                }

            }
            #endregion

            // The list is empty when no post_item_body div matches.
            return l;
        }
    }
}
