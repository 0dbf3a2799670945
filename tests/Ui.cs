/*
 * Runs window code on one background STA thread fed by a queue, reaches private fields and
 * handlers by reflection, and answers modal windows automatically. Clic, Campo and every
 * Risponditore must be used inside an Esegui action so that they share that thread and its message
 * loop. ProgrammiAperti puts logging shell scripts ahead of the PATH. Parallel tests are disabled
 * because PATH and the single thread are process-wide.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxraTix.Tests
{
    /// <summary>
    /// Esegue il codice delle finestre su un solo thread STA, come farebbe il programma.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Only the thread started in the static constructor consumes this queue, so actions run
        /// one at a time in the order they were added.
        /// </summary>
        private static readonly BlockingCollection<Action> coda = new BlockingCollection<Action>();

        static Ui()
        {
            // IsBackground lets the process exit while this thread is still waiting on a queue
            // that is never completed here.
            var thread = new Thread(() => { foreach (var azione in coda.GetConsumingEnumerable()) azione(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Esegui(Action azione)
        {
            Exception errore = null;
            var fatto = new ManualResetEventSlim();
            coda.Add(() =>
            {
                // The exception is stored rather than thrown, so the consumer thread survives and
                // later tests can still use it.
                try { azione(); } catch (Exception e) { errore = e; } finally { fatto.Set(); }
            });
            // After 60 seconds the caller fails, but the action keeps running on the thread and
            // holds up every action queued after it.
            if (!fatto.Wait(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("La finestra non ha risposto.");
            }
            if (errore != null)
            {
                ExceptionDispatchInfo.Capture(errore).Throw();
            }
        }

        /// <summary>
        /// Chiama un gestore privato della finestra, come il clic sul suo controllo.
        /// </summary>
        public static void Clic(object finestra, string gestore, EventArgs e = null)
        {
            var tipo = finestra.GetType();
            // DeclaredOnly makes each level report only its own methods, so the walk stops at the
            // type that declares the handler, even when the handler is private.
            while (tipo.GetMethod(gestore, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) == null)
            {
                tipo = tipo.BaseType;
            }
            var metodo = tipo.GetMethod(gestore, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            try
            {
                metodo.Invoke(finestra, new object[] { finestra, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper so that the test sees the handler's own exception
                // with its original stack trace.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            // DoEvents processes the messages posted by the handler before the caller asserts.
            Application.DoEvents();
        }

        public static T Campo<T>(object oggetto, string nome)
        {
            // Each base type is checked because GetField does not return private fields declared
            // on base classes.
            for (var tipo = oggetto.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                var campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                {
                    return (T)campo.GetValue(oggetto);
                }
            }
            throw new MissingFieldException(oggetto.GetType().Name, nome);
        }

        public static string Cartella()
        {
            // A GUID in the name gives every call its own folder, and nothing here deletes it.
            var cartella = Path.Combine(Path.GetTempPath(), "ixratix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            return cartella;
        }

        /// <summary>
        /// Esegue la prova con davanti nel PATH un notepad.exe e un explorer che annotano come sono stati chiamati;
        /// restituisce le righe annotate, dopo averne atteso al massimo quante indicate.
        /// </summary>
        public static string[] ProgrammiAperti(int attese, Action prova)
        {
            var cartella = Cartella();
            var registro = Path.Combine(cartella, "aperti.log");
            foreach (var programma in new[] { "notepad.exe", "explorer" })
            {
                // Each stub is a shell script that appends its own name and its arguments as one
                // line to aperti.log. Afterwards chmod makes the stub executable.
                File.WriteAllText(Path.Combine(cartella, programma), $"#!/bin/sh\necho \"{programma} $*\" >> '{registro}'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(cartella, programma)).WaitForExit();
            }
            var path = Environment.GetEnvironmentVariable("PATH");
            // Prepending the folder makes the stubs win over real programs during prova, and the
            // finally block restores the old PATH even if prova throws.
            Environment.SetEnvironmentVariable("PATH", cartella + Path.PathSeparator + path);
            try
            {
                prova();
                // Polls every 50 ms, for at most 100 rounds (about 5 seconds), until at least
                // attese lines are logged. Fewer lines are returned as they are, not treated as a
                // failure.
                for (int i = 0; i < 100 && (!File.Exists(registro) || File.ReadAllLines(registro).Length < attese); i++)
                {
                    Thread.Sleep(50);
                }
                return File.Exists(registro) ? File.ReadAllLines(registro) : new string[0];
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        public static string Dati(string nome)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dati", nome);
        }
    }

    /// <summary>
    /// Risponde alle finestre modali (messaggi, scelta file, finestre di dialogo) da un timer: ogni volta che una
    /// nuova finestra modale passa in primo piano riceve la risposta successiva; senza risposte un messaggio
    /// riceve OK e ogni altra finestra Annulla.
    /// </summary>
    public sealed class Risponditore : IDisposable
    {
        private readonly Queue<Action<Form>> risposte;
        /// <summary>
        /// A Windows Forms timer ticks through the message loop of the thread that created it, so
        /// Tick runs on the Ui thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The last window answered is remembered, so further ticks while it stays open do nothing.
        /// </summary>
        private Form ultima;
        private Exception errore;

        public Risponditore(params Action<Form>[] risposte)
        {
            this.risposte = new Queue<Action<Form>>(risposte);
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>
        /// Testo di ogni messaggio comparso, in ordine.
        /// </summary>
        public List<string> Messaggi { get; } = new List<string>();

        private static bool Messaggio(Form f) => f.GetType().Name == "MessageBoxForm";

        private void Tick(object sender, EventArgs e)
        {
            // The last visible modal form in OpenForms is taken to be the one on top.
            var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
            if (f == null || f == ultima)
            {
                return;
            }
            ultima = f;
            if (Messaggio(f))
            {
                Messaggi.Add(Ui.Campo<string>(f, "msgbox_text"));
            }
            // Queued answers are used one per new modal window, whatever its kind. Once the queue
            // is empty, the defaults apply.
            var risposta = risposte.Count > 0 ? risposte.Dequeue() : Premi(Messaggio(f) ? DialogResult.OK : DialogResult.Cancel);
            // BeginInvoke posts the answer so that it runs inside the modal window's own loop
            // after this tick returns.
            f.BeginInvoke(new Action(() =>
            {
                try
                {
                    risposta(f);
                }
                catch (Exception ex)
                {
                    // Only the first error is kept, and cancelling closes the window so the test
                    // is not left blocked.
                    errore = errore ?? ex;
                    f.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        public static Action<Form> Premi(DialogResult risultato) => f => f.DialogResult = risultato;

        /// <summary>
        /// Scrive il percorso nella finestra di scelta file e preme Apri o Salva.
        /// </summary>
        public static Action<Form> File(string percorso) => f =>
        {
            // The match must be exactly a ComboBox, not a subclass, with the editable DropDown
            // style.
            Trova<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = percorso;
            Trova<Button>(f, b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };

        public static Action<Form> Con<T>(Action<T> azione) where T : Form => f => azione((T)f);

        /// <summary>
        /// Depth-first search in control order that returns the first match, or null when nothing
        /// matches.
        /// </summary>
        public static T Trova<T>(Control radice, Func<T, bool> condizione) where T : Control
        {
            foreach (Control c in radice.Controls)
            {
                if (c is T t && condizione(t))
                {
                    return t;
                }
                var trovato = Trova(c, condizione);
                if (trovato != null)
                {
                    return trovato;
                }
            }
            return null;
        }

        /// <summary>
        /// Ferma il timer; un errore nato in una risposta fa fallire la prova qui.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (errore != null)
            {
                ExceptionDispatchInfo.Capture(errore).Throw();
            }
        }
    }
}
