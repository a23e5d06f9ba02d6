// Stands in for the outside library KeyboardHook (Hocy_Hook, a global low-level keyboard hook).
// Under Mono a system-wide hook cannot be installed, so "installing" adds a message filter that
// sees every key pressed in this application's windows and raises OnKeyDown for it.
using System.Windows.Forms;

namespace KeyboardHook
{
    public class Hocy_Hook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private bool _installed;

        public event KeyEventHandler OnKeyDown;

        public bool InstallHook(string strHookType)
        {
            if (!_installed)
            {
                Application.AddMessageFilter(this);
                _installed = true;
            }
            return true;
        }

        public void UnInstallHook()
        {
            if (_installed)
            {
                Application.RemoveMessageFilter(this);
                _installed = false;
            }
        }

        /// <summary>Raises OnKeyDown, as the hook does for every key press it sees.</summary>
        public void RaiseKeyDown(Keys keyData)
        {
            KeyEventHandler handler = OnKeyDown;
            if (handler != null)
                handler(this, new KeyEventArgs(keyData));
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                RaiseKeyDown((Keys)(int)(long)m.WParam | Control.ModifierKeys);
            return false;
        }
    }
}
