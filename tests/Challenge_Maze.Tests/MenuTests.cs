/*
 * Tests of the title, new-game, save, load, end-game, turn-change and help menus, each run through
 * a fresh GameDriver that is disposed at the end of its test. Tests drive the form with keys,
 * clicks and typed text. They then check the files the game writes, the message boxes it raised
 * and what the form shows. OpenSave and Save list the clicks that reach the save box, and Launched
 * polls the log that records each website launch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Challenge_Maze.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// These three paths are read with game.Line and game.Log by more than one test, so a test
        /// can check game-wide state beyond the player files.
        /// </summary>
        const string Multiplayer = @"Data/Game State/Persistent Info/_programONLYMazeFiles/_Multiplayer.txt";
        const string GameId = @"Data/Game State/Persistent Info/_programONLYMazeFiles/_Game ID.txt";
        const string PlayerLog = @"Data/Game State/Persistent Info/_programONLYMazeFiles/_Single Maze Player Log.txt";

        [Fact]
        public void NewGameMakesAFileAndFolderForEachPlayer()
        {
            using (var game = new GameDriver())
            {
                // Each tuple pairs a player name with a second value, and the first assertion
                // expects both values of both players back through game.Player.
                game.NewGame(("Ada", "2"), ("Bea", "5"));

                Assert.Equal(new[] { "Ada", "2", "Bea", "5" }, new[] { game.Player(2, 1), game.Player(17, 1), game.Player(2, 2), game.Player(17, 2) });
                Assert.True(File.Exists(game.Path_("Data/Game State/0002/0004.txt")));
                Assert.True(File.Exists(game.Path_("Data/Game State/0002/Secrets Behavior/Secrets.txt")));
                Assert.Equal(new[] { "1", "2", "0" }, new[] { game.Line(Multiplayer, 2), game.Line(Multiplayer, 5), game.Line(Multiplayer, 8) });
                Assert.StartsWith("_Game ID 20", game.Line(GameId, 1));
                Assert.Contains("Name: Ada - New Game", game.Log(PlayerLog));
                Assert.Contains("The maze begins.", game.Chalkboard);
                Assert.False(game.TitleScreen);
            }
        }

        [Fact]
        public void StartWithoutAFirstNameStartsNoGame()
        {
            using (var game = new GameDriver())
            {
                // An empty first name must be rejected even though a second name is given.
                game.NewGame(("", null), ("Bea", null));

                Assert.Equal(new[] { "START FAILED - A First Player \"Name 1\" is required." }, game.Boxes);
                // A rejected start must leave "Data/Game State" with no entries at all, and the
                // start button must still be there, so the menu stays open for a retry.
                Assert.Empty(Directory.GetFileSystemEntries(game.Path_("Data/Game State")));
                Assert.NotNull(game.Get<Button>("btnStart"));
            }
        }

        /// <summary>
        /// The order matters: F3 opens the end-game menu, btnGameEnd leads on, and btnSave1st shows
        /// the save box whose text box and button Save uses.
        /// </summary>
        static void OpenSave(GameDriver game)
        {
            game.Key(Keys.F3);
            game.Click("btnGameEnd");
            game.Click("btnSave1st");
        }

        static void Save(GameDriver game, string password)
        {
            OpenSave(game);
            // A null password leaves the text box as it is, so a second Save reuses the password
            // typed before, as the overwrite test relies on.
            if (password != null) game.Type("tBxSave", password);
            game.Click("btnSave");
        }

        [Fact]
        public void SaveNeedsALongPasswordAndOverwritesTheSameSave()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                string id = game.Line(GameId, 1);

                Save(game, "short");
                // A rejected password must write nothing under "Data/Saves" and must leave the
                // save box open, so the next lines type into it without calling OpenSave again.
                Assert.Equal(new[] { "SAVE FAILED - You must use a longer password." }, game.Boxes);
                Assert.Empty(Directory.GetFileSystemEntries(game.Path_("Data/Saves")));

                game.Type("tBxSave", "open sesame");
                game.Click("btnSave");
                Assert.Equal("open sesame", game.Line($"Data/Saves/{id}.txt", 1));
                // The save is keyed by the game ID read at the start: a text file whose first line
                // is the password, and a folder holding the player files.
                Assert.Equal("1", game.Line($"Data/Saves/{id}/0001.txt", 8));

                game.Key(Keys.Up);
                Save(game, null);
                Assert.Equal("2", game.Line($"Data/Saves/{id}/0001.txt", 8));
                Assert.Equal(2, Directory.GetFileSystemEntries(game.Path_("Data/Saves")).Length);
                Assert.Single(game.Boxes);
            }
        }

        [Fact]
        public void LoadRestoresTheSavedGameOnlyWithItsPassword()
        {
            using (var game = new GameDriver())
            {
                game.NewGame(("Ada", null), ("Bea", null));
                game.Key(Keys.Up);
                Save(game, "open sesame");
                game.Key(Keys.F3);
                game.Click("btnGameEnd");
                game.Click("btnGameEndNow");
                // Deleting the live game folder means the values checked after loading can only
                // have come from the save.
                Directory.Delete(game.Path_("Data/Game State/0001"), true);

                game.Click("btnTitleContinueGame");
                game.Type("tBxLoad", "wrong password");
                game.Click("btnLoad");
                game.Type("tBxLoad", "");
                game.Click("btnLoad");
                // Only the first line of each box is compared, and the order shows that the wrong
                // password is reported before the empty one.
                Assert.Equal(new[] { "LOAD FAILED - Make Sure You Are Typing the Correct Password.", "LOAD FAILED - You must type a full length password." },
                    game.Boxes.Select(box => box.Split('\n')[0]));

                game.Type("tBxLoad", "open sesame");
                game.Click("btnLoad");
                // The restored values match the state right after the one move made before saving.
                Assert.Equal(new[] { "2", "10" }, new[] { game.Player(8), game.Player(5) });
                Assert.Equal(new[] { "1", "2" }, new[] { game.Line(Multiplayer, 2), game.Line(Multiplayer, 5) });
                Assert.Contains("Name: Ada - Load Game", game.Log(PlayerLog));
                Assert.False(game.TitleScreen);
            }
        }

        [Fact]
        public void EndGameNowReturnsToTheTitle()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                game.Key(Keys.F3);
                game.Click("btnGameEnd");
                game.Click("btnGameEndNow");

                Assert.True(game.TitleScreen);
                Assert.Contains("Name: Ada - End Game", game.Log(PlayerLog));
            }
        }

        [Fact]
        public void AfterTheFirstPlayerEscapesTheSecondTakesATurn()
        {
            using (var game = new GameDriver(g => g.SetLine(GameDriver.Maze + "0001.txt", 8, "4")))
            {
                game.NewGame(("Ada", null), ("Bea", null));
                game.Key(Keys.Up);
                Assert.Equal("Yes", game.Player(14, 1));
                Assert.False(game.TitleScreen);

                // The radio button is set inside game.Act instead of directly from the test.
                game.Act(() => game.Get<RadioButton>("rBtTurn2").Checked = true);
                game.Click("btnTurn");
                Assert.Equal("2", game.Line(Multiplayer, 2));
                Assert.Contains("Player Turn Change to: Bea #2", game.Log(PlayerLog));
                // The turn button is gone once the turn has passed to player 2.
                Assert.Null(game.Get<Button>("btnTurn"));

                game.Key(Keys.Up);
                Assert.Equal(new[] { "4", "Yes" }, new[] { game.Player(8, 2), game.Player(14, 2) });
                // The title only returns after the second player has reached the exit too.
                Assert.True(game.TitleScreen);
            }
        }

        /// <summary>
        /// Returns false when the top picture box has no image, and otherwise tests only the alpha
        /// of the top-left pixel, so any fully opaque help image counts as shown.
        /// </summary>
        static bool HelpShown(GameDriver game)
        {
            var image = (Bitmap)game.Get<PictureBox>("pBxTop").Image;
            return image != null && image.GetPixel(0, 0).A == 255;
        }

        static string[] Launched(GameDriver game, int count)
        {
            string log = game.Path_("xdg-open.log");
            // Polls at most 100 times, 50 ms apart, so about five seconds, until the log exists
            // with at least count lines. It then reads the log anyway, so a log that never appears
            // fails the test with an exception from the read.
            for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++) Thread.Sleep(50);
            return File.ReadAllLines(log);
        }

        [Fact]
        public void HelpMenuAndKeysShowHelpOpenTheSiteAndToggleFullscreen()
        {
            using (var game = new GameDriver())
            {
                // First throws if no context-menu item has that text, so a renamed menu entry
                // fails the test here.
                ToolStripItem Item(string text) => game.Form.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text == text);

                game.Act(() => Item("Show Help Menu").PerformClick());
                Assert.True(HelpShown(game));
                game.Key(Keys.Escape);
                Assert.False(HelpShown(game));
                game.Key(Keys.F1);
                Assert.True(HelpShown(game));
                game.Key(Keys.Escape);

                game.Act(() => Item("Launch Help Site").PerformClick());
                game.Key(Keys.F2);
                game.Click("btnAbout");
                // One launch comes from the context menu and one from the About button. The F2 key
                // only opens the About box and launches nothing.
                Assert.Equal(new[] { "http://www.game-help.example", "http://www.game-help.example" }, Launched(game, 2));
                Assert.All(game.Boxes, box => Assert.StartsWith("LAUNCHING WEBSITE", box));
                Assert.Null(game.Get<Button>("btnAbout"));

                // Without a window manager Xvfb keeps the window's size, so the border shows the fullscreen state.
                game.Act(() => Item("Fullscreen Toggle").PerformClick());
                Assert.Equal(FormBorderStyle.None, game.Form.FormBorderStyle);
                // Putting a border back makes the next assertion show that F11 itself switches to
                // fullscreen, not the earlier menu click.
                game.Form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                game.Key(Keys.F11);
                Assert.Equal(FormBorderStyle.None, game.Form.FormBorderStyle);

                game.Key(Keys.F2);
                // F2 opens the About box again after the click closed it, and Escape must close it
                // without pressing any button.
                Assert.NotNull(game.Get<Button>("btnAbout"));
                game.Key(Keys.Escape);
                Assert.Null(game.Get<Button>("btnAbout"));
            }
        }
    }
}
