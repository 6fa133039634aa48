using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RAMTIPIFORM.Tests
{
    /// <summary>
    /// The stand-in server, started once for all the tests on a free localhost port.
    /// Each test registers an agency of its own, so their states stay apart.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The build configuration is read from the test output path: ".../bin/Debug/net8.0/" loses
        /// its slash, then its last folder, leaving "Debug". The server and the program are then
        /// looked up under the same configuration.
        /// </summary>
        public static readonly string Configuration = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd('/')));
        public readonly int Port;
        public readonly string State = Directory.CreateTempSubdirectory("ralnevo-state-").FullName;
        private readonly Process server;
        private static int agencies = 0;

        public ServerFixture()
        {
            // The server reads this file on every agency check with ReadAllLines, so it has to
            // exist, even empty, before the first call.
            File.WriteAllText(Path.Combine(State, "agencies.txt"), "");
            // Port 0 asks the system for any free port. The listener is stopped again so that the
            // server can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The server's working folder is the state folder. Its arguments map to its args[0],
            // the port, and args[1], the state folder.
            server = Mono(Path.Combine(Root, "stubs/RalnevoServer/bin", Configuration, "net48/RalnevoServer.exe"), State, Port.ToString(), State);
            // This blocks until the server prints its ready line, which it writes only after all
            // its endpoints are open.
            string line = server.StandardOutput.ReadLine();
            Assert.StartsWith("RalnevoServer ready", line);
        }

        /// <summary>A new agency that the server knows: its user id and password.</summary>
        public (string user, string password) NewAgency()
        {
            // With process id 12345 and the first agency of the run, the user is "ABC34501" and
            // the password "pwABC34501". The static counter keeps later agencies of this run
            // distinct.
            string user = "ABC" + (Environment.ProcessId % 1000).ToString("D3") + Interlocked.Increment(ref agencies).ToString("D2");
            // One "user password" line, split on spaces by the server. The server's agency number
            // is this user less its first three characters.
            File.AppendAllText(Path.Combine(State, "agencies.txt"), user + " pw" + user + "\n");
            return (user, "pw" + user);
        }

        public static Process Mono(string exe, string dir, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono") { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(exe);
            foreach (string arg in args) info.ArgumentList.Add(arg);
            // MONO_IOMAP=all makes Mono tolerate case and backslash differences in paths. LANG=C
            // fixes the locale. Putting stubs first on PATH makes any command the process runs by
            // name resolve there before the system copy.
            info.Environment["MONO_IOMAP"] = "all";
            info.Environment["LANG"] = "C";
            info.Environment["PATH"] = Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH");
            return Process.Start(info);
        }

        private static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            // Walks up from the test output folder to the folder holding src/RAMTIPIFORM.csproj.
            // If none exists, GetDirectoryName reaches null and Path.Combine throws instead of
            // returning a wrong root.
            while (!File.Exists(Path.Combine(dir, "src/RAMTIPIFORM.csproj")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// Every test class marked with this collection name shares the one ServerFixture instance.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    /// <summary>
    /// One installation of the program in a folder of its own, with station.ini (UseINI=1)
    /// and windent.ini beside it, pointed at the stand-in server; driven with xdotool.
    /// </summary>
    public sealed class Station : IDisposable
    {
        public readonly string Dir = Directory.CreateTempSubdirectory("ramtipiform-").FullName;
        public readonly ServerFixture Server;
        public readonly string User, Password, Agency, Website;
        public string MachineId;
        /// <summary>The folder the program is started from: its own unless set.</summary>
        public string CurrentFolder;
        private Process program;

        public Station(ServerFixture server)
        {
            Server = server;
            (User, Password) = server.NewAgency();
            // This matches how the server derives the agency number from the user id: "ABC34501"
            // gives "34501".
            Agency = User.Substring(3);
            Website = "http://localhost:" + server.Port + "/site/" + Agency;
            // Each station runs its own copy of the whole build output, so its INI files and data
            // stay apart from other stations'.
            foreach (string file in Directory.GetFiles(Path.Combine(ServerFixture.Root, "src/bin", ServerFixture.Configuration, "net48")))
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(Dir, "station.ini"), "[STATIONINFO]\nDBDirectory=" + Dir + "\n\n[RAMQINFO]\nUseINI=1\n");
            File.WriteAllText(Path.Combine(Dir, "windent.ini"), "[System]\nRALNEVOServer=http://localhost:" + server.Port + "\nRALNEVOWebsite=" + Website + "\n");
        }

        public static string Today => DateTime.Now.ToString("yyyyMMdd");

        public void Start(params string[] args)
        {
            Stop();
            program = ServerFixture.Mono(Path.Combine(Dir, "RAMTIPIFORM.exe"), CurrentFolder ?? Dir, args);
            // The wait also ends if the process has already exited. That lets modes that close by
            // themselves pass through here, and Run then checks the exit.
            Until(() => Shows("&Generate Machine ID") || program.HasExited, "the main window opens");
        }

        /// <summary>Runs a mode that closes by itself.</summary>
        public void Run(params string[] args)
        {
            Start(args);
            WaitExit();
        }

        /// <summary>Waits for the program to close by itself.</summary>
        public void WaitExit()
        {
            Assert.True(program.WaitForExit(60000), "the program did not close by itself");
        }

        public void Stop()
        {
            if (program != null && !program.HasExited)
            {
                program.Kill();
                program.WaitForExit();
            }
        }

        public string Ini(string file, string key)
        {
            // Matches the key at the start of any line, in any section, and returns the first
            // value with surrounding blanks trimmed. The \s* before $ also swallows a trailing \r,
            // so "MachineId = M00000003\r\n" yields "M00000003". It returns null when the key is
            // absent, which is what Register polls on.
            Match m = Regex.Match(File.ReadAllText(Path.Combine(Dir, file)), "^" + key + @"\s*=\s*(.*?)\s*$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value : null;
        }

        public void SetIni(string file, string key, string value)
        {
            string path = Path.Combine(Dir, file);
            // Rewrites every existing line for the key. If the key is absent, the file is left
            // unchanged rather than gaining a line.
            File.WriteAllText(path, Regex.Replace(File.ReadAllText(path), "^" + key + @"\s*=.*$", key + "=" + value, RegexOptions.Multiline));
        }

        public string Read(string file) => File.ReadAllText(Path.Combine(Dir, file));

        /// <summary>Waits for a visible window (a form, a control, a message box button) by its text.</summary>
        public static string Window(string name)
        {
            // 150 tries at 200 ms each gives about 30 seconds. When several windows match, the
            // last id is used.
            for (int i = 0; i < 150; i++)
            {
                string ids = X("search", "--onlyvisible", "--name", "^" + Regex.Escape(name) + "$").Trim();
                if (ids.Length > 0)
                    return ids.Split('\n').Last();
                Thread.Sleep(200);
            }
            throw new TimeoutException("no window " + name);
        }

        public static bool Shows(string name) => X("search", "--onlyvisible", "--name", "^" + Regex.Escape(name) + "$").Trim().Length > 0;

        public static void Click(string name)
        {
            // Clicks 8 pixels in from the window's corner, then pauses so the program can react
            // before the next step.
            X("mousemove", "--window", Window(name), "8", "8", "click", "1");
            Thread.Sleep(500);
        }

        /// <summary>Types into the focused box, replacing what it holds.</summary>
        public static void Type(string text)
        {
            // Select-all then BackSpace clears the box first, so the typed text replaces any
            // seeded value.
            X("key", "ctrl+a", "BackSpace");
            X("type", "--delay", "20", text);
        }

        public static void Key(string key) => X("key", key);

        /// <summary>Waits until the condition holds, up to 30 seconds.</summary>
        public static void Until(Func<bool> condition, string what)
        {
            // The condition is checked once more after the loop, so its last state decides the
            // assertion.
            for (int i = 0; i < 150 && !condition(); i++)
                Thread.Sleep(200);
            Assert.True(condition(), what);
        }

        public static string X(params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string arg in args) info.ArgumentList.Add(arg);
            using Process p = Process.Start(info);
            // Output is read to the end before waiting. A full pipe would otherwise block xdotool
            // and the wait would never return.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Agency credentials through the agency dialog of a running program.</summary>
        public void EditAgency(string button = "&Edit")
        {
            Click(button);
            Window("RALNEVO Agency");
            // This relies on the agency dialog focusing the user id box first and Tab moving to
            // the password box, which follows their tab indexes 0 and 1.
            Type(User);
            Key("Tab");
            Type(Password);
            Click("&Save");
        }

        /// <summary>The agency's credentials, then a machine id generated and activated by the server.</summary>
        public void Register()
        {
            Start("0");
            EditAgency();
            // The test waits for the agency password to reach windent.ini before clicking
            // Generate, so the credentials are stored before they are needed. It then waits for
            // MachineDate to show that generation finished.
            Until(() => Ini("windent.ini", "AgencyPwd") != null, "agency stored");
            Click("&Generate Machine ID");
            Until(() => Ini("station.ini", "MachineDate") != null, "machine id stored");
            Stop();
            // The machine id is read only after the program has stopped, from what it left in
            // station.ini.
            MachineId = Ini("station.ini", "MachineId");
        }

        /// <summary>The server's machine file: current password, then the one not yet confirmed.</summary>
        public string[] ServerMachine() => File.ReadAllLines(Path.Combine(Server.State, "machines", Agency, MachineId + ".txt"));

        /// <summary>
        /// Uses the invariant culture's long date pattern, so the text does not depend on the LANG
        /// the program runs with.
        /// </summary>
        public static string LongDate(DateTime date) => date.ToString("D", CultureInfo.InvariantCulture);

        public void Dispose()
        {
            // The program is stopped first so that it writes nothing into the folder while the
            // folder is being removed.
            Stop();
            Directory.Delete(Dir, true);
        }
    }
}
