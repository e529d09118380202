// Windows Forms under Mono drives one X display from whichever thread calls it, so the tests,
// which create controls, run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Sellezo.MBee.DumblFour.Tests
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Sellezo.MBee.BootloaderCore.Frame.PortComm;

    /// <summary>
    /// The real FormMain with a port double in place of its BslPort and a port selected, whose
    /// private jobs a test calls as the window's handlers do.
    /// </summary>
    internal sealed class FormMainHarness : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        public FormMainHarness()
        {
            ((IBslPort)Field("_port")).Dispose();
            typeof(FormMain).GetField("_port", PRIVATE).SetValue(Form, Port);
            var cbo = (ComboBox)Field("cboPort");
            cbo.Items.Add("ttyDOUBLE");
            cbo.SelectedIndex = cbo.Items.Count - 1;
        }

        public FormMain Form { get; } = new FormMain();

        public PortDouble Port { get; } = new PortDouble();

        public string Status => ((Label)Field("lblStatus")).Text;

        public string Text(string label) => ((Label)Field(label)).Text;

        public object Call(string method, params object[] args)
        {
            var m = typeof(FormMain).GetMethod(method, PRIVATE, null, args.Select(a => a.GetType()).ToArray(), null);
            try
            {
                return m.Invoke(Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public object Field(string name) => Field(Form, name);

        /// <summary>
        /// A private field of the form or of one of its base forms.
        /// </summary>
        public static object Field(Form form, string name)
        {
            for (var t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, PRIVATE);
                if (f != null) return f.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        public void Dispose() => Form.Dispose();
    }
}
