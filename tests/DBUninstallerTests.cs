/*
 * Runs DBUninstaller.exe as its own Mono process in a scratch folder that holds a DATA2016 tree.
 * The fact then checks that access mode removed every subfolder of the data folder and left the
 * file at its top level in place.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EduClient.Tests
{
    public class DBUninstallerTests
    {
        [Fact]
        public void AccessModeDeletesTheSubfoldersOfTheDataFolderAndKeepsItsFiles()
        {
            var work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var data = Path.Combine(work, "DATA2016");
            // The nested school/inner folder and a.mdb show that removal is recursive and takes
            // the files inside subfolders with it.
            Directory.CreateDirectory(Path.Combine(data, "school", "inner"));
            File.WriteAllText(Path.Combine(data, "school", "a.mdb"), "x");
            File.WriteAllText(Path.Combine(data, "loose.txt"), "y");

            // Started as the program is: its own process, "<year> access", in the working directory.
            // MONO_IOMAP lets Mono read the program's backslash paths.
            var exe = Path.Combine(Path.GetDirectoryName(typeof(DBUninstallerTests).Assembly.Location), "DBUninstaller.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" 2016 access") { WorkingDirectory = work, UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                // Waits at most 60 seconds, so a hang fails the test instead of blocking the run.
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }

            Assert.Empty(Directory.GetDirectories(data));
            Assert.True(File.Exists(Path.Combine(data, "loose.txt")));
            // Deletes the scratch tree recursively, including the data folder.
            Directory.Delete(work, true);
        }
    }
}
