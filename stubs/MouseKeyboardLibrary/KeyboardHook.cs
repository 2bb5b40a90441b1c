// Stand-in for the MouseKeyboardLibrary library (not served by any registry): see GlobalHook.cs.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    /// <summary>
    /// Reports keys pressed in any program; KeyPress carries the character a key types, if any.
    /// </summary>
    public class KeyboardHook : GlobalHook
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct KBDLLHOOKSTRUCT
        {
            public uint vkCode;
            public uint scanCode;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        private static extern IntPtr GetKeyboardLayout(uint idThread);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int ToUnicodeEx(uint wVirtKey, uint wScanCode, byte[] lpKeyState, StringBuilder pwszBuff, int cchBuff, uint wFlags, IntPtr dwhkl);

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        public KeyboardHook() : base(13) { }

        protected override void Process_Message(int message, IntPtr lParam)
        {
            KBDLLHOOKSTRUCT data = Marshal.PtrToStructure<KBDLLHOOKSTRUCT>(lParam);
            // The hooking thread's own key state is stale while another program has the focus, so
            // the modifiers are read from the keyboard itself.
            Keys modifiers = (Is_Down(Keys.ShiftKey) ? Keys.Shift : Keys.None) | (Is_Down(Keys.ControlKey) ? Keys.Control : Keys.None)
                | (Is_Down(Keys.Menu) ? Keys.Alt : Keys.None);
            Keys key_data = (Keys)data.vkCode | modifiers;
            if (message == 0x100 || message == 0x104)
            {
                KeyDown?.Invoke(this, new KeyEventArgs(key_data));
                // A key held with Ctrl or Alt is a command and types no text.
                char? typed = (modifiers & (Keys.Control | Keys.Alt)) == 0 ? Typed_Char(data) : null;
                if (typed.HasValue)
                    KeyPress?.Invoke(this, new KeyPressEventArgs(typed.Value));
            }
            else if (message == 0x101 || message == 0x105)
            {
                KeyUp?.Invoke(this, new KeyEventArgs(key_data));
            }
        }

        private static bool Is_Down(Keys key)
        {
            return (GetAsyncKeyState((int)key) & 0x8000) != 0;
        }

        private static char? Typed_Char(KBDLLHOOKSTRUCT data)
        {
            byte[] state = new byte[256];
            // GetKeyState first, so GetKeyboardState returns the current lock keys; Shift is read
            // from the keyboard itself, like the modifiers in Process_Message.
            GetKeyState(0);
            GetKeyboardState(state);
            state[(int)Keys.ShiftKey] = (byte)(Is_Down(Keys.ShiftKey) ? 0x80 : 0);
            StringBuilder buffer = new StringBuilder(4);
            // Flag 4 keeps the call from changing the keyboard's dead-key state.
            int count = ToUnicodeEx(data.vkCode, data.scanCode, state, buffer, buffer.Capacity, 4, GetKeyboardLayout(0));
            if (count == 1)
                return buffer[0];
            return null;
        }
    }
}
