/*
 * Plain data holders for the arithmetic questions, the second game's numbers, and the
 * two-largest-values result.
 */
namespace BrainWorkout.Models
{
    public class GameQuestionDataModel
    {
        public string Question { get; set; } = "";
        /// <summary>
        /// A double, though GetQuestion always fills it from integer arithmetic.
        /// </summary>
        public double Answer { get; set; }
    }
    public class Game2DataModel
    {
        public int X_position { get; set; }
        public int Y_position { get; set; }
        public int Id  { get; set; }
        public int Value { get; set; }
        public Android.Views.View view { get; set; }
    }
    public class BiggestNumbers
    {
        public int Big1 { get;set; }
        public int Big2 { get;set; }
    }
}
