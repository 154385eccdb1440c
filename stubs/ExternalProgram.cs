// Shared by the stand-ins that hand their work to a program of this machine (tesseract, poppler,
// LibreOffice): runs it and returns what it printed.
using System.Diagnostics;
using System.Text;

internal static class ExternalProgram
{
    internal static string Run(string program, string arguments)
    {
        var info = new ProcessStartInfo(program, arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8
        };
        using (Process process = Process.Start(info))
        {
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
