using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using serviceVehicle;

namespace serviceVehicle.Tests
{
    /// <summary>Settings, database and the UI thread the tests share.</summary>
    public static class T
    {
        static Thread ui;
        static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static T()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Program.postaviKulturu();
            new variable().getDBParam();
            new variable().sendPIN();
            ui = new Thread(() => { Program.postaviKulturu(); foreach (var a in work.GetConsumingEnumerable()) a(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>Runs the action on the one UI thread every form of the tests lives on.</summary>
        public static void Ui(Action a)
        {
            openedBefore = OpenedCount();
            Exception err = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { Dialogs.Start(); try { a(); } catch (Exception e) { err = e; } finally { Dialogs.Stop(); done.Set(); } });
                if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI action did not finish");
            }
            if (err != null) throw new Exception(err.Message, err);
        }

        public static R Ui<R>(Func<R> f) { R r = default; Ui(() => { r = f(); }); return r; }

        /// <summary>Runs SQL (parameters as name, value pairs) and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] p)
        {
            using (var c = new MySqlConnection(variable.connStr))
            {
                c.Open();
                var cmd = new MySqlCommand(sql, c);
                for (int i = 0; i + 1 < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
                var r = cmd.ExecuteScalar();
                return r == DBNull.Value ? null : r;
            }
        }

        public static string Str(string sql, params object[] p) => Sql(sql, p)?.ToString();
        public static double Num(string sql, params object[] p) => Convert.ToDouble(Sql(sql, p) ?? 0);
        public static int Id(string sql, params object[] p) => Convert.ToInt32(Sql(sql, p));

        /// <summary>A unique text for names and numbers the test makes.</summary>
        public static string U(string prefix) => prefix + DateTime.Now.Ticks.ToString().Substring(9);

        public static object Call(object o, string method, params object[] args)
        {
            var m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static object Get(object o, string name)
        {
            var f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return f.GetValue(o);
        }

        public static C Ctl<C>(object o, string name) => (C)Get(o, name);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);

        /// <summary>The paths the xdg-open stand-in was handed since the call.</summary>
        public static string OpenedLog => Environment.GetEnvironmentVariable("XDG_OPEN_LOG") ?? "/tmp/xdg-open.log";

        static int openedBefore;

        static int OpenedCount() => File.Exists(OpenedLog) ? File.ReadAllLines(OpenedLog).Length : 0;

        /// <summary>The last path handed to xdg-open, waiting for one handed on since the last T.Ui began.</summary>
        public static string LastOpened()
        {
            for (int i = 0; i < 60 && OpenedCount() <= openedBefore; i++) Thread.Sleep(250);
            return File.Exists(OpenedLog) ? File.ReadAllLines(OpenedLog).LastOrDefault() : null;
        }

        /// <summary>The text of a PDF (pdftotext -layout).</summary>
        public static string PdfText(string path)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        /// <summary>
        /// Runs the printing on the UI thread and gives the text of the slip it printed. pdftotext
        /// may part a number where the slip's glyphs fall into two embedded fonts, and may lose a
        /// letter or read a hyphen as a control character: numbers are looked for with the spaces
        /// taken out, receipt numbers through SlovaICifre, a labelled amount by the label's start.
        /// </summary>
        public static string Printed(Action print)
        {
            var before = new HashSet<string>(Directory.GetFiles(PrintedFolder, "*.pdf"));
            Ui(print);
            for (int i = 0; i < 120; i++)
            {
                var pdf = Directory.GetFiles(PrintedFolder, "*.pdf").FirstOrDefault(f => !before.Contains(f));
                if (pdf != null) { Thread.Sleep(500); return PdfText(pdf); }
                Thread.Sleep(250);
            }
            return null;
        }

        /// <summary>Letters and digits alone: pdftotext may read a slip's hyphen as a control character.</summary>
        public static string SlovaICifre(string s) => System.Text.RegularExpressions.Regex.Replace(s, @"[^\p{L}\p{N}]", "");

        /// <summary>Where CUPS-PDF writes the printed slips.</summary>
        public static string PrintedFolder => Environment.GetEnvironmentVariable("CUPS_PDF_OUT") ?? "/var/spool/cups-pdf/out";
    }

    /// <summary>
    /// Answers the modal dialogs (MessageBox, InputBox) a handler opens on the UI thread, in order, and keeps their texts.
    /// </summary>
    public static class Dialogs
    {
        static readonly Queue<(DialogResult result, string input)> answers = new Queue<(DialogResult, string)>();
        public static readonly List<string> Shown = new List<string>();
        static System.Windows.Forms.Timer timer;

        /// <summary>Queues answers; call on the UI thread before the handler runs.</summary>
        public static void Answer(params DialogResult[] results)
        {
            foreach (var r in results) answers.Enqueue((r, null));
            Start();
        }

        /// <summary>Queues an OK with a value typed into the input dialog.</summary>
        public static void Input(string value)
        {
            answers.Enqueue((DialogResult.OK, value));
            Start();
        }

        /// <summary>Every dialog without a queued answer gets OK.</summary>
        public static void Start()
        {
            if (timer != null) return;
            timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        public static void Stop()
        {
            timer?.Stop();
            timer?.Dispose();
            timer = null;
            answers.Clear();
        }

        public static string Last => Shown.LastOrDefault();

        static void Tick()
        {
            var dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dlg == null) return;
            var text = dlg.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dlg) as string)
                .Where(s => !string.IsNullOrEmpty(s) && s != dlg.Text).OrderByDescending(s => s.Length).FirstOrDefault();
            Shown.Add((dlg.Text + ": " + (text ?? string.Join(" ", All(dlg).OfType<Label>().Select(l => l.Text)))).Trim());
            var (result, input) = answers.Count > 0 ? answers.Dequeue() : (DialogResult.OK, null);
            if (input != null)
            {
                foreach (var c in All(dlg))
                {
                    if (c is DateTimePicker d) d.Value = DateTime.ParseExact(input, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    else if (c is TextBox t) t.Text = input;
                }
                if (dlg.AcceptButton is Button ok) { ok.PerformClick(); return; }
            }
            dlg.DialogResult = result;
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
