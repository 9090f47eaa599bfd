/*
 * Rate is a cell type for a row of rating icons, five by default. RateDrawingObject draws it from
 * this cell type and the drawing helper alone, without the cell or its style.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Rate : CellType
    {
        public int iconCount { get; set; } = 5;

        public double iconSize { get; set; } = 20;

        public double iconGutter { get; set; } = 4;

        public string color { get; set; } = "#ee0a24";

        public string voidColor { get; set; } = "#c8c9cc";

        public string disabledColor { get; set; } = "#c8c9cc";

        public bool IsDisabled { get; set; }

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new RateDrawingObject(this, drawingHelper);
        }
    }
}
