using System.Windows.Controls;
using System.Windows.Ink;

namespace SelroFen.EdupenPRO.Adorners
{
    /// <summary>
    /// Shows the move, rotate and size thumbs of a stroke selection over the ink canvas. The
    /// control places itself over the strokes with its own render transform.
    /// </summary>
    public class StrokesAdorner : ClipItemAdorner
    {
        public StrokesAdorner(InkCanvas adornedElement, StrokeCollection strokes)
            : base(adornedElement, new StrokesAdornerControl(strokes))
        {
        }
    }
}
