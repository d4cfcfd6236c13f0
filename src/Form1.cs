/*
 * Lets the user draw strokes with the mouse on a white board, collecting each press-to-release
 * path as a HandLine in the current HandWord. Learn names that word and stores it in the shared
 * HandWord.HandWordSrcs list. Recognize zeroes every stored sample's score, passes the current
 * word to ScorePointer and shows the highest-scoring sample. Clear, and any successful Learn,
 * start a fresh word and a blank bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PickPict
{
    /// <summary>
    /// The main window: draw a character with the mouse, then learn it under a name or recognize it.
    /// </summary>
    public partial class Form1 : Form
    {
        PictureBox board = new PictureBox { Bounds = new Rectangle(10, 10, 300, 300), BackColor = Color.White };
        TextBox nameBox = new TextBox { Bounds = new Rectangle(320, 10, 160, 20) };
        Label result = new Label { Bounds = new Rectangle(320, 140, 160, 60) };
        HandWord word;
        /// <summary>
        /// Null whenever no stroke is in progress, so mouse moves without a preceding press draw
        /// nothing.
        /// </summary>
        List<Point> points;

        public Form1()
        {
            Text = "PickPict";
            ClientSize = new Size(490, 320);
            Controls.AddRange(new Control[] { board, nameBox, result });
            AddButton("Learn", 40, Learn);
            AddButton("Recognize", 70, Recognize);
            AddButton("Clear", 100, (s, e) => ClearBoard());
            ClearBoard();

            board.MouseDown += (s, e) => points = new List<Point> { e.Location };
            board.MouseMove += (s, e) =>
            {
                if (points == null)
                    return;
                // Draws from the last recorded point to the cursor onto the board's bitmap;
                // Invalidate then makes the control repaint so the segment shows.
                using (Graphics g = Graphics.FromImage(board.Image))
                    g.DrawLine(Pens.Black, points[points.Count - 1], e.Location);
                points.Add(e.Location);
                board.Invalidate();
            };
            board.MouseUp += (s, e) =>
            {
                // A press and release with no moves still yields a stroke of one point and zero
                // length.
                if (points != null)
                    word.ComMade.Add(new HandLine(points));
                points = null;
            };
        }

        void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button { Text = text, Bounds = new Rectangle(320, top, 160, 25) };
            button.Click += click;
            Controls.Add(button);
        }

        void ClearBoard()
        {
            word = new HandWord();
            board.Image = new Bitmap(board.Width, board.Height);
        }

        void Learn(object sender, EventArgs e)
        {
            if (nameBox.Text == "")
            {
                result.Text = "Type the character's name first.";
                return;
            }
            word.Name = nameBox.Text;
            HandWord.HandWordSrcs.Add(word);
            result.Text = "Learned " + word.Name;
            // The learned word is kept by reference, so a new word must replace it before drawing
            // continues; a refused Learn skips this and keeps the strokes.
            ClearBoard();
        }

        void Recognize(object sender, EventArgs e)
        {
            if (HandWord.HandWordSrcs.Count == 0)
            {
                result.Text = "Nothing learned yet.";
                return;
            }
            // Score only grows through AddScore, so totals from an earlier Recognize are cleared
            // first.
            foreach (HandWord src in HandWord.HandWordSrcs)
                src.Score = 0;
            ScorePointer.RunPointScoreSystem(word);
            // OrderByDescending is stable, so on a tie the earliest learned sample wins.
            HandWord best = HandWord.HandWordSrcs.OrderByDescending(w => w.Score).First();
            result.Text = best.Name + ": " + best.Score;
        }
    }
}
