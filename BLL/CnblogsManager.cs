/*
 * Hands url and index unchanged to the CnblogsDAO each manager creates, returning that DAO's
 * article list as is.
 */
using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    public class CnblogsManager
    {
        private CnblogsDAO cnblogs = new CnblogsDAO();

        public List<Article> Init(string url, int index)
        {
            return cnblogs.Init(url, index);
        }
    }
}
