/*
 * Tests the drink program end to end: each test starts a fresh process through Run, feeds a whole
 * script of answers on standard input, and compares everything printed, plus the exit code, with
 * strings built from the prompt constants.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace RiverTest.Tests
{
    /// <summary>
    /// Runs the built program as its own process, since "x" ends it through Environment.Exit.
    /// </summary>
    public class ProgramTests
    {
        const string Menu = "Hot Drink Maker\nPlease enter a number to select a drink: 1- Lemon Tea, 2- Coffee, 3- Chocolate Or enter x to leave app\n";
        const string Boil = "Would you like to boil some water? Y/N\n";
        /// <summary>
        /// Hot chocolate has three prompts, one fewer than tea or coffee.
        /// </summary>
        const string Chocolate = Boil + "Would you like to add drinking chocolate to water? Y/N\nPour chocolate in the cup? Y/N\n";

        static (string Output, int ExitCode) Run(string input)
        {
            var start = new ProcessStartInfo("dotnet", "RiverTest.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(start)!;
            // Reading starts before any input is written, so the child cannot stall on a full
            // output pipe while the test is still writing.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(input);
            // Closing input gives the program end of input once the script is used up.
            process.StandardInput.Close();
            if (!process.WaitForExit(20000))
            {
                // Kills the whole process tree, so a hung run cannot outlive the test.
                process.Kill(true);
                Assert.Fail("The program did not end within 20 seconds.");
            }
            return (output.Result, process.ExitCode);
        }

        [Fact]
        public void Menu_IsShownAgainForAnyOtherChoice()
        {
            // An uppercase X, " 1" with a leading space, "5" and a blank line each bring the menu
            // back, so five menus print before the final x.
            Assert.Equal((Menu + Menu + Menu + Menu + Menu, 0), Run("X\n 1\n5\n\nx\n"));
        }

        [Fact]
        public void LemonTea_FourStepsThenSuccess()
        {
            var expected = Menu + Boil + "Would you like to steep some water in the tea? Y/N\nPour tea in the cup? Y/N\nAdd Lemon? Y/N\nYou have made your Lemon Tea!\n" + Menu;
            // The blank line after the last answer shows no extra menu, so exactly one menu
            // follows the success message.
            Assert.Equal((expected, 0), Run("1\ny\nY\ny\ny\n\nx\n"));
        }

        [Fact]
        public void Coffee_FourStepsThenSuccess()
        {
            var expected = Menu + Boil + "Would you like to brew the coffee grounds Y/N\nPour coffee in the cup? Y/N\nAdd Sugar and Milk? Y/N\nYou have made your coffee!\n" + Menu;
            Assert.Equal((expected, 0), Run("2\ny\ny\nY\ny\n\nx\n"));
        }

        [Fact]
        public void Chocolate_ThreeStepsThenSuccess()
        {
            Assert.Equal((Menu + Chocolate + "You have made your hot chocolate!\n" + Menu, 0), Run("3\ny\ny\ny\n\nx\n"));
        }

        [Fact]
        public void Leave_EndsAtOnceWithExitCodeZero()
        {
            Assert.Equal((Menu, 0), Run("x\n1\n"));
        }

        [Theory]
        [InlineData("1\nn\n", Boil)]
        [InlineData("2\ny\ny\ny\n\n", Boil + "Would you like to brew the coffee grounds Y/N\nPour coffee in the cup? Y/N\nAdd Sugar and Milk? Y/N\n")]
        public void DeclinedStep_GoesBackToMenuWithNoMessage(string input, string steps)
        {
            // The second case answers the fourth step with a blank line, which counts as
            // declining; the chocolate run afterwards shows the menu still works.
            var expected = Menu + steps + Menu + Chocolate + "You have made your hot chocolate!\n" + Menu;
            Assert.Equal((expected, 0), Run(input + "3\ny\ny\ny\n\nx\n"));
        }

        [Fact]
        public void EndOfInput_EndsTheProgram()
        {
            Assert.Equal((Menu + Boil + "Would you like to add drinking chocolate to water? Y/N\n" + Menu, 0), Run("3\ny\n"));
        }
    }
}
