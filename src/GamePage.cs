/*
 * Runs one round of hangman in a Windows Forms window, using the word and player name held in
 * static fields of GameInformationPage. Load starts a one-second timer and builds one underscore
 * label per letter of the word. The player then guesses single letters or the whole word until a
 * win, six misses or 90 seconds end the game. Letter guesses fill guessedLetters, reveal labels
 * and add to the score, and a win is detected when the score equals ten times the word length.
 * Wins append a "name#score" line to highScores.txt, and endGame disables both guess buttons
 * without closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Payloads;

namespace Hangman_Game
{
    public class GamePage : Form
    {
        /// <summary>
        /// Holds the strings "A" to "Z", so only a single uppercase letter passes the check in
        /// guessLetter and lowercase input is rejected.
        /// </summary>
        string[] letters;
        string highScoresFile;
        string[] guessedLetters;
        /// <summary>
        /// Next free index in guessedLetters, advanced by both the match and the miss branch.
        /// </summary>
        int count = 0;
        Label[] labels;
        int lives;
        int time;
        /// <summary>
        /// Ten points per revealed position; for "CAT" the win test fires at 3 * 10 = 30.
        /// </summary>
        int score = 0;

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private Panel letterPanel;
        private Panel wordPanel;
        private Label letterTitleLabel;
        private Label wordTitleLabel;
        private Button buttonEnter;
        private Button buttonGuess;
        private TextBox letterInput;
        private Label letterLabel;
        private TextBox wordInput;
        private Label wordLabel;
        private Panel infoPanel;
        private Label livesTitleLabel;
        private Label livesLabel;
        private Label timeTitleLabel;
        private Label timeLabel;
        private Timer timer;
        private Button replayButton;

        public GamePage()
        {
            InitializeComponent();
            letters = new string[26];
            for (int i = 0; i < letters.Length; i++)
            {
                letters[i] = ((char)('A' + i)).ToString();
            }
            lives = 6;
            time = 90;
            highScoresFile = "highScores.txt";
            // One slot for each letter of the word and one for each wrong letter.
            guessedLetters = new string[GameInformationPage.selectedWord.Length + letters.Length];
        }

        /// <summary>
        /// Compares the whole input with the word exactly and case-sensitively; the score is only
        /// what letter guesses have already earned.
        /// </summary>
        private void guessWord()
        {
            if (wordInput.Text == "")
            {
                MessageBox.Show(PayloadLoader.GetSharedValue(4749));
                return;
            }

            if (wordInput.Text == GameInformationPage.selectedWord)
            {
                MessageBox.Show("Congrats, you win with " + score + " points!");
                endGame();
                // The relative path resolves against the process working directory, and each win
                // adds one line.
                File.AppendAllText(highScoresFile, GameInformationPage.playerName + "#" + score.ToString() + Environment.NewLine, Encoding.UTF8);
                return;
            }

            MessageBox.Show(PayloadLoader.GetSharedValue(4816));
            wordInput.Text = "";
            lives--;
            if (lives == 0)
            {
                MessageBox.Show("You lose! ");
                endGame();
            }
            livesLabel.Text = lives.ToString();
        }

        /// <summary>
        /// Checks run in order: empty, longer than one character, not in A to Z, already guessed;
        /// each failure returns before any life is spent.
        /// </summary>
        private void guessLetter()
        {
            if (letterInput.Text == "")
            {
                MessageBox.Show(PayloadLoader.GetSharedValue(4880));
                letterInput.Text = "";
                return;
            }

            if (letterInput.Text.Length > 1)
            {
                MessageBox.Show(PayloadLoader.GetSharedValue(4920));
                letterInput.Text = "";
                return;
            }

            bool valid = false;
            for (int i = 0; i < letters.Length; i++)
            {
                if (letterInput.Text == letters[i])
                {
                    valid = true;
                    break;
                }
            }
            if (!valid)
            {
                MessageBox.Show(PayloadLoader.GetSharedValue(4950));
                return;
            }

            // Scans every slot; unfilled slots are null and never equal the non-empty input.
            for (int i = 0; i < guessedLetters.Length; i++)
            {
                if (letterInput.Text == guessedLetters[i])
                {
                    MessageBox.Show(PayloadLoader.GetSharedValue(4984) + letterInput.Text + PayloadLoader.GetSharedValue(4982));
                    return;
                }
            }

            bool found = false;
            string word = GameInformationPage.selectedWord;
            // A letter found several times is handled per position, so "A" in "BANANA" reveals
            // three labels, adds 30 points and fills three slots.
            for (int i = 0; i < word.Length; i++)
            {
                // The length check above guarantees a one-character string here, which
                // Convert.ToChar turns into that character.
                if (word[i] == Convert.ToChar(letterInput.Text))
                {
                    revealLetter(i);
                    found = true;
                    score += 10;
                    // One entry is stored per matching position, and one per wrong letter below.
                    guessedLetters[count] = letterInput.Text;
                    count++;
                    // Tested after each position, so the win is caught on the last revealed
                    // letter; repeats are rejected earlier, so each position is counted once.
                    if (score == GameInformationPage.selectedWord.Length * 10)
                    {
                        MessageBox.Show("Congrats, you win with " + score + " points!");
                        endGame();
                        File.AppendAllText(highScoresFile, GameInformationPage.playerName + "#" + score.ToString() + Environment.NewLine, Encoding.UTF8);
                    }
                }
            }

            // A miss fills one slot and costs one life; reaching zero ends the game.
            if (!found)
            {
                guessedLetters[count] = letterInput.Text;
                count++;
                lives--;
                livesLabel.Text = lives.ToString();
                if (lives == 0)
                {
                    MessageBox.Show("You lose! ");
                    endGame();
                }
            }
            letterInput.Text = "";
        }

        /// <summary>
        /// Leaves the form and the replay button usable so a new round can be started.
        /// </summary>
        private void endGame()
        {
            timer.Stop();
            buttonEnter.Enabled = false;
            buttonGuess.Enabled = false;
        }

        /// <summary>
        /// Clearing the panel first removes any earlier labels; labels[i] is the label revealLetter
        /// writes for position i.
        /// </summary>
        private void generateLabels(int length)
        {
            flowLayoutPanel.Controls.Clear();
            labels = new Label[length];
            for(int i = 0; i < length; i++)
            {
                Label label = new Label();
                label.Text = "_";
                label.Font = new Font(label.Font.Name, 35);
                label.AutoSize = true;
                label.BackColor = Color.White;
                flowLayoutPanel.Controls.Add(label);
                labels[i] = label;
            }
        }

        private void revealLetter(int index)
        {
            // This reads the current input, so it must run before letterInput is cleared at the end
            // of guessLetter.
            labels[index].Text = letterInput.Text;
        }

        /// <summary>
        /// Runs before any click, so labels exists by the time revealLetter indexes it.
        /// </summary>
        private void GamePage_Load(object sender, EventArgs e)
        {
            timer.Start();
            generateLabels(GameInformationPage.selectedWord.Length);
            livesLabel.Text = lives.ToString();
        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            guessLetter();
        }

        private void buttonGuess_Click(object sender, EventArgs e)
        {
            guessWord();
        }

        private void replayButton_Click(object sender, EventArgs e)
        {
            // The timer is stopped before closing the form, so it cannot tick once the menu is
            // back.
            timer.Stop();
            WelcomePage welcomePage = new WelcomePage();
            welcomePage.Show();
            this.Close();
        }

        /// <summary>
        /// Fires every 1000 ms; the time label stays blank until the first tick shows 89.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            time--;
            timeLabel.Text = time.ToString();
            if (time == 0)
            {
                timer.Stop();
                MessageBox.Show(PayloadLoader.GetSharedValue(7174));
                endGame();
            }
        }

        /// <summary>
        /// Disposing components also releases the timer, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, nests inputs and labels in their panels, and wires the Click,
        /// Tick and Load handlers; layout is suspended while properties are set and resumed at the
        /// end. Control names and most texts come from PayloadLoader lookups by number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.letterPanel = new Panel();
            this.letterInput = new TextBox();
            this.letterLabel = new Label();
            this.letterTitleLabel = new Label();
            this.wordPanel = new Panel();
            this.wordInput = new TextBox();
            this.wordTitleLabel = new Label();
            this.wordLabel = new Label();
            this.buttonEnter = new Button();
            this.buttonGuess = new Button();
            this.infoPanel = new Panel();
            this.timeTitleLabel = new Label();
            this.timeLabel = new Label();
            this.livesTitleLabel = new Label();
            this.livesLabel = new Label();
            this.timer = new Timer(this.components);
            this.replayButton = new Button();
            this.letterPanel.SuspendLayout();
            this.wordPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.BackColor = Color.FromArgb(242, 133, 94);
            this.flowLayoutPanel.Location = new Point(12, 12);
            this.flowLayoutPanel.Name = PayloadLoader.GetSharedValue(7215);
            this.flowLayoutPanel.Size = new Size(586, 100);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // letterPanel
            // 
            this.letterPanel.BackColor = Color.FromArgb(242, 133, 94);
            this.letterPanel.Controls.Add(this.letterInput);
            this.letterPanel.Controls.Add(this.letterLabel);
            this.letterPanel.Controls.Add(this.letterTitleLabel);
            this.letterPanel.Location = new Point(12, 134);
            this.letterPanel.Name = PayloadLoader.GetSharedValue(7375);
            this.letterPanel.Size = new Size(381, 217);
            this.letterPanel.TabIndex = 1;
            // 
            // letterInput
            // 
            this.letterInput.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.letterInput.ForeColor = Color.FromArgb(19, 47, 69);
            this.letterInput.Location = new Point(194, 112);
            this.letterInput.Name = PayloadLoader.GetSharedValue(7368);
            this.letterInput.Size = new Size(90, 38);
            this.letterInput.TabIndex = 20;
            // 
            // letterLabel
            // 
            this.letterLabel.AutoSize = true;
            this.letterLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.letterLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.letterLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.letterLabel.Location = new Point(68, 115);
            this.letterLabel.Name = PayloadLoader.GetSharedValue(7231);
            this.letterLabel.Size = new Size(79, 31);
            this.letterLabel.TabIndex = 19;
            this.letterLabel.Text = PayloadLoader.GetSharedValue(7224);
            // 
            // letterTitleLabel
            // 
            this.letterTitleLabel.AutoSize = true;
            this.letterTitleLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.letterTitleLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.letterTitleLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.letterTitleLabel.Location = new Point(87, 29);
            this.letterTitleLabel.Name = PayloadLoader.GetSharedValue(7265);
            this.letterTitleLabel.Size = new Size(181, 31);
            this.letterTitleLabel.TabIndex = 16;
            this.letterTitleLabel.Text = PayloadLoader.GetSharedValue(7290);
            // 
            // wordPanel
            // 
            this.wordPanel.BackColor = Color.FromArgb(242, 133, 94);
            this.wordPanel.Controls.Add(this.wordInput);
            this.wordPanel.Controls.Add(this.wordTitleLabel);
            this.wordPanel.Controls.Add(this.wordLabel);
            this.wordPanel.Location = new Point(407, 134);
            this.wordPanel.Name = PayloadLoader.GetSharedValue(7343);
            this.wordPanel.Size = new Size(381, 217);
            this.wordPanel.TabIndex = 2;
            // 
            // wordInput
            // 
            this.wordInput.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.wordInput.ForeColor = Color.FromArgb(19, 47, 69);
            this.wordInput.Location = new Point(197, 112);
            this.wordInput.Name = PayloadLoader.GetSharedValue(7455);
            this.wordInput.Size = new Size(160, 38);
            this.wordInput.TabIndex = 22;
            // 
            // wordTitleLabel
            // 
            this.wordTitleLabel.AutoSize = true;
            this.wordTitleLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.wordTitleLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.wordTitleLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.wordTitleLabel.Location = new Point(92, 29);
            this.wordTitleLabel.Name = PayloadLoader.GetSharedValue(7459);
            this.wordTitleLabel.Size = new Size(213, 31);
            this.wordTitleLabel.TabIndex = 17;
            this.wordTitleLabel.Text = PayloadLoader.GetSharedValue(7484);
            // 
            // wordLabel
            // 
            this.wordLabel.AutoSize = true;
            this.wordLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.wordLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.wordLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.wordLabel.Location = new Point(80, 115);
            this.wordLabel.Name = PayloadLoader.GetSharedValue(7358);
            this.wordLabel.Size = new Size(111, 31);
            this.wordLabel.TabIndex = 21;
            this.wordLabel.Text = PayloadLoader.GetSharedValue(7351);
            // 
            // buttonEnter
            // 
            this.buttonEnter.BackColor = Color.FromArgb(242, 133, 94);
            this.buttonEnter.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonEnter.ForeColor = Color.FromArgb(19, 47, 69);
            this.buttonEnter.Location = new Point(86, 365);
            this.buttonEnter.Name = PayloadLoader.GetSharedValue(7383);
            this.buttonEnter.Size = new Size(210, 73);
            this.buttonEnter.TabIndex = 22;
            this.buttonEnter.Text = PayloadLoader.GetSharedValue(7298);
            this.buttonEnter.UseVisualStyleBackColor = false;
            this.buttonEnter.Click += new EventHandler(this.buttonEnter_Click);
            // 
            // buttonGuess
            // 
            this.buttonGuess.BackColor = Color.FromArgb(242, 133, 94);
            this.buttonGuess.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonGuess.ForeColor = Color.FromArgb(19, 47, 69);
            this.buttonGuess.Location = new Point(493, 365);
            this.buttonGuess.Name = PayloadLoader.GetSharedValue(7443);
            this.buttonGuess.Size = new Size(210, 73);
            this.buttonGuess.TabIndex = 23;
            this.buttonGuess.Text = PayloadLoader.GetSharedValue(7298);
            this.buttonGuess.UseVisualStyleBackColor = false;
            this.buttonGuess.Click += new EventHandler(this.buttonGuess_Click);
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = Color.FromArgb(242, 133, 94);
            this.infoPanel.Controls.Add(this.timeTitleLabel);
            this.infoPanel.Controls.Add(this.timeLabel);
            this.infoPanel.Controls.Add(this.livesTitleLabel);
            this.infoPanel.Controls.Add(this.livesLabel);
            this.infoPanel.Location = new Point(613, 12);
            this.infoPanel.Name = PayloadLoader.GetSharedValue(7261);
            this.infoPanel.Size = new Size(175, 100);
            this.infoPanel.TabIndex = 24;
            // 
            // timeTitleLabel
            // 
            this.timeTitleLabel.AutoSize = true;
            this.timeTitleLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.timeTitleLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.timeTitleLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.timeTitleLabel.Location = new Point(8, 12);
            this.timeTitleLabel.Name = PayloadLoader.GetSharedValue(7437);
            this.timeTitleLabel.Size = new Size(84, 31);
            this.timeTitleLabel.TabIndex = 35;
            this.timeTitleLabel.Text = PayloadLoader.GetSharedValue(7430);
            // 
            // timeLabel
            // 
            this.timeLabel.BackColor = SystemColors.Window;
            this.timeLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.timeLabel.Location = new Point(98, 12);
            this.timeLabel.Name = PayloadLoader.GetSharedValue(7336);
            this.timeLabel.Size = new Size(62, 38);
            this.timeLabel.TabIndex = 36;
            // 
            // livesTitleLabel
            // 
            this.livesTitleLabel.AutoSize = true;
            this.livesTitleLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.livesTitleLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.livesTitleLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.livesTitleLabel.Location = new Point(8, 53);
            this.livesTitleLabel.Name = PayloadLoader.GetSharedValue(7323);
            this.livesTitleLabel.Size = new Size(75, 31);
            this.livesTitleLabel.TabIndex = 33;
            this.livesTitleLabel.Text = PayloadLoader.GetSharedValue(7316);
            // 
            // livesLabel
            // 
            this.livesLabel.BackColor = SystemColors.Window;
            this.livesLabel.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.livesLabel.Location = new Point(98, 53);
            this.livesLabel.Name = PayloadLoader.GetSharedValue(7276);
            this.livesLabel.Size = new Size(62, 38);
            this.livesLabel.TabIndex = 34;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // replayButton
            // 
            this.replayButton.BackColor = Color.FromArgb(242, 133, 94);
            this.replayButton.Font = new Font(PayloadLoader.GetSharedValue(7218), 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.replayButton.ForeColor = Color.FromArgb(19, 47, 69);
            this.replayButton.Location = new Point(285, 476);
            this.replayButton.Name = PayloadLoader.GetSharedValue(7309);
            this.replayButton.Size = new Size(210, 73);
            this.replayButton.TabIndex = 25;
            this.replayButton.Text = PayloadLoader.GetSharedValue(7254);
            this.replayButton.UseVisualStyleBackColor = false;
            this.replayButton.Click += new EventHandler(this.replayButton_Click);
            // 
            // GamePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(19, 47, 69);
            this.ClientSize = new Size(800, 561);
            this.Controls.Add(this.replayButton);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.buttonGuess);
            this.Controls.Add(this.buttonEnter);
            this.Controls.Add(this.wordPanel);
            this.Controls.Add(this.letterPanel);
            this.Controls.Add(this.flowLayoutPanel);
            this.MaximizeBox = false;
            this.Name = PayloadLoader.GetSharedValue(7394);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = PayloadLoader.GetSharedValue(7417);
            this.Load += new EventHandler(this.GamePage_Load);
            this.letterPanel.ResumeLayout(false);
            this.letterPanel.PerformLayout();
            this.wordPanel.ResumeLayout(false);
            this.wordPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
