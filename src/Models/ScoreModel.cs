/*
 * Holds three integer scores: top, average and bottom.
 */
namespace BrainWorkout.Models
{
    public class ScoreModel
    {
        public int TopScore { get; set; }

        public int AverageScore { get; set; }

        public int BottomScore { get; set; }
    }
}
