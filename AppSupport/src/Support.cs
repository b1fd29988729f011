/*
 * Formats the local current date and time into one readable sentence.
 */
using System;

namespace AppSupport
{
    public class Support
    {
        private Support() { }

        public static string GetDateTimeInfo()
        {
            // Reading the clock once keeps the date and time parts from the same instant.
            DateTime now = DateTime.Now;
            return "This is the current date and time: "
                + now.ToLongDateString() + " " + now.ToLongTimeString();
        }
    }
}
