/*
 * Prints the three greetings and Message1 from the Resources class on separate lines, then the
 * Flag resource's size as width x height, such as 16x10.
 */
using System;
using Dorbevel.GarneVex.Localization.Properties;

namespace Dorbevel.GarneVex.Localization
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine(Resources.Good_Morning);
            Console.WriteLine(Resources.Good_Afternoon);
            Console.WriteLine(Resources.Good_Evening);
            Console.WriteLine(Resources.Message1);
            Console.WriteLine("Flag: {0}x{1}", Resources.Flag.Width, Resources.Flag.Height);
        }
    }
}
