/*
 * Fetches a web page as text. HttpItem carries the method and address, and HttpHelper.GetHtml
 * sends the request and fills an HttpResult with the body. The body is decoded with the charset
 * named in the response's Content-Type, or UTF-8 when none is named. Any exception raised while
 * requesting, reading or decoding is caught, and its message is returned in Html in place of the
 * page.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Common.PageHelper
{
    /// <summary>
    /// 请求参数
    /// </summary>
    public class HttpItem
    {
        /// <summary>
        /// Defaults to "get"; GetHtml upper-cases it before sending.
        /// </summary>
        private string _Method = "get";
        private string _URL;

        /// <summary>
        /// 请求方式，如get
        /// </summary>
        public string Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }
    }

    /// <summary>
    /// 请求结果
    /// </summary>
    public class HttpResult
    {
        private string _Html;

        /// <summary>
        /// 返回的HTML，请求失败时为失败信息
        /// </summary>
        public string Html
        {
            get { return _Html; }
            set { _Html = value; }
        }
    }

    /// <summary>
    /// 获取网页HTML
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// 按响应声明的编码读取内容（未声明时为UTF-8），失败时不抛出异常
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            HttpResult result = new HttpResult();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
                // Upper-casing turns the default "get" into the standard HTTP verb GET.
                request.Method = item.Method.ToUpperInvariant();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Encoding encoding = Encoding.UTF8;
                    string contentType = response.ContentType ?? "";
                    // For "text/html; charset=gbk" the text after the 8-character "charset=" is
                    // cut at the next ';' and trimmed of spaces and quotes, giving "gbk". An
                    // unknown name makes GetEncoding throw, and the catch below reports that.
                    int i = contentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                    if (i >= 0)
                    {
                        encoding = Encoding.GetEncoding(contentType.Substring(i + 8).Split(';')[0].Trim(' ', '"'));
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        result.Html = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                // This also catches error status codes, since GetResponse raises them as
                // WebException.
                result.Html = e.Message;
            }
            return result;
        }
    }
}
