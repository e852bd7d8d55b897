/*
 * Runs the built console program end to end under a pseudo-terminal, feeding menu choices and
 * text, then checks its printed output. Run also asserts exit code 0 and the final key prompt for
 * every test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace idk_what_i_did_sad.Tests
{
    public class ProgramTests
    {
        // Starts the built program at a pseudo-terminal (util-linux script), types the input, then a key
        static string Run(string input)
        {
            string program = Path.Combine(AppContext.BaseDirectory, "idk_what_i_did_sad");
            ProcessStartInfo startInfo = new ProcessStartInfo("script")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            startInfo.ArgumentList.Add("-qec");
            // script hands this string to a shell, so the quotes keep a path with spaces intact.
            startInfo.ArgumentList.Add($"'{program}'");
            // The -e flag makes script return the program's exit code, which the ExitCode check
            // depends on.
            startInfo.ArgumentList.Add("/dev/null");

            using Process process = Process.Start(startInfo);
            // The trailing "x" is the key that answers the closing prompt.
            process.StandardInput.Write(input + "x");
            process.StandardInput.Close();
            // Reading starts before waiting so a full output pipe cannot stall the child.
            Task<string> reading = process.StandardOutput.ReadToEndAsync();
            bool exited = process.WaitForExit(30000);
            if (!exited)
            {
                process.Kill(true);
            }
            Assert.True(exited);
            string output = reading.Result;
            Assert.Equal(0, process.ExitCode);
            Assert.Contains("Press any key to continue...", output);
            // The terminal emits CRLF line endings, so this lets expected strings use plain
            // newlines.
            return output.Replace("\r\n", "\n");
        }

        [Fact]
        public void EncodeDropsSpacesAndSkipsCharactersWithNoCode()
        {
            string output = Run("1\nHi %1.\n");
            Assert.Contains("Encoded text:\n3436a0c0\n", output);
        }

        [Fact]
        public void DecodePrintsCapitals()
        {
            string output = Run("2\n3418505056\n");
            Assert.Contains("Decoded text:\nHELLO\n", output);
        }

        [Fact]
        public void DecodeRejectsOddLengthAndUnknownPair()
        {
            Assert.Contains("Invalid encoded text. The length should be even.", Run("2\n123\n"));
            Assert.Contains("Unknown cipher pair: zz. Aborting.", Run("2\n10zz\n"));
        }

        [Fact]
        public void OtherOptionExits()
        {
            Assert.Contains("Invalid option. Exiting.", Run("3\n"));
        }
    }
}
