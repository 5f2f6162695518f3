using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Each test runs in a fresh working directory, with fresh Setting and Ctrl singletons, as at
    /// a new start of the program.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Dir;
        protected readonly string Dst;
        private readonly string oldDir = Environment.CurrentDirectory;

        protected AppTest()
        {
            Dir = Path.Combine(Path.GetTempPath(), "pictmov-" + Guid.NewGuid().ToString("N"));
            Dst = Path.Combine(Dir, "dst");
            Directory.CreateDirectory(Dst);
            Environment.CurrentDirectory = Dir;
            Renew();
        }

        public void Dispose()
        {
            // A finished sort's worker clears the Ctrl singleton just after its dialog closes.
            Thread.Sleep(50);
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }

        /// <summary>Replaces both singletons, as a new process would have them.</summary>
        internal static void Renew()
        {
            foreach (var type in new[] { typeof(Setting), typeof(Ctrl) })
            {
                type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Single(f => f.FieldType == type)
                    .SetValue(null, Activator.CreateInstance(type, true));
            }
        }

        internal static Setting Setting { get { return Setting.GetInstance(); } }

        /// <summary>Copies test picture a.jpg (Cam A, 2015-07-04) or b.jpg (CamB, 2016-01-02).</summary>
        protected string Picture(string name, string relPath)
        {
            string path = Path.Combine(Dir, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), path);
            return path;
        }

        protected string Out(params string[] parts)
        {
            return Path.Combine(new[] { Dst }.Concat(parts).ToArray());
        }

        /// <summary>Writes PictMov.inf and opens the main window, which loads it.</summary>
        protected FormMain Start(params string[] infLines)
        {
            if (infLines.Length > 0)
            {
                File.WriteAllLines("PictMov.inf", infLines);
            }
            var form = new FormMain();
            form.Show();
            return form;
        }

        /// <summary>Sorts the paths the way the File menu's handler does.</summary>
        protected static void Sort(params string[] paths)
        {
            foreach (string path in paths)
            {
                Ctrl.GetInstance().AddSrcPath(path);
            }
            using (var frm = new frmProgress())
            {
                frm.ShowDialog();
            }
        }

        internal static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        internal static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        internal static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }
    }
}
