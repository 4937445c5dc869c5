/*
 * Drives the pages through their private controls, read by reflection, and clicks buttons with
 * PerformClick. A timer closes any message box so a test never blocks and its text can be
 * asserted. Rounds start by setting the static name and word directly, so each GamePage test knows
 * its word. Expected messages are literal or come from PayloadLoader.GetSharedValue by key. The
 * current directory, the static fields and Application.OpenForms are shared by every test, which
 * is why the assembly turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Payloads;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hangman_Game.Tests
{
    /// <summary>
    /// Drives the pages as a person would: each test runs in a new folder holding the
    /// highScores.txt that ships beside the exe, and closes every page it opened.
    /// </summary>
    public class PageTests : IDisposable
    {
        /// <summary>
        /// Fresh for each test, since xUnit builds a new instance per test and calls Dispose after
        /// it.
        /// </summary>
        readonly string folder;

        public PageTests()
        {
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // File.Copy throws if the file is not beside the test binaries. Once the folder is
            // current, the relative "highScores.txt" used by the pages and tests reaches this
            // copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "highScores.txt"), Path.Combine(folder, "highScores.txt"));
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            // Copied to an array first because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            // Leaves the folder before deleting it, as Windows will not delete a process's current
            // directory.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }

        static T Field<T>(object page, string name)
        {
            // Throws NullReferenceException when no private instance field has that name and
            // InvalidCastException when its value is not a T.
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        static T Shown<T>() where T : Form
        {
            // Single throws unless exactly one visible form of type T is open, so this both finds
            // the page and asserts it is the only one shown; hidden pages are ignored.
            return Application.OpenForms.OfType<T>().Single(form => form.Visible);
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        static List<string> Answer(Action action)
        {
            List<string> texts = new List<string>();
            // Ticks run on the UI thread while the action waits in a modal message box, whose loop
            // keeps pumping messages. Each tick records and closes every open form whose type is
            // named MessageBoxForm. The list holds the texts in the order shown and is empty if
            // none appeared.
            Timer closer = new Timer { Interval = 20 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            closer.Start();
            action();
            // Disposing stops the timer so it closes no boxes in later code.
            closer.Dispose();
            return texts;
        }

        static GamePage StartRound(string word)
        {
            // Skips the set-up page and its random pick, so the word is known.
            GameInformationPage.playerName = "Ann";
            GameInformationPage.selectedWord = word;
            GamePage page = new GamePage();
            page.Show();
            return page;
        }

        static List<string> GuessLetter(GamePage page, string letter)
        {
            Field<TextBox>(page, "letterInput").Text = letter;
            return Answer(Field<Button>(page, "buttonEnter").PerformClick);
        }

        static List<string> GuessWord(GamePage page, string word)
        {
            Field<TextBox>(page, "wordInput").Text = word;
            return Answer(Field<Button>(page, "buttonGuess").PerformClick);
        }

        static string Blanks(GamePage page)
        {
            // One label per letter; a new round of BOOK reads "____".
            return string.Concat(Field<Label[]>(page, "labels").Select(label => label.Text));
        }

        static string Lives(GamePage page)
        {
            return Field<Label>(page, "livesLabel").Text;
        }

        static bool Ended(GamePage page)
        {
            // A round counts as over only when both guess buttons are disabled.
            return !Field<Button>(page, "buttonEnter").Enabled && !Field<Button>(page, "buttonGuess").Enabled;
        }

        static ListView ShowHighScores()
        {
            // Each call makes a new menu, which stays open but hidden after opening the list.
            WelcomePage menu = new WelcomePage();
            menu.Show();
            Field<Button>(menu, "highScoresButton").PerformClick();
            return Field<ListView>(Shown<HighScoresPage>(), "highScoresList");
        }

        static string[] Rows(ListView list)
        {
            // Item text is the first column, Score, and SubItems[1] is Username, so a row reads
            // like the file line "Ann#40".
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text + "#" + item.Text).ToArray();
        }

        [Fact]
        public void MenuPlayAndHighScoresOpenTheirPages()
        {
            WelcomePage menu = new WelcomePage();
            menu.Show();
            Field<Button>(menu, "playButton").PerformClick();
            Assert.False(menu.Visible);
            Shown<GameInformationPage>();

            ShowHighScores();
            Assert.All(Application.OpenForms.OfType<WelcomePage>(), form => Assert.False(form.Visible));
        }

        [Fact]
        public void StartNeedsANameThenOpensTheRound()
        {
            GameInformationPage setUp = new GameInformationPage();
            setUp.Show();
            Button start = Field<Button>(setUp, "startButton");
            // An empty name shows exactly one message and opens no round.
            Assert.Single(Answer(start.PerformClick));
            Assert.Empty(Application.OpenForms.OfType<GamePage>());

            Field<TextBox>(setUp, "nameInput").Text = "Ann";
            start.PerformClick();
            GamePage page = Shown<GamePage>();
            Assert.False(setUp.Visible);
            Assert.Equal("Ann", GameInformationPage.playerName);
            Assert.Matches("^[A-Z]+$", GameInformationPage.selectedWord);
            Assert.Equal(new string('_', GameInformationPage.selectedWord.Length), Blanks(page));
            Assert.Equal("6", Lives(page));
            Assert.True(Field<Timer>(page, "timer").Enabled);
        }

        [Fact]
        public void LetterGuessRevealsCostsALifeAndWinsOnFullReveal()
        {
            GamePage page = StartRound("BOOK");
            // With BOOK, O reveals both O's at once. The wrong Z drops lives from 6 to 5, and K,
            // the last hidden letter, wins the round.
            Assert.Empty(GuessLetter(page, "O"));
            Assert.Equal("_OO_", Blanks(page));
            Assert.Empty(GuessLetter(page, "Z"));
            Assert.Equal("5", Lives(page));
            Assert.Empty(GuessLetter(page, "B"));
            Assert.Equal(new[] { "Congrats, you win with 40 points!" }, GuessLetter(page, "K"));
            Assert.Equal("BOOK", Blanks(page));
            Assert.True(Ended(page));
        }

        [Fact]
        public void WordGuessWrongCostsALifeRightWins()
        {
            GamePage page = StartRound("BOOK");
            // A wrong word shows a message and costs one life but does not end the round. Guessing
            // the word before any letter scores 0, while revealing O first scores 20, as in
            // WonRoundsScoreReachesHighScores.
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4816) }, GuessWord(page, "BOOT"));
            Assert.Equal("5", Lives(page));
            Assert.False(Ended(page));
            Assert.Equal(new[] { "Congrats, you win with 0 points!" }, GuessWord(page, "BOOK"));
            Assert.True(Ended(page));
        }

        [Fact]
        public void RefusedEntriesShowTheirMessageAndCostNothing()
        {
            GamePage page = StartRound("BOOK");
            GuessLetter(page, "O");
            GuessLetter(page, "Z");
            // The entries refused here are an empty one, two letters, a lowercase letter, a digit,
            // and a repeat of a letter already tried, whether right (O) or wrong (Z). None of them
            // changes the blanks or lives.
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4880) }, GuessLetter(page, ""));
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4920) }, GuessLetter(page, "OK"));
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4950) }, GuessLetter(page, "k"));
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4950) }, GuessLetter(page, "1"));
            foreach (string letter in new[] { "O", "Z" })
            {
                Assert.Equal(new[] { PayloadLoader.GetSharedValue(4984) + letter + PayloadLoader.GetSharedValue(4982) }, GuessLetter(page, letter));
            }
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(4749) }, GuessWord(page, ""));
            Assert.Equal("_OO_", Blanks(page));
            Assert.Equal("5", Lives(page));
            Assert.False(Ended(page));
        }

        [Fact]
        public void RoundEndsAtZeroLives()
        {
            GamePage page = StartRound("BOOK");
            // Five wrong letters take lives from 6 to 1, so the round stays open until the sixth.
            foreach (string letter in new[] { "A", "C", "D", "E", "F" })
            {
                GuessLetter(page, letter);
            }
            Assert.False(Ended(page));
            Assert.Equal(new[] { "You lose! " }, GuessLetter(page, "G"));
            Assert.Equal("0", Lives(page));
            Assert.True(Ended(page));
        }

        [Fact]
        public void RoundEndsWhenTheCountdownReachesZero()
        {
            GamePage page = StartRound("BOOK");
            // With the private countdown at 1, one timer tick ends the round. DoEvents pumps
            // messages so the tick can fire, and the ten-second deadline makes a stuck timer fail
            // the test instead of hanging it.
            typeof(GamePage).GetField("time", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, 1);
            DateTime deadline = DateTime.Now.AddSeconds(10);
            List<string> texts = Answer(() =>
            {
                while (!Ended(page) && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                }
            });
            Assert.Equal(new[] { PayloadLoader.GetSharedValue(7174) }, texts);
            Assert.Equal("0", Field<Label>(page, "timeLabel").Text);
            Assert.True(Ended(page));
        }

        [Fact]
        public void ReplayReturnsToTheMenu()
        {
            GamePage page = StartRound("BOOK");
            Field<Button>(page, "replayButton").PerformClick();
            Assert.False(page.Visible);
            Shown<WelcomePage>();
            Assert.False(Field<Timer>(page, "timer").Enabled);
        }

        [Fact]
        public void WonRoundsScoreReachesHighScores()
        {
            GamePage page = StartRound("BOOK");
            GuessLetter(page, "O");
            GuessWord(page, "BOOK");
            ListView list = ShowHighScores();
            Assert.Equal(new[] { "Score", "Username" }, list.Columns.Cast<ColumnHeader>().Select(column => column.Text));
            // The single row means the highScores.txt copied in the constructor lists no scores.
            Assert.Equal(new[] { "Ann#20" }, Rows(list));
        }

        [Fact]
        public void HighScoresAreOrderedByScoreAsANumber()
        {
            // Compared as text, "40" would rank above "100", so Bob first shows the scores are
            // compared as numbers.
            File.WriteAllText("highScores.txt", "Ann#40" + Environment.NewLine + "Bob#100" + Environment.NewLine);
            Assert.Equal(new[] { "Bob#100", "Ann#40" }, Rows(ShowHighScores()));
        }

        [Fact]
        public void OnlyTheAdministratorCanResetScores()
        {
            File.WriteAllText("highScores.txt", "Ann#40" + Environment.NewLine);
            // The reset button is hidden for Ann and shown for "Administrator".
            WelcomePage.currentUser = "Ann";
            ShowHighScores();
            Assert.False(Field<Button>(Shown<HighScoresPage>(), "resetScores").Visible);
            // Disposed so the next Shown finds only the new page.
            Shown<HighScoresPage>().Dispose();

            WelcomePage.currentUser = "Administrator";
            ShowHighScores();
            Button reset = Field<Button>(Shown<HighScoresPage>(), "resetScores");
            Assert.True(reset.Visible);
            // Reset empties both the list and the file. Going back to the menu and reopening the
            // list then shows that the file stays empty.
            reset.PerformClick();
            Assert.Empty(Field<ListView>(Shown<HighScoresPage>(), "highScoresList").Items);
            Assert.Equal("", File.ReadAllText("highScores.txt"));

            Field<Button>(Shown<HighScoresPage>(), "backToMenu").PerformClick();
            Field<Button>(Shown<WelcomePage>(), "highScoresButton").PerformClick();
            Assert.Empty(Field<ListView>(Shown<HighScoresPage>(), "highScoresList").Items);
        }
    }
}
