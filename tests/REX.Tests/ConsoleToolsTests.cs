/*
 * Runs three console programs in-process by invoking their private static Main through reflection,
 * after pointing the working folder, PATH, the registry path variable and Console.Out at per-test
 * places. Field initializers capture that process-wide state before the constructor changes it,
 * and Dispose puts it back. Dispose then deletes the temp folder, the version folder made by
 * MakeRocFolder, and the shared application data folder only if this test created it.
 * Registrations are checked by reading the values.xml that the registry under the temp folder
 * gets, and printed errors by searching the captured console text.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace REX.Tests
{
    // The programs read the working folder, PATH, the culture and the console: these tests run alone.
    [CollectionDefinition("ConsoleTools", DisableParallelization = true)]
    public class ConsoleToolsCollection
    {
    }

    /// <summary>
    /// Parts 011 CopyRuserpro, 066 RegisterCOM and 067 RegisterRSAEngine, run through their Main.
    /// Under Mono the shared Common Files folder is empty, so the programs look for "Autodesk Shared" in the
    /// working folder; regsvr32 and rkernel are the stand-ins of stubs/, which record registrations in the
    /// registry kept under MONO_REGISTRY_PATH.
    /// </summary>
    [Collection("ConsoleTools")]
    public class ConsoleToolsTests : IDisposable
    {
        /// <summary>
        /// Passed to the programs as their version argument and also used in ComFolder and
        /// EngineFolder, so the files the tests make sit where the programs look for that version.
        /// </summary>
        private const string Year = "2024";
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
        /// folder.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "rex-console-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// the constructor changes them; Dispose restores each one.
        /// </summary>
        private readonly string savedDirectory = Environment.CurrentDirectory;
        private readonly string savedPath = Environment.GetEnvironmentVariable("PATH");
        private readonly string savedRegistry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        private readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;
        private readonly TextWriter savedOut = Console.Out;
        /// <summary>
        /// Receives everything the programs print; tests either expect it empty or search it for
        /// error lines.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        private readonly string commonData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Autodesk");
        private readonly bool commonDataExisted;

        public ConsoleToolsTests()
        {
            // Must be read before any MakeRocFolder call creates the folder, or Dispose would
            // never remove a folder that this test created.
            commonDataExisted = Directory.Exists(commonData);
            Directory.CreateDirectory(work);
            Environment.CurrentDirectory = work;
            // The regsvr32 build folder goes first, so a PATH search finds it ahead of any system
            // copy.
            Environment.SetEnvironmentVariable("PATH", StubFolder("regsvr32") + Path.PathSeparator + savedPath);
            // The registry is kept inside work, so Directory.Delete in Dispose removes every
            // registration a test made.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(work, "registry"));
            Console.SetOut(output);
        }

        public void Dispose()
        {
            Console.SetOut(savedOut);
            Thread.CurrentThread.CurrentCulture = savedCulture;
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", savedRegistry);
            Environment.SetEnvironmentVariable("PATH", savedPath);
            Environment.CurrentDirectory = savedDirectory;
            // The current directory was moved back just above, because work had been the current
            // directory.
            Directory.Delete(work, true);
            // The version folder goes with the test; the shared Autodesk folder only when the test made it.
            if (rocFolder != null && Directory.Exists(rocFolder))
                Directory.Delete(rocFolder, true);
            if (!commonDataExisted && Directory.Exists(commonData))
                Directory.Delete(commonData, true);
        }

        // ---- 011 CopyRuserpro ----

        [Fact]
        public void CopyRuserproCopiesTheCulturesFileAndWritesItsLog()
        {
            // Each culture file's content is its own culture name, so the copied file's text shows
            // which culture's file was chosen.
            string roc = MakeRocFolder("fr-FR", "en-US");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");

            // Only the folder name is passed; the log and copy paths asserted below show the
            // program resolves it to the full path under the shared data folder.
            Run(typeof(CopyRuserpro.Program), Path.GetFileName(roc));

            Assert.Equal("fr-FR", File.ReadAllText(Path.Combine(roc, "Data", "Prof", "Ruserpro.xml")));
            string log = File.ReadAllText(Path.Combine(roc, "CopyRuserpro.log"));
            Assert.Contains("Local name fr-FR", log);
            Assert.Contains("Copy file: " + Path.Combine(roc, "RUSERPRO", "fr-FR", "Ruserpro.xml"), log);
        }

        [Fact]
        public void CopyRuserproFallsBackToEnglishWhenTheCultureHasNoFolder()
        {
            string roc = MakeRocFolder("en-US");
            // de-DE has no folder here, so the expected result is the en-US copy.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

            Run(typeof(CopyRuserpro.Program), Path.GetFileName(roc));

            Assert.Equal("en-US", File.ReadAllText(Path.Combine(roc, "Data", "Prof", "Ruserpro.xml")));
            // The log names the culture folder that is missing before it falls back.
            Assert.Contains("RUSERPRO" + Path.DirectorySeparatorChar + "de-DE not exist!", File.ReadAllText(Path.Combine(roc, "CopyRuserpro.log")));
        }

        [Fact]
        public void CopyRuserproReportsWhatIsMissing()
        {
            // No en-US fallback file: nothing is copied and the log says which file is missing.
            string roc = MakeRocFolder();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            Run(typeof(CopyRuserpro.Program), Path.GetFileName(roc));
            Assert.False(File.Exists(Path.Combine(roc, "Data", "Prof", "Ruserpro.xml")));
            Assert.Contains(Path.Combine(roc, "RUSERPRO", "en-US", "Ruserpro.xml") + " not exist!", File.ReadAllText(Path.Combine(roc, "CopyRuserpro.log")));

            // A missing version folder ends the run.
            Exception missing = Assert.ThrowsAny<Exception>(() => Run(typeof(CopyRuserpro.Program), "rextest-none-" + Guid.NewGuid().ToString("N")));
            // Run unwraps TargetInvocationException, so this is the program's own exception and
            // message.
            Assert.Contains("not exist!", missing.Message);
        }

        // ---- 066 RegisterCOM ----

        private static readonly string[] ComFiles = { "rohtml.dll", "syspaths.dll", "ROOLEAX.ocx", "DBAccess/IDbRoot.dll", "DBAccess/RBCTMdbEditX.dll" };

        [Fact]
        public void RegisterComRegistersItsLibraries()
        {
            // MakeFile also creates the DBAccess subfolder for the two nested entries.
            string[] files = ComFiles.Select(f => MakeFile(ComFolder, f)).ToArray();

            Run(typeof(RegisterCOM.Program), Year);

            // Sorted on both sides because the order of the registry values is not asserted.
            Assert.Equal(files.OrderBy(f => f), Registered().OrderBy(f => f));
            // A run that registers everything prints nothing.
            Assert.Equal(string.Empty, output.ToString());
        }

        [Fact]
        public void RegisterComUnregistersWithTheSecondArgument()
        {
            foreach (string file in ComFiles)
                MakeFile(ComFolder, file);
            Run(typeof(RegisterCOM.Program), Year);

            // "/u" as the second argument reverses the earlier registration, leaving no values.
            Run(typeof(RegisterCOM.Program), Year, "/u");

            Assert.Empty(Registered());
        }

        [Fact]
        public void RegisterComPrintsTheErrorOfAMissingLibraryAndGoesOn()
        {
            // Only rohtml.dll exists, so the other four libraries fail.
            string rohtml = MakeFile(ComFolder, "rohtml.dll");

            // Characters other than letters, digits and spaces are dropped from the year.
            Run(typeof(RegisterCOM.Program), "../" + Year);

            // With the year reduced to "2024", the existing file is still found and is the only
            // one registered.
            Assert.Equal(new[] { rohtml }, Registered());
            string text = output.ToString();
            Assert.Contains("The module \"" + Path.Combine("Autodesk Shared", "Structural", "COM", Year, "syspaths.dll") + "\" failed to load.", text);
            // This expectation uses a backslash before the file name on every platform, unlike the
            // Path.Combine expectation above.
            Assert.Contains("DBAccess\\RBCTMdbEditX.dll\" failed to load.", text);
        }

        // ---- 067 RegisterRSAEngine ----

        [Fact]
        public void RegisterRsaEngineRegistersItsLibrariesAndTheKernel()
        {
            // The three files sit in the COM folder, the engine folder and, for the kernel, the
            // engine folder under another name.
            string[] files = { MakeFile(ComFolder, "RoConfig.dll"), MakeFile(EngineFolder, "rpebase.DLL"), MakeKernel() };

            Run(typeof(RegisterRSAEngine.Program), Year);

            Assert.Equal(files.OrderBy(f => f), Registered().OrderBy(f => f));
        }

        [Fact]
        public void RegisterRsaEngineUnregistersWithTheSecondArgument()
        {
            MakeFile(ComFolder, "RoConfig.dll");
            MakeFile(EngineFolder, "rpebase.DLL");
            MakeKernel();
            Run(typeof(RegisterRSAEngine.Program), Year);

            Run(typeof(RegisterRSAEngine.Program), Year, "/u");

            Assert.Empty(Registered());
        }

        [Fact]
        public void RegisterRsaEnginePrintsEachErrorOnce()
        {
            MakeFile(EngineFolder, "rpebase.DLL");
            MakeKernel();

            Run(typeof(RegisterRSAEngine.Program), Year);

            string text = output.ToString();
            string error = "RoConfig.dll\" failed to load.";
            // Removing every occurrence shortens the text by the count times the length. The error
            // is 29 characters, so one occurrence drops 29 and gives 1, and two would drop 58 and
            // give 2.
            Assert.Equal(1, (text.Length - text.Replace(error, "").Length) / error.Length);
            // rpebase.DLL and the kernel are still registered despite the RoConfig.dll failure.
            Assert.Equal(2, Registered().Length);
        }

        [Fact]
        public void RegisterRsaEngineReportsAMissingKernelAndKeepsTheLibraries()
        {
            // No kernel is made, so only the two libraries can register.
            string[] files = { MakeFile(ComFolder, "RoConfig.dll"), MakeFile(EngineFolder, "rpebase.DLL") };

            Run(typeof(RegisterRSAEngine.Program), Year);

            Assert.Equal(files.OrderBy(f => f), Registered().OrderBy(f => f));
            // Some report of the missing kernel is printed; its wording is not pinned.
            Assert.NotEqual(string.Empty, output.ToString());
        }

        // ---- input the tests make ----

        private static string ComFolder => Path.Combine("Autodesk Shared", "Structural", "COM", Year);

        private static string EngineFolder => Path.Combine("Autodesk Shared", "Autodesk Robot Structural Analysis Engine " + Year, "EXE");

        private string MakeFile(string folder, string name)
        {
            // work is the current directory, so these files sit where a program resolving the
            // shared folder relative to the working folder finds them.
            string path = Path.Combine(work, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            return path;
        }

        /// <summary>The kernel stand-in copied where the program starts it, executable as the user prepares it.</summary>
        private string MakeKernel()
        {
            string path = MakeFile(EngineFolder, "rkernel.EXE");
            // Overwrites the placeholder text file with the built rkernel.exe; true allows
            // replacing the existing file.
            File.Copy(Path.Combine(StubFolder("rkernel"), "rkernel.exe"), path, true);
            // A '/' separator means a Unix-like system, where the copied file needs its execute
            // bit; WaitForExit makes sure chmod has finished before the program starts the kernel.
            if (Path.DirectorySeparatorChar == '/')
                Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        /// <summary>A new version folder under the shared application data, with Ruserpro.xml for each given culture.</summary>
        private string MakeRocFolder(params string[] cultures)
        {
            // A fresh rextest- name under the shared application data keeps tests from seeing each
            // other's version folders.
            string roc = Path.Combine(commonData, "Structural", "Common Data", "rextest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(roc, "Data", "Prof"));
            // RUSERPRO exists even with no cultures, so the missing-file test gets as far as the
            // en-US lookup.
            Directory.CreateDirectory(Path.Combine(roc, "RUSERPRO"));
            foreach (string culture in cultures)
            {
                Directory.CreateDirectory(Path.Combine(roc, "RUSERPRO", culture));
                File.WriteAllText(Path.Combine(roc, "RUSERPRO", culture, "Ruserpro.xml"), culture);
            }
            // Only the latest folder is remembered for Dispose; each test here makes at most one.
            rocFolder = roc;
            return roc;
        }

        /// <summary>
        /// Stays null in tests that make no version folder, and Dispose then skips it.
        /// </summary>
        private string rocFolder;

        /// <summary>The files the stand-ins recorded as registered (the registry key's value names).</summary>
        private string[] Registered()
        {
            string values = Path.Combine(work, "registry", "LocalMachine", "software", "registeredservers", "values.xml");
            // The file appears only after the first registration, so its absence means nothing is
            // registered.
            if (!File.Exists(values))
                return new string[0];
            // Each value element's name attribute is the full path of one registered file.
            return XDocument.Load(values).Root.Elements("value").Select(v => (string)v.Attribute("name")).ToArray();
        }

        private static string StubFolder(string name)
        {
            // tests/REX.Tests/bin/<Configuration>/ -> stubs/<name>/bin/<Configuration>/
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // For bin = root/tests/REX.Tests/bin/Debug, four ".." steps reach root and the result
            // is root/stubs/regsvr32/bin/Debug; the TrimEnd above keeps GetFileName from returning
            // an empty name.
            string root = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            return Path.Combine(root, "stubs", name, "bin", Path.GetFileName(bin));
        }

        private static void Run(Type program, params string[] args)
        {
            try
            {
                // Main must be static and non-public; args is wrapped in object[] so it is passed
                // as the single string[] parameter.
                program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets the asserts see the program's own exception
                // type and message.
                throw e.InnerException;
            }
        }
    }
}
