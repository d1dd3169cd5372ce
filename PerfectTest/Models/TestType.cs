/*
 * Test kind; ResultViewModel adds an IQ figure only for IQ.
 */
namespace PerfectTest.Models
{
    public enum TestType
    {
        IQ,
        Exam
    }
}
