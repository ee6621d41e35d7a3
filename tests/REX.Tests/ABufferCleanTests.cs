/*
 * Tests the buffer cleaner's MainForm without showing its window, by calling its private load,
 * mark, remove and help handlers through reflection and reading its private grid and labels. Each
 * test gets a fresh robot_buffers folder in the temp path, filled by Index and Buffer with binary
 * index files and zero-filled buffer files. The constructor moves any existing folder aside under
 * a unique name, and Dispose deletes the test folder and moves that one back. Most tests start
 * from OpenTwoProjects, which writes two indexes and runs the load handler before any assertion.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Common.ABufferClean.Resources.Dialogs;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Part 001 ABufferClean: drives MainForm's own handlers on a buffer folder made in the temp path
    /// the program reads (an existing folder is set aside and put back).
    /// </summary>
    public class ABufferCleanTests : IDisposable
    {
        private readonly string bufferDir = Path.Combine(Path.GetTempPath(), "robot_buffers");
        private readonly string setAside;

        public ABufferCleanTests()
        {
            // The "N" GUID form makes the aside name unique, so the move never lands on an
            // existing folder.
            setAside = bufferDir + ".tests-" + Guid.NewGuid().ToString("N");
            if (Directory.Exists(bufferDir))
                Directory.Move(bufferDir, setAside);
            // Created empty whether or not a folder was set aside, so every test starts with no
            // files.
            Directory.CreateDirectory(bufferDir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the help viewer script and its output file.
            Directory.Delete(bufferDir, true);
            // This is only true when the constructor moved a folder aside.
            if (Directory.Exists(setAside))
                Directory.Move(setAside, bufferDir);
        }

        // MFC CArchive CString: a length byte and 1-byte chars, or 0xff 0xfffe, a length byte and UTF-16 chars.
        private static byte[] CString(string text, bool wide)
        {
            byte[] chars = wide ? Encoding.Unicode.GetBytes(text) : Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
            // The length byte counts characters, not bytes, so a text must stay under 256
            // characters.
            byte[] head = wide ? new byte[] { 0xff, 0xfe, 0xff, (byte)text.Length } : new byte[] { (byte)text.Length };
            return head.Concat(chars).ToArray();
        }

        private string Index(string name, int version, string project, bool wide, params string[] buffers)
        {
            string path = Path.Combine(bufferDir, name);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // The version is a 4-byte little-endian integer; version 1 stops here, with no
                // project or buffer list.
                writer.Write(version);
                if (version >= 2)
                {
                    writer.Write(CString(project, wide));
                    // The buffer count is also a 4-byte integer, followed by one CString per path.
                    writer.Write(buffers.Length);
                    foreach (string buffer in buffers)
                        writer.Write(CString(buffer, wide));
                }
            }
            return path;
        }

        private string Buffer(string name, int kilobytes)
        {
            string path = Path.Combine(bufferDir, name);
            // Only the size matters, so the content is zeros: 300 KB is 307200 bytes.
            File.WriteAllBytes(path, new byte[kilobytes * 1024]);
            return path;
        }

        private static T Field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(MainForm form, string handler)
        {
            // The form itself is passed as the sender.
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        private static DataGridViewRow Row(MainForm form, string project)
        {
            // Single fails the test when no row, or more than one row, has this project name in
            // column 1.
            return Field<DataGridView>(form, "dataGridViewBuffers").Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[1].Value == project);
        }

        /// <summary>Bridge: 300 + 200 KB and one missing entry; Hall: 2048 KB in a wide-string index.</summary>
        private MainForm OpenTwoProjects()
        {
            // The third path is never created, so the loader meets an index entry with no file
            // behind it.
            Index("bridge.bufidx", 2, "/projects/Bridge.rtd", false,
                Buffer("bridge_1.tmp", 300), Buffer("bridge_2.tmp", 200), Path.Combine(bufferDir, "bridge_gone.tmp"));
            // Version 3 and UTF-16 strings exercise the wide CString form.
            Index("hall.bufidx", 3, "/models/Hall.rtd", true, Buffer("hall_1.tmp", 2048));
            MainForm form = new MainForm();
            Click(form, "MainForm_Load");
            return form;
        }

        [Fact]
        public void Opening_RemovesOrphansAndListsEachIndex()
        {
            string oldIndex = Index("old.bufidx", 1, "", false);
            string orphan = Buffer("Orphan.tmp", 4);

            using (MainForm form = OpenTwoProjects())
            {
                // A version-1 index and a file that no index lists are both gone after loading.
                Assert.False(File.Exists(oldIndex));
                Assert.False(File.Exists(orphan));
                // Five files remain: the two indexes and the three buffers that exist.
                Assert.Equal(5, Directory.GetFiles(bufferDir).Length);

                DataGridViewRow bridge = Row(form, "Bridge.rtd");
                Assert.Equal("/projects/Bridge.rtd", bridge.Cells[2].Value);
                // The count is 2 because the missing entry is not counted.
                Assert.Equal("2", bridge.Cells[3].Value);
                Assert.Equal((0.489).ToString(), bridge.Cells[4].Value);
                Assert.Equal(DateTime.Now.ToShortDateString(), bridge.Cells[5].Value);
                Assert.Equal("/models/Hall.rtd", Row(form, "Hall.rtd").Cells[2].Value);
                // (300 + 200 + 2048) KB = 2548 KB, and 2548 / 1024 ≈ 2.488, which shows as 2.49
                // MB.
                Assert.Equal((2.49).ToString("0.00") + " MB", Field<Label>(form, "labelTotalSize").Text);
            }
        }

        [Fact]
        public void MarkAllAndMarkNone_SetEveryRowAndTheMarkedSize()
        {
            using (MainForm form = OpenTwoProjects())
            {
                Label marked = Field<Label>(form, "labelMarkedSize");

                Click(form, "toolStripButtonMarkAll_Click");
                Assert.All(Field<DataGridView>(form, "dataGridViewBuffers").Rows.Cast<DataGridViewRow>(), row => Assert.Equal(true, row.Cells[0].Value));
                Assert.Equal((2.49).ToString("0.00") + " MB", marked.Text);

                Click(form, "toolStripButtonMarkNone_Click");
                Assert.All(Field<DataGridView>(form, "dataGridViewBuffers").Rows.Cast<DataGridViewRow>(), row => Assert.Equal(false, row.Cells[0].Value));
                Assert.Equal((0.0).ToString("0.00") + " MB", marked.Text);
            }
        }

        [Fact]
        public void Remove_DeletesTheBuffersOfMarkedRowsOnly()
        {
            using (MainForm form = OpenTwoProjects())
            {
                Row(form, "Bridge.rtd").Cells[0].Value = true;
                // Setting the cell alone updates the label: 500 KB / 1024 ≈ 0.488, which shows as
                // 0.49 MB.
                Assert.Equal((0.49).ToString("0.00") + " MB", Field<Label>(form, "labelMarkedSize").Text);

                Click(form, "buttonRemove_Click");

                // Bridge's index and both of its buffers are deleted, while Hall's files stay.
                Assert.Equal(new[] { "hall.bufidx", "hall_1.tmp" }, Directory.GetFiles(bufferDir).Select(Path.GetFileName).OrderBy(name => name));
                Assert.Equal("Hall.rtd", Field<DataGridView>(form, "dataGridViewBuffers").Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                // Only Hall's 2048 KB remain, which is exactly 2.00 MB.
                Assert.Equal((2.0).ToString("0.00") + " MB", Field<Label>(form, "labelTotalSize").Text);
            }
        }

        [Fact]
        public void Help_OpensTheDialogTopicInTheHelpViewer()
        {
            // Mono's Help.ShowHelp starts the program named by MONO_HELP_VIEWER with the help address.
            string viewer = Path.Combine(bufferDir, "viewer.sh");
            string shown = Path.Combine(bufferDir, "shown.txt");
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > \"" + shown + "\"\n");
            // The script needs the execute bit before the viewer can be started.
            Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
            string previous = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (MainForm form = new MainForm())
                {
                    Click(form, "buttonHelp_Click");
                }
                // The viewer runs as its own process, so the test polls up to 100 × 100 ms, which
                // is 10 s, for its output.
                for (int wait = 0; wait < 100 && !File.Exists(shown); wait++)
                    Thread.Sleep(100);
                Assert.Contains("IDD_ROBOT_DEL_PREP_RESULTS", File.ReadAllText(shown));
            }
            finally
            {
                // The caller's setting is put back even when the assertion fails.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", previous);
            }
        }
    }
}
