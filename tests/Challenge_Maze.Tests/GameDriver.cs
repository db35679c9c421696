/*
 * Runs the game form in a temporary copy of the Data folder. The constructor copies and patches
 * the data, lets a test change lines through prepare, moves the working directory into the copy,
 * resets Form1 static fields and shows the form. Each later step that can open a message box goes
 * through Act. Line, Player and Room read results back from the copied files by 1-based line
 * number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Challenge_Maze;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Challenge_Maze.Tests
{
    /// <summary>
    /// Runs the real Form1 on a copy of the shipped Data (time factor 0), in a folder of its own.
    /// Every message box the game opens is closed and its text kept in Boxes.
    /// </summary>
    public sealed class GameDriver : IDisposable
    {
        /// <summary>
        /// Relative to Dir; tests append room file names such as 0003.txt and settings paths to it.
        /// </summary>
        public const string Maze = @"Data/Mazes/Sample Maze/";
        public readonly string Dir;
        public readonly Form1 Form;
        /// <summary>
        /// Act's timer adds one entry per closed message box, in the order the boxes were found.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Every text lblChalkboard takes after the form is shown, in order, so tests can check
        /// texts that were later replaced.
        /// </summary>
        public readonly List<string> Chalkboard = new List<string>();

        public GameDriver(Action<GameDriver> prepare = null)
        {
            // A new GUID folder for each driver keeps each test's files apart and lets Dispose
            // delete them.
            Dir = Path.Combine(Path.GetTempPath(), "maze-" + Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), Path.Combine(Dir, "Data"));
            // CreateDirectory leaves an existing folder as it is, so these lines only make sure
            // both folders exist.
            Directory.CreateDirectory(Path.Combine(Dir, "Data", "Saves"));
            Directory.CreateDirectory(Path.Combine(Dir, "Data", "Game State"));
            // Set before prepare runs, so a test can still override this line.
            SetLine(@"Data/,env/General Program Defaults.txt", 14, "0");
            prepare?.Invoke(this);
            // Form1 builds its paths relative to the working directory, so this must come after
            // all file edits and before the form is created.
            Environment.CurrentDirectory = Dir;
            // The stubs folder goes to the front of PATH only when it is not already there, so
            // repeated drivers in one process do not keep lengthening it.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Static fields keep their values between tests in one process. Resetting them by
            // reflection starts every game as player 1 of 0 players, with 0 finished, on the title
            // screen.
            foreach (var field in new (string, object)[] { ("currentPlayerNum", 1), ("totalPlayersNum", 0), ("numOfPlayersFinished", 0), ("isTitleScreen", true) })
                typeof(Form1).GetField(field.Item1, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, field.Item2);
            // Creating and showing the form inside Act closes any message box raised while
            // loading.
            Form = Act(() => new Form1());
            Act(() => Form.Show());
            // Subscribed after Show, so texts set while the form loads are not recorded.
            Get<Label>("lblChalkboard").TextChanged += (s, e) => Chalkboard.Add(((Label)s).Text);
        }

        /// <summary>
        /// Runs action on the calling thread while a 20 ms Windows Forms timer watches for message
        /// boxes. A modal box runs its own message loop, so the timer still ticks, records the text
        /// and closes the box, which lets action return.
        /// </summary>
        public T Act<T>(Func<T> action)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // msgbox_text is a private instance field of the box's own form type, read by
                    // reflection.
                    Boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // DoEvents handles messages the action left queued before the timer is stopped and
            // disposed.
            try { T result = action(); Application.DoEvents(); return result; }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public void Act(Action action) => Act(() => { action(); return 0; });

        public T Get<T>(string name) where T : Control => Form.Controls.Find(name, true).OfType<T>().FirstOrDefault();

        public void Click(string name) => Act(() => Get<Button>(name).PerformClick());

        /// <summary>
        /// 0x100 is the Windows WM_KEYDOWN message. ProcessCmdKey is protected, so it is called by
        /// reflection with a message built for the form's handle, as if the key were pressed.
        /// </summary>
        public void Key(Keys key) => Act(() => typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Form, new object[] { Message.Create(Form.Handle, 0x100, (IntPtr)key, IntPtr.Zero), key }));

        /// <summary>
        /// Sets the text directly, so no key events are raised.
        /// </summary>
        public void Type(string box, string text) => Get<TextBox>(box).Text = text;

        /// <summary>New Game, the names (and challenge levels) given, the first maze, Start.</summary>
        public void NewGame(params (string name, string level)[] players)
        {
            Click("btnTitleNewGame");
            for (int i = 0; i < players.Length; i++)
            {
                Type("tbxName" + (i + 1), players[i].name);
                // A null level leaves the combo box at its default.
                if (players[i].level != null) Get<ComboBox>("cmBxChallengeLevel" + (i + 1)).Text = players[i].level;
            }
            Click("btnStart");
        }

        /// <summary>
        /// With no arguments, starts a one-player game named Ada at the default level.
        /// </summary>
        public void NewGame(string name = "Ada") => NewGame((name, null));

        public void Answer(string text)
        {
            Type("tBxInput", text);
            Click("btnSolve");
        }

        public string Path_(string rel) => Path.Combine(Dir, rel);

        /// <summary>
        /// Line numbers are 1-based, like SetLine and the game's Write1D.
        /// </summary>
        public string Line(string rel, int line) => File.ReadAllLines(Path_(rel))[line - 1];

        public void SetLine(string rel, int line, string value)
        {
            string[] lines = File.ReadAllLines(Path_(rel));
            lines[line - 1] = value;
            File.WriteAllLines(Path_(rel), lines);
        }

        public string Player(int line, int player = 1) => Line($"Data/Game State/{player:0000}.txt", line);

        /// <summary>
        /// Room 3 of player 1 maps to Data/Game State/0001/0003.txt.
        /// </summary>
        public string Room(int room, int line, int player = 1) => Line($"Data/Game State/{player:0000}/{room:0000}.txt", line);

        public string Log(string rel) => File.ReadAllText(Path_(rel));

        /// <summary>
        /// True while the title's New Game button exists.
        /// </summary>
        public bool TitleScreen => Get<Button>("btnTitleNewGame") != null;

        public void Dispose()
        {
            Act(() => Form.Dispose());
            // Moving the working directory out of Dir lets the folder be deleted. An IOException
            // leaves the folder behind instead of failing the test.
            Environment.CurrentDirectory = Path.GetTempPath();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            // File.Copy does not overwrite, which holds here because each driver copies into a new
            // folder.
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
