/*
 * Tests of moving through the sample maze, run through GameDriver. They cover open, closed, locked
 * and wall passages, reaching the exit, waiting on a locked file, the Escape, F3 and F4 keys and a
 * bad web page URL. Some tests change one line of a game data file before the game starts, so that
 * play begins in a chosen state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Challenge_Maze.Tests
{
    public class MoveTests
    {
        /// <summary>
        /// Changing a line in this template before NewGame changes the starting values of every
        /// player the new game creates.
        /// </summary>
        const string Template = @"Data/,env/sys/_programONLYFiles/_Player.txt";

        [Fact]
        public void OpenPassageMovesTheRoomFacingAndInRoomLinesAndScoresARoomOnce()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                // Worked scores: 10 after entering the second room, 20 after stepping back to the
                // first, and still 20 when entering the second room again, so a repeat entry
                // scores nothing.
                Assert.Equal("0", game.Player(20));

                game.Key(Keys.Up);
                Assert.Equal(new[] { "2", "North", "1", "10" }, new[] { game.Player(8), game.Player(11), game.Player(20), game.Player(5) });

                // Entering the second room opens a challenge, and Escape closes it so the arrow
                // keys move the player again.
                game.Key(Keys.Escape); // leave the challenge unanswered
                game.Key(Keys.Down);
                Assert.Equal(new[] { "1", "South", "20" }, new[] { game.Player(8), game.Player(11), game.Player(5) });

                game.Key(Keys.Down);
                Assert.Equal(new[] { "2", "North", "20" }, new[] { game.Player(8), game.Player(11), game.Player(5) });
            }
        }

        static void Locked(GameDriver game, string file, FileShare share, Action action)
        {
            // Opens the file for reading with the given share mode. FileShare.None blocks every
            // other open, and FileShare.Read still lets others read but blocks writes.
            var stream = new FileStream(game.Path_(file), FileMode.Open, FileAccess.Read, share);
            // The timer closes the stream after 1000 ms while the action is still running, so the
            // game must wait for the file to be released instead of failing. The later Dispose
            // covers an action that returns first, and a second Dispose on a FileStream does
            // nothing.
            using (new System.Threading.Timer(_ => stream.Dispose(), null, 1000, Timeout.Infinite))
                action();
            stream.Dispose();
        }

        [Fact]
        public void AFileLockedForAMomentIsWaitedFor()
        {
            using (var game = new GameDriver(g => g.SetLine(@"Data/,env/General Program Defaults.txt", 29, "5000")))
            {
                game.NewGame();
                // Held by another reader for a second: the room's image while it is drawn, then the player's file while it is written.
                Locked(game, "Data/Rooms/Stone/Stone Room.png", FileShare.None, () => game.Key(Keys.Up));
                Assert.Equal("2", game.Player(8));
                // No boxes means the wait ended quietly, with no error shown to the player.
                Assert.Empty(game.Boxes);

                game.Key(Keys.Escape);
                Locked(game, "Data/Game State/0001.txt", FileShare.Read, () => game.Key(Keys.Down));
                Assert.Equal("1", game.Player(8));
            }
        }

        [Fact]
        public void ClosedPassageStopsThePlayerAndOffersContinue()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                game.Key(Keys.Up);
                game.Key(Keys.Escape);
                // The second Up tries the passage from the second room onwards, which the game
                // refuses.
                game.Key(Keys.Up);

                Assert.Equal("2", game.Player(8));
                Assert.Contains("The door will not open.", game.Chalkboard);
                Assert.NotNull(game.Get<Button>("btnContinue"));
            }
        }

        [Fact]
        public void LockedPassageOpensOnlyOnceItsSecretIsRecovered()
        {
            using (var game = new GameDriver(g => g.SetLine(Template, 8, "3")))
            {
                game.NewGame();
                game.Key(Keys.Up);
                Assert.Equal("3", game.Player(8));
                Assert.Equal("Locked", game.Room(3, 5));
                Assert.NotNull(game.Get<Button>("btnContinue"));

                // Writing the recovered secret directly into the game folder is what lets the next
                // Up go through the lock.
                File.WriteAllLines(game.Path_("Data/Game State/0001/Secrets Behavior/_Secrets Recovered.txt"), new[] { "Crystal" });
                game.Click("btnContinue");
                game.Key(Keys.Up);
                Assert.Equal("Open", game.Room(3, 5));
                Assert.Contains("The lock gives way.", game.Chalkboard);
                Assert.Equal("4", game.Player(8));
            }
        }

        [Fact]
        public void WallPlaysTheBarrierAndLetsThePlayerMoveOn()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                game.Key(Keys.Left);
                // The wall leaves both the first value and the facing unchanged, and the next Up
                // still moves the player.
                Assert.Equal(new[] { "1", "North" }, new[] { game.Player(8), game.Player(11) });
                Assert.Contains("A solid wall.", game.Chalkboard);

                game.Key(Keys.Up);
                Assert.Equal("2", game.Player(8));
            }
        }

        [Fact]
        public void ReachingTheExitFinishesTheOnlyPlayerAndReturnsToTheTitle()
        {
            using (var game = new GameDriver(g => g.SetLine(GameDriver.Maze + "0001.txt", 8, "4")))
            {
                game.NewGame();
                game.Key(Keys.Up);

                Assert.Equal(new[] { "4", "Yes" }, new[] { game.Player(8), game.Player(14) });
                Assert.Equal("1", game.Line(@"Data/Game State/Persistent Info/_programONLYMazeFiles/_Multiplayer.txt", 8));
                Assert.Contains("You found an exit!", game.Chalkboard);
                Assert.Contains("Daylight at last!", game.Chalkboard);
                Assert.True(game.TitleScreen);
            }
        }

        [Fact]
        public void EscapeClosesTheOpenMenu()
        {
            using (var game = new GameDriver())
            {
                game.Click("btnTitleNewGame");
                Assert.NotNull(game.Get<Button>("btnStart"));

                game.Key(Keys.Escape);
                Assert.Null(game.Get<Button>("btnStart"));
                Assert.True(game.TitleScreen);
            }
        }

        [Fact]
        public void F3OpensTheEndGameMenuOnlyInAGame()
        {
            using (var game = new GameDriver())
            {
                game.Key(Keys.F3);
                // On the title screen F3 shows no end-game menu.
                Assert.Null(game.Get<Button>("btnGameEnd"));

                game.NewGame();
                game.Key(Keys.F3);
                Assert.NotNull(game.Get<Button>("btnGameEnd"));
            }
        }

        [Fact]
        public void F4WithABadWebPageUrlShowsTheErrorAndGivesTheKeysBack()
        {
            using (var game = new GameDriver(g => g.SetLine(GameDriver.Maze + "0001.txt", 167, "ftp://rooms.example")))
            {
                game.NewGame();
                game.Key(Keys.F4);

                Assert.Contains(game.Boxes, box => box.Contains("ERROR NAME: WEB PAGE URL") && box.Contains("ftp://rooms.example"));
                // No launch log means no browser launch was attempted.
                Assert.False(File.Exists(game.Path_("xdg-open.log")));

                // Once the box is closed the keys reach the form again.
                Assert.True(game.Form.ContainsFocus);
                game.Key(Keys.Up);
                Assert.Equal("2", game.Player(8));
            }
        }
    }
}
