namespace BrainWorkout.Models
{
    public class ScoreModel
    {
        public int TopScore { get; set; }

        public int AvrageSccore { get; set; }

        public int BottomScore { get; set; }
    }
}
