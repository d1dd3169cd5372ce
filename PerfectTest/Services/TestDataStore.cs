/*
 * Loads a test from an embedded JSON resource once per instance, then links each question back to
 * the test and each answer to its question. GetTest and GetTestAsync hand out that loaded object.
 * GetTest(string) builds a new test from questions drawn at random from the loaded bank according
 * to a rule string. GetSavedTest reads a test saved as JSON in the local application data folder
 * and re-links it the same way.
 */
using Newtonsoft.Json;
using PerfectTest.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace PerfectTest.Services
{
    public class TestDataStore : ITestDataStore<Test>
    {
        /// <summary>
        /// The single parsed bank. GetTest and GetTestAsync return this same object, so later
        /// callers see any changes made through them.
        /// </summary>
        readonly Test testData;

        public TestDataStore()
        {
            var assembly = Assembly.GetExecutingAssembly();
            // The first embedded resource whose name ends with "Test.json" (any case) is loaded.
            // If none matches, resourceName is null and the constructor throws.
            var resourceName = assembly.GetManifestResourceNames()?.FirstOrDefault(r => r.EndsWith("Test.json", StringComparison.OrdinalIgnoreCase));
            using (var stream = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                var json = stream.ReadToEnd();
                testData = JsonConvert.DeserializeObject<Test>(json);
            }

            // Parents are set after deserialization, so code such as HeightConverter that reads
            // Answer.Parent finds the owning question.
            foreach(Question question in this.testData.Questions)
            {
                question.Parent = this.testData;
                foreach (Answer answer in question.Answers)
                {
                    answer.Parent = question;
                }
            }
        }

        public async Task<Test> GetTestAsync()
        {
            // Wraps the already-loaded test; no work runs asynchronously.
            return await Task.FromResult(testData);
        }

        public Test GetTest()
        {
            return testData;
        }

        public Test GetTest(string randomTestLogic)
        {
            var questions = new List<Question>();
            int randomQuestionId = 0;
            // Groups are separated by ';'. Each group has the form "ids|count", with
            // comma-separated ids. Example: "1,2,3,4|2;7,8|1" asks Utility.GetUniqueRandomArray
            // for 2 indexes between 0 and 3 and 1 index between 0 and 1, giving three questions.
            var randomTestLogics = randomTestLogic.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            var randomTotalCount = 0;
            foreach (var testLogic in randomTestLogics)
            {
                var testLogics = testLogic.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                var questionIds = testLogics[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // A group with no '|' part has no second element and throws
                // IndexOutOfRangeException. A non-numeric count throws FormatException.
                var questionNumber = Convert.ToInt32(testLogics[1]);

                List<Question> questionsInsideLoop = new List<Question>();

                var randomIndexInId = Utility.GetUniqueRandomArray(0, questionIds.Length - 1, questionNumber);
                randomTotalCount += questionIds.Length;
                foreach (int index in randomIndexInId)
                {
                    int questionIdToBeAdded = Convert.ToInt32(questionIds[index]);

                    // Ids are looked up in the bank. An id that is not in the bank is skipped with
                    // a console line showing its index, and the numbering does not advance, so the
                    // result can hold fewer questions than requested.
                    var questionInTestData = testData.Questions.FirstOrDefault(qu => qu.Id == questionIdToBeAdded);
                    if(questionInTestData != null)
                    {
                        // The new question copies the bank question's fields but gets a fresh Id,
                        // numbered from 1 across all groups in draw order. In the example above,
                        // the ids come out as 1, 2, 3.
                        var question = new Question() {
                            Answers = questionInTestData.Answers,
                            AnswerSelectionMode = questionInTestData.AnswerSelectionMode,
                            AnswersPerLine = questionInTestData.AnswersPerLine,
                            CorrectAnswerPoint = questionInTestData.CorrectAnswerPoint,
                            Description = questionInTestData.Description,
                            Explanation = questionInTestData.Explanation,
                            SelectedAnswer = questionInTestData.SelectedAnswer,
                            SelectedAnswers = questionInTestData.SelectedAnswers,
                            Title = questionInTestData.Title,
                            Id = randomQuestionId + 1
                        };

                        questionsInsideLoop.Add(question);

                        randomQuestionId++;
                    }
                    else
                    {
                        Console.WriteLine(index.ToString() + " is not found.");
                    }
                }
                questions.AddRange(questionsInsideLoop);
            }

            // The drawn questions go into a copy of the test, so the bank stays whole for later
            // calls.
            var test = JsonConvert.DeserializeObject<Test>(JsonConvert.SerializeObject(testData));
            test.Questions = questions;
            return test;
        }


        public Test GetSavedTest()
        {
            // Reads Utility.SaveFileName from the local application data folder. A missing file
            // makes File.ReadAllText throw.
            var test = JsonConvert.DeserializeObject<Test>(File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Utility.SaveFileName)));

            // Parent links are rebuilt on the loaded test, the same way the constructor does for
            // the bank.
            foreach (Question question in test.Questions)
            {
                question.Parent = test;
                foreach (Answer answer in question.Answers)
                {
                    answer.Parent = question;
                }
            }

            return test;
        }
    }
}
