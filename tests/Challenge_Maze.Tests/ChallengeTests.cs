/*
 * Plays the sample maze through GameDriver and checks the results written to the player and room
 * files. Each test changes data lines before the form is created, so the game loads the changed
 * values. The first two tests play the word challenge in room 2. The rest use InRoom3 to start in
 * room 3 with a number challenge built from the given numbers, factor flag and formula.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Challenge_Maze.Tests
{
    public class ChallengeTests
    {
        /// <summary>
        /// Room 3 of the sample maze's source data, whose number challenge lines InRoom3 rewrites.
        /// </summary>
        const string Room3 = GameDriver.Maze + "0003.txt";
        const string Template = @"Data/,env/sys/_programONLYFiles/_Player.txt";
        const string Scoring = GameDriver.Maze + "Persistent Info/Single Maze Scoring And Solving.txt";

        [Fact]
        public void RightWordScoresEmptiesChestsOpensPassagesAndAddsDecoration()
        {
            using (var game = new GameDriver(g =>
            {
                // A score that grows past 16 bits, and a second chest that holds nothing to score.
                g.SetLine(Template, 5, "32700");
                // Room 2's other chest is made empty, so only the Gold chest adds points and both
                // chests read Empty afterwards.
                g.SetLine(GameDriver.Maze + "0002.txt", 116, "Empty");
                g.SetLine(GameDriver.Maze + "0002.txt", 128, "Wooden");
            }))
            {
                game.NewGame();
                // Up moves the player from the start room into room 2, where the word challenge
                // is.
                game.Key(Keys.Up);
                game.Answer("PIANO");

                Assert.Equal("32780", game.Player(5)); // 10 found room + 20 challenge + 50 gold
                Assert.Equal("Empty", game.Room(2, 119));
                Assert.Equal("Empty", game.Room(2, 116));
                Assert.Equal("Open", game.Room(2, 5));
                Assert.Equal("Open", game.Room(3, 17));
                Assert.Equal("Banner", game.Room(2, 98));
                Assert.Equal("Banner", game.Room(2, 101));
                Assert.Equal("Solved", game.Room(2, 59));
                Assert.Equal("Recovered", game.Room(2, 152));
                Assert.Contains("In the chest: Gold", game.Chalkboard);
                // Once the room is solved, the Solve button is gone and no message box was opened.
                Assert.Null(game.Get<Button>("btnSolve"));
                Assert.Empty(game.Boxes);
            }
        }

        [Fact]
        public void WrongWordKeepsTheScoreAndShowsTheChallengeAgain()
        {
            using (var game = new GameDriver())
            {
                game.NewGame();
                game.Key(Keys.Up);
                game.Answer("violin");

                // 10 comes only from finding room 2; the wrong answer adds nothing and the passage
                // stays closed.
                Assert.Equal("10", game.Player(5));
                Assert.Equal("Closed", game.Room(2, 5));
                Assert.Equal("Word challenge: What has keys but opens no locks?", game.Get<Label>("lblChalkboard").Text);
                Assert.NotNull(game.Get<Button>("btnSolve"));
            }
        }

        /// <summary>
        /// Builds a driver whose player starts in room 3 with the given numbers, factor flag and
        /// pipe-separated formula. prepare runs last, so it can change further lines.
        /// </summary>
        static GameDriver InRoom3(string numbers, string factor, string formula, Action<GameDriver> prepare = null)
        {
            return new GameDriver(g =>
            {
                g.SetLine(Template, 8, "3");
                g.SetLine(Room3, 41, numbers);
                g.SetLine(Room3, 44, factor);
                g.SetLine(Room3, 47, formula);
                prepare?.Invoke(g);
            });
        }

        [Fact]
        public void NumberChallengeHintsThenOpensTheHiddenPassage()
        {
            using (var game = InRoom3("4|3", "No", "NUM1|x|NUM2"))
            {
                game.NewGame();
                Assert.Contains("Number challenge: What is 4 times 3?", game.Chalkboard);

                // 13 is above 4 × 3 = 12, so the hint asks for less. A word answer is rejected
                // without changing the score or the hidden passage.
                game.Answer("13");
                Assert.Contains("Less than that.", game.Chalkboard);
                game.Answer("twelve");
                Assert.Contains("That is not a number.", game.Chalkboard);
                Assert.Equal("0", game.Player(5));
                Assert.Equal("Hidden", game.Room(3, 11));

                game.Answer("12");
                Assert.Equal("30", game.Player(5));
                Assert.Equal("Open", game.Room(3, 11));
                Assert.Equal("Open", game.Room(4, 23));
                Assert.Contains("A hidden door appears!", game.Chalkboard);
            }
        }

        [Fact]
        public void FormulaIsWorkedLeftToRightAndRounded()
        {
            using (var game = InRoom3("8|2|3", "No", "NUM1|+|NUM2|/|NUM3"))
            {
                game.NewGame();
                // Worked left to right, the formula gives (8 + 2) / 3 = 3.333…, rounded to 3.33.
                // 8.67 is what 8 + 2 / 3 would give, and it scores nothing.
                game.Answer("8.67");
                Assert.Equal("0", game.Player(5));
                game.Answer("3.33");
                Assert.Equal("30", game.Player(5));
            }
        }

        [Fact]
        public void RoundingGoesAwayFromZeroAndToAWholeNumberWithNoDigits()
        {
            using (var game = InRoom3("1|3.355", "No", "NUM1|-|NUM2"))
            {
                game.NewGame();
                // 1 − 3.355 = −2.355, which must be answered as −2.36.
                game.Answer("-2.36");
                Assert.Equal("30", game.Player(5));
            }
            using (var game = InRoom3("7|2", "No", "NUM1|/|NUM2", g => g.SetLine(Scoring, 47, "0")))
            {
                game.NewGame();
                game.Answer("4");
                Assert.Equal("30", game.Player(5));
            }
        }

        [Fact]
        public void ACommaCultureReadsTheDataAndTheAnswerWithADecimalPoint()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes decimals with a comma, so 18.5 and 3.33 are only read right if
            // parsing does not follow the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var game = InRoom3("8|2|3", "No", "NUM1|+|NUM2|/|NUM3", g => g.SetLine(@"Data/,env/General Layout And Font.txt", 74, "18.5|Bold|230~230~230|24~24~24|")))
                {
                    Assert.Equal(18.5f, game.Get<Button>("btnTitleNewGame").Font.Size);
                    game.NewGame();
                    // 3.3 is below the expected 3.33, so the More hint shows the answer was read
                    // as a decimal number.
                    game.Answer("3.3");
                    Assert.Contains("More than that.", game.Chalkboard);
                    game.Answer("3.33");
                    Assert.Equal("30", game.Player(5));
                }
            }
            finally
            {
                // Restoring the culture keeps it from leaking into later tests on the same thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RangeIsDrawnAndMultipliedByTheChallengeFactor()
        {
            // 2~5 is a range: the first number is drawn from 2 to 5 and, with the factor on and
            // level 3, multiplied by 3, giving 6, 9, 12 or 15. The fixed 3 becomes 9.
            using (var game = InRoom3("2~5|3", "Yes", "NUM1|x|NUM2"))
            {
                game.NewGame(("Ada", "3"));
                // The last number challenge ends "X times Y?". After trimming the question mark,
                // the third word from the end is the drawn number and the last word is the
                // multiplied second number.
                string[] words = game.Chalkboard.Last(text => text.StartsWith("Number challenge: ")).TrimEnd('?').Split(' ');
                int first = int.Parse(words[words.Length - 3]);
                Assert.Contains(first, new[] { 6, 9, 12, 15 });
                Assert.Equal("9", words.Last());

                // The answer is the drawn number times 9, whatever value was drawn.
                game.Answer((first * 9).ToString());
                Assert.Equal("30", game.Player(5));
            }
        }
    }
}
