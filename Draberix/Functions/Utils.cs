using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Draberix.Functions
{
    public static class Utils
    {
        /// <summary>
        /// True when another process of the same program is already running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RunningInstance()
        {
            Process atual = Process.GetCurrentProcess();
            string modulo = atual.MainModule.FileName;
            string programa = Assembly.GetCallingAssembly().Location;
            return Process.GetProcesses()
                .Where(p => p.Id != atual.Id)
                .Any(p => { try { return p.MainModule.FileName == modulo && Executa(p, programa); } catch { return false; } });
        }

        /// <summary>
        /// Under Mono every program's process is the runtime itself, so there a process runs this
        /// program when it has the program's file mapped (/proc/id/maps).
        /// </summary>
        private static bool Executa(Process p, string programa)
        {
            string mapa = "/proc/" + p.Id + "/maps";
            return !File.Exists(mapa) || File.ReadAllText(mapa).Contains(programa);
        }
    }
}
