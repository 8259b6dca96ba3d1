/*
 * Hands url and index unchanged to the ITEyeBlogDAO each manager creates, returning that DAO's
 * article list as is.
 */
using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    public class ITEyeBlogManager
    {
        private ITEyeBlogDAO iteye = new ITEyeBlogDAO();

        public List<Article> Init(string url, int index)
        {
            return iteye.Init(url, index);
        }
    }
}
