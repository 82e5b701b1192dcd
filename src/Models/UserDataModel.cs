/*
 * Holds the player profile that FentefenService writes and reads field by field.
 */
namespace BrainWorkout.Models
{
    public class UserDataModel
    {
        public string Name { get; set; } = "";
        public string LastName { get; set; } = "";
        /// <summary>
        /// These defaults apply only to new models; GetData overwrites every field.
        /// </summary>
        public string Avatar { get; set; } = "a1";
        public bool FirstLogin { get; set; } = true;
        public int Level { get; set; }
        public int Time { get; set; }
    }
}
