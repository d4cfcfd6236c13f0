/*
 * Compares one drawn character against every stored sample in HandWord.HandWordSrcs and adds
 * points to each sample through AddScore. RunPointScoreSystem calls five stages in turn: stroke
 * count, stroke start and end positions, stroke PixLong, per-stroke Angles and per-stroke
 * Directions. The later stages pair strokes by index, and angles and directions by index within a
 * stroke. They stop at the shorter of the two lists, so extra strokes on either side add nothing.
 */
using System;
using System.Linq;

namespace PickPict
{
    /// <summary>
    /// Scores every stored sample in HandWord.HandWordSrcs against one drawn character; points only
    /// accumulate, so callers compare totals afterwards.
    /// </summary>
    class ScorePointer
    {        
        /// <summary>
        /// 1
        /// </summary>
        public static void FirstPointScore(HandWord des)
        {
            foreach (HandWord src in HandWord.HandWordSrcs)
            {
                // Only one of these two checks can match for a sample: 6 strokes against 6 gives
                // 50, against 5 or 7 gives 10, and against 8 gives nothing.
                if (des.ComMade.Count == src.ComMade.Count)
                    src.AddScore(50);
                if (Math.Abs(des.ComMade.Count - src.ComMade.Count) == 1)
                    src.AddScore(10);
            }

        }
        /// <summary>
        /// 2
        /// </summary>
        public static void SecondPointScore(HandWord des)
        {
            foreach (HandWord src in HandWord.HandWordSrcs)
                for (int i = 0; i < src.ComMade.Count && i < des.ComMade.Count; i++)
                {
                    // The tiers are checked in order, so only the first matching band pays: a
                    // Distance of 30 gives 10 points and 120 gives none; start and end are scored
                    // separately, so one stroke pair earns at most 50.
                    if (Drawor.Distance(src.ComMade[i].BeginPoint, des.ComMade[i].BeginPoint) < 10)
                        src.AddScore(25);
                    else if (Drawor.Distance(src.ComMade[i].BeginPoint, des.ComMade[i].BeginPoint) < 50)
                        src.AddScore(10);
                    else if (Drawor.Distance(src.ComMade[i].BeginPoint, des.ComMade[i].BeginPoint) < 100)
                        src.AddScore(5);

                    if (Drawor.Distance(src.ComMade[i].EndPoint, des.ComMade[i].EndPoint) < 10)
                        src.AddScore(25);
                    else if (Drawor.Distance(src.ComMade[i].EndPoint, des.ComMade[i].EndPoint) < 50)
                        src.AddScore(10);
                    else if (Drawor.Distance(src.ComMade[i].EndPoint, des.ComMade[i].EndPoint) < 100)
                        src.AddScore(5);
                }
        }

        /// <summary>
        /// 3
        /// </summary>
        public static void ThirdPointScore(HandWord des)
        {
            foreach (HandWord src in HandWord.HandWordSrcs)
                for (int i = 0; i < src.ComMade.Count && i < des.ComMade.Count; i++)
                {
                    // A PixLong difference of 40 falls in the second band and earns 12; a
                    // difference of 100 or more earns nothing.
                    if (Math.Abs(src.ComMade[i].PixLong - des.ComMade[i].PixLong) < 10)
                        src.AddScore(25);
                    else if (Math.Abs(src.ComMade[i].PixLong - des.ComMade[i].PixLong) < 50)
                        src.AddScore(12);
                    else if (Math.Abs(src.ComMade[i].PixLong - des.ComMade[i].PixLong) < 100)
                        src.AddScore(5);

                }
        }
        /// <summary>
        /// 4
        /// </summary>
        public static void FourthPointScore(HandWord des)
        {

            foreach (HandWord src in HandWord.HandWordSrcs)
                for (int i = 0; i < src.ComMade.Count && i < des.ComMade.Count; i++)
                    for (int j = 0; j < src.ComMade[i].Angles.Count && j < des.ComMade[i].Angles.Count; j++)
                    {
                        // Each angle pair within less than 5 of each other adds 1, so longer angle
                        // lists can add more points.
                        if (Math.Abs(src.ComMade[i].Angles[j] - des.ComMade[i].Angles[j]) < 5)
                            src.AddScore(1);
                    }
                
        }
        /// <summary>
        /// 5
        /// </summary>
        public static void FifthPointScore(HandWord des)
        {
            foreach (HandWord src in HandWord.HandWordSrcs)
                for (int i = 0; i < src.ComMade.Count && i < des.ComMade.Count; i++)
                    for (int j = 0; j < src.ComMade[i].Directions.Count && j < des.ComMade[i].Directions.Count; j++)
                    {
                        // Directions must be exactly equal to score.
                        if (src.ComMade[i].Directions[j] == des.ComMade[i].Directions[j])
                            src.AddScore(1);
                    }

        }
        /// <summary>
        /// 综合5点进行评分
        /// </summary>
        public static void RunPointScoreSystem(HandWord des)
        {
            // Each stage only adds to the samples' existing totals, and none of them clears
            // earlier scores.
            FirstPointScore(des);
            SecondPointScore(des);
            ThirdPointScore(des);
            FourthPointScore(des);
            FifthPointScore(des);
        }        
    }
}
