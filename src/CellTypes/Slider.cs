/*
 * Slider is a cell type that holds a slider's sizes, colours and flags. SliderDrawingObject draws
 * its preview from this cell type and the drawing helper only, so the cell's value and text style
 * are not passed to it.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Slider : CellType
    {
        public double barHeight { get; set; } = 2;

        public double buttonSize { get; set; } = 24;

        public string activeColor { get; set; } = "#1989fa";

        public string inactiveColor { get; set; } = "#e5e5e5";

        public bool vertical { get; set; }

        public bool range { get; set; }

        public bool reverse { get; set; }

        public bool IsDisabled { get; set; }

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new SliderDrawingObject(this, drawingHelper);
        }
    }
}
