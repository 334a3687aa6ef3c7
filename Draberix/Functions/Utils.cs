using System.Diagnostics;
using System.Linq;

namespace Draberix.Functions
{
    public static class Utils
    {
        /// <summary>
        /// Under Mono every program's process is the runtime itself, so there a process runs this
        /// program when it has the program's file mapped (/proc/id/maps).
        /// </summary>
        private static bool Executa(Process p, string programa)
        {
            string mapa = "/proc/" + p.Id + "/maps";
            return !System.IO.File.Exists(mapa) || System.IO.File.ReadAllText(mapa).Contains(programa);
        }

        /// <summary>
        /// True when another process of the same program is already running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool RunningInstance()
        {
            Process atual = Process.GetCurrentProcess();
            string modulo = atual.MainModule.FileName;
            string programa = System.Reflection.Assembly.GetCallingAssembly().Location;
            return Process.GetProcesses()
                .Where(p => p.Id != atual.Id)
                .Any(p => { try { return p.MainModule.FileName == modulo && Executa(p, programa); } catch { return false; } });
        }
    }
}
