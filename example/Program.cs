/*
 * Prints each file in the top level of the command-line folder that matches a junk pattern, with
 * its label and formatted size, and sums the count and bytes into the static counters of
 * Variables. It then resets the counters and prints the totals again.
 */
using System;
using System.IO;

namespace DupliFinder
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Example.exe FOLDER");
                return 1;
            }

            // The same index picks the label, so both arrays must stay aligned. A file matching
            // two patterns is printed and counted twice.
            for (int i = 0; i < Variables.junkFileFormats.Length; i++)
            {
                foreach (string file in Directory.GetFiles(args[0], Variables.junkFileFormats[i]))
                {
                    long length = new FileInfo(file).Length;
                    Console.WriteLine(Variables.junkFileFormatNames[i] + ": " + Path.GetFileName(file) + " (" + Variables.GetSizeinString(length) + ")");
                    Variables.TotalFiles++;
                    Variables.Total_Size += length;
                }
            }
            Console.WriteLine("Total: " + Variables.TotalFiles + " files, " + Variables.GetSizeinString(Variables.Total_Size));

            Variables.ResetAllGlobals();
            Console.WriteLine("After reset: " + Variables.TotalFiles + " files, " + Variables.GetSizeinString(Variables.Total_Size));
            return 0;
        }
    }
}
