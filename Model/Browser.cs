/*
 * Describes one browser entry: its name, its BrowserList kind, an executable path and whether it
 * is the default. Properties store values as given, and nothing here checks that the path exists
 * or that only one entry is marked default.
 */
namespace Model
{
    public class Browser
    {
        private string _BrowserName;
        /// <summary>
        /// The numbers in this comment match the enum's implicit values, from IE = 0 to Sogou = 13.
        /// </summary>
        private BrowserList _BrowserType;//浏览器类型，0=IE，1=FireFox，2=Chrome，3=360，4=傲游，5=TT，6=QQ，7=世界之窗，8=Opera，9=百度，10=猎豹，11=淘宝，12=Safari，13=搜狗
        private string _BrowserPath;
        private bool _IsDefault; //是否是默认浏览器

        /// <summary>
        /// 浏览器名称
        /// </summary>
        public string BrowserName
        {
            get { return _BrowserName; }
            set { _BrowserName = value; }
        }

        /// <summary>
        /// 浏览器类型
        /// </summary>
        public BrowserList BrowserType
        {
            get { return _BrowserType; }
            set { _BrowserType = value; }
        }

        /// <summary>
        /// 浏览器路径
        /// </summary>
        public string BrowserPath
        {
            get { return _BrowserPath; }
            set { _BrowserPath = value; }
        }

        /// <summary>
        /// 是否是默认浏览器
        /// </summary>
        public bool IsDefault
        {
            get { return _IsDefault; }
            set { _IsDefault = value; }
        }
    }

    #region 枚举
    /// <summary>
    /// Member order sets the underlying int values, so inserting or reordering members shifts the
    /// numbers listed beside the field. _360 has a leading underscore because an identifier cannot
    /// start with a digit.
    /// </summary>
    public enum BrowserList 
    {
        IE,
        FireFox,
        Chrome,
        _360,
        Maxthon,
        TT,
        QQ,
        TheWorld,
        Opera,
        Baidu,
        Liebao,
        Taobao,
        Safari,
        Sogou
    }
    #endregion
}
