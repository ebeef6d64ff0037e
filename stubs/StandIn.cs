// Stand-in for a product's setup program and for Windows Installer (msiexec.exe), built with mcs by
// stubs/start and by the tests' build. It appends the name it runs under and the command line it got to
// the file that STANDIN_LOG names (else standin.log in the temp folder) and exits 0; given /i, as msiexec,
// it exits 1 when the package file named after /i is missing.
using System;
using System.IO;

static class StandIn
{
    static int Main(string[] args)
    {
        string log = Environment.GetEnvironmentVariable("STANDIN_LOG") ?? Path.Combine(Path.GetTempPath(), "standin.log");
        File.AppendAllText(log, Path.GetFileName(typeof(StandIn).Assembly.Location) + " " + string.Join(" ", args) + Environment.NewLine);
        int package = Array.IndexOf(args, "/i") + 1;
        return package > 0 && (package == args.Length || !File.Exists(args[package])) ? 1 : 0;
    }
}
