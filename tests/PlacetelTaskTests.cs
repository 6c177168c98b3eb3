/*
 * Checks, through reflection on the task program's private methods, which argument lists
 * CheckCommandParameters rejects or accepts, and that Main returns -1 for a rejected call.
 * ListLogger keeps the logged errors so each case can be tied to its message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Renbetec.Common.Util;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>The Task program's argument rules (002), through Program's own code.</summary>
    public class PlacetelTaskTests
    {
        private static readonly Type ProgramType = Type.GetType("GardatraPlacetel.Task.Program, GardatraPlacetel.Task", true);

        private sealed class ListLogger : ILogger
        {
            public readonly List<string> Errors = new List<string>();
            public void Debug(string message) { }
            public void Info(string message) { }
            public void Warn(string message) { }
            public void Error(string message) => Errors.Add(message);
            public void Error(Exception exception, string message) => Errors.Add(message);
        }

        /// <summary>
        /// Returns the .adl file as a FileInfo when the arguments are accepted, and null otherwise.
        /// </summary>
        private static FileInfo Check(string[] args, ListLogger logger)
        {
            MethodInfo check = ProgramType.GetMethod("CheckCommandParameters", BindingFlags.NonPublic | BindingFlags.Static);
            return (FileInfo)check.Invoke(null, new object[] { args, logger });
        }

        [Theory]
        [InlineData(new string[0], "Es wurden keine Parameter angegeben!")]
        [InlineData(new[] { "kunde.adl", "Alles" }, "Es wurden ungültige Parameter angegeben:")]
        [InlineData(new[] { "kunde.txt" }, "Die angegebene Datei ist keine ADL-Datei!")]
        [InlineData(new[] { "/nicht/vorhanden/kunde.adl", "KontakteSyncOnly" }, "Die angegebene ADL-Datei existiert nicht!")]
        public void WrongArgumentsAreRejectedWithTheirMessage(string[] args, string message)
        {
            var logger = new ListLogger();

            Assert.Null(Check(args, logger));
            // Exactly one error must be logged; StartsWith allows text after the fixed part of the
            // message.
            Assert.StartsWith(message, Assert.Single(logger.Errors));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("telefonbuchuploadonly")]
        public void AnExistingAdlFileWithOrWithoutModeIsAccepted(string mode)
        {
            // The fixed temp file is overwritten on each run; its minimal content is enough for
            // the check to accept it.
            string adl = Path.Combine(Path.GetTempPath(), "placetel-task-test.adl");
            File.WriteAllText(adl, "<ADL/>");
            var logger = new ListLogger();

            FileInfo file = Check(mode == null ? new[] { adl } : new[] { adl, mode }, logger);

            Assert.Equal(adl, file.FullName);
            Assert.Empty(logger.Errors);
        }

        [Fact]
        public async Task MainEndsWithMinusOneOnAWrongCall()
        {
            MethodInfo main = ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            // An argument that the check rejects above makes Main return -1.
            int exitCode = await (Task<int>)main.Invoke(null, new object[] { new[] { "kunde.txt" } });

            Assert.Equal(-1, exitCode);
        }
    }
}
