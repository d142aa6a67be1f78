/*
 * Runs a console menu that reads one choice per loop and hands it to one of three drink dialogs,
 * each a chain of yes/no prompts. Each dialog reads one line per prompt and goes on only while the
 * answer is "y" or "Y". Any other answer, including null at end of input, returns to the menu
 * without a message. After the last step, each dialog reads one more line before the menu is shown
 * again.
 */
using System;

namespace RiverTest
{
    class Program
    {
        static void Main(string[] args)
        {
            string response;
            bool endProgram = false;
            // endProgram is set when the input ends; "x" leaves through Environment.Exit, which ends
            // the process at once.
            while (endProgram != true)
            {
                Console.WriteLine("Hot Drink Maker");
                Console.WriteLine("Please enter a number to select a drink: 1- Lemon Tea, 2- Coffee, 3- Chocolate Or enter x to leave app");
                // ReadLine returns null at end of input; the loop then ends.
                response = Console.ReadLine();
                endProgram = response == null;
                // The choice must match exactly: " 1", "01" or "X" match none of these checks, so
                // the menu is simply printed again.
                if (response == "1")
                {
                    LemonTea();
                }
                if (response == "2")
                {
                    Coffee();
                }
                if (response == "3")
                {
                    Chocolate();
                }
                if (response == "x")
                {
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Asks four questions in order (boil, steep, pour, lemon), each nested inside the previous
        /// "yes", so answering "n" to the second returns straight to the menu.
        /// </summary>
        static void LemonTea()
        {
            Console.WriteLine("Would you like to boil some water? Y/N");
            string confirmation = Console.ReadLine();
            // The comparison is exact, so "yes" or " y" counts as a refusal; a null reply compares
            // false and also ends the chain.
            if (confirmation == "y" || confirmation == "Y")
            {
                Console.WriteLine("Would you like to steep some water in the tea? Y/N");
                confirmation = Console.ReadLine();
                if (confirmation == "y" || confirmation == "Y")
                {
                    Console.WriteLine("Pour tea in the cup? Y/N");
                    confirmation = Console.ReadLine();
                    if (confirmation == "y" || confirmation == "Y")
                    {
                        Console.WriteLine("Add Lemon? Y/N");
                        confirmation = Console.ReadLine();
                        if (confirmation == "y" || confirmation == "Y")
                        {
                            Console.WriteLine("You have made your Lemon Tea!");
                            // The line read here is discarded; it holds the success message on
                            // screen until Enter is pressed, before Main prints the menu again.
                            confirmation = Console.ReadLine();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same four-step yes/no chain as LemonTea, with coffee prompts and a combined
        /// sugar-and-milk step.
        /// </summary>
        static void Coffee()
        {
            Console.WriteLine("Would you like to boil some water? Y/N");
            string confirmation = Console.ReadLine();
            if (confirmation == "y" || confirmation == "Y")
            {
                Console.WriteLine("Would you like to brew the coffee grounds Y/N");
                confirmation = Console.ReadLine();
                if (confirmation == "y" || confirmation == "Y")
                {
                    Console.WriteLine("Pour coffee in the cup? Y/N");
                    confirmation = Console.ReadLine();
                    if (confirmation == "y" || confirmation == "Y")
                    {
                        Console.WriteLine("Add Sugar and Milk? Y/N");
                        confirmation = Console.ReadLine();
                        if (confirmation == "y" || confirmation == "Y")
                        {
                            Console.WriteLine("You have made your coffee!");
                            // As in LemonTea, this read only waits for Enter before control
                            // returns to the menu loop.
                            confirmation = Console.ReadLine();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks only three questions (boil, add chocolate, pour) and has no extra ingredient step.
        /// Answering "y" three times reaches the success message.
        /// </summary>
        static void Chocolate()
        {
            Console.WriteLine("Would you like to boil some water? Y/N");
            string confirmation = Console.ReadLine();
            if (confirmation == "y" || confirmation == "Y")
            {
                Console.WriteLine("Would you like to add drinking chocolate to water? Y/N");
                confirmation = Console.ReadLine();
                if (confirmation == "y" || confirmation == "Y")
                {
                    Console.WriteLine("Pour chocolate in the cup? Y/N");
                    confirmation = Console.ReadLine();
                    if (confirmation == "y" || confirmation == "Y")
                    {
                        Console.WriteLine("You have made your hot chocolate!");
                        confirmation = Console.ReadLine();
                    }
                }
            }
        }
    }
}
