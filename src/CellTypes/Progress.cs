/*
 * Progress is a cell type for a progress bar with colours, a stroke width and an optional pivot
 * label. ProgressDrawingObject draws it from these settings, a StyleHelper style, the cell and the
 * helper.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Progress : CellType
    {
        public string color { get; set; } = "#1989fa";

        public string pivotColor { get; set; } = "#1989fa";

        public string trackColor { get; set; } = "#e5e5e5";

        public object pivotText { get; set; }

        public double strokeWidth { get; set; } = 4;

        public bool showPivot { get; set; } = true;

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new ProgressDrawingObject(this, StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper), cellInfo, drawingHelper);
        }
    }
}
