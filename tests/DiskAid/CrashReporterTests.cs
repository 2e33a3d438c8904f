/*
 * Points XDG_CONFIG_HOME at a fresh temp folder for each test and restores the previous value
 * afterwards. It creates a CrashReporter through its non-public constructor for each simulated
 * start. The test checks that a handled exception writes Exception.txt with the context and the
 * outer and inner messages. A report is offered once, and an empty file is no report.
 */
using System;
using System.IO;
using DiskAid.Helpers;
using Xunit;

namespace DiskAid.Tests
{
    /// <summary>
    /// The crash report lives in ApplicationData/DiskAid (under Mono: XDG_CONFIG_HOME, pointed at
    /// a temporary folder here). Each CrashReporter made stands for one start of the app.
    /// </summary>
    public class CrashReporterTests : IDisposable
    {
        private readonly string _Config = Path.Combine(Path.GetTempPath(), "DiskAidConfig" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The field initializer runs before the constructor body, so the user's value, which may
        /// be null, is saved before it is overwritten.
        /// </summary>
        private readonly string _UserConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public CrashReporterTests()
        {
            Directory.CreateDirectory(Path.Combine(_Config, "DiskAid"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _Config);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _UserConfig);
            Directory.Delete(_Config, true);
        }

        private static CrashReporter Start()
        {
            // Passing true to CreateInstance lets Activator use a non-public parameterless
            // constructor.
            return (CrashReporter)Activator.CreateInstance(typeof(CrashReporter), true);
        }

        [Fact]
        public void CrashIsWrittenThenOfferedOnceAtTheNextStart()
        {
            var crashed = Start();
            crashed.ApplicationContext = "Contacts view";
            crashed.HandleException(null, new UnhandledExceptionEventArgs(new InvalidOperationException("outer", new IOException("disk gone")), true));

            string report = File.ReadAllText(Path.Combine(_Config, "DiskAid", "Exception.txt"));
            Assert.Contains("Contacts view", report);
            Assert.Contains("Message:   outer", report);
            Assert.Contains("Message:   disk gone", report);
            // The first start after the crash answers true, and the next answers false, so a
            // report is offered only once.
            Assert.True(Start().HasCrashReport());
            Assert.False(Start().HasCrashReport());

            // A report file that exists but is empty counts as no report.
            File.WriteAllText(Path.Combine(_Config, "DiskAid", "Exception.txt"), "");
            Assert.False(Start().HasCrashReport());
        }
    }
}
