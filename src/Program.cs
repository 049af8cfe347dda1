/*
 * Runs two hidden command shells in turn from the executable's own folder, feeding each its
 * commands through redirected input. The first shell force-stops two named processes and the
 * second runs a version tool from that folder. Any exception from starting or writing is
 * swallowed.
 */
using System;
using System.Diagnostics;

namespace CheckDriver
{
    class Program
    {
        static void Main(string[] args)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            // The first piece is the drive, e.g. "C:\Tools\Check\" gives "C:". Typing it switches
            // the shell's drive, because cd alone does not.
            string[] split = path.Split(new Char[] { '\\', '.' });
            string drive = split[0];

            Process proc = new Process();
            proc.StartInfo.FileName = "cmd.exe";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = false;
            proc.StartInfo.CreateNoWindow = true;

            try{
                proc.Start();
                proc.StandardInput.WriteLine(drive);
                proc.StandardInput.WriteLine("cd " + path);
                proc.StandardInput.WriteLine("taskkill /f /im HTCVBTServer.exe");
                proc.StandardInput.WriteLine("taskkill /f /im FsynSrvStarter.exe");
                proc.StandardInput.WriteLine("exit");
                // The written exit ends the shell. Close then frees the handle so the same object
                // can start again.
                proc.WaitForExit();
                proc.Close();
                // The new shell starts in its default folder, so the drive and cd are sent again.
                proc.Start();
                proc.StandardInput.WriteLine(drive);
                proc.StandardInput.WriteLine("cd " + path);
                proc.StandardInput.WriteLine("getcurrentversion.exe");
                proc.StandardInput.WriteLine("exit");
                proc.WaitForExit();
                proc.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
