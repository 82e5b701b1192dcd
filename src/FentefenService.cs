/*
 * Stores one player profile as a binary record and builds data for two number games. SetData and
 * GetData share one file path and one field order. GetQuestion builds a list of distinct
 * arithmetic questions whose count and number range grow with the level. GetGame2Datas builds
 * distinct numbers, each new one capped by the two largest so far, shuffles every position except
 * the first, and tags each number with its final index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using BrainWorkout.Models;
using Xamarin.Essentials;

namespace BrainWorkout
{
    /// <summary>
    /// Saves and loads the player profile in Account.fentefen under the app data directory, and
    /// builds question lists and number sets for the two games.
    /// </summary>
    public class FentefenService
    {
        /// <summary>
        /// The record is written in a fixed order: a "FENTEFEN" tag, name, last name, avatar,
        /// first-login flag as text, level, then time. GetData reads the same order, so any change
        /// here must also be made there.
        /// </summary>
        public void SetData(UserDataModel user)
        {
            // BinaryWriter stores each string with a length prefix and each int in four bytes,
            // which is what ReadString and ReadInt32 expect in GetData.
            MemoryStream memoryStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memoryStream);
            writer.Write("FENTEFEN");
            // Names are trimmed and recapitalised before saving, so the stored form can differ
            // from what the user typed.
            writer.Write(NameFormat(user.Name));
            writer.Write(NameFormat(user.LastName));
            writer.Write(user.Avatar);
            // The flag is stored as text; GetData treats any value other than exactly "true" as
            // false.
            writer.Write(user.FirstLogin ? "true" : "false");
            writer.Write(user.Level);
            writer.Write(user.Time);

            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen")))
            {
                File.Delete(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen"));
            }
            File.WriteAllBytes(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen"), memoryStream.ToArray());
        }

        public UserDataModel GetData()
        {
            // Returns null when no profile file exists yet.
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen")))
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(FileSystem.AppDataDirectory, "Account.fentefen"));
                MemoryStream memoryStream = new MemoryStream(bytes);
                BinaryReader reader = new BinaryReader(memoryStream);

                UserDataModel model = new UserDataModel();

                // Reads and ignores the "FENTEFEN" tag written first by SetData.
                reader.ReadString();
                model.Name = reader.ReadString();
                model.LastName = reader.ReadString();
                model.Avatar = reader.ReadString();
                model.FirstLogin = reader.ReadString() == "true";
                model.Level = reader.ReadInt32();
                model.Time = reader.ReadInt32();

                memoryStream.Close();
                reader.Close();

                return model;
            }
            else
                return null;
        }
        /// <summary>
        /// Trims the input, then uppercases the first character and lowercases the rest, one
        /// character at a time: "  hELLO " becomes "Hello". Input that is empty after trimming
        /// gives "".
        /// </summary>
        private string NameFormat(string str)
        {
            str = str.Trim();
            string newString = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (i == 0)
                {
                    newString += str[i].ToString().ToUpper();
                }
                else
                {
                    newString += str[i].ToString().ToLower();
                }
            }
            return newString;
        }
        //----------------------------------------------------------------------------------
        #region game
        //----------------------------------------------------------------------------------
        public List<GameQuestionDataModel> GetQuestion(int level)
        {
            List<GameQuestionDataModel> questionList = new List<GameQuestionDataModel>();

            // Level 0 gives 10 questions, level 1 gives 15, and any other level gives 20.
            int numQuestion = level == 0 ? 10 : level == 1 ? 15 : 20;
            Random rnd = new Random();
            for (int i = 0; i < numQuestion;)
            {
                // Levels 0 and 1 draw from 1 to 19, since the upper bound of Next is exclusive.
                // Level 2 draws from 20 to 39 and level 3 from 30 to 59.
                int minSize = level == 1 ? 1 : level == 0 ? 1 : level * 10;
                int maxSize = level < 1 ? 20 : level * 20;
                var model = new GameQuestionDataModel();

                // Values 0 to 6 pick addition, so about 70% of questions are sums and each other
                // operator gets about 10%.
                char opt = rnd.Next(10) switch
                {
                    7 => '-',
                    8 => '/',
                    9 => '*',
                    _ => '+',
                };

                switch (opt)
                {
                    case '+':
                        {
                            int num1 = rnd.Next(minSize, maxSize);
                            int num2 = rnd.Next(minSize, maxSize);
                            model = new GameQuestionDataModel()
                            {
                                Question = $"{num1} + {num2}",
                                Answer = num1 + num2
                            };
                        }
                        break;
                    case '-':
                        {
                            int num1;
                            int num2;
                            // Pairs are redrawn until num1 is at least num2, so answers are never
                            // negative.
                            do
                            {
                                num1 = rnd.Next(minSize, maxSize);
                                num2 = rnd.Next(minSize, maxSize);
                            }
                            while (num1 - num2 < 0);
                            model = new GameQuestionDataModel()
                            {
                                Question = $"{num1} - {num2}",
                                Answer = num1 - num2
                            };
                        }
                        break;
                    case '*':
                        {
                            int num1 = rnd.Next(minSize, maxSize);
                            int num2 = rnd.Next(minSize, maxSize);
                            model = new GameQuestionDataModel()
                            {
                                Question = $"{num1} \u002a {num2}",
                                Answer = num1 * num2
                            };
                        }
                        break;
                    case '/':
                        {
                            int num1;
                            int num2;
                            // Pairs are redrawn until num2 divides num1 exactly, so the answer is
                            // a whole number, for example 12 / 4 = 3. num2 is at least 1, so it is
                            // never zero.
                            do
                            {
                                num1 = rnd.Next(minSize, maxSize);
                                num2 = rnd.Next(minSize, maxSize);
                            }
                            while (num1 % num2 != 0);
                            model = new GameQuestionDataModel()
                            {
                                Question = $"{num1} / {num2}",
                                Answer = num1 / num2
                            };
                        }
                        break;
                    default:
                        break;
                }

                // Duplicates are matched by question text, so "3 + 4" and "4 + 3" both count. A
                // duplicate does not advance i, so the loop keeps drawing until it has numQuestion
                // distinct questions.
                bool isRepetition = false;
                foreach (var item in questionList)
                {
                    if (model.Question == item.Question)
                        isRepetition = true;
                }

                if (!isRepetition)
                {
                    questionList.Add(model);
                    i++;
                }

            }
            return questionList;
        }
        /// <summary>
        /// The first two numbers are always added, so a count below 3 still returns two numbers.
        /// </summary>
        public async Task<List<Game2DataModel>> GetGame2Datas(int count)
        {
            Random random = new Random();

            List<int> mylist = new List<int>();

            // The first number is between 4 and 9: from 3, the list [3, 1, 2] would leave no free
            // number for a fourth. The second is at least 1 and at most s-2, so it is always
            // smaller than s.
            int s = random.Next(random.Next(4, 7), random.Next(7, 11));
            int d = random.Next(1, s - 1);
            mylist.Add(s);
            mylist.Add(d);

            for (int i = 3; i <= count; i++)
            {
                // Each new number is drawn from 1 to Big1 + Big2 - 2 and redrawn while it is
                // already in the list. For [7, 3], draws come from 1 to 8, skipping 7 and 3.
                var biggest = Find2BiggestNumbers(mylist);
                int s1 = 0;
                do
                {
                    s1 = random.Next(1, (biggest.Big1 + biggest.Big2) - 1);
                }
                while (IsRepetition(mylist, s1));
                mylist.Add(s1);
                await Task.Delay(1);
            }

            // Starts at 1, so mylist[0], the first number s, never moves. r is drawn from 1
            // upwards and differs from i, unless i is the only position there is to draw.
            for (int i = 1; i < mylist.Count; i++)
            {
                int r = 0;
                do
                {
                    r = random.Next(1, mylist.Count);
                }
                while (r == i && mylist.Count > 2);

                // Swaps position i with the randomly chosen position r.
                int temp = mylist[i];
                mylist[i] = mylist[r];
                mylist[r] = temp;
            }

            List<Game2DataModel> models = new List<Game2DataModel>();
            // Id is the index after shuffling, so the model with Id 0 always holds the first
            // number s.
            for (int i = 0; i < mylist.Count; i++)
            {
                models.Add(new Game2DataModel() { Value = mylist[i], Id = i });
            }
            return models;
        }
        private bool IsRepetition(List<int> numbers, int number)
        {
            foreach (var item in numbers)
                if (number == item)
                    return true;
            return false;
        }
        /// <summary>
        /// Big1 is the largest value. Big2 is the largest value strictly below Big1.
        /// </summary>
        private BiggestNumbers Find2BiggestNumbers(List<int> numbers)
        {
            // numbers must not be empty, since numbers[0] seeds Big1. Big2 starts at 0 and stays 0
            // when no positive value lies below Big1. For [7, 3, 5], Big1 is 7 and Big2 is 5.
            BiggestNumbers biggest = new BiggestNumbers();
            biggest.Big1 = numbers[0];
            foreach (var item in numbers)
                if (item > biggest.Big1)
                    biggest.Big1 = item;

            biggest.Big2 = 0;
            foreach (var item in numbers)
                if (item > biggest.Big2 && item < biggest.Big1)
                    biggest.Big2 = item;
            return biggest;
        }
        #endregion
    }
}
