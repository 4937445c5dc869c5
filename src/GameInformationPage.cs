/*
 * Turns a name into a round: an empty name gets a message box, otherwise the name and a random
 * word go into the public statics before a GamePage is created. GamePage takes no arguments, so
 * these statics carry the round's data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hangman_Game
{
    /// <summary>
    /// Set-up page for a round. Start takes the player's name and picks the hidden word that
    /// GamePage reads.
    /// </summary>
    public class GameInformationPage : Form
    {
        public static string playerName;
        public static string selectedWord;
        static string[] words = { "APPLE", "BOOK", "GARDEN", "HANGMAN", "PUZZLE", "WINDOW" };
        static Random random = new Random();

        private Label nameLabel;
        private TextBox nameInput;
        private Button startButton;

        public GameInformationPage()
        {
            InitializeComponent();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // Only the empty string is refused; a name made of spaces passes.
            if (nameInput.Text == "")
            {
                MessageBox.Show("Please enter your name.");
                return;
            }

            playerName = nameInput.Text;
            // Next(6) returns 0 to 5, so any of the six upper-case words can be drawn.
            selectedWord = words[random.Next(words.Length)];
            GamePage gamePage = new GamePage();
            gamePage.Show();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameInput = new TextBox();
            this.startButton = new Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = Color.FromArgb(242, 133, 94);
            this.nameLabel.Font = new Font("Modern Love", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.nameLabel.ForeColor = Color.FromArgb(19, 47, 69);
            this.nameLabel.Location = new Point(40, 53);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(90, 31);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name:";
            // 
            // nameInput
            // 
            this.nameInput.Font = new Font("Modern Love", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.nameInput.ForeColor = Color.FromArgb(19, 47, 69);
            this.nameInput.Location = new Point(160, 50);
            this.nameInput.Name = "nameInput";
            this.nameInput.Size = new Size(260, 38);
            this.nameInput.TabIndex = 1;
            // 
            // startButton
            // 
            this.startButton.BackColor = Color.FromArgb(242, 133, 94);
            this.startButton.Font = new Font("Modern Love", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.startButton.ForeColor = Color.FromArgb(19, 47, 69);
            this.startButton.Location = new Point(108, 130);
            this.startButton.Name = "startButton";
            this.startButton.Size = new Size(254, 82);
            this.startButton.TabIndex = 2;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = false;
            this.startButton.Click += new EventHandler(this.startButton_Click);
            // 
            // GameInformationPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(19, 47, 69);
            this.ClientSize = new Size(470, 250);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.nameInput);
            this.Controls.Add(this.nameLabel);
            this.MaximizeBox = false;
            this.Name = "GameInformationPage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Game";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
