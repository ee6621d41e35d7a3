/*
 * Runs the calculation front end. At startup it asks the external calcr executable for its
 * language and resource figures. When that answer is usable it sets the help path and the resource
 * culture, and then it shows ACalcRFormForm. Each calculation request from the form reaches
 * dlg_OncalcFile. That handler locates calcr, can run a preparation pass, and then runs the
 * calculation with arguments built from CalcArgs. Each run's standard output goes through
 * OutputReader, which supplies the result value and copies notes and errors into OutputLog. Spaces
 * in paths are replaced by the token "\~`", and output goes to a sibling "_RES" file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using ACalcRMngr.Resources.Dialogs;
using ACalcRMngr.Resources.Strings;
using Autodesk.Common.AResourcesControl;
using Microsoft.Win32;
using Autodesk.Common;

namespace ACalcRMngr
{
    static class ACalcRMngrApplication
    {
        private static string helpFilePath = "";
        public static string HelpFilePath
        {
            get
            {
                return helpFilePath;
            }
        }

        /// <summary>
        /// Stays -1 until Main stores the result of initConf; a stored 0 means calcr was not found
        /// or its answer could not be read.
        /// </summary>
        private static int lang = -1;
        public static short HelpLang
        {
            get
            {
                return (short)lang;
            }
        }

        /// <summary>
        /// Runs calcr with GET_LOGIC_LANG and reads its "result" value as space-separated fields:
        /// language, memory and disk. For "1 512 2048" it returns 1 and sets resMem to " 512 MB"
        /// and resDisc to " 2048 MB", because each later field keeps its leading space. A missing
        /// executable returns 0 and leaves both strings empty.
        /// </summary>
        static private int initConf(out string resMem, out string resDisc)
        {
            resMem = "";
            resDisc = "";
            FileInfo fi = getCalcRFileInfo();
            if (!fi.Exists)
            {
                return 0;
            }
            ProcessStartInfo psi = new ProcessStartInfo(fi.FullName);
            psi.RedirectStandardOutput = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            psi.Arguments = "GET_LOGIC_LANG";
            OutputReader ot = new OutputReader();
            int lang_ = 0;
            try
            {
                Process proc = Process.Start(psi);
                StreamReader sr = proc.StandardOutput;
                proc.WaitForExit();
                if (proc.HasExited)
                {
                    ot.SetWholeString(sr.ReadToEnd());
                }

                int iPos = 0;
                int iOrd = 0;
                int iPosNext = 0;
                string strOut = "";
                // Without a result value strOut is empty; IndexOf with start 1 then throws, and
                // the catch returns 0.
                ot.GetString("result", out strOut);

                // iOrd counts the fields; any field after the third is read but ignored.
                for (; iPos != -1; iPos = iPosNext, iOrd++)
                {
                    iPosNext = strOut.IndexOf(" ", iPos + 1);
                    string str;
                    if (iPosNext == -1)
                        str = strOut.Substring(iPos, strOut.Length - iPos);
                    else
                        str = strOut.Substring(iPos, iPosNext - iPos);
                    switch (iOrd)
                    {
                        case 0:
                            lang_ = int.Parse(str);
                            break;
                        case 1:
                            resMem = str + " MB";
                            break;
                        case 2:
                            resDisc = str + " MB";
                            break;
                    }
                }
            }
            catch (Exception)
            {
                lang_ = 0;
            }
            return lang_;
        }

        /// <summary>
        /// Reads BaseHelpDiscURL from the machine-wide key and strips spaces and quotes from both
        /// ends and backslashes from the end; e.g. a quoted X\help\ becomes X\help. A missing key
        /// or value throws inside the try and leaves the path empty.
        /// </summary>
        private static void InitHelpFilePath()
        {
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(RegistryConsts.Rsa, false);
                helpFilePath = (string)rk.GetValue("BaseHelpDiscURL");
                helpFilePath = helpFilePath.TrimStart(new char[] { ' ', '"' });
                helpFilePath = helpFilePath.TrimEnd(new char[] { ' ', '"', '\\' });
                rk.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Glowny punkt wejcia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string resMem, resDisc;
            // Help path and culture setup need a nonzero language, so both are skipped when calcr
            // is missing or its answer could not be read.
            lang = initConf(out resMem, out resDisc);
            if (lang != 0)
            {
                InitHelpFilePath();
                AResourcesControlCultureManager.Get(lang);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ACalcRFormForm form_ = new ACalcRFormForm(resMem, resDisc);
            form_.OncalcFile += new ACalcRFormForm.CalcRDelegat(dlg_OncalcFile);
            Application.Run(form_);
        }

        /// <summary>
        /// Looks first for calcr.exe in the working directory and then for CalcR.exe beside this
        /// assembly. Next it tries RobotDirectory values under the per-user and then the machine
        /// RSA key, checking subkeys from last to first. The last candidate is returned even if it
        /// does not exist, so callers check Exists.
        /// </summary>
        private static FileInfo getCalcRFileInfo()
        {
            FileInfo fi = new FileInfo("calcr.exe");
            if (!fi.Exists)
            {
                Uri APath = new Uri(Assembly.GetExecutingAssembly().Location);
                fi = new FileInfo(APath.LocalPath);
                fi = new FileInfo(fi.DirectoryName + "\\CalcR.exe");
            }
            if (!fi.Exists)
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryConsts.Rsa);
                object o = null;
                if (rk != null)
                {
                    string[] stringKeys = rk.GetSubKeyNames();
                    for (int i = stringKeys.Length - 1; i >= 0 ; i--)
                    {
                        o = rk.OpenSubKey(stringKeys[i]).GetValue("RobotDirectory");
                        if (o != null)
                        {
                            fi = new FileInfo(o.ToString() + "\\system\\exe\\calcr.exe");
                            if (fi.Exists)
                                break;
                        }
                    }
                }
            }
            if (!fi.Exists)
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(RegistryConsts.Rsa);
                object o = null;
                if (rk != null)
                {
                    string[] stringKeys = rk.GetSubKeyNames();
                    for (int i = stringKeys.Length - 1; i >= 0; i--)
                    {
                        o = rk.OpenSubKey(stringKeys[i]).GetValue("RobotDirectory");
                        if (o != null)
                        {
                            fi = new FileInfo(o.ToString() + "\\system\\exe\\calcr.exe");
                            if (fi.Exists)
                                break;
                        }
                    }
                }
            }
            return fi;
        }

        /// <summary>
        /// Preparation pass: calcr receives the input path, the _RES output path, mode 3, the
        /// window handle and the row. Success needs a result_prep value that bool.Parse reads as
        /// true. A missing value gives false, and a value bool.Parse rejects throws into the catch.
        /// strFileOutName is set before the run, so it holds the _RES path even after a failure.
        /// </summary>
        static bool prepareCalc(FileInfo fi, ACalcRFormForm.CalcArgs args, out string strFileOutName)
        {
            ProcessStartInfo psi = new ProcessStartInfo(fi.FullName);
            psi.RedirectStandardOutput = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            string strFileOut = PathWithRes(args.fullPath);
            string strArg = Path.GetFullPath(args.fullPath).Replace(" ", "\\~`") + " " + strFileOut.Replace(" ", "\\~`");
            strFileOutName = strFileOut;
            strArg += " ";
            strArg += "3";
            strArg += " " + args.hWnd.ToString();
            strArg += " " + args.row.ToString();

            psi.Arguments = strArg;
            bool fEndOK = true;
            try
            {
                OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Beginning, Texts.beginning_prepare + ": " + args.fullPath));
                Process proc = Process.Start(psi);
                StreamReader sr = proc.StandardOutput;
                string strOutput = sr.ReadToEnd();
                proc.WaitForExit();
                if (proc.HasExited)
                {
                    OutputReader oread = new OutputReader(strOutput);
                    string strRes = "";
                    if (oread.GetString(OutputReader.cTypeResultPrep, out strRes))
                        fEndOK = bool.Parse(strRes);
                    else
                        fEndOK = false;
                    oread.AddToLog();
                }
            }
            catch (Exception)
            {
                OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Error, Texts.error));
                fEndOK = false;
            }
            // Whatever the outcome, the row is marked busy_calc and repainted when the handle
            // resolves to a Windows Forms control.
            Control ctr = Control.FromHandle(args.hWnd);
            if( ctr != null )
            {
                ACalcRFormForm form_ = ctr as ACalcRFormForm;
                if (form_ != null)
                {
                    form_.setRowState(args.row, ACalcRFormForm.rowState.busy_calc);
                }
                ctr.Invalidate();
            }
            return fEndOK;
        }

        private static string PathWithRes(string path)
        {
            // E.g. "dir\model.ext" becomes "dir\model_RES.ext".
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_RES" + Path.GetExtension(path));
        }

        /// <summary>
        /// Handles one form request and returns its status text: calcr's result value, Texts.done
        /// when no calculation is asked for, or an error text. A request that reaches the end logs
        /// the returned text as a Note.
        /// </summary>
        static private string dlg_OncalcFile(object sender, ACalcRFormForm.CalcArgs args)
        {
            FileInfo fi = getCalcRFileInfo();
            if (!fi.Exists)
            {
                OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Error, Texts.calcrNotFind));
                return Texts.calcrNotFind;
            }
            string strCalcedFn = "";
            // When preparation fails, the calculation is not attempted.
            if( args.prepr_calc &&
                !prepareCalc( fi, args, out strCalcedFn) )
            {
                OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Error, Texts.error));
                return Texts.error;
            }
            string strRetn = Texts.done;
            if (args.do_calc)
            {
                strRetn = "";
                ProcessStartInfo psi = new ProcessStartInfo(fi.FullName);
                psi.RedirectStandardOutput = true;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.UseShellExecute = false;
                string strArg = "";
                // After preparation the _RES file serves as both input and output; otherwise the
                // source is the input and its _RES sibling is the output.
                if( args.prepr_calc )
                    strArg = strCalcedFn.Replace(" ", "\\~`") + " " + strCalcedFn.Replace(" ", "\\~`");
                else
                    strArg = Path.GetFullPath(args.fullPath).Replace(" ", "\\~`") + " " + PathWithRes(args.fullPath).Replace(" ", "\\~`");

                // Warning mode: ign_wrn gives 1 and takes precedence over brk_awrn, which gives 2;
                // when neither is set the mode is 0.
                if (args.ign_wrn)
                    strArg += " 1";
                else if (args.brk_awrn)
                    strArg += " 2";
                else
                    strArg += " 0";
                strArg += " " + args.hWnd.ToString();
                strArg += " " + args.row.ToString();

                psi.Arguments = strArg;
                try
                {
                    OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Beginning, Texts.beginning_calc + ": " + args.fullPath));
                    Process proc = Process.Start(psi);
                    StreamReader sr = proc.StandardOutput;
                    string strReadAll = "";
                    // Polls for exit every 100 ms, appending output read in the meantime, and then
                    // reads whatever remains after exit.
                    while (!proc.WaitForExit(100))
                    {
                        strReadAll += sr.ReadToEnd();
                    }
                    strReadAll += sr.ReadToEnd();
                    if (proc.HasExited)
                    {
                        OutputReader oread = new OutputReader(strReadAll);
                        // A missing result value leaves strRetn empty, because GetString outputs
                        // an empty string when nothing matches.
                        oread.GetString("result", out strRetn);
                        oread.AddToLog();
                    }
                }
                catch (Exception)
                {
                    strRetn = Texts.error;
                    OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Error, strRetn));
                }
            }
            OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Note, strRetn));

            return strRetn;
        }
    }
}
