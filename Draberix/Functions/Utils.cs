using System.Diagnostics;
using System.Linq;

namespace Draberix.Functions
{
    public static class Utils
    {
        /// <summary>
        /// True when another process of the same program is already running.
        /// </summary>
        public static bool RunningInstance()
        {
            Process atual = Process.GetCurrentProcess();
            string modulo = atual.MainModule.FileName;
            return Process.GetProcessesByName(atual.ProcessName)
                .Where(p => p.Id != atual.Id)
                .Any(p => { try { return p.MainModule.FileName == modulo; } catch { return false; } });
        }
    }
}
