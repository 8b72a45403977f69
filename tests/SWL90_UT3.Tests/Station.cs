using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SWL90_UT3.Tests
{
    /// <summary>
    /// Runs the radio station stand-in (stubs/RadioStation) on its own port for one test and reads
    /// the memory it keeps in its memory file.
    /// </summary>
    public sealed class Station : IDisposable
    {
        // Each test process takes its own range of port numbers, so parallel runs don't collide.
        private static int s_next = 100 + Process.GetCurrentProcess().Id % 1000 * 20;
        private readonly Process m_process;
        private readonly string m_byId;
        public readonly string Port;
        public readonly string MemoryFile;

        /// <param name="kind">master, slave or pl3</param>
        /// <param name="preset">memory file lines such as "P10@4=0003", loaded at start</param>
        public Station(string kind, params string[] preset) : this(kind, null, preset)
        {
        }

        /// <param name="byId">also lists the port as /dev/serial/by-id/byId</param>
        public Station(string kind, string byId, string[] preset)
        {
            m_byId = byId;
            Port = "/dev/ttyUSB" + Interlocked.Increment(ref s_next);
            MemoryFile = Path.GetTempFileName();
            File.WriteAllLines(MemoryFile, preset);
            string exe = Path.Combine(Root(), "stubs", "RadioStation", "bin", "Debug", "net48", "RadioStation.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --quiet --kind " + kind + " --port " + Port + " --mem \"" + MemoryFile + "\"" + (byId != null ? " --by-id " + byId : ""));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            m_process = Process.Start(info);
            string line = m_process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("ready"))
            {
                throw new InvalidOperationException("stand-in did not start: " + line);
            }
        }

        private static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>The block's data characters as the stand-in holds them now.</summary>
        public string Block(string id)
        {
            foreach (string line in File.ReadAllLines(MemoryFile))
            {
                if (line.StartsWith(id + "=")) return line.Substring(id.Length + 1);
            }
            return null;
        }

        /// <summary>Word n of a block.</summary>
        public int Word(string id, int n)
        {
            return Convert.ToInt32(Block(id).Substring(n * 4, 4), 16);
        }

        public void Dispose()
        {
            if (!m_process.HasExited)
            {
                m_process.Kill();
                m_process.WaitForExit();
            }
            try { File.Delete(Port); } catch (IOException) { }
            if (m_byId != null) File.Delete("/dev/serial/by-id/" + m_byId);
            File.Delete(MemoryFile);
        }
    }
}
