/*
 * Parses an ITEye blog list page into Article objects from divs with class "blog clearfix",
 * matched with the nested-div balancing regex. From the fourth such div onward, the first h3
 * anchor supplies title and link. The date span inside the blog_info div supplies the creation
 * time.
 */
using System;
using System.Collections.Generic;
using Common.PageHelper;
using System.Text.RegularExpressions;
namespace DAL
{
    /// <summary>
    /// http://www.iteye.com
    /// </summary>
    public class ITEyeBlogDAO : ArticleDAO
    {
        protected override List<Model.Article> GetModel(string html)
        {
            List<Model.Article> l = new List<Model.Article>();
            Model.Article m = null;
            #region 处理文章列表

            Regex re = new Regex("<div\\s*class=\"blog clearfix\"[^>]*>(((?<o>)<div[^>]*>|(?<-o>)</div>|(?:(?!</?div)[\\s\\S]))*)(?(o)(?!))</div>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            MatchCollection mc = re.Matches(html);

            if (mc != null)
            {//第三条数据开始才是文章列表数据 可根据正则表达式 或者字符串函数更改过滤方式

                string year = DateTime.Now.Year.ToString();

                // Starts at index 3, skipping the first three matches. With four or fewer matches
                // the loop yields at most one item, and with three or fewer it yields none.
                for (int i = 3; i < mc.Count; i++)
                {
                    m = new Model.Article();
                    string str = mc[i].Value;
                    //内容标题 链接            
                    re = new Regex("<h3\\s*[^>]*>(((?<o>)<h3[^>]*>|(?<-o>)</h3>|(?:(?!</?h3)[\\s\\S]))*)(?(o)(?!))</h3>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection mc2 = re.Matches(str);
                    if (mc2 != null && mc2.Count > 0)
                    {
                        //链接
                        re = new Regex(@"<a[^>]*href=(['""]?)(?<url>[^'"">\s]*)\1?[^>]*>(?<text>[^<]*)</a>");
                        Match m2 = re.Match(mc2[0].Value);

                        m.Title = m2.Groups["text"].Value;
                        m.Link = m2.Groups["url"].Value;
                        //发布人日期
                        re = new Regex("<div\\s*class=\"blog_info\"[^>]*>(((?<o>)<div[^>]*>|(?<-o>)</div>|(?:(?!</?div)[\\s\\S]))*)(?(o)(?!))</div>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                        MatchCollection mc3 = re.Matches(str);
                        if (mc3 != null && mc3.Count > 0)
                        {
                            // The pattern needs single quotes around the class value exactly as
                            // written, and it is case-sensitive because no options are passed.
                            re = new Regex(@"<span class='date'>(?<text>[^<]*)</span>");
                            Match m3 = re.Match(mc3[0].Value);
                            DateTime time = DateTime.Now;
                            DateTime.TryParse(m3.Groups["text"].Value, out time);
                            m.CreateTime = time;
                            m.SourceShowName = "ITEye";
                        }

                        // Items with an h3 are added even without a blog_info div; CreateTime and
                        // SourceShowName then stay unset here.
                        l.Add(m);
                    }
                }
            }
            #endregion

            return l;
        }
    }
}
