using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Points Mono's machine registry at a folder of the tests' own, and writes the browsers that
    /// BrowserDAO reads there.
    /// </summary>
    public static class TestRegistry
    {
        static TestRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid()));
        }

        /// <summary>
        /// Writes App Paths entries (file name, path), vendor keys (key, name, value) and the http
        /// command (no value where it is null), in place of what was there.
        /// </summary>
        public static void Write(string command, Dictionary<string, string> appPaths, params string[][] vendorValues)
        {
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            foreach (var app in appPaths)
            {
                Set(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + app.Key, "", app.Value);
            }
            foreach (string[] v in vendorValues)
            {
                Set(Registry.LocalMachine, v[0], v[1], v[2]);
            }
            Set(Registry.ClassesRoot, @"http\shell\open\command\", "", command);
        }

        /// <summary>
        /// Sets the value, or removes it where it is null; the key is made when missing.
        /// </summary>
        private static void Set(RegistryKey root, string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
            {
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }
    }
}
