/*
 * Describes one selectable source entry: a category, a domain name, a url and a selection flag.
 * Objects made with the parameterless constructor keep the field defaults below, so their strings
 * are empty rather than null and the entry counts as selected.
 */
namespace Model
{
    public class Types
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        /// <summary>
        /// 域名
        /// </summary>
        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// 是否选择
        /// </summary>
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }
        #region 
        private string category = "";
        private string domainName = "";
        private string url = "";
        private bool isSelect = true;
        #endregion
        public Types() { }
        /// <summary>
        /// Assigns all four arguments directly, so a null argument is stored as null rather than
        /// falling back to the empty-string default.
        /// </summary>
        public Types(string category, string domainName, string url, bool isSelect)
        {
            this.category = category;
            this.domainName = domainName;
            this.url = url;
            this.isSelect = isSelect;
        }
    }
}
