/*
 * Passes url and index unchanged to this manager's own CSDNDAO and returns its article list.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
    public class CSDNManager
    {
        private CSDNDAO csdn = new CSDNDAO();

        public List<Article> Init(string url, int index)
        {
            return csdn.Init(url, index);
        }
    }
}
