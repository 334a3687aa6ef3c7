using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SAF.Tests
{
    /// <summary>
    /// Under Mono the test host runs from the SDK's folder, so Application.StartupPath (the folder of
    /// the first command-line argument) would be that folder. This puts the tests' output folder in
    /// its place, as the program's own folder, where the build copies Reports\SQLSERVER\.
    /// </summary>
    public static class Programa
    {
        [DllImport("__Internal")]
        private static extern void mono_runtime_set_main_args(int argc, IntPtr[] argv);

        private static bool feito;

        public static void NaPastaDosTestes()
        {
            if (feito || Type.GetType("Mono.Runtime") == null) return;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SAF.Tests.dll");
            mono_runtime_set_main_args(1, new[] { Marshal.StringToHGlobalAnsi(exe) });
            feito = true;
        }
    }
}
