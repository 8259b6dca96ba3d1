/*
 * Builds a list of browsers installed on the machine from registry values read through Reg, then
 * flags one of them as the default. It first walks the subkeys under App Paths and adds an entry
 * for each recognised executable name, taking the path from that subkey's unnamed value. It then
 * probes separate keys for Safari, Liebao and TT. Finally it reads the http open command and marks
 * the entry whose path matches that command's executable. The same list is returned after at most
 * one entry has IsDefault set.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System;
using System.Collections;
using Model;
using Common;
namespace DAL
{
    //浏览器管理
    public class BrowserDAO
    {
        #region 获取浏览器安装地址

        /// <summary>
        /// Adds an entry for each recognised browser even when its path value cannot be read, so
        /// callers must allow for an entry whose BrowserPath was never assigned here.
        /// </summary>
        public IList<Browser> GetBrowserPath()
        {
            // The constructor argument selects where Reg looks. This one instance serves the App
            // Paths, Safari and Liebao lookups before it is replaced further down.
            Reg reg = new Reg(0);

            IList<Browser> list = new List<Browser>();

            //Registry AppSite
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
            ArrayList exepath = new ArrayList();
            // Fills exepath with the subkey names under App Paths, which are executable file names
            // such as chrome.exe.
            reg.GetSubKeyNames(path, ref exepath);

            //取得已安装的浏览器
            for (int i = 0; i < exepath.Count; i++)
            {
                string File_path = path + "\\" + exepath[i].ToString();
                // The name is lowercased so the comparisons below match however the subkey was
                // registered; "Chrome.EXE" matches "chrome.exe".
                string exeName = exepath[i].ToString().ToLower();
                //360
                if (exeName == "360se.exe")
                {
                    Browser browser360 = new Browser();
                    browser360.BrowserType = BrowserList._360;
                    browser360.BrowserName = "360浏览器";
                    string s360 = "";
                    // The empty value name reads the key's default value, which under App Paths
                    // holds the executable's full path. If the read fails, the entry is still
                    // added without a path.
                    if (reg.GetStringValueKey(File_path, "", ref s360, ""))
                    {
                        browser360.BrowserPath = s360;
                    }

                    list.Add(browser360);
                }
                else if (exeName == "baidubrowser.exe")
                {
                    //百度
                    Browser browserbaidu = new Browser();
                    browserbaidu.BrowserType = BrowserList.Baidu;
                    browserbaidu.BrowserName = "百度浏览器";
                    string sbaidu = "";
                    if (reg.GetStringValueKey(File_path, "", ref sbaidu, ""))
                    {
                        browserbaidu.BrowserPath = sbaidu;
                    }

                    list.Add(browserbaidu);
                }
                else if (exeName == "chrome.exe")
                {
                    //谷歌
                    Browser browserGoogle = new Browser();
                    browserGoogle.BrowserType = BrowserList.Chrome;
                    browserGoogle.BrowserName = "谷歌浏览器";
                    string sGoogle = "";
                    if (reg.GetStringValueKey(File_path, "", ref sGoogle, ""))
                    {
                        browserGoogle.BrowserPath = sGoogle;
                    }

                    list.Add(browserGoogle);
                }
                else if (exeName == "firefox.exe")
                {
                    //火狐
                    Browser browserFirefox = new Browser();
                    browserFirefox.BrowserType = BrowserList.FireFox;
                    browserFirefox.BrowserName = "火狐浏览器";
                    string sFirefox = "";
                    if (reg.GetStringValueKey(File_path, "", ref sFirefox, ""))
                    {
                        browserFirefox.BrowserPath = sFirefox;
                    }

                    list.Add(browserFirefox);
                }
                else if (exeName == "iexplore.exe")
                {
                    Browser browserIE = new Browser();
                    browserIE.BrowserType = BrowserList.IE;
                    browserIE.BrowserName = "IE浏览器";
                    string sIE = "";
                    if (reg.GetStringValueKey(File_path, "", ref sIE, ""))
                    {
                        browserIE.BrowserPath = sIE;
                    }

                    list.Add(browserIE);
                }
                else if (exeName == "opera.exe")
                {
                    //欧朋
                    Browser browserOpera = new Browser();
                    browserOpera.BrowserType = BrowserList.Opera;
                    browserOpera.BrowserName = "Opera浏览器";
                    string sOpera = "";
                    if (reg.GetStringValueKey(File_path, "", ref sOpera, ""))
                    {
                        browserOpera.BrowserPath = sOpera;
                    }

                    list.Add(browserOpera);
                }
                else if (exeName == "qqbrowser.exe")
                {
                    //QQ浏览器
                    Browser browserQQ = new Browser();
                    browserQQ.BrowserType = BrowserList.QQ;
                    browserQQ.BrowserName = "QQ浏览器";
                    string sQQ = "";
                    if (reg.GetStringValueKey(File_path, "", ref sQQ, ""))
                    {
                        browserQQ.BrowserPath = sQQ;
                    }

                    list.Add(browserQQ);
                }
                else if (exeName == "sogouexplorer.exe")
                {
                    //搜狗浏览器
                    Browser browserSogou = new Browser();
                    browserSogou.BrowserType = BrowserList.Sogou;
                    browserSogou.BrowserName = "搜狗浏览器";
                    string sSogou = "";
                    if (reg.GetStringValueKey(File_path, "", ref sSogou, ""))
                    {
                        browserSogou.BrowserPath = sSogou;
                    }

                    list.Add(browserSogou);
                }
                else if (exeName == "theworld.exe")
                {
                    //世界之窗浏览器
                    Browser browserTheWorld = new Browser();
                    browserTheWorld.BrowserType = BrowserList.TheWorld;
                    browserTheWorld.BrowserName = "世界之窗浏览器";
                    string sTheWorld = "";
                    if (reg.GetStringValueKey(File_path, "", ref sTheWorld, ""))
                    {
                        browserTheWorld.BrowserPath = sTheWorld;
                    }

                    list.Add(browserTheWorld);
                }
            }

            // s2 is shared by the Safari, Liebao and TT probes below, and each passes it by ref.
            string s2 = "";
            path = @"Software\Apple Computer, Inc.\Safari";
            //mac
            if (reg.GetStringValueKey(path, "BrowserExe", ref s2, ""))
            {
                list.Add(new Browser()
                {
                    BrowserType = BrowserList.Safari,
                    BrowserName = "苹果浏览器",
                    BrowserPath = s2
                });
            }

            //猎豹
            path = @"Software\liebao\LBBrowser";
            if (reg.GetStringValueKey(path, "Install Path", ref s2, ""))
            {
                // The Liebao key holds an install directory rather than the executable, so the
                // file name is appended; C:\LB becomes C:\LB\liebao.exe.
                s2 = s2 + @"\liebao.exe";
                list.Add(new Browser()
                {
                    BrowserType = BrowserList.Liebao,
                    BrowserName = "猎豹浏览器",
                    BrowserPath = s2
                });
            }


            // A new Reg with a different argument reads the TT key from a different registry
            // location than the lookups above.
            reg = new Reg(1);
            //TT
            path = @"Software\Tencent\TTraveler";
            if (reg.GetStringValueKey(path, "", ref s2, ""))
            {
                list.Add(new Browser()
                {
                    BrowserType = BrowserList.TT,
                    BrowserName = "腾讯TT浏览器",
                    BrowserPath = s2
                });
            }

            // Receives the command registered for opening http links, whose executable identifies
            // the default browser.
            string defaultBrowserPath = "";

            //获取默认浏览器的路径               
            new Reg(2).GetStringValueKey(@"http\shell\open\command\", "", ref defaultBrowserPath, "");

            // The command is expected to start with a quoted exe path, for example
            // "\"C:\\B\\chrome.exe\" -- \"%1\"", which splits into "", "C:\\B\\chrome.exe", " --
            // ", "%1" and "", so index 1 is the executable. An unquoted or missing command gives one
            // element, leaves the name empty and marks no browser.
            string[] defaultBrowserPathArray = defaultBrowserPath.Split('"');

            string defaultFileName = defaultBrowserPathArray.Length > 1 ? defaultBrowserPathArray[1] : "";

            //设置默认浏览器
            if (!string.IsNullOrEmpty(defaultFileName))
            {
                foreach (Browser browser in list)
                {
                    // Paths are compared after upper-casing both sides, so "c:\b\CHROME.exe"
                    // matches "C:\B\chrome.exe". Entries without a path are skipped, and the break
                    // flags only the first match.
                    if (browser.BrowserPath != null && browser.BrowserPath.ToUpper() == defaultFileName.ToUpper())
                    {
                        browser.IsDefault = true;
                        break;
                    }
                }
            }
            // Order follows discovery: App Paths matches in subkey order, then Safari, Liebao and
            // TT.
            return list;
        } 
        #endregion
    }
}
