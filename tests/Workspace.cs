using System;
using System.Diagnostics;
using System.IO;
using Agilent.OpenLab.SharedServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Agilent.ChemStation.Tools.OLDataManager.Tests
{
    /// <summary>
    /// A temp folder holding the data file, as a user's working folder, and a copy of the
    /// stand-in's store that the environment variable points at, for this process and the
    /// program it starts.
    /// </summary>
    internal sealed class Workspace : IDisposable
    {
        internal const string Url = "net.pipe://localhost/Agilent/OpenLAB/";

        internal static readonly string ProgramFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);

        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "OLDataManager.Tests." + Guid.NewGuid().ToString("N"));

        internal Workspace()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(ProgramFolder, Program.ConfigFileName), Path.Combine(Folder, Program.ConfigFileName));
            File.Copy(Path.Combine(ProgramFolder, "SharedServicesStore.xml"), StorePath);
            Environment.SetEnvironmentVariable("SHAREDSERVICES_STORE", StorePath);
            Directory.SetCurrentDirectory(Folder);
            Program.connection = null;
            Program.application = null;
        }

        internal string StorePath
        {
            get { return Path.Combine(Folder, "store.xml"); }
        }

        internal string Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(Folder, name), text);
            return Path.Combine(Folder, name);
        }

        /// <summary>
        /// Starts the built program in the folder as a user does, with the given input.
        /// </summary>
        internal Result RunWithInput(string input, params string[] args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\" \"" + string.Join("\" \"", args) + "\"")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return new Result { ExitCode = (ReturnCode)process.ExitCode, Output = output, Error = error.Result };
            }
        }

        internal Result Run(params string[] args)
        {
            return RunWithInput("", args);
        }

        /// <summary>
        /// Runs a typed command logged on as the store's administrator.
        /// </summary>
        internal Result RunAsAdmin(params string[] args)
        {
            string[] all = new string[args.Length + 2];
            args.CopyTo(all, 0);
            all[args.Length] = "/User:admin";
            all[args.Length + 1] = "/Password:admin";
            return Run(all);
        }

        /// <summary>
        /// What the store holds now, read through the stand-in's own connection.
        /// </summary>
        internal Connection Connect()
        {
            return new Connection(Url, "admin", "admin");
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(ProgramFolder);
            Environment.SetEnvironmentVariable("SHAREDSERVICES_STORE", null);
            Environment.SetEnvironmentVariable("SHAREDSERVICES_SERVERS", null);
            Directory.Delete(Folder, true);
        }

        internal class Result
        {
            internal ReturnCode ExitCode;
            internal string Output;
            internal string Error;
        }
    }
}
