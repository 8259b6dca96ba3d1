/*
 * Reads from one registry hive chosen when the object is built: 2 selects HKEY_CLASSES_ROOT, 1
 * HKEY_CURRENT_USER, and any other value HKEY_LOCAL_MACHINE. Both readers open the given path
 * read-only under that root and treat a missing key as empty rather than an error.
 */
using System.Collections;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// 注册表读取
    /// </summary>
    public class Reg
    {
        private RegistryKey root;

        /// <summary>
        /// 0=HKEY_LOCAL_MACHINE，1=HKEY_CURRENT_USER，2=HKEY_CLASSES_ROOT
        /// </summary>
        public Reg(int rootType)
        {
            root = rootType == 2 ? Registry.ClassesRoot : rootType == 1 ? Registry.CurrentUser : Registry.LocalMachine;
        }

        /// <summary>
        /// 取得子项名称，项不存在时不添加
        /// </summary>
        public void GetSubKeyNames(string path, ref ArrayList names)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                if (key != null)
                {
                    // Names are appended, so calls on several paths gather their names into one
                    // list.
                    names.AddRange(key.GetSubKeyNames());
                }
            }
        }

        /// <summary>
        /// 读取字符串值，项或值不存在时返回false并取默认值
        /// </summary>
        public bool GetStringValueKey(string path, string name, ref string value, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object o = key == null ? null : key.GetValue(name);
                // A value of any registry type becomes text through ToString. A missing key and a
                // missing value both give the default and false.
                value = o == null ? defaultValue : o.ToString();
                return o != null;
            }
        }
    }
}
