// Stand-in for the MouseKeyboardLibrary library (not served by any registry): global low-level
// mouse and keyboard hooks through user32. Only the members PeltaRio calls.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace MouseKeyboardLibrary
{
    /// <summary>
    /// Installs one low-level hook on the calling thread, which must pump messages (a UI thread).
    /// </summary>
    public abstract class GlobalHook
    {
        protected delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private readonly int hook_type;
        private readonly HookProc hook_proc;
        private IntPtr hook_handle = IntPtr.Zero;

        protected GlobalHook(int hookType)
        {
            hook_type = hookType;
            // Kept in a field so the collector does not free the callback while Windows holds it.
            hook_proc = Hook_Callback;
        }

        public bool IsStarted { get { return hook_handle != IntPtr.Zero; } }

        public void Start()
        {
            if (IsStarted)
                return;
            IntPtr module = GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName);
            hook_handle = SetWindowsHookEx(hook_type, hook_proc, module, 0);
            if (hook_handle == IntPtr.Zero)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }

        public void Stop()
        {
            if (!IsStarted)
                return;
            UnhookWindowsHookEx(hook_handle);
            hook_handle = IntPtr.Zero;
        }

        private IntPtr Hook_Callback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
                Process_Message(wParam.ToInt32(), lParam);
            return CallNextHookEx(hook_handle, nCode, wParam, lParam);
        }

        protected abstract void Process_Message(int message, IntPtr lParam);
    }
}
