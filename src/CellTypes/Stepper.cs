/*
 * Stepper is a cell type for a number stepper with optional minus and plus buttons and an input
 * that is shown by default. StepperDrawingObject receives this cell type, the drawing helper and
 * the cell, in that order, but no StyleHelper style.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Stepper : CellType
    {
        public object placeholder { get; set; }

        public double buttonSize { get; set; } = 28;

        public bool showMinus { get; set; }

        public bool showPlus { get; set; }

        public bool showInput { get; set; } = true;

        /// <summary>
        /// "rec" is the rectangular theme; any other value draws round buttons.
        /// </summary>
        public string theme { get; set; }

        public bool IsDisabled { get; set; }

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new StepperDrawingObject(this, drawingHelper, cellInfo);
        }
    }
}
