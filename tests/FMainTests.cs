/*
 * Drives the menu form against the stub reporting library through launch arguments and button
 * clicks. Each test gets a fresh temporary repository with Core and Payroll folders and one
 * Payroll report, named in REPORTING_REPOSITORY before any form is built, plus a menu opened with
 * module 0. Answer closes and records the message boxes an action raises, so modal dialogs never
 * block a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VsEPEAlchemex.Tests
{
    public class FMainTests : IDisposable
    {
        private readonly string repository = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string serviceYear;
        private readonly FMain menu;

        public FMainTests()
        {
            serviceYear = Path.Combine(repository, "Payroll", "Service Year.al_");
            Directory.CreateDirectory(Path.Combine(repository, "Core"));
            Directory.CreateDirectory(Path.Combine(repository, "Payroll"));
            File.WriteAllText(serviceYear, "report");
            Environment.SetEnvironmentVariable("REPORTING_REPOSITORY", repository);

            menu = new FMain("DSN", "USER", "PWD", 0, "", "Payroll", "", "", "");
            menu.Show();
            // The test host, not the program, is the executable here, so the constructor made its
            // folder current; the program's own files stand in the tests' folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Removing any earlier backup lets the restore test expect a missing-file error before
            // it makes its own backup.
            File.Delete(@"C:\temp\Test_repos_backup.cab");
        }

        public void Dispose()
        {
            menu.Close();
            Directory.Delete(repository, true);
        }

        // Runs the action while a timer records and closes each message box that it shows.
        private static List<string> Answer(Action action)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so ticks still fire while the action waits inside a box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The modal forms are copied to a list first because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Each entry is the caption, a colon and space, then the private msgbox_text
                    // field.
                    shown.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even when the action throws, so later boxes are left
                // alone.
                timer.Dispose();
            }
            return shown;
        }

        [Fact]
        public void Start()
        {
            Assert.True(menu.Visible);

            FMain form = new FMain();
            Assert.Equal(new[] { "An Error Occurred: Incorrect input parameters" }, Answer(form.Show));
            Assert.False(form.Visible);
        }

        [Fact]
        public void OpenToolIsRefusedByTheLicenceCheck()
        {
            // The stub licence library always throws, so opening a tool ends in a single error
            // box.
            string refusal = Assert.Single(Answer(((Button)menu.Controls["button_Admin"]).PerformClick));
            Assert.StartsWith("An Error Occurred: The reporting tools are not licensed", refusal);

            FMain form = new FMain("DSN", "USER", "PWD", 1, "", "", "", "", "");
            Assert.Equal(new[] { refusal }, Answer(form.Show));
            Assert.False(form.Visible);
        }

        [Fact]
        public void RunReportByName()
        {
            StringWriter output = new StringWriter();
            // The stub report engine reports each run on the console, so output is captured here.
            Console.SetOut(output);
            FMain form = new FMain("DSN", "USER", "PWD", 4, "Service Year", "Payroll", "", "", "");
            // Report folders are announced in ordinal order before the run, and the line below
            // shows the first argument used as both server and catalog.
            Assert.Equal(new[] { "Report Folder: Core", "Report Folder: Payroll" }, Answer(form.Show));
            Assert.Contains("Report [Service Year] in folder [Payroll] run on server DSN, catalog DSN, as user USER", output.ToString());
            Assert.False(form.Visible);

            form = new FMain("DSN", "USER", "PWD", 4, "Service Year", "Core", "", "", "");
            Assert.Contains("Error: Unable to locate report [Service Year] in folder [Core]", Answer(form.Show));
        }

        [Fact]
        public void UpdateReport()
        {
            string imported = Path.Combine(repository, "Core", "Headcount Employee.al_");
            Button update = (Button)menu.Controls["button_Update"];
            // Without connections.txt the connection lookup is empty, so the import is refused and
            // nothing reaches Core.
            Assert.Contains("Error Occurred: The connection EasyPay Enterprise does not exist in the Reporistory.", Answer(update.PerformClick));
            Assert.False(File.Exists(imported));

            // Listing the connection name makes the lookup match, so the report file is imported.
            File.WriteAllText(Path.Combine(repository, "connections.txt"), "EasyPay Enterprise\n");
            Assert.Equal("Error Occurred: After Import", Answer(update.PerformClick).Last());
            Assert.True(File.Exists(imported));
        }

        [Fact]
        public void BackupAndRestoreRepository()
        {
            Button restore = (Button)menu.Controls["button_Restore"];
            // The stub opens the archive before clearing the repository, so this failed restore
            // leaves the report in place.
            Assert.StartsWith("Error Occurred: Could not find file", Answer(restore.PerformClick).Last());
            Assert.True(File.Exists(serviceYear));

            Answer(((Button)menu.Controls["button_Backup"]).PerformClick);
            File.Delete(serviceYear);
            Answer(restore.PerformClick);
            Assert.Equal("report", File.ReadAllText(serviceYear));
            Assert.True(menu.Enabled);
        }
    }
}
