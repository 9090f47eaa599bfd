/*
 * Swipe is a cell type whose only setting is the indicator colour. SwipeDrawingObject draws its
 * preview from this cell type and the helper.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Swipe : CellType
    {
        public string indicatorColor { get; set; } = "#1989fa";

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new SwipeDrawingObject(this, drawingHelper);
        }
    }
}
