// Launcher for trying the program without a module: it runs the real FormMain with the stand-in
// module (ModuleStandIn) in place of the BslPort that FormMain made.
namespace Sellezo.MBee.DumblFour.StandIn
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Sellezo.MBee.BootloaderCore.Frame.PortComm;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var form = new FormMain();

            // FormMain has no other way in for a port than its private field.
            var port = typeof(FormMain).GetField("_port", BindingFlags.NonPublic | BindingFlags.Instance);
            ((IBslPort)port.GetValue(form)).Dispose();
            port.SetValue(form, new ModuleStandIn());

            Application.Run(form);
        }
    }
}
