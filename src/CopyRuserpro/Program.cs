/*
 * Copies a locale-specific Ruserpro.xml from a versioned folder under the common application data
 * tree into that folder's Data\Prof subfolder, falling back to en-US when the current culture has
 * no source folder. Main checks the single year argument, builds every path through the static
 * helpers and collects status lines in one string. That string is written to a log file in the
 * versioned folder when the destination folder exists, and printed to the console otherwise. A
 * missing versioned folder throws instead.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace CopyRuserpro
{
    class Program
    {        
        private const string RuserproFile = "Ruserpro.xml";
        private const string LogFile = "CopyRuserpro.log";

        static void Main(string[] args)
        {
            // Any argument count other than one, or a help switch, prints usage and exits without
            // touching files.
            if (args.Length != 1 || args[0] == "/h" || args[0] == "/?" || args[0] == "/help" || args[0] == "-h" || args[0] == "-help")
            {
                Console.WriteLine("Copying Ruserpro.xml. Parameter version year is necessary.");
                return;
            }

            string year = args[0];
            // Regex pre vernu
            var regex = System.Text.RegularExpressions.Regex.Replace(year, @"[^a-zA-Z0-9\s]", "");

            string rocDirectory = GetRocFolder(year);
            string debugMessage = string.Empty;

            if (Directory.Exists(rocDirectory))
            {
                string localeName = GetLocaleName(); //default locale name

                debugMessage += "ROC directory " + rocDirectory + System.Environment.NewLine;
                debugMessage += "Local name " + localeName + System.Environment.NewLine;

                string sourceDirectory = GetSourcePath(rocDirectory, localeName);

                if (!Directory.Exists(sourceDirectory))
                {
                    debugMessage += "Directory " + sourceDirectory + " not exist!" + System.Environment.NewLine;

                    // The fallback folder's existence is not checked; if it is also missing, the
                    // later File.Exists test reports the source file as absent.
                    localeName = "en-US";

                    sourceDirectory = GetSourcePath(rocDirectory, localeName);//change locale on default        
                }

                // get path of source file
                string sourcePath = Path.Combine(sourceDirectory, RuserproFile);

                // get destination path
                string destinationPath = GetDestinationPath(rocDirectory);

                // if destination directory exist
                if (Directory.Exists(destinationPath))
                {
                    if (File.Exists(sourcePath))
                    {
                        try
                        {
                            string destinationFile = Path.Combine(destinationPath, RuserproFile);

                            // Passing true overwrites an existing destination file; copy failures
                            // are caught so the log is still written.
                            File.Copy(sourcePath, destinationFile, true);

                            debugMessage += "Copy file: " + sourcePath + " to " + destinationFile + System.Environment.NewLine;

                        }
                        catch (Exception e)
                        {
                            debugMessage += "Copy exception: " + e.Message + " " + e.InnerException?.Message + System.Environment.NewLine;
                        }
                    }
                    else
                    {
                        debugMessage += "File " + sourcePath + " not exist!" + System.Environment.NewLine;
                    }
                    // write log
                    StreamWriter sw = File.CreateText(Path.Combine(rocDirectory, LogFile));
                    // The File.CreateText call just above replaces any earlier log, so only the
                    // latest run's messages are kept.
                    sw.Write(debugMessage);
                    sw.Close();

                }
                else
                {
                    debugMessage += "File " + sourcePath + " not exist!" + System.Environment.NewLine;
                    // With no destination folder nothing is copied and no log file is created; the
                    // messages reach only the console.
                    Console.Write(debugMessage);
                }
            }
            else
            {
                // The program ends with an unhandled exception here, so no log file is written.
                throw new Exception("ROC directory " + rocDirectory + " not exist!");
            }
        }

        private static string GetRocFolder(in string year)
        {
            // The year is used exactly as given, e.g. "2023" gives
            // CommonApplicationData\Autodesk\Structural\Common Data\2023.
            return Path.Combine(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Autodesk"), "Structural"), "Common Data"), year);
        }

        private static string GetSourcePath(in string rocFolder, in string LocaleName)
        {
            // For example, locale "de-DE" gives <rocFolder>\RUSERPRO\de-DE.
            return Path.Combine(Path.Combine(rocFolder, "RUSERPRO"), LocaleName);
        }

        private static string GetDestinationPath(in string rocFolder)
        {
            // Gives <rocFolder>\Data\Prof, the folder that receives the copied file.
            return Path.Combine(Path.Combine(rocFolder, "Data"), "Prof");
        }

        private static string GetLocaleName()
        {
            // Returns the current culture's name in language-region form such as "en-US", which
            // selects the RUSERPRO subfolder.
            return System.Globalization.CultureInfo.CurrentCulture.Name;
        }
    }
}
