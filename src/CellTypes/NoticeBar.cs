/*
 * NoticeBar is a cell type for a notice strip. NoticeBarDrawingObject draws its preview from this
 * cell type, a StyleHelper text style, the cell and the drawing helper.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using Vant.WpfControls;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class NoticeBar : CellType
    {
        public string scrollMode { get; set; } = "horizontal";

        public ImageValue leftIcon { get; set; }

        public string mode { get; set; }

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new NoticeBarDrawingObject(this, StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper), cellInfo, drawingHelper);
        }
    }
}
