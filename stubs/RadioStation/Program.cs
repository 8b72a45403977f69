// Stand-in for the radio station device (test use only).
//
// Plays ONE station cabled to the configuration program's serial port: a master (flag 'P'),
// a normal slave or a PL3 slave (flag 'C'). It opens a pseudo-terminal, links the pty slave
// under the --port name (e.g. /dev/ttyUSB7) so SerialPort.GetPortNames lists it, and answers
// the program's frames from a real block memory:
//   request  STX | cmd(4) | flag | LLLL (hex count of data chars) | data | ETX | BCC
//   BCC      XOR of every byte after STX up to and including ETX
//   R<blk>   -> STX 'R' blk flag LLLL data ETX BCC  (the stored block)
//   W<blk>   -> stores the data, STX 'W' "ACK" flag "0000" ETX BCC
//   TEST     -> STX 'T' "ACK" flag "0000" ETX BCC
//   RESE     -> STX 'R' "ACK" flag "0000" ETX BCC  (memory is kept)
//   bad ETX/BCC, bad data, unknown block or another flag -> STX c "NAK" flag "0000" ETX BCC
// Blocks: master P10(38 words) P20(2084) P40(32) SC(16); slave P10(39) P20(4) P50(153) SC(8)
// EEP(--eep-bytes bytes) PEN(920 bytes); pl3 as slave but P10 has 41 words.
// Each reply goes out in one write. The stand-in itself needs no LD_PRELOAD; the program
// that opens the pty through Mono's SerialPort needs stubs/ptyfix/ptyfix.so.
//
// Usage: mono RadioStation.exe --kind master|slave|pl3 --port /dev/ttyUSB<n>
//                              [--by-id NAME] [--mem FILE] [--eep-bytes N] [--split-ms N] [--quiet]
// Prints "ready <port> -> <pty>" on stdout once it answers. Logs one line per frame on stderr.
//
// Memory file (--mem): one line per block, "ID=HEX" (ID is P10, P20, P40, SC, P50, EEP, PEN;
// HEX is the block's data characters exactly as sent on the wire: 4 per word, 2 per byte).
// Lines starting with '#' are comments. A line "ID@K=HEX" patches the block from word K (byte K
// for EEP and PEN) on. The file is loaded at start, re-read before every frame when its text
// differs from what the stand-in last wrote (replace it atomically when changing it while the
// stand-in runs), and rewritten in full after start and after every write.

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace RadioStation
{
    static class Native
    {
        public const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        public const int F_GETFL = 3, F_SETFL = 4, TCSANOW = 0;
        public const short POLLIN = 1, POLLOUT = 4, POLLERR = 8, POLLHUP = 0x10;
        public const int EINTR = 4, EIO = 5, EAGAIN = 11;

        [StructLayout(LayoutKind.Sequential)]
        public struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] public static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] public static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] public static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] public static extern int chmod(string path, uint mode);
        [DllImport("libc", SetLastError = true)] public static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] public static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern int tcsetattr(int fd, int act, byte[] termios);
        [DllImport("libc", SetLastError = true)] public static extern int poll([In, Out] PollFd[] fds, UIntPtr n, int timeoutMs);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] public static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] public static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] public static extern int rename(string from, string to);
        [DllImport("libc", SetLastError = true)] public static extern int access(string path, int mode);
        [DllImport("libc", SetLastError = true)] public static extern IntPtr readlink(string path, byte[] buf, UIntPtr size);

        public static string ReadLink(string path)
        {
            var buf = new byte[4096];
            long n = (long)readlink(path, buf, (UIntPtr)buf.Length);
            return n < 0 ? null : Encoding.UTF8.GetString(buf, 0, (int)n);
        }
    }

    /// <summary>One memory block: its id as on the wire (3 chars) and its data characters.</summary>
    class Block
    {
        public string Id;     // "P10", "SC " ...
        public int Unit;      // data chars per item: 4 for word blocks, 2 for byte blocks
        public int Items;     // size the station has at start (words or bytes)
        public string Hex;    // data characters, as last written
        public string Name { get { return Id.Trim(); } }
    }

    static class Program
    {
        const byte STX = 0x02, ETX = 0x03;

        static readonly List<Block> blocks = new List<Block>();
        static char stationFlag;
        static string kind, port, byIdLink, memPath, ptyPath, lastSavedText;
        static bool quiet;
        static int splitMs;
        static volatile bool stopRequested;
        static int cleanedUp;
        static readonly List<object> unixSignals = new List<object>();
        static PropertyInfo signalIsSet;

        static int Main(string[] args)
        {
            int eepBytes = 64;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    Func<string> next = () => { if (i + 1 >= args.Length) throw new ArgumentException(a + " needs a value"); return args[++i]; };
                    switch (a)
                    {
                        case "--kind": kind = next(); break;
                        case "--port": port = next(); break;
                        case "--by-id": byIdLink = "/dev/serial/by-id/" + next(); break;
                        case "--mem": memPath = Path.GetFullPath(next()); break;
                        case "--eep-bytes": eepBytes = int.Parse(next()); break;
                        case "--quiet": quiet = true; break;
                        case "--split-ms": splitMs = int.Parse(next()); break;
                        case "-h": case "--help": Usage(); return 0;
                        default: throw new ArgumentException("unknown argument " + a);
                    }
                }
                if (kind != "master" && kind != "slave" && kind != "pl3") throw new ArgumentException("--kind must be master, slave or pl3");
                if (string.IsNullOrEmpty(port)) throw new ArgumentException("--port is required");
                if (eepBytes < 1 || eepBytes > 16383) throw new ArgumentException("--eep-bytes must be 1..16383");
                if (byIdLink != null && byIdLink.Substring("/dev/serial/by-id/".Length).Contains("/")) throw new ArgumentException("--by-id takes a bare name");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RadioStation: " + e.Message);
                Usage();
                return 2;
            }
            if (eepBytes < 12 || 2 * eepBytes + 2 > 8192)
                Log("warning: --eep-bytes " + eepBytes + " is outside 12..4095, which the program's buffers fit");

            SetUpMemory(eepBytes);
            if (memPath != null) LoadMemFile(true);

            int master = -1, slave = -1;
            try
            {
                master = OpenPty(out slave);
                PlaceLink(port, ptyPath);
                if (byIdLink != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(byIdLink));
                    PlaceLink(byIdLink, port);
                }
                SetUpSignals();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => CleanUp();
                SaveMemFile();

                Log("station kind=" + kind + " flag=" + stationFlag + " blocks: " + BlockList());
                Console.Out.WriteLine("ready " + port + " -> " + ptyPath);
                Console.Out.Flush();

                Serve(master);
                Log("stopping");
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RadioStation: " + e.Message);
                return 1;
            }
            finally
            {
                CleanUp();
                if (slave >= 0) Native.close(slave);
                if (master >= 0) Native.close(master);
            }
        }

        static void Usage()
        {
            Console.Error.WriteLine("usage: mono RadioStation.exe --kind master|slave|pl3 --port /dev/ttyUSB<n> [--by-id NAME] [--mem FILE] [--eep-bytes N] [--split-ms N] [--quiet]");
        }

        static void Log(string s)
        {
            if (!quiet) Console.Error.WriteLine("[station " + (port ?? "?") + "] " + s);
        }

        // ---------------------------------------------------------------- memory

        static void SetUpMemory(int eepBytes)
        {
            if (kind == "master")
            {
                stationFlag = 'P';
                // P10: ID 0000-0001, group 1, channel 1, frequencies 33, error timeout 10.0 s,
                // IP 192.168.0.10 / 255.255.255.0, P199 = 0x0200 (the write check wants >= 512),
                // port 5000, send retry 2, parent send interval 1 (1..60), delay timer 1 (1..600).
                AddWords("P10", 38, 2, 0, 3, 1, 4, 1, 8, 1, 10, 33, 11, 33, 12, 33, 17, 100,
                         21, 192, 22, 168, 23, 0, 24, 10, 25, 255, 26, 255, 27, 255, 28, 0,
                         29, 0x200, 30, 5000, 34, 2, 35, 1, 37, 1);
                // P20: 64 records of 15 words; all counts 0 (group count 1), type code 90 (the
                // writer's default); word 1486 = group count 1.
                var p20 = new List<int>();
                for (int i = 0; i < 64; i++) { p20.Add(i * 15 + 14); p20.Add(90); }
                p20.Add(1486); p20.Add(1);
                AddWords("P20", 2084, p20.ToArray());
                // P40: partner 192.168.0.1:5001, network 1, PC FF, I/O 3E0, bit kinds D (10),
                // words 16/18/23/25/27 = 10 (what verify expects), period 10, interval 60 s.
                AddWords("P40", 32, 0, 192, 1, 168, 2, 0, 3, 1, 4, 5001, 7, 1, 8, 0xFF, 9, 0x3E0,
                         12, 10, 14, 10, 15, 100, 16, 10, 18, 10, 21, 10, 23, 10, 25, 10, 27, 10,
                         29, 10, 30, 60);
                AddWords("SC ", 16);
            }
            else
            {
                stationFlag = 'C';
                if (kind == "slave")
                    // P10: 16 bits, 4 words, product 0012-0034, group 1, station 1, frequencies 33,
                    // timer 10.0 s, P199 = 0x0200, send retry 2, delay 1, pulse widths 30.
                    AddWords("P10", 39, 0, 16, 1, 4, 2, 12, 3, 34, 4, 1, 5, 1, 10, 33, 11, 33, 12, 33,
                             17, 100, 22, 0x200, 28, 2, 36, 1, 37, 30, 38, 30);
                else
                    // PL3 P10: as above, channel 1 (word 8, the program divides by it), send retry 2
                    // (word 22), P199 = 0x0200 (word 40).
                    AddWords("P10", 41, 0, 16, 1, 4, 2, 12, 3, 34, 4, 1, 5, 1, 8, 1, 10, 33, 11, 33, 12, 33,
                             17, 100, 22, 2, 40, 0x200);
                AddWords("P20", 4, 0, 0, 1, 1);     // network ID 0000 0001 (the master's ID)
                AddWords("P50", 153);               // no extension units
                AddWords("SC ", 8);
                AddBytes("EEP", eepBytes);          // initial values 0
                AddBytes("PEN", 920);
            }
        }

        static void AddWords(string id, int words, params int[] indexValuePairs)
        {
            var v = new int[words];
            for (int i = 0; i + 1 < indexValuePairs.Length; i += 2) v[indexValuePairs[i]] = indexValuePairs[i + 1];
            var sb = new StringBuilder(words * 4);
            foreach (int w in v) sb.Append(w.ToString("X4"));
            blocks.Add(new Block { Id = id, Unit = 4, Items = words, Hex = sb.ToString() });
        }

        static void AddBytes(string id, int bytes)
        {
            blocks.Add(new Block { Id = id, Unit = 2, Items = bytes, Hex = new string('0', bytes * 2) });
        }

        static Block Find(string id)
        {
            foreach (var b in blocks)
                if (b.Id == id || string.Equals(b.Name, id.Trim(), StringComparison.OrdinalIgnoreCase)) return b;
            return null;
        }

        static string BlockList()
        {
            var sb = new StringBuilder();
            foreach (var b in blocks) sb.Append(b.Name).Append('(').Append(b.Hex.Length / b.Unit).Append(b.Unit == 4 ? "w) " : "b) ");
            return sb.ToString().TrimEnd();
        }

        static bool IsHex(string s)
        {
            foreach (char c in s)
                if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'))) return false;
            return true;
        }

        /// <summary>Applies the memory file if its text differs from what was last saved.</summary>
        static void LoadMemFile(bool atStart)
        {
            if (memPath == null || !File.Exists(memPath)) return;
            string text;
            try { text = File.ReadAllText(memPath); } catch (IOException) { return; }
            if (text == lastSavedText) return;
            int applied = 0;
            int lineNo = 0;
            foreach (string raw in text.Split('\n'))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                int eq = line.IndexOf('=');
                string key = eq < 0 ? line : line.Substring(0, eq).Trim();
                string hex = eq < 0 ? "" : line.Substring(eq + 1).Trim();
                int at = key.IndexOf('@');
                int from = -1;
                if (at >= 0 && (!int.TryParse(key.Substring(at + 1), out from) || from < 0)) { Warn(lineNo, "bad @ index"); continue; }
                Block b = Find(at >= 0 ? key.Substring(0, at) : key);
                if (eq < 0 || b == null) { Warn(lineNo, "unknown block or no '='"); continue; }
                if (!IsHex(hex) || hex.Length % b.Unit != 0) { Warn(lineNo, "value is not hex in whole " + (b.Unit == 4 ? "words" : "bytes")); continue; }
                if (from < 0)
                    b.Hex = hex.ToUpperInvariant();
                else
                {
                    int pos = from * b.Unit;
                    if (pos + hex.Length > b.Hex.Length) { Warn(lineNo, "patch runs past the block end"); continue; }
                    b.Hex = b.Hex.Substring(0, pos) + hex.ToUpperInvariant() + b.Hex.Substring(pos + hex.Length);
                }
                applied++;
            }
            Log((atStart ? "loaded " : "reloaded ") + applied + " line(s) from " + memPath);
            if (!atStart) SaveMemFile();
        }

        static void Warn(int lineNo, string what)
        {
            Log("warning: " + memPath + " line " + lineNo + ": " + what + "; line ignored");
        }

        static void SaveMemFile()
        {
            if (memPath == null) return;
            var sb = new StringBuilder();
            sb.Append("# radio station stand-in memory, kind=").Append(kind).Append(" flag=").Append(stationFlag).Append('\n');
            foreach (var b in blocks) sb.Append(b.Name).Append('=').Append(b.Hex).Append('\n');
            string text = sb.ToString();
            string tmp = memPath + ".tmp";
            File.WriteAllText(tmp, text);
            if (Native.rename(tmp, memPath) != 0) throw new IOException("cannot rename " + tmp + " to " + memPath);
            lastSavedText = text;
        }

        // ---------------------------------------------------------------- pty, links, signals

        static int OpenPty(out int slave)
        {
            int m = Native.posix_openpt(Native.O_RDWR | Native.O_NOCTTY);
            if (m < 0) throw new IOException("posix_openpt failed, errno " + Marshal.GetLastWin32Error());
            if (Native.grantpt(m) != 0 || Native.unlockpt(m) != 0) throw new IOException("grantpt/unlockpt failed, errno " + Marshal.GetLastWin32Error());
            ptyPath = Marshal.PtrToStringAnsi(Native.ptsname(m));
            // The slave stays open for the stand-in's lifetime: otherwise the master reads EIO
            // each time the program closes the port.
            slave = Native.open(ptyPath, Native.O_RDWR | Native.O_NOCTTY);
            if (slave < 0) throw new IOException("cannot open " + ptyPath + ", errno " + Marshal.GetLastWin32Error());
            var tio = new byte[256];  // struct termios is 60 bytes on Linux
            if (Native.tcgetattr(slave, tio) == 0)
            {
                Native.cfmakeraw(tio);
                Native.tcsetattr(slave, Native.TCSANOW, tio);
            }
            Native.chmod(ptyPath, Convert.ToUInt32("666", 8));
            int fl = Native.fcntl(m, Native.F_GETFL, 0);
            Native.fcntl(m, Native.F_SETFL, fl | Native.O_NONBLOCK);
            return m;
        }

        /// <summary>Creates link -> target, replacing an existing symlink (a stale one from an
        /// earlier run), but never a real file or device.</summary>
        static void PlaceLink(string link, string target)
        {
            string old = Native.ReadLink(link);
            if (old != null)
            {
                Log("replacing existing link " + link + " -> " + old);
                Native.unlink(link);
            }
            else if (Native.access(link, 0) == 0)
                throw new IOException(link + " exists and is not a symlink; not replacing it");
            if (Native.symlink(target, link) != 0)
                throw new IOException("cannot link " + link + " -> " + target + ", errno " + Marshal.GetLastWin32Error());
        }

        static void RemoveLink(string link, string target)
        {
            if (link != null && Native.ReadLink(link) == target) Native.unlink(link);
        }

        static void CleanUp()
        {
            if (Interlocked.Exchange(ref cleanedUp, 1) != 0) return;
            if (ptyPath == null) return;
            RemoveLink(byIdLink, port);
            RemoveLink(port, ptyPath);
        }

        /// <summary>SIGTERM, SIGINT and SIGHUP through Mono.Posix's UnixSignal when Mono has it
        /// (loaded by name, so the build needs no reference); else Ctrl-C only.</summary>
        static void SetUpSignals()
        {
            try
            {
                var asm = Assembly.Load("Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
                Type tSignal = asm.GetType("Mono.Unix.UnixSignal", true);
                Type tSignum = asm.GetType("Mono.Unix.Native.Signum", true);
                foreach (string name in new[] { "SIGTERM", "SIGINT", "SIGHUP" })
                    unixSignals.Add(Activator.CreateInstance(tSignal, Enum.Parse(tSignum, name)));
                signalIsSet = tSignal.GetProperty("IsSet");
            }
            catch (Exception e)
            {
                unixSignals.Clear();
                Log("Mono.Posix signals unavailable (" + e.GetType().Name + "); SIGTERM leaves the link, the next start replaces it");
                Console.CancelKeyPress += (s, ev) => { ev.Cancel = true; stopRequested = true; };
            }
        }

        static bool SignalSeen()
        {
            foreach (object s in unixSignals)
                if ((bool)signalIsSet.GetValue(s, null)) return true;
            return false;
        }

        // ---------------------------------------------------------------- serving

        static void Serve(int master)
        {
            var inbuf = new List<byte>();
            var outbuf = new List<byte>();
            var rbuf = new byte[65536];
            var fds = new Native.PollFd[1];
            DateTime lastRx = DateTime.UtcNow;
            while (!stopRequested && !SignalSeen())
            {
                fds[0].fd = master;
                fds[0].events = (short)(Native.POLLIN | (outbuf.Count > 0 ? Native.POLLOUT : 0));
                fds[0].revents = 0;
                int n = Native.poll(fds, (UIntPtr)1, 100);
                if (n < 0)
                {
                    if (Marshal.GetLastWin32Error() == Native.EINTR) continue;
                    throw new IOException("poll failed, errno " + Marshal.GetLastWin32Error());
                }
                if (n > 0 && (fds[0].revents & (Native.POLLIN | Native.POLLHUP | Native.POLLERR)) != 0)
                {
                    long r = (long)Native.read(master, rbuf, (UIntPtr)rbuf.Length);
                    if (r > 0)
                    {
                        for (int i = 0; i < r; i++) inbuf.Add(rbuf[i]);
                        lastRx = DateTime.UtcNow;
                    }
                    else if (r < 0 && Marshal.GetLastWin32Error() != Native.EAGAIN)
                        Thread.Sleep(50);  // EIO while no slave side is open: wait
                }
                ParseFrames(inbuf, outbuf);
                Flush(master, outbuf);
                if (inbuf.Count > 0 && (DateTime.UtcNow - lastRx).TotalMilliseconds > 2000)
                {
                    Log("dropping " + inbuf.Count + " byte(s) of an incomplete frame");
                    inbuf.Clear();
                }
            }
        }

        static void Flush(int master, List<byte> outbuf)
        {
            // --split-ms: the first 4 bytes go out alone and the rest after a pause, as a serial
            // line may deliver a reply in pieces.
            if (splitMs > 0 && outbuf.Count > 4)
            {
                long h = (long)Native.write(master, outbuf.GetRange(0, 4).ToArray(), (UIntPtr)4);
                if (h <= 0) return;
                outbuf.RemoveRange(0, (int)h);
                Thread.Sleep(splitMs);
            }
            while (outbuf.Count > 0)
            {
                byte[] chunk = outbuf.ToArray();
                long w = (long)Native.write(master, chunk, (UIntPtr)chunk.Length);
                if (w <= 0) return;  // EAGAIN: poll for POLLOUT
                outbuf.RemoveRange(0, (int)w);
            }
        }

        static int HexValue(List<byte> buf, int at, int len)
        {
            int v = 0;
            for (int i = at; i < at + len; i++)
            {
                int c = buf[i], d;
                if (c >= '0' && c <= '9') d = c - '0';
                else if (c >= 'A' && c <= 'F') d = c - 'A' + 10;
                else if (c >= 'a' && c <= 'f') d = c - 'a' + 10;
                else return -1;
                v = v * 16 + d;
            }
            return v;
        }

        /// <summary>Takes every complete frame from inbuf and queues its reply.</summary>
        static void ParseFrames(List<byte> inbuf, List<byte> outbuf)
        {
            while (true)
            {
                int stx = inbuf.IndexOf(STX);
                if (stx < 0)
                {
                    if (inbuf.Count > 0) Log("ignoring " + inbuf.Count + " byte(s) outside a frame");
                    inbuf.Clear();
                    return;
                }
                if (stx > 0)
                {
                    Log("ignoring " + stx + " byte(s) before STX");
                    inbuf.RemoveRange(0, stx);
                }
                if (inbuf.Count < 10) return;
                int dataLen = 0;
                if (inbuf[1] == 'W')
                {
                    dataLen = HexValue(inbuf, 6, 4);
                    if (dataLen < 0)
                    {
                        Log("bad length field in a write frame: NAK");
                        outbuf.AddRange(Nak(inbuf[1], inbuf[5]));
                        inbuf.RemoveAt(0);
                        continue;
                    }
                }
                int total = 12 + dataLen;
                if (inbuf.Count < total) return;
                byte[] frame = inbuf.GetRange(0, total).ToArray();
                inbuf.RemoveRange(0, total);
                outbuf.AddRange(Handle(frame));
            }
        }

        static byte Bcc(byte[] f, int end)  // XOR of f[1..end]
        {
            byte x = 0;
            for (int i = 1; i <= end; i++) x ^= f[i];
            return x;
        }

        static byte[] Reply(byte cmd, string body, byte flag, string data)
        {
            var f = new byte[12 + data.Length];
            f[0] = STX;
            f[1] = cmd;
            Encoding.ASCII.GetBytes(body, 0, 3, f, 2);
            f[5] = flag;
            Encoding.ASCII.GetBytes(data.Length.ToString("X4"), 0, 4, f, 6);
            Encoding.ASCII.GetBytes(data, 0, data.Length, f, 10);
            f[f.Length - 2] = ETX;
            f[f.Length - 1] = Bcc(f, f.Length - 2);
            return f;
        }

        static byte[] Ack(byte cmd, byte flag) { return Reply(cmd, "ACK", flag, ""); }
        static byte[] Nak(byte cmd, byte flag) { return Reply(cmd, "NAK", flag, ""); }

        static byte[] Handle(byte[] f)
        {
            int len = f.Length;
            string cmd = Encoding.ASCII.GetString(f, 1, 4);
            byte flag = f[5];
            string show = cmd.Replace(' ', '_') + (char)flag;
            if (f[len - 2] != ETX || f[len - 1] != Bcc(f, len - 2))
            {
                Log("rx " + show + ": bad ETX or check byte: NAK");
                return Nak(f[1], flag);
            }
            if (memPath != null) LoadMemFile(false);

            if (cmd == "TEST" || cmd == "RESE")
            {
                Log("rx " + show + ": ACK" + (flag != stationFlag ? " (flag " + (char)flag + " on a '" + stationFlag + "' station)" : ""));
                return Ack(f[1], flag);
            }
            if ((f[1] == 'R' || f[1] == 'W') && flag != stationFlag)
            {
                Log("rx " + show + ": this station answers flag '" + stationFlag + "' only: NAK");
                return Nak(f[1], flag);
            }
            Block b = (f[1] == 'R' || f[1] == 'W') ? Find(cmd.Substring(1)) : null;
            if (b == null || b.Id != cmd.Substring(1))
            {
                Log("rx " + show + ": unknown command or block: NAK");
                return Nak(f[1], flag);
            }
            if (f[1] == 'R')
            {
                if (len != 12 || Encoding.ASCII.GetString(f, 6, 4) != "0000")
                {
                    Log("rx " + show + ": read with a data field: NAK");
                    return Nak(f[1], flag);
                }
                Log("rx " + show + ": read, " + b.Hex.Length + " chars");
                return Reply((byte)'R', b.Id, flag, b.Hex);
            }
            string data = Encoding.ASCII.GetString(f, 10, len - 12);
            if (!IsHex(data) || data.Length % b.Unit != 0)
            {
                Log("rx " + show + ": data is not hex in whole " + (b.Unit == 4 ? "words" : "bytes") + ": NAK");
                return Nak(f[1], flag);
            }
            string note = data.Length == b.Items * b.Unit ? "" : " (the station's size is " + b.Items * b.Unit + " chars)";
            b.Hex = data;
            SaveMemFile();
            Log("rx " + show + ": write, " + data.Length + " chars stored" + note + ": ACK");
            return Ack(f[1], flag);
        }
    }
}
