using System;
using System.Windows.Forms;

namespace ITAddInServer2023.Tools
{
    /// <summary>
    /// After Start, raises MouseAction once the left mouse button is up. It watches the button
    /// from a timer on the add-in's own message loop, so it needs no system hook.
    /// </summary>
    internal static class MouseHook
    {
        public static event EventHandler MouseAction;
        private static readonly Timer watch = new Timer { Interval = 20 };

        static MouseHook()
        {
            watch.Tick += (sender, e) =>
            {
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                    MouseAction?.Invoke(null, EventArgs.Empty);
            };
        }

        public static void Start() => watch.Start();

        public static void Stop() => watch.Stop();
    }
}
