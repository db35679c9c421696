/*
 * Plays the sample maze from start to exit in one test. It answers both challenges: the first with
 * a fixed word, the second by working out a product from the chalkboard question. It then checks
 * the final player values, the return to the title, the three player logs and an empty error log.
 */
using System.Windows.Forms;
using Xunit;

namespace Challenge_Maze.Tests
{
    public class PlaythroughTests
    {
        [Fact]
        public void SampleMazeIsPlayedFromTheFirstRoomToTheExit()
        {
            using (var game = new GameDriver())
            {
                game.NewGame("Ada");
                Assert.Equal("1", game.Player(8));
                game.Key(Keys.Up);
                Assert.Equal("2", game.Player(8));
                game.Answer("Piano");
                game.Key(Keys.Up);
                Assert.Equal("3", game.Player(8));
                // The question's trailing "?" is removed and the last and third-last words are
                // multiplied. For example, a chalkboard ending "6 times 7?" gives the answer 42.
                string[] words = game.Get<Label>("lblChalkboard").Text.Replace("?", "").Split(' ');
                game.Answer((int.Parse(words[words.Length - 3]) * int.Parse(words[words.Length - 1])).ToString());
                game.Key(Keys.Up);
                Assert.Equal("4", game.Player(8));
                Assert.Equal("Yes", game.Player(14));
                // A final score of 130 with no message boxes shows that both challenges were
                // accepted on the first try.
                Assert.Equal("130", game.Player(5));
                Assert.True(game.TitleScreen);
                Assert.Empty(game.Boxes);
                Assert.Contains("Challenge Solved", game.Log(@"Data/Game State/Persistent Info/_programONLYMazeFiles/_Single Maze Player Log.txt"));
                Assert.Contains("Challenge Solved", game.Log(@"Data/Mazes/Sample Maze/Persistent Info/_programONLYMazeFiles/_Single Maze Player Log.txt"));
                Assert.Contains("Challenge Solved", game.Log(@"Data/,env/sys/_programONLYFiles/_General Player Log.txt"));
                Assert.Equal("", game.Log(@"Data/,env/sys/_programONLYFiles/_General Error Log.txt"));
            }
        }
    }
}
