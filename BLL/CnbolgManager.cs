using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    /// <summary>
    /// Thin pass-through; each manager owns one data-access object for its lifetime.
    /// </summary>
    public class CnbolgManager
    {
        private CnbolgDAO cnbolg = new CnbolgDAO();

        public List<Article> Init(string url, int index)
        {
            return cnbolg.Init(url, index);
        }
    }
}
