// Stand-in for the UART-to-CAN converter module, a device that is not rebuilt here. It opens a
// pseudo-terminal, links its slave side under a name (COM1 in the current folder by default:
// under Mono a port name is a path) and answers the commands that src/Configuation.cs and
// src/Filterconfig.cs send, keeping what a set command stores for the matching get.
// Usage: mono module.exe [link name, default COM1] [firmware version, default 2.10]
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace UART2CAN_Utility.Stubs
{
    /// <summary>
    /// Serves a pseudo-terminal as a serial device: Start opens it through libc, sets the slave
    /// side raw, symlinks it under the given name and starts a background thread that polls the
    /// master, gathers bytes up to each CR and writes back Answer's reply plus CR; Stop works only
    /// after Start. Answer checks the two trailing hex digits of each "$" frame, the low byte of
    /// its character sum ("$P3" sums to 167, "A7"), stores a set body after its length check and
    /// returns a fixed ack, and assembles P5 and P6 lists across "@", "~" and "*" frames.
    /// </summary>
    public class Module
    {
        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int poll(PollFd[] fds, uint count, int timeout);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int actions, byte[] termios);

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        // Command key, then the ack of its set command. The bodies start at the values the
        // configuration window starts with (ComboBoxInit, CheckBoxInit, TextBoxInit).
        private static readonly Dictionary<string, string> Acks = new Dictionary<string, string>
        {
            { "P0", "!P0A1" }, { "P1", "!P1A2" }, { "P2", "!P2A3" }, { "P3", "!P3A4" },
            { "P4", "!P4A5" }, { "P8", "!P8A9" }, { "P9", "!P9AA" }, { "U", "!U76" },
        };
        private readonly Dictionary<string, string> Settings = new Dictionary<string, string>
        {
            { "P0", "0B30000" },
            { "P1", "040" + "00000000" + "00000000" + "00000001" + "01000" },
            { "P2", "014585" },
            { "P3", "01" },
            { "P4", "000001F4" + "00000BB8" },
            { "P8", "0F4240" },
            { "P9", "36B36B" },
            { "U", "000" },
        };
        private const string Error = "?";

        public readonly string Version;
        private List<string> IdList = new List<string>();
        private List<string> StdRanges = new List<string>();
        private List<string> ExtRanges = new List<string>();
        private List<byte> Bank = new List<byte>();
        private List<string> PendingIds, PendingRanges;
        private List<byte> PendingBank;
        private bool PendingExt;

        private int _master = -1, _slave = -1;
        private string _link;
        private volatile bool _running;
        private Thread _thread;

        public Module(string version)
        {
            Version = version;
        }

        public static void Main(string[] args)
        {
            Module module = new Module(args.Length > 1 ? args[1] : "2.10");
            module.Start(args.Length > 0 ? args[0] : "COM1");
            Console.WriteLine("Module stand-in, firmware {0}, on {1}", module.Version, module._link);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Opens the pseudo-terminal, links it as link and answers on a thread.</summary>
        public void Start(string link)
        {
            _master = posix_openpt(O_RDWR | O_NOCTTY);
            if (_master < 0 || grantpt(_master) != 0 || unlockpt(_master) != 0)
                throw new IOException("No pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slavePath = Marshal.PtrToStringAnsi(ptsname(_master));
            // The slave stays open here, else the master reads EIO each time the program closes
            // the port; raw mode keeps CR as it is.
            _slave = open(slavePath, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[128];
            tcgetattr(_slave, termios);
            cfmakeraw(termios);
            tcsetattr(_slave, 0, termios);
            _link = Path.GetFullPath(link);
            unlink(_link);
            if (symlink(slavePath, _link) != 0)
                throw new IOException("Cannot link " + slavePath + " as " + _link);
            _running = true;
            _thread = new Thread(Serve);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Stop()
        {
            _running = false;
            _thread.Join();
            unlink(_link);
            close(_slave);
            close(_master);
        }

        private void Serve()
        {
            StringBuilder command = new StringBuilder();
            byte[] buffer = new byte[4096];
            PollFd[] fds = new PollFd[] { new PollFd { fd = _master, events = POLLIN } };
            while (_running)
            {
                if (poll(fds, 1, 100) <= 0)
                    continue;
                int count = (int)read(_master, buffer, (IntPtr)buffer.Length);
                for (int i = 0; i < count; i++)
                {
                    if (buffer[i] != '\r')
                    {
                        command.Append((char)buffer[i]);
                        continue;
                    }
                    byte[] reply = Encoding.ASCII.GetBytes(Answer(command.ToString()) + "\r");
                    write(_master, reply, (IntPtr)reply.Length);
                    command.Length = 0;
                }
            }
        }

        //********************* Protocol **********************************

        public static string Checksum(string text)
        {
            int sum = 0;
            foreach (char c in text)
                sum += c;
            return (sum & 0xFF).ToString("X2");
        }

        private static string WithChecksum(string text)
        {
            return text + Checksum(text);
        }

        private int VersionNumber
        {
            get { return (Version[0] - '0') * 100 + int.Parse(Version.Substring(2, 2)); }
        }

        /// <summary>The reply to one command (without its CR); records are separated by CR.</summary>
        public string Answer(string command)
        {
            if (command == "#A")
                return WithChecksum("!A" + Version);
            if (command.StartsWith("#"))
                return Get(command.Substring(1));
            if (!command.StartsWith("$") || command.Length < 4)
                return Error;
            string text = command.Substring(0, command.Length - 2);
            if (Checksum(text) != command.Substring(command.Length - 2))
                return Error;
            try
            {
                if (text.StartsWith("$P5"))
                    return SetIdList(text.Substring(3));
                if (text.StartsWith("$P6"))
                    return SetFilter(text.Substring(3));
                foreach (string key in Acks.Keys)
                {
                    if (!text.StartsWith("$" + key))
                        continue;
                    string rest = text.Substring(1 + key.Length);
                    string body = rest.Substring(2);
                    if (Convert.ToInt32(rest.Substring(0, 2), 16) != body.Length + 2)
                        return Error;
                    Settings[key] = body;
                    return Acks[key];
                }
            }
            catch (Exception)
            {
                // A frame too short for its fields.
            }
            return Error;
        }

        private string Get(string key)
        {
            switch (key)
            {
                case "P5":
                    return Records(IdList, 20);
                case "P6":
                    return BankRecords();
                case "P60":
                    return Records(StdRanges, 10);
                case "P61":
                    return Records(ExtRanges, 10);
                case "P2":
                    // Firmware below 1.02 gives the bit rate in 5 hex digits.
                    int bitRate = Convert.ToInt32(Settings["P2"], 16);
                    return WithChecksum(VersionNumber < 102 ? "07" + bitRate.ToString("X5") : "08" + bitRate.ToString("X6"));
            }
            if (!Settings.ContainsKey(key))
                return Error;
            return WithChecksum((Settings[key].Length + 2).ToString("X2") + Settings[key]);
        }

        /// <summary>
        /// "@" + frame count + total + the first entries, "~" + index + a frame of entries, last
        /// "*" + index + the rest; a list that fits one frame is just its "@" record.
        /// </summary>
        private static string Records(List<string> entries, int perFrame)
        {
            int frames = Math.Max(1, (entries.Count + perFrame - 1) / perFrame);
            List<string> records = new List<string>();
            for (int frame = 0; frame < frames; frame++)
            {
                string head = frame == 0 ? "@" + frames.ToString("X2") + entries.Count.ToString("X2")
                    : (frame == frames - 1 ? "*" : "~") + frame.ToString("X2");
                int count = Math.Min(perFrame, entries.Count - frame * perFrame);
                records.Add(WithChecksum(head + string.Concat(entries.GetRange(frame * perFrame, count))));
            }
            return string.Join("\r", records);
        }

        private string BankRecords()
        {
            // Sections of 20 bytes; "@" is section 1, so "~" and "*" carry section numbers from 2.
            List<string> sections = new List<string>();
            for (int i = 0; i < Bank.Count; i += 20)
                sections.Add(BitConverter.ToString(Bank.ToArray(), i, Math.Min(20, Bank.Count - i)).Replace("-", ""));
            if (sections.Count == 0)
                sections.Add("");
            List<string> records = new List<string>();
            for (int i = 0; i < sections.Count; i++)
            {
                string head = i == 0 ? "@" + sections.Count.ToString("X2") : (i == sections.Count - 1 ? "*" : "~") + (i + 1).ToString("X2");
                records.Add(WithChecksum(head + sections[i]));
            }
            return string.Join("\r", records);
        }

        private static List<string> Split(string text, int size)
        {
            if (text.Length % size != 0)
                throw new FormatException("Entries of " + size + " characters expected");
            List<string> parts = new List<string>();
            for (int i = 0; i < text.Length; i += size)
                parts.Add(text.Substring(i, size));
            return parts;
        }

        private static List<byte> Bytes(string hex)
        {
            List<byte> bytes = new List<byte>();
            foreach (string pair in Split(hex, 2))
                bytes.Add(Convert.ToByte(pair, 16));
            return bytes;
        }

        private static string FrameAck(string key, string index)
        {
            return WithChecksum("!" + key + index);
        }

        /// <summary>The specific CAN ID list: ids of 8 hex digits, up to 20 a frame.</summary>
        private string SetIdList(string frame)
        {
            switch (frame[0])
            {
                case '@':
                    List<string> ids = Split(frame.Substring(5), 8);
                    if (frame.Substring(1, 2) == "01")
                    {
                        IdList = ids;
                        return "!P5A6";
                    }
                    PendingIds = ids;
                    return FrameAck("P5", "00");
                case '~':
                    PendingIds.AddRange(Split(frame.Substring(3), 8));
                    return FrameAck("P5", frame.Substring(1, 2));
                case '*':
                    PendingIds.AddRange(Split(frame.Substring(3), 8));
                    IdList = PendingIds;
                    return "!P5A6";
            }
            return Error;
        }

        /// <summary>The filter bank (20 bytes a section) or the acceptance lists.</summary>
        private string SetFilter(string frame)
        {
            // A bank "@" frame is always 46 characters before its checksum: "$P6@", the section
            // count and 20 bytes.
            if (frame[0] == '@' && frame.Length == 43)
            {
                List<byte> bytes = Bytes(frame.Substring(3));
                if (frame.Substring(1, 2) == "01")
                {
                    Bank = bytes;
                    return "!P6A7";
                }
                PendingBank = bytes;
                return FrameAck("P6", "00");
            }
            if (PendingBank != null && frame[0] != '@')
            {
                PendingBank.AddRange(Bytes(frame.Substring(3)));
                if (frame[0] == '~')
                    return FrameAck("P6", frame.Substring(1, 2));
                Bank = PendingBank;
                PendingBank = null;
                return "!P6A7";
            }
            PendingBank = null;
            // Lists: standard entries are set as 0sss0eee and kept as ssseee; extended entries are
            // 16 digits; "e" after the marker marks the extended list.
            bool ext = frame.Length > 1 && frame[1] == 'e';
            string rest = frame.Substring(ext ? 2 : 1);
            string entries;
            if (frame[0] == '@')
            {
                PendingExt = ext;
                PendingRanges = new List<string>();
                if (rest.Substring(2) != "0")
                    entries = rest.Substring(6);
                else
                    entries = "";
            }
            else
            {
                entries = rest.Substring(2);
            }
            foreach (string entry in Split(entries, ext ? 16 : 8))
                PendingRanges.Add(ext ? entry : entry.Substring(1, 3) + entry.Substring(5, 3));
            if (frame[0] == '~' || (frame[0] == '@' && rest.Substring(0, 2) != "01"))
                return FrameAck("P6", frame[0] == '@' ? "00" : rest.Substring(0, 2));
            if (PendingExt)
                ExtRanges = PendingRanges;
            else
                StdRanges = PendingRanges;
            return "!P6A7";
        }
    }
}
