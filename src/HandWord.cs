using System.Collections.Generic;

namespace PickPict
{
    /// <summary>
    /// One handwritten character: its strokes in drawing order, the name it stands for and its score.
    /// </summary>
    class HandWord
    {
        /// <summary>
        /// The learned samples.
        /// </summary>
        public static List<HandWord> HandWordSrcs = new List<HandWord>();

        public List<HandLine> ComMade = new List<HandLine>();
        public string Name;
        public int Score;

        public void AddScore(int score)
        {
            Score += score;
        }
    }
}
