namespace Hangman_Game
{
    partial class HighScoresPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.resetScores = new System.Windows.Forms.Button();
            this.highScoresList = new System.Windows.Forms.ListView();
            this.backToMenu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // resetScores
            // 
            this.resetScores.Name = "resetScores";
            this.resetScores.Size = new System.Drawing.Size(254, 82);
            this.resetScores.TabIndex = 8;
            this.resetScores.Text = "Reset Scores";
            this.resetScores.Click += new System.EventHandler(this.resetButton_Click);
            this.resetScores.BackColor = System.Drawing.Color.FromArgb(242, 133, 94);
            this.resetScores.Font = new System.Drawing.Font("Modern Love", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.resetScores.ForeColor = System.Drawing.Color.FromArgb(19, 47, 69);
            this.resetScores.Location = new System.Drawing.Point(108, 504);
            this.resetScores.UseVisualStyleBackColor = false;
            // 
            // highScoresList
            // 
            this.highScoresList.HideSelection = false;
            this.highScoresList.Location = new System.Drawing.Point(22, 23);
            this.highScoresList.Name = "highScoresList";
            this.highScoresList.Size = new System.Drawing.Size(444, 463);
            this.highScoresList.TabIndex = 7;
            this.highScoresList.UseCompatibleStateImageBehavior = false;
            this.highScoresList.Font = new System.Drawing.Font("Modern Love", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            // 
            // backToMenu
            // 
            this.backToMenu.Name = "backToMenu";
            this.backToMenu.Size = new System.Drawing.Size(254, 82);
            this.backToMenu.TabIndex = 6;
            this.backToMenu.Text = "Back to Menu";
            this.backToMenu.Click += new System.EventHandler(this.backButton_Click);
            this.backToMenu.Location = new System.Drawing.Point(108, 605);
            this.backToMenu.UseVisualStyleBackColor = false;
            this.backToMenu.BackColor = System.Drawing.Color.FromArgb(242, 133, 94);
            this.backToMenu.Font = new System.Drawing.Font("Modern Love", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.backToMenu.ForeColor = System.Drawing.Color.FromArgb(19, 47, 69);
            // 
            // HighScoresPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(488, 711);
            this.Controls.Add(this.backToMenu);
            this.Controls.Add(this.highScoresList);
            this.Controls.Add(this.resetScores);
            this.MaximizeBox = false;
            this.Name = "HighScoresPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "High Scores";
            this.Load += new System.EventHandler(this.HighScoresPage_Load);
            this.BackColor = System.Drawing.Color.FromArgb(19, 47, 69);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button resetScores;
        private System.Windows.Forms.ListView highScoresList;
        private System.Windows.Forms.Button backToMenu;
    }
}
