/*
 * Picks the cell template for an answer: Text answers get WebBased and every other RenderingType
 * gets LabelBased; an item that is not an Answer makes the cast throw.
 */
using Xamarin.Forms;
using PerfectTest.Models;

namespace PerfectTest.Cells
{
    public class AnswerDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate WebBased { get; set; }
        public DataTemplate LabelBased { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var answer = (Answer)item;
            if (answer.RenderingType != AnswerType.Text)
            {
                return LabelBased;
            }
            return WebBased;
        }
    }
}
