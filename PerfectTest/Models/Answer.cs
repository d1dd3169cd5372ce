/*
 * One answer option; Parent points back to its Question and is skipped by JSON and data-contract
 * serialization, since Question.Answers already holds the answer.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PerfectTest.Models
{
    public class Answer
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public StatusMode Status { get; set; }
        public AnswerType RenderingType { get; set; }

        [JsonIgnore]
        [IgnoreDataMember]
        public Question Parent { get; set; }

        public bool ReviewMode { get; set; }
    }
}
