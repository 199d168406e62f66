using System.Collections.Generic;
using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
namespace DALVEREX
{
    [RunInstaller(true)]
    public class DALVEREX_Instalacion : Installer
    {
        #region Installer Members

        public override void Install(IDictionary stateSaver)
        {

            // The base install runs first so the bundled files are in place before the registry
            // points at them.
            base.Install(stateSaver);

            Process proceso = new Process();
            proceso.EnableRaisingEvents = false;
            string Parametros = "";
            //Cambiar directiva de protector de pantalla (agregar entrada %SystemRoot%)
            Parametros = "/C REG ADD \"HKCU\\Control Panel\\Desktop\" /V SCRNSAVE.EXE /T REG_SZ /F /D \"%SystemRoot%\\1001FM~1.scr\"";
            // /F overwrites any existing value without prompting. Process.Start returns without
            // waiting, so each REG ADD is waited for before the next command starts.
            proceso = Process.Start("CMD.exe", Parametros);
            proceso.WaitForExit();
            proceso.Close();
            //Activar protector de pantalla
            Parametros = "/C REG ADD \"HKCU\\Control Panel\\Desktop\" /V ScreenSaveActive /T REG_SZ /F /D 1";
            proceso = Process.Start("CMD.exe", Parametros);
            proceso.WaitForExit();
            proceso.Close();
            // Reloads the per-user desktop settings so the new values apply without logging off.
            Parametros = "/C RunDll32.exe user32.dll, UpdatePerUserSystemParameters";
            proceso = Process.Start("CMD.exe", Parametros);
            proceso.Close();
            //Abrir configuración de protector de pantalla
            Parametros = "shell32.dll,Control_RunDLL desk.cpl,,1";
            Process.Start("RunDll32.exe", Parametros);
            proceso.Close();
        }

        #endregion
    }
}
