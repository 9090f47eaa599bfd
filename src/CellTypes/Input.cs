/*
 * Input is a cell type for a text field, and it builds its preview itself. GetDrawingControl
 * creates the InputDrawingObject from a StyleHelper style. It then copies that control's CellStyle
 * into a new view model along with the settings and the cell's value, and sets this view model as
 * the DataContext.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using Vant.WpfControls;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Input : CellType
    {
        public string placeholder { get; set; }

        public ImageValue leftIcon { get; set; }

        public ImageValue rightIcon { get; set; }

        public bool isLink { get; set; }

        public bool border { get; set; } = true;

        public bool required { get; set; }

        public bool IsDisabled { get; set; }

        /// <summary>
        /// The view model raises no change for its values, so it is filled completely before it
        /// becomes the DataContext.
        /// </summary>
        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            var control = new InputDrawingObject(StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper));
            // A null cell value gives null text, and the placeholder goes through
            // GetApplicationResource. An icon without a name becomes null. The right arrow, a grey
            // built-in icon, is created only when isLink is set.
            var viewModel = new InputDrawingObjectViewModel()
            {
                CellStyle = control.ViewModel.CellStyle,
                placeholder = GetApplicationResource(placeholder),
                text = cellInfo.Value?.ToString(),
                leftIcon = IconHelper.GetIcon(leftIcon, drawingHelper),
                rightIcon = IconHelper.GetIcon(rightIcon, drawingHelper),
                isLink = isLink,
                arrowIcon = isLink ? IconHelper.GetIcon(new ImageValue() { BuiltIn = true, Color = "#969799", Name = "Mobile/467_right_2.svg" }, drawingHelper) : null,
                border = border,
                required = required,
                IsDisabled = IsDisabled,
            };
            control.DataContext = viewModel;
            return control;
        }
    }
}
