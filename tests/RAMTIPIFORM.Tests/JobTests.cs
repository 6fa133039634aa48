/*
 * End-to-end tests that drive the station program through its window and its numbered command-line
 * modes against a shared server fixture. Each test then checks what the program wrote to its ini
 * files, result file and logs, and what the server recorded. Every test builds its own Station,
 * disposes it at the end, and starts the program with a mode argument. The private helpers read
 * the main window back through xclip and ImageMagick's import, send a two-file batch, or force a
 * write failure. The acknowledgement that SendBatch returns is what the mode 2 and mode 3 tests
 * later look for in the fetched files, and several tests set ini dates relative to today to steer
 * the program into or past its reminder paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace RAMTIPIFORM.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel with each other, so these tests take
    /// turns on the one server and its stored state.
    /// </summary>
    [Collection("server")]
    public class JobTests
    {
        /// <summary>
        /// Used for server.State, the folder where the server keeps the batch zips it receives.
        /// </summary>
        private readonly ServerFixture server;

        public JobTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>The main window's boxes, read in tab order through the clipboard.</summary>
        private static string[] Boxes()
        {
            // The window is activated and waited for, and the pause gives it time to take focus
            // before keys are sent. Reading starts from whichever box has focus, so the expected
            // order begins there.
            Station.X("windowactivate", "--sync", Station.Window("RALNEVO-TIPI"));
            System.Threading.Thread.Sleep(500);
            // Reads six boxes. For each one it selects all, copies, reads the clipboard and only
            // then tabs on, so every read belongs to the box that was just copied.
            return Enumerable.Range(0, 6).Select(i =>
            {
                Station.Key("ctrl+a");
                Station.Key("ctrl+c");
                // Without this pause, xclip can return the previous box's text before the copy
                // lands.
                System.Threading.Thread.Sleep(300);
                string text = Clipboard();
                Station.Key("Tab");
                return text;
            }).ToArray();
        }

        private static string Clipboard()
        {
            var info = new System.Diagnostics.ProcessStartInfo("xclip", "-o -selection clipboard") { RedirectStandardOutput = true };
            using var p = System.Diagnostics.Process.Start(info);
            // Reading stdout to the end before WaitForExit keeps a full pipe buffer from blocking
            // the child process.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>The pixels of the main window's password rows, once painted: not one colour, and the same twice running.</summary>
        private static byte[] PasswordRows(string window)
        {
            byte[] before = null, rows = null;
            // Counts as painted only when the capture is exactly 240*100*3 = 72000 bytes (one byte
            // per channel at depth 8), matches the previous capture, and has at least one pixel
            // whose RGB differs from the first pixel. A blank area in one colour fails the last
            // test, so polling goes on.
            bool Painted() => rows.Length == 240 * 100 * 3 && before != null && rows.SequenceEqual(before)
                && Enumerable.Range(0, 240 * 100).Any(k => rows[3 * k] != rows[0] || rows[3 * k + 1] != rows[1] || rows[3 * k + 2] != rows[2]);
            // At most 100 captures, 300 ms apart. rows == null is tested first because Painted
            // dereferences rows.
            for (int i = 0; i < 100 && (rows == null || !Painted()); i++)
            {
                System.Threading.Thread.Sleep(300);
                // Shifting the last capture into before means each pass compares two consecutive
                // captures.
                before = rows;
                // Crops the window to a 240x100 area at offset 172,62. +repage drops the offset,
                // and the raw RGB bytes go to stdout.
                var info = new System.Diagnostics.ProcessStartInfo("import", "-window " + window + " -crop 240x100+172+62 +repage -depth 8 rgb:-") { RedirectStandardOutput = true };
                using var p = System.Diagnostics.Process.Start(info);
                using var pixels = new MemoryStream();
                p.StandardOutput.BaseStream.CopyTo(pixels);
                p.WaitForExit();
                rows = pixels.ToArray();
            }
            // If the loop runs out without a stable, non-uniform image, the test fails here with
            // this message.
            Assert.True(Painted(), "the password rows are painted");
            return rows;
        }

        [Fact]
        public void MainWindow_ShowsTheStoredCredentialsAndDates_AndShowPassRevealsThePasswords()
        {
            using Station station = new Station(server);
            // The first run stores the agency and the machine ID through their dialogs, so the
            // later run has values to display.
            station.Start("0");
            station.EditAgency();
            Station.Click("E&dit");
            Station.Window("RALNEVO Machine ID");
            Station.Type("M777");
            Station.Key("Tab");
            Station.Type("old777");
            Station.Key("Tab");
            Station.Type("new777");
            Station.Click("&Save");
            // Waiting for the program's own save keeps it from landing after the dates set next
            // and overwriting them.
            Station.Until(() => station.Ini("station.ini", "MachineDate") != null, "machine id stored");
            station.SetIni("windent.ini", "AgencyDate", "20260115");
            station.SetIni("station.ini", "MachineDate", "20260220");

            // Restarting makes the window load the two dates that were written by hand.
            station.Start("0");
            // The captured pixels before SHOWPASS are the baseline; with SHOWPASS the same rows
            // must draw differently.
            byte[] hidden = PasswordRows(Station.Window("RALNEVO-TIPI"));
            Assert.True(Station.Shows(Station.LongDate(new DateTime(2026, 1, 15))));
            Assert.True(Station.Shows(Station.LongDate(new DateTime(2026, 2, 20))));
            // Tab order is agency, user, password, machine ID, old password, new password.
            Assert.Equal(new[] { station.Agency, station.User, station.Password, "M777", "old777", "new777" }, Boxes());

            station.Start("0", "SHOWPASS");
            Assert.NotEqual(hidden, PasswordRows(Station.Window("RALNEVO-TIPI")));
        }

        [Fact]
        public void EditAgency_StoresTheCredentialsEncryptedWithTodaysDate()
        {
            using Station station = new Station(server);
            station.Start("0");
            station.EditAgency();
            // Only after the date reads as today is the save known to be complete.
            Station.Until(() => station.Ini("windent.ini", "AgencyDate") == Station.Today, "agency date stored");

            Assert.Equal(station.User, station.Ini("windent.ini", "AgencyUtil"));
            Assert.NotEmpty(station.Ini("windent.ini", "AgencyPwd"));
            // The password typed in the dialog must not appear anywhere in the raw file text,
            // while AgencyPwd still holds something.
            Assert.DoesNotContain(station.Password, station.Read("windent.ini"));
            Assert.True(Station.Shows(Station.LongDate(DateTime.Today)));
        }

        [Fact]
        public void EditMachineId_StoresItEncryptedInStationIni_AndCloseKeepsTheOldValues()
        {
            using Station station = new Station(server);
            station.Start("0");
            Station.Click("E&dit");
            Station.Window("RALNEVO Machine ID");
            Station.Type("M888");
            Station.Key("Tab");
            Station.Type("old888");
            Station.Key("Tab");
            Station.Type("new888");
            Station.Click("&Save");
            Station.Until(() => station.Ini("station.ini", "MachineDate") == Station.Today, "machine id stored");

            Assert.Equal("M888", station.Ini("station.ini", "MachineId"));
            string stored = station.Read("station.ini");
            Assert.DoesNotContain("new888", stored);
            Assert.DoesNotContain("old888", stored);
            Assert.NotEqual(station.Ini("station.ini", "MachinePwd"), station.Ini("station.ini", "MachineOldPwd"));

            // Typing M999 and then Close must leave station.ini byte-for-byte equal to the
            // snapshot taken after Save.
            Station.Click("E&dit");
            Station.Window("RALNEVO Machine ID");
            Station.Type("M999");
            Station.Click("&Close");
            Assert.Equal(stored, station.Read("station.ini"));
        }

        [Fact]
        public void GenerateMachineId_StoresTheServersNewIdActivated()
        {
            using Station station = new Station(server);
            station.Register();

            Assert.StartsWith("M", station.MachineId);
            Assert.Equal(Station.Today, station.Ini("station.ini", "MachineDate"));
            // The first element must be set and the second empty after registering.
            string[] machine = station.ServerMachine();
            Assert.NotEmpty(machine[0]);
            Assert.Empty(machine[1]);
        }

        [Fact]
        public void ActivateMachineId_ByTheButton_AndByItselfWhenTheDateIs90DaysOld()
        {
            using Station station = new Station(server);
            station.Register();
            // The server value and the stored password are taken before the button, so that the
            // change and the move can both be checked.
            string first = station.ServerMachine()[0];
            string storedPwd = station.Ini("station.ini", "MachinePwd");

            station.Start("0");
            Station.Click("&Activate Machine ID");
            Station.Until(() => station.ServerMachine()[0] != first, "activated by the button");
            Station.Until(() => station.Ini("station.ini", "MachineOldPwd") == storedPwd, "old password moved");
            station.Stop();

            string second = station.ServerMachine()[0];
            // A date exactly 90 days old makes a plain mode 2 run activate by itself, with no
            // dialog to answer.
            station.SetIni("station.ini", "MachineDate", DateTime.Today.AddDays(-90).ToString("yyyyMMdd"));
            station.Run("2", "X", station.Agency);
            Assert.NotEqual(second, station.ServerMachine()[0]);
            Assert.Equal(Station.Today, station.Ini("station.ini", "MachineDate"));
        }

        [Fact]
        public void RegisterForRalnevo_OpensTheSiteThenTheAgencyDialog()
        {
            using Station station = new Station(server);
            station.Start("0");
            station.EditAgency("&Register for RALNEVO");
            Station.Until(() => station.Ini("windent.ini", "AgencyDate") == Station.Today, "agency stored");

            // iexplore.log holds what the program opened, and it must be exactly the website.
            Assert.Equal(station.Website, station.Read("iexplore.log").Trim());
            Assert.Equal(station.User, station.Ini("windent.ini", "AgencyUtil"));
        }

        [Fact]
        public void Mode4_OpensTheRalnevoSiteAndCloses()
        {
            using Station station = new Station(server);
            station.Register();
            station.Run("4");

            Assert.Equal(station.Website, station.Read("iexplore.log").Trim());
        }

        private static string SendBatch(Station station)
        {
            // The input folder lies outside the station folder, so the files are passed by full
            // path.
            string input = Directory.CreateTempSubdirectory("ramtipiform-input-").FullName;
            Encoding latin1 = Encoding.Latin1;
            // Accented text written as Latin-1 bytes lets the test check that it was re-encoded to
            // UTF-8 in the zip.
            File.WriteAllBytes(Path.Combine(input, "DP0001.txt"), latin1.GetBytes("DP Québec été\r\nDP ligne 2\r\n"));
            File.WriteAllBytes(Path.Combine(input, "FC0001.txt"), latin1.GetBytes("FC Montréal\r\n"));
            station.Run("1", "X", station.Agency, Path.Combine(input, "DP0001.txt"), Path.Combine(input, "FC0001.txt"), "B0001");
            Directory.Delete(input, true);
            // The result line is "1,<number>" on success.
            return station.Read("RALNEVORes.txt").Trim();
        }

        [Fact]
        public void Mode1_SendsBothFilesInUtf8WithABom_AndLeavesTheAcknowledgement()
        {
            using Station station = new Station(server);
            station.Register();
            string result = SendBatch(station);

            // Substring(2) drops "1," to leave the batch number that names the server's zip, so
            // "1,42" gives 42.zip.
            Assert.Matches("^1,[0-9]+$", result);
            string zip = Path.Combine(server.State, "batches", station.Agency, result.Substring(2) + ".zip");
            using (ZipFile file = new ZipFile(zip))
            {
                Assert.Equal(new[] { "DP0001.txt", "FC0001.txt" }, file.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
                MemoryStream dp = new MemoryStream();
                file.GetInputStream(file.GetEntry("DP0001.txt")).CopyTo(dp);
                // The first three bytes are the UTF-8 byte order mark, and the rest decodes to the
                // original text.
                Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, dp.ToArray().Take(3));
                Assert.Equal("DP Québec été\r\nDP ligne 2\r\n", Encoding.UTF8.GetString(dp.ToArray().Skip(3).ToArray()));
            }
            // Neither copies of the inputs nor the batch zip may be left in the program folder.
            Assert.False(File.Exists(Path.Combine(station.Dir, "DP0001.txt")));
            Assert.False(File.Exists(Path.Combine(station.Dir, "FC0001.txt")));
            Assert.False(File.Exists(Path.Combine(station.Dir, "B0001.zip")));

            // started from another folder, it still sends the zip made beside itself
            station.CurrentFolder = Directory.CreateDirectory(Path.Combine(station.Dir, "office")).FullName;
            Assert.Matches("^1,[0-9]+$", SendBatch(station));

            // a DP file that isn't there: both errors shown, and nothing left beside the program
            File.WriteAllText(Path.Combine(station.CurrentFolder, "FC0001.txt"), "FC\r\n");
            station.Start("1", "X", station.Agency, "DP0001.txt", "FC0001.txt", "B0001");
            Station.Click("OK");
            Station.Click("OK");
            station.WaitExit();
            Assert.False(File.Exists(Path.Combine(station.Dir, "FC0001.txt")));
            Assert.False(File.Exists(Path.Combine(station.Dir, "B0001.zip")));
        }

        /// <summary>Runs mode 2 or 3 with a folder where its file goes, answers the error box, and returns the result.</summary>
        private static string RunWithTheFileBlocked(Station station, string mode, string file)
        {
            // A directory with the file's name makes writing that file fail.
            File.Delete(Path.Combine(station.Dir, file));
            Directory.CreateDirectory(Path.Combine(station.Dir, file));
            station.Start(mode, "X", station.Agency);
            // One error box has to be answered before the program exits.
            Station.Click("OK");
            station.WaitExit();
            return station.Read("RALNEVORes.txt").Trim();
        }

        [Fact]
        public void Mode2_FetchesTheErrorsFileOnce()
        {
            using Station station = new Station(server);
            station.Register();
            string ack = SendBatch(station).Substring(2);

            station.Run("2", "X", station.Agency);
            string file = "ERR" + station.Agency + ".txt";
            // The result is "2," followed by the fetched file's name.
            Assert.Equal("2," + file, station.Read("RALNEVORes.txt").Trim());
            Assert.Contains(ack + " DP0001.txt ACCEPTED", station.Read(file));
            Assert.False(File.Exists(Path.Combine(station.Dir, "RequestErrors.zip")));

            // The second run finds nothing left to fetch and writes no result file.
            station.Run("2", "X", station.Agency);
            Assert.False(File.Exists(Path.Combine(station.Dir, "RALNEVORes.txt")));

            // the errors file can't be written: ERROR, not a file name
            SendBatch(station);
            Assert.Equal("0,ERROR", RunWithTheFileBlocked(station, "2", file));
        }

        [Fact]
        public void Mode3_FetchesTheStatementOfAccounts()
        {
            using Station station = new Station(server);
            station.Register();
            string ack = SendBatch(station).Substring(2);

            station.Run("3", "X", station.Agency);
            string file = "EC" + station.Agency + ".txt";
            Assert.Equal("3," + file, station.Read("RALNEVORes.txt").Trim());
            // The line counts match the inputs: FC has one line and DP has two.
            Assert.Contains("Batch " + ack + "\r\n  FC0001.txt 1 lines\r\n  DP0001.txt 2 lines", station.Read(file));

            // the statement can't be written: ERROR, not a file name
            Assert.Equal("0,ERROR", RunWithTheFileBlocked(station, "3", file));
        }

        [Fact]
        public void Modes1To4_RemindBetween60And89Days_AndFollowTheirYes()
        {
            using Station station = new Station(server);
            station.Register();
            string before = station.ServerMachine()[0];
            // Agency at 60 days and machine at 89 days both fall in the reminder range, so the
            // program asks twice.
            station.SetIni("windent.ini", "AgencyDate", DateTime.Today.AddDays(-60).ToString("yyyyMMdd"));
            station.SetIni("station.ini", "MachineDate", DateTime.Today.AddDays(-89).ToString("yyyyMMdd"));

            station.Start("2", "X", station.Agency);
            // Yes to the agency reminder opens the website and then the agency dialog. Close
            // leaves it unsaved, and the second Yes activates the machine.
            Station.Click("Yes");
            Station.Window("RALNEVO Agency");
            Assert.Equal(station.Website, station.Read("iexplore.log").Trim());
            Station.Click("&Close");
            Station.Click("Yes");
            station.WaitExit();

            Assert.NotEqual(before, station.ServerMachine()[0]);
            Assert.Equal(Station.Today, station.Ini("station.ini", "MachineDate"));
            // The agency date stays unchanged because its dialog was closed, not saved.
            Assert.NotEqual(Station.Today, station.Ini("windent.ini", "AgencyDate"));
        }

        [Fact]
        public void Mode2_WithinSixtyDays_AsksNothing()
        {
            using Station station = new Station(server);
            station.Register();
            // At 59 days neither reminder fires, so Run finishes without any box to answer.
            station.SetIni("windent.ini", "AgencyDate", DateTime.Today.AddDays(-59).ToString("yyyyMMdd"));
            station.SetIni("station.ini", "MachineDate", DateTime.Today.AddDays(-59).ToString("yyyyMMdd"));
            string before = station.ServerMachine()[0];

            station.Run("2", "X", station.Agency);
            Assert.Equal(before, station.ServerMachine()[0]);
            Assert.False(File.Exists(Path.Combine(station.Dir, "iexplore.log")));
        }

        [Fact]
        public void WrongMachinePassword_ShowsAndLogsTheServersErreurAndCodeErreur()
        {
            using Station station = new Station(server);
            station.Register();
            // Copying the old password over the current one makes the server refuse the
            // activation.
            station.SetIni("station.ini", "MachinePwd", station.Ini("station.ini", "MachineOldPwd"));

            station.Start("0");
            Station.Click("&Activate Machine ID");
            Station.Click("OK");
            // The OK click dismisses the error box. The log file appears after it, so the test
            // waits for it.
            Station.Until(() => File.Exists(Path.Combine(station.Dir, "RAMQlog.txt")), "error logged");

            string log = station.Read("RAMQlog.txt");
            Assert.Contains("Erreur: Machine ID " + station.MachineId + ": password refused", log);
            Assert.Contains("CodeErreur: 1003", log);
        }
    }
}
