/*
 * Five answer states, which ResultViewModel reads to grade each question.
 */
namespace PerfectTest.Models
{
    public enum StatusMode
    {
        Unselected,
        SelectedFalse,
        UnselectedTrue,
        SelectedTrue,
        Nulled
    }
}
