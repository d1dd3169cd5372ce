/*
 * Keeps a mistake's id and text together with a snapshot of its Question.
 */
namespace PerfectTest.Models
{
    public class Mistake
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public Question QuestionSnapShot { get; set; }
    }
}
