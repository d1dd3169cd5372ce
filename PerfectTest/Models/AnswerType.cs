/*
 * Names two kinds of answer content: plain text and HTML.
 */
namespace PerfectTest.Models
{
    public enum AnswerType
    {
        Text,
        Html
    }
}
