/*
 * One question with its answers, its single or multiple selection state and a review flag; Parent
 * links back to the owning Test and is kept out of serialization, because Test.Questions already
 * contains the question.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xamarin.Forms;

namespace PerfectTest.Models
{
    public class Question
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Explanation { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; }
        public List<Answer> Answers { get; set; }
        public Answer SelectedAnswer { get; set; }
        public List<Answer> SelectedAnswers { get; set; }
        public int AnswersPerLine { get; set; }
        public SelectionMode AnswerSelectionMode { get; set; }
        public bool ReviewMode { get; set; }
        /// <summary>
        /// Stays 1 when the JSON omits it.
        /// </summary>
        public int CorrectAnswerPoint { get; set; } = 1;

        [JsonIgnore]
        [IgnoreDataMember]
        public Test Parent { get; set; }
    }
}
