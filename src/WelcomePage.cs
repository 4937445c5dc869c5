/*
 * Each button builds a new page, shows it and hides this form instead of closing it. This is the
 * main form given to Application.Run, and its FormClosed handler exits the whole application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hangman_Game
{
    /// <summary>
    /// Menu page. Play opens the round's set-up page and High Scores the list; closing this
    /// window ends the program, since the pages hand over by hiding.
    /// </summary>
    public class WelcomePage : Form
    {
        /// <summary>
        /// Set from Environment.UserName by the static initializer; being public and writable, it
        /// can be replaced, as the tests do.
        /// </summary>
        public static string currentUser = Environment.UserName;

        private Button playButton;
        private Button highScoresButton;

        public WelcomePage()
        {
            InitializeComponent();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            GameInformationPage gameInformationPage = new GameInformationPage();
            gameInformationPage.Show();
            this.Hide();
        }

        private void highScoresButton_Click(object sender, EventArgs e)
        {
            HighScoresPage highScoresPage = new HighScoresPage();
            highScoresPage.Show();
            this.Hide();
        }

        private void WelcomePage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.playButton = new Button();
            this.highScoresButton = new Button();
            this.SuspendLayout();
            // 
            // playButton
            // 
            this.playButton.BackColor = Color.FromArgb(242, 133, 94);
            this.playButton.Font = new Font("Modern Love", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.playButton.ForeColor = Color.FromArgb(19, 47, 69);
            this.playButton.Location = new Point(108, 60);
            this.playButton.Name = "playButton";
            this.playButton.Size = new Size(254, 82);
            this.playButton.TabIndex = 0;
            this.playButton.Text = "Play";
            this.playButton.UseVisualStyleBackColor = false;
            this.playButton.Click += new EventHandler(this.playButton_Click);
            // 
            // highScoresButton
            // 
            this.highScoresButton.BackColor = Color.FromArgb(242, 133, 94);
            this.highScoresButton.Font = new Font("Modern Love", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.highScoresButton.ForeColor = Color.FromArgb(19, 47, 69);
            this.highScoresButton.Location = new Point(108, 170);
            this.highScoresButton.Name = "highScoresButton";
            this.highScoresButton.Size = new Size(254, 82);
            this.highScoresButton.TabIndex = 1;
            this.highScoresButton.Text = "High Scores";
            this.highScoresButton.UseVisualStyleBackColor = false;
            this.highScoresButton.Click += new EventHandler(this.highScoresButton_Click);
            // 
            // WelcomePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(19, 47, 69);
            this.ClientSize = new Size(470, 312);
            this.Controls.Add(this.highScoresButton);
            this.Controls.Add(this.playButton);
            this.MaximizeBox = false;
            this.Name = "WelcomePage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Hangman";
            this.FormClosed += new FormClosedEventHandler(this.WelcomePage_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
