/*
 * Writes trace messages to the console, drops those whose category ranks above the configured
 * verbose mode and colours the rest by category.
 */
using System;
using Talberix.KSeF.Interfaces;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Klasa konsolowego wyświetlania wiadomości zwracanych z struktury. 
    /// </summary>
    public class TraceListenerConsole : ITraceListener
    {
        private VerboseMode verboseMode;

        public VerboseMode VerboseMode { get => verboseMode; set => verboseMode = value; }

        public void Trace(string message)
        {
            // The short overload always writes at Info level, outside any group.
            Trace(message, OutputCategory.Info, false);
        }

        public void Trace(string message, OutputCategory category, bool firstInGroup = false, string dummy = null, string api = null, object objectRelated = null)
        {
            // Filtering compares the enums' underlying numbers, so a category passes only when its
            // value is at most the mode's.
            if ((int)category > (int)verboseMode)
                return;
            // A group start prints a separator line before the message.
            if (firstInGroup)
                Console.WriteLine("=======================================================================================================================");
            switch (category)
            {
                case OutputCategory.Error:
                    Console.ForegroundColor = ConsoleColor.Red;
                    break;
                case OutputCategory.Details:
                    Console.ForegroundColor = ConsoleColor.DarkGreen;
                    break;
                case OutputCategory.Warning:
                    Console.ForegroundColor = ConsoleColor.DarkMagenta;
                    break;
                case OutputCategory.Highlight:
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    break;
            }
            Console.WriteLine(message);
            // Info never changes the colour, so it needs no reset. Every other category resets,
            // including categories the switch leaves uncoloured.
            if (category != OutputCategory.Info)
                Console.ResetColor();
        }
    }
}
