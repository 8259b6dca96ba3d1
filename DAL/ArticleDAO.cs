/*
 * Fetches one page of an article list with an HTTP GET and passes the returned HTML to GetModel.
 * Subclasses override GetModel to turn a site's markup into Article objects. The base GetModel
 * returns an empty list.
 */
using System;
using System.Collections.Generic;
using Common.PageHelper;

namespace DAL
{
    /// <summary>
    /// 根据文章源来源描述文章信息(这是基类，主要功能：根据URL获取HTML内容，然后根据URL再将获取的HTML内容转换成实际的model对象)
    /// </summary>
    public class ArticleDAO
    {
        private int pageCount = 0;
        /// <summary>
        /// 最大
        /// </summary>
        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }

        /// <summary>
        /// 获取URL
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        protected virtual string GetHTML(string url)
        {
            HttpItem item = new HttpItem()
            {
                Method = "get",
                URL = url
            };
            HttpHelper hp = new HttpHelper();
            HttpResult hr = hp.GetHtml(item);
            return hr.Html;
        }

        /// <summary>
        /// Replaces every {index} placeholder with the page number before fetching, so
        /// "list?page={index}" with index 3 requests "list?page=3".
        /// </summary>
        public virtual List<Model.Article> Init(string url, int index)
        {
            string url0 = url.Replace("{index}", index.ToString());
            //获取URL
            string htmlstr = GetHTML(url0);

            return GetModel(htmlstr);
        }

        protected virtual List<Model.Article> GetModel(string html)
        {
            return new List<Model.Article>();
        }
    }
}
