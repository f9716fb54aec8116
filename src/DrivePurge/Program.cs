using System;
using System.Threading;
using System.Windows.Forms;

namespace DrivePurge
{
  static class Program
  {
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    static void Main(System.String[] args)
    {
      Settings.CmdLineArgs = args;

      // Annahme: Programm hat nur eine Instanz
      // Jetzt wird geprüft, ob diese Annahme stimmt.
      // Es wird wird ein System-Mutex erzeugt, dieser Mutex ist an diesem Projektnamen gekoppelt
      // Beim erzeugen des Mutex wird geprüft, ob die als Erstes im Betriebssystem gestartete Instanz des Programms
      // diesen Mutex bereits erzeugt hatte (ob die Instanz läuft)
      System.Threading.Mutex oMutex = null;
      System.Boolean bNewMutex = false;
      // If the mutex cannot be created, bNewMutex stays false and the code takes the
      // second-instance path.
      try { oMutex = new System.Threading.Mutex(true, "Cyreria_DrivePurge_CreateMutex", out bNewMutex); } catch { };

      // A second instance quits only when a previous window handle is found; otherwise it starts
      // normally.
      if (!bNewMutex)
      {
        System.IntPtr ptrPreviousInstance = Fnc.GetCurrentInstanceWindowHandle();
        if (ptrPreviousInstance != System.IntPtr.Zero)
        {
          Fnc.SwitchToInstance(ptrPreviousInstance);
          // Sofort Nachfolger beenden !!!
          return;
        }
      }

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // The mutex stays owned while the form runs, so later starts see bNewMutex false.
      Application.Run(new formMain());

      // Mutex freigeben
      try { oMutex.ReleaseMutex(); } catch { }
    }
  }
}
