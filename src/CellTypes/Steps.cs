/*
 * Steps is a cell type for a horizontal list of steps, each a Step with a title and a value, plus
 * icons and active and inactive colours. HorizontalStepDrawingObject draws it from this cell type,
 * the cell and the helper.
 */
using System.Collections.Generic;
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Steps : CellType
    {
        public List<Step> options { get; set; } = new List<Step>();

        public ImageValue activeIcon { get; set; }

        public ImageValue finishIcon { get; set; }

        public ImageValue inactiveIcon { get; set; }

        public string activeColor { get; set; } = "#07c160";

        public string inactiveColor { get; set; } = "#969799";

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new HorizontalStepDrawingObject(this, cellInfo, drawingHelper);
        }
    }

    /// <summary>
    /// One step, made of a title and a value of any type.
    /// </summary>
    public class Step
    {
        public string title { get; set; }

        public object value { get; set; }
    }
}
