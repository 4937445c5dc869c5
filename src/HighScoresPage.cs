using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Hangman_Game
{
    public partial class HighScoresPage : Form
    {
        string highScoresFile = "highScores.txt";
        string[] highScoreItems;
        string[] scoreLines;
        public HighScoresPage()
        {
            InitializeComponent();
        }

        private void HighScoresPage_Load(object sender, EventArgs e)
        {
            // Only the exact name "Administrator" shows the reset button.
            if (WelcomePage.currentUser == "Administrator")
            {
                resetScores.Visible = true; 
            }
            else
            {
                resetScores.Visible = false;
            }
            generateScores();
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // The file is deleted and then recreated empty, so a later load reads zero lines
            // rather than failing on a missing file.
            File.Delete(highScoresFile);
            FileStream fileCreate = new FileStream(highScoresFile, FileMode.OpenOrCreate, FileAccess.Write);
            fileCreate.Close();
            highScoresList.Items.Clear();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // The form is disposed before the welcome page is shown, so this page cannot be
            // reopened.
            Dispose();
            WelcomePage welcomePage = new WelcomePage();
            welcomePage.Show();
        }

        //Generate scores method
        private void generateScores()
        {
            //Sets the ListView to display in a 'Details' format
            highScoresList.View = View.Details;
            highScoresList.GridLines = true;

            //Adds the columns to the ListView
            highScoresList.Columns.Add("Score", 220);
            highScoresList.Columns.Add("Username", 220);

            //Imports the scores from the .txt file, ordered by score (field 1) as a number,
            //highest first
            scoreLines = File.ReadAllLines(highScoresFile).OrderByDescending(line => int.Parse(line.Split('#')[1])).ToArray();

            //Goes through the scores, splits the username and score by the '#' mark
            //Then adds it to ListView
            for (int i = 0; i < scoreLines.Length; i++)
            {
                // Each line is split on '#'; field 1 becomes the row's main text and field 0 its
                // second column, so a line with no '#' throws here.
                highScoreItems = scoreLines[i].Split('#');
                highScoresList.Items.Add(highScoreItems[1]);
                highScoresList.Items[i].SubItems.Add(highScoreItems[0]);
            }
   
        }
    }
}
