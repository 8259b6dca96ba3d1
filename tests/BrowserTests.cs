/*
 * Checks BrowserManager.GetBrowserPath against a registry written by TestRegistry. App Paths
 * entries and vendor keys become browsers with a type, a display name and a path. The browser
 * whose quoted executable opens http links is marked as the default.
 */
using System.Collections.Generic;
using System.Linq;
using BLL;
using Model;
using Xunit;

namespace Tests
{
    public class BrowserTests
    {
        [Fact]
        public void KnownBrowsersAreListedAndTheDefaultIsMarked()
        {
            // The command path is upper case and the App Paths key is mixed case, so the default
            // is found without regard to case. notepad.exe must be left out of the list.
            TestRegistry.Write("\"/B/FIREFOX.EXE\" -- \"%1\"",
                new Dictionary<string, string> { { "chrome.exe", "/b/chrome.exe" }, { "FireFox.exe", "/b/firefox.exe" }, { "notepad.exe", "/b/notepad.exe" } },
                new[] { @"Software\Apple Computer, Inc.\Safari", "BrowserExe", "/b/safari.exe" },
                new[] { @"Software\liebao\LBBrowser", "Install Path", "/b/lb" });

            IList<Browser> list = new BrowserManager().GetBrowserPath();

            // Liebao's path is its Install Path value with \liebao.exe appended, while Safari's is
            // the BrowserExe value as it stands. Sorting makes the order of the list irrelevant.
            Assert.Equal(new[] { "Chrome 谷歌浏览器 /b/chrome.exe", "FireFox 火狐浏览器 /b/firefox.exe", @"Liebao 猎豹浏览器 /b/lb\liebao.exe", "Safari 苹果浏览器 /b/safari.exe" },
                list.Select(b => b.BrowserType + " " + b.BrowserName + " " + b.BrowserPath).OrderBy(s => s));
            Assert.Equal("火狐浏览器", list.Single(b => b.IsDefault).BrowserName);
        }

        [Fact]
        public void AnUnquotedOrMissingCommandMarksNoDefault()
        {
            TestRegistry.Write("/b/chrome.exe %1", new Dictionary<string, string> { { "chrome.exe", "/b/chrome.exe" } });

            Browser b = Assert.Single(new BrowserManager().GetBrowserPath());
            Assert.False(b.IsDefault);

            // null removes the command value altogether.
            TestRegistry.Write(null, new Dictionary<string, string> { { "chrome.exe", "/b/chrome.exe" } });

            b = Assert.Single(new BrowserManager().GetBrowserPath());
            Assert.False(b.IsDefault);
        }
    }
}
