/*
 * Drives the form through reflection, raising Control's protected click and mouse handlers, and
 * checks the score one learned sample receives in each case. Each test first replaces the static
 * HandWord.HandWordSrcs list, because samples learned in other tests would otherwise join the
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PickPict
{
    public class PickPictTests
    {
        [Fact]
        public void LearnsTwoCharactersAndRecognizesTheNearer()
        {
            HandWord.HandWordSrcs = new List<HandWord>();
            Form1 form = new Form1();
            Control board = form.Controls.OfType<PictureBox>().Single();
            Label result = form.Controls.OfType<Label>().Single();
            TextBox name = form.Controls.OfType<TextBox>().Single();
            Click(form, "Recognize");
            Assert.Equal("Nothing learned yet.", result.Text);

            // No name is typed yet, so Learn is refused, and the board is not cleared; this stroke
            // becomes the "one" learned below.
            Draw(board, 20, 20, 100, 22, 200, 20);
            Click(form, "Learn");
            Assert.Empty(HandWord.HandWordSrcs);
            name.Text = "one";
            Click(form, "Learn");
            // A vertical stroke, learned as "stick".
            Draw(board, 100, 20, 100, 200);
            name.Text = "stick";
            Click(form, "Learn");

            // A stroke close to the horizontal "one", which is expected to outscore the vertical
            // "stick".
            Draw(board, 25, 25, 110, 25, 190, 30);
            Click(form, "Recognize");
            Assert.Equal("one: 101", result.Text);
        }

        // The sample is one stroke from (0,0) to (100,0); the drawn character is the stroke xy, strokes times.
        [Theory]
        [InlineData(1, 127, 0, 0, 100, 0)]          // 50 + 25 + 25 + 25 + 1 + 1
        [InlineData(2, 87, 0, 0, 100, 0)]           // one stroke more: 10
        [InlineData(3, 77, 0, 0, 100, 0)]           // two more: 0
        [InlineData(1, 79, 20, 0, 160, 0)]          // begin 10, end 5, length 12
        [InlineData(1, 72, 60, 0, 110, 0)]          // begin 5, end 10, length 5
        [InlineData(1, 77, 100, 0, 200, 0)]         // begin 0, end 0
        [InlineData(1, 112, 0, 0, 50, 50, 100, 0)]  // 141 long: length 12, angle and direction differ
        [InlineData(1, 111, 0, 0, 100, 20)]         // 11.3 degrees: direction only, end 10
        public void ScoresEachTier(int strokes, int expected, params int[] xy)
        {
            // The sample stroke runs 100 pixels along the x axis, so its single angle is 0 degrees
            // and its direction sector is 0.
            HandWord sample = new HandWord(), drawn = new HandWord();
            sample.ComMade.Add(new HandLine(new List<Point> { new Point(0, 0), new Point(100, 0) }));
            // Consecutive xy values pair into points. For example, (0,0,50,50,100,0) gives two
            // segments of about 70.7 pixels, 141 in all, with angles 45 and -45 and sectors 1 and
            // 7. By contrast, (0,0,100,20) gives 11.3 degrees, which rounds to sector 0 like the
            // sample.
            HandLine line = new HandLine(Enumerable.Range(0, xy.Length / 2).Select(i => new Point(xy[2 * i], xy[2 * i + 1])).ToList());
            for (int i = 0; i < strokes; i++)
                drawn.ComMade.Add(line);
            HandWord.HandWordSrcs = new List<HandWord> { sample };
            ScorePointer.RunPointScoreSystem(drawn);
            Assert.Equal(expected, sample.Score);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up the protected OnXxx method by name and calls it with the given event data,
            // firing the same handlers a real event would without showing the form.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        static void Click(Form1 form, string text)
        {
            // Single fails the test if no button, or more than one, carries this text.
            Raise(form.Controls.OfType<Button>().Single(b => b.Text == text), "OnClick", EventArgs.Empty);
        }

        static void Draw(Control board, params int[] xy)
        {
            // The first pair presses, every later pair moves, and the release comes at the last
            // pair. Draw(board, 100, 20, 100, 200) thus records the two-point stroke from (100,20)
            // to (100,200), and a single pair gives a one-point stroke.
            for (int i = 0; i < xy.Length; i += 2)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, xy[i], xy[i + 1], 0);
                Raise(board, i == 0 ? "OnMouseDown" : "OnMouseMove", e);
                if (i == xy.Length - 2)
                    Raise(board, "OnMouseUp", e);
            }
        }
    }
}
