/*
 * Forwards browser-path lookups to a BrowserDAO created with each manager instance, returning its
 * list unchanged.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
    public class BrowserManager
    {
        private BrowserDAO browser = new BrowserDAO();

        public IList<Browser> GetBrowserPath()
        {
            return browser.GetBrowserPath();
        }
    }
}
