// Stand-in for the part of Windows Management Instrumentation (System.Management) that
// UtilFunction.GetDeviceNames calls. WMI is a service of Windows and Mono does not implement it.
// Win32_PnPEntity is answered from this machine's serial devices: each entry of /dev/serial/by-id
// becomes one device whose Name is the entry's name with '_' shown as ' ', followed by the port it
// links to in parentheses, e.g. "CDC USB for Utility-if00 (/dev/ttyUSB7)".
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string m_strClassName;

        public ManagementClass(string path)
        {
            m_strClassName = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            const string byId = "/dev/serial/by-id";
            if (m_strClassName == "Win32_PnPEntity" && Directory.Exists(byId))
            {
                foreach (string path in Directory.GetFileSystemEntries(byId))
                {
                    string port = ReadLink(path);
                    if (!Path.IsPathRooted(port)) port = Path.GetFullPath(Path.Combine(byId, port));
                    list.Add(new ManagementObject(Path.GetFileName(path).Replace('_', ' ') + " (" + port + ")"));
                }
            }
            return new ManagementObjectCollection(list);
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buf, int size);

        private static string ReadLink(string path)
        {
            byte[] buf = new byte[4096];
            int len = readlink(path, buf, buf.Length);
            return len > 0 ? System.Text.Encoding.UTF8.GetString(buf, 0, len) : path;
        }

        // Holds nothing to release; the real classes release their WMI objects here.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> m_list;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            m_list = list;
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly string m_strName;

        internal ManagementObject(string name)
        {
            m_strName = name;
        }

        public object GetPropertyValue(string propertyName)
        {
            return propertyName == "Name" ? m_strName : null;
        }

        public void Dispose()
        {
        }
    }
}
