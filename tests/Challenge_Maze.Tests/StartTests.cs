/*
 * Checks that a fresh game opens on a title screen with the window title, the new-game and
 * continue buttons, and no message boxes.
 */
using Xunit;

namespace Challenge_Maze.Tests
{
    public class StartTests
    {
        [Fact]
        public void TitleScreenOffersNewAndLoadGame()
        {
            using (var game = new GameDriver())
            {
                Assert.Equal("Challenge Maze", game.Form.Text);
                Assert.NotNull(game.Get<System.Windows.Forms.Button>("btnTitleNewGame"));
                Assert.NotNull(game.Get<System.Windows.Forms.Button>("btnTitleContinueGame"));
                Assert.Empty(game.Boxes);
            }
        }
    }
}
