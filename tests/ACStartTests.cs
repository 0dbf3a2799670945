/*
 * Runs the acad.exe host under mono with ACStart.dll and the CPAK_LandXML command, then checks the
 * whole standard output: the module announces its loading, and the command then reports the module
 * as not enabled instead of running.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace IxraTix.Tests
{
    public class ACStartTests
    {
        [Fact]
        public void IlModuloSiCaricaEIlComandoRestaDietroLaLicenza()
        {
            var cartella = AppDomain.CurrentDomain.BaseDirectory;
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(cartella, "acad.exe")}\" \"{Path.Combine(cartella, "ACStart.dll")}\" CPAK_LandXML")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var host = Process.Start(info))
            {
                var uscita = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                Assert.Equal("", host.StandardError.ReadToEnd());
                // The host returns 0 whenever nothing escapes its run, so this only shows that
                // loading and the command call did not throw.
                Assert.Equal(0, host.ExitCode);
                Assert.Equal("Modulo aggiuntivo IxraTix (AC), caricato!\nModulo 'IxraTix' Non abilitato (AC).!\n", uscita);
            }
        }
    }
}
