/*
 * Entry point that creates the application, points its StartupUri at Window1.xaml and runs it on
 * an STA thread, as WPF requires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Media3D;

namespace Listing3_19
{
    public class App : System.Windows.Application
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.STAThreadAttribute()]
        public static void Main()
        {
            Listing3_19.App app = new Listing3_19.App();
            // Must precede Run so the startup window is set when the loop starts.
            app.InitializeComponent();
            app.Run();
        }
    }
}
