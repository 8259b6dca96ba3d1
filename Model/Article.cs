/*
 * Holds one listed article as a plain record. Each property reads and writes its own backing field
 * with no checks or conversion, so whatever a caller assigns is returned unchanged.
 */
using System;

namespace Model
{
    public class Article
    {
        private string _Title;
        private string _Link;
        /// <summary>
        /// Unlike the string fields, which start as null, this is a value type and starts at
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _CreateTime;
        private string _Category;
        /// <summary>
        /// Display name and domain are stored separately, and nothing ties one to the other.
        /// </summary>
        private string _SourceShowName;
        private string _SourceDomain;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// 链接
        /// </summary>
        public string Link
        {
            get { return _Link; }
            set { _Link = value; }
        }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// 泛类型
        /// </summary>
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        /// <summary>
        /// 展示源地址（如“简书”）
        /// </summary>
        public string SourceShowName
        {
            get { return _SourceShowName; }
            set { _SourceShowName = value; }
        }

        /// <summary>
        /// 源域名
        /// </summary>
        public string SourceDomain
        {
            get { return _SourceDomain; }
            set { _SourceDomain = value; }
        }
    }
}
