/*
 * Builds a window holding one button that shows a message box when clicked, then runs the WPF
 * message loop with it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dorbevel.GarneVex.WPF
{
    class Program
    {
        /// <summary>
        /// WPF requires a single-threaded apartment UI thread; without this attribute, creating the
        /// Window throws.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var window = new Window();
            window.Title = "WPF Application";

            var button = new Button();
            button.Content = "Click Me!";
            window.Content = button;
            button.Click += (sender, e) => MessageBox.Show("Button clicked");

            var app = new Application();
            // Shows the window and blocks until the application shuts down.
            app.Run(window);
        }
    }
}
