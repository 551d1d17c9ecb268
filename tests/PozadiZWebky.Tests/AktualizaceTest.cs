/*
 * Runs the updater executable as a separate mono process in a throwaway folder tree, with the
 * local HTTP server as its proxy, and checks the result on disk. On the first run, a version file
 * in the config folder makes the updater replace the old program with the served bytes. It then
 * removes the backup and the version file and starts the new program from the program folder. The
 * second run follows after the served file is withdrawn. It must end with the program file put
 * back to the same bytes.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace PozadiZWebky.Tests
{
    public class AktualizaceTest
    {
        [Fact]
        public void AktualizaceStahnePozadiZWebkyASpustiHo()
        {
            // A fresh Guid-named root keeps this run apart from any other, and the finally block
            // deletes the whole tree.
            string slozka = Path.Combine(Path.GetTempPath(), "pzw-aktualizace-" + Guid.NewGuid().ToString("N"));
            string program = Path.Combine(slozka, "program");
            string data = Path.Combine(slozka, "home", ".config", "Pozadi z webky");
            Directory.CreateDirectory(program);
            Directory.CreateDirectory(data);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Aktualizace.exe"), Path.Combine(program, "Aktualizace.exe"));
            // Plain text instead of an executable, so a byte comparison later proves the file was
            // replaced.
            File.WriteAllText(Path.Combine(program, "PozadiZWebky.exe"), "stará verze");
            File.WriteAllText(Path.Combine(data, "verze.txt"), "1.0.1\nexe\n");

            // the new PozadiZWebky.exe that the updater downloads and starts: it writes the folder it runs from
            string nova = Path.Combine(slozka, "nova.exe");
            string spusteno = Path.Combine(slozka, "home", "spusteno.txt");
            // The downloaded program is compiled at run time so that the served bytes are a real
            // executable. It writes into HOME, which the updater's environment sets to
            // slozka/home, so its report lands inside this test's folder.
            CompilerResults preklad = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = nova },
                "class P { static void Main() { System.IO.File.WriteAllText(System.Environment.GetEnvironmentVariable(\"HOME\") + \"/spusteno.txt\", System.AppDomain.CurrentDomain.BaseDirectory); } }");
            Assert.False(preklad.Errors.HasErrors);
            byte[] obsah = File.ReadAllBytes(nova);

            Process aktualizace = null;
            try
            {
                using (Server server = new Server())
                {
                    server.Soubory["/PozadiZWebky.exe"] = obsah;
                    ProcessStartInfo start = new ProcessStartInfo("mono", "Aktualizace.exe") { WorkingDirectory = program, UseShellExecute = false };
                    start.EnvironmentVariables["HOME"] = Path.Combine(slozka, "home");
                    start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
                    start.EnvironmentVariables["MONO_IOMAP"] = "all";
                    // Every HTTP request the updater makes goes to the local server, which matches
                    // only on the path, so the updater's own host name does not matter.
                    start.EnvironmentVariables["http_proxy"] = server.Adresa;
                    aktualizace = Process.Start(start);
                    // Bounded wait of 60 seconds, so a hung updater fails the test instead of
                    // blocking it.
                    Assert.True(aktualizace.WaitForExit(60000));
                    Assert.Equal(obsah, File.ReadAllBytes(Path.Combine(program, "PozadiZWebky.exe")));
                    Assert.False(File.Exists(Path.Combine(program, "PozadiZWebky.exe.bak")));
                    Assert.False(File.Exists(Path.Combine(data, "verze.txt")));
                    // The new program is started by the updater and may still be running after the
                    // updater exits. The loop polls for up to 30 s and also requires non-empty
                    // text, because the file can exist before its content is written.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(spusteno) && File.ReadAllText(spusteno) != "", 30000));
                    // BaseDirectory ends with a separator, so the trailing slash is trimmed before
                    // comparing with the program folder.
                    Assert.Equal(program, Path.GetFullPath(File.ReadAllText(spusteno)).TrimEnd('/'));

                    // a failed download (404) puts the program back from the backup
                    byte[] nic;
                    // Without the entry the server answers 404 for this path.
                    server.Soubory.TryRemove("/PozadiZWebky.exe", out nic);
                    // A new version file triggers a second update attempt.
                    File.WriteAllText(Path.Combine(data, "verze.txt"), "1.0.2\nexe\n");
                    aktualizace = Process.Start(start);
                    // The queue records every request from both runs, so a count of 2 means the
                    // second run has asked for the file.
                    Assert.True(SpinWait.SpinUntil(() => server.Dotazy.Count == 2, 30000));
                    // This run is not awaited. The test instead polls until the program file
                    // exists again with the expected length, then compares the bytes.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(program, "PozadiZWebky.exe")) && File.ReadAllBytes(Path.Combine(program, "PozadiZWebky.exe")).Length == obsah.Length, 30000));
                    Assert.Equal(obsah, File.ReadAllBytes(Path.Combine(program, "PozadiZWebky.exe")));
                }
            }
            finally
            {
                // The process is killed only if it is still running, so a stuck updater does not
                // outlive the test before its folder is deleted.
                if (aktualizace != null && !aktualizace.HasExited)
                {
                    aktualizace.Kill();
                }
                Directory.Delete(slozka, true);
            }
        }
    }
}
