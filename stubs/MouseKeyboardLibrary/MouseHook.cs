// Stand-in for the MouseKeyboardLibrary library (not served by any registry): see GlobalHook.cs.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    /// <summary>
    /// Reports the mouse anywhere on the screen; X and Y are screen coordinates.
    /// </summary>
    public class MouseHook : GlobalHook
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MSLLHOOKSTRUCT
        {
            public int x;
            public int y;
            public uint mouseData;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;

        public MouseHook() : base(14) { }

        protected override void Process_Message(int message, IntPtr lParam)
        {
            MSLLHOOKSTRUCT data = Marshal.PtrToStructure<MSLLHOOKSTRUCT>(lParam);
            switch (message)
            {
                case 0x200:
                    Raise(MouseMove, MouseButtons.None, data, 0);
                    break;
                case 0x201:
                    Raise(MouseDown, MouseButtons.Left, data, 0);
                    break;
                case 0x202:
                    Raise(MouseUp, MouseButtons.Left, data, 0);
                    break;
                case 0x204:
                    Raise(MouseDown, MouseButtons.Right, data, 0);
                    break;
                case 0x205:
                    Raise(MouseUp, MouseButtons.Right, data, 0);
                    break;
                case 0x207:
                    Raise(MouseDown, MouseButtons.Middle, data, 0);
                    break;
                case 0x208:
                    Raise(MouseUp, MouseButtons.Middle, data, 0);
                    break;
                case 0x20A:
                    // The high word of mouseData is the signed wheel distance, 120 a notch.
                    Raise(MouseWheel, MouseButtons.None, data, (short)(data.mouseData >> 16));
                    break;
            }
        }

        private void Raise(MouseEventHandler handler, MouseButtons button, MSLLHOOKSTRUCT data, int delta)
        {
            handler?.Invoke(this, new MouseEventArgs(button, 0, data.x, data.y, delta));
        }
    }
}
