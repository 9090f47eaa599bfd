/*
 * Renders a preview of a notice bar in a cell. The constructor picks text wrapping or trimming
 * from the scroll mode. It builds an optional left icon and a close or link icon on the right,
 * colored from the cell's foreground. It then reduces the cell value to a single line of text and
 * binds a NoticeBarDrawingObjectViewModel for the XAML.
 */
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Vant.WpfControls.DrawingObject
{
    /// <summary>
    /// NoticeBarDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class NoticeBarDrawingObject : UserControl
    {
        public NoticeBarDrawingObject(Vant.CellTypes.NoticeBar noticeBar, CellTypeViewModelStyle cellStyle, ICellInfo cell, IDrawingHelper drawingHelper)
        {
            var vm = new NoticeBarDrawingObjectViewModel();

            cellStyle.Foreground = cellStyle.Foreground ?? drawingHelper.GetBrush("#ed6a0c");

            // Any scroll mode other than "none" keeps the text on one line; "none" instead trims
            // overflowing text with an ellipsis.
            if (noticeBar.scrollMode != "none")
            {
                cellStyle.TextWrapping = TextWrapping.NoWrap;
            }
            else
            {
                vm.TextTrimming = TextTrimming.CharacterEllipsis;
            }

            if(noticeBar.leftIcon != null)
            {
                // Works on the object returned by Clone, so the color override is not set on
                // noticeBar.leftIcon itself.
                var icon = noticeBar.leftIcon?.Clone();

                if(icon.UseCellTypeForeColor)
                {
                    icon.Color = cell.ForegroundStr ?? "#ed6a0c";
                }

                vm.LeftIcon = IconHelper.GetIcon(icon, drawingHelper);
            }

            // Any other mode leaves RightIcon null, which collapses the right icon.
            if(noticeBar.mode == "closeable")
            {
                vm.RightIcon = IconHelper.GetIcon(new ImageValue() { BuiltIn = true, Color = cell.ForegroundStr ?? "#ed6a0c", Name = "Mobile/456_delete_8.svg" }, drawingHelper);
            }
            else if(noticeBar.mode == "link")
            {
                vm.RightIcon = IconHelper.GetIcon(new ImageValue() { BuiltIn = true, Color = cell.ForegroundStr ?? "#ed6a0c", Name = "Mobile/467_right_2.svg" }, drawingHelper);
            }

            var text = cell.Value?.ToString();
            // The localized resource lookup runs before line breaks are handled, so the flattening
            // below applies to the resolved text.
            text = noticeBar.GetApplicationResource(text);

            if (noticeBar.scrollMode == "horizontal")
            {
                // "\r\n" is replaced first, so a Windows line break becomes one space instead of
                // two.
                text = text?.Replace("\r\n", " ")?.Replace("\r", " ")?.Replace("\n", " ");
            }
            else
            {
                // Non-horizontal modes show only the first line; TrimEnd also strips a trailing
                // "\r". For example, "Sale\r\nToday" becomes "Sale".
                text = text?.Split('\n').FirstOrDefault()?.TrimEnd();
            }
            
            vm.Text = text;

            vm.CellStyle = cellStyle;

            DataContext = vm;
            InitializeComponent();
        }

        public class NoticeBarDrawingObjectViewModel : ModelBase
        {
            public string Text { get; set; }

            public Visibility LeftIconVisibility
            {
                get
                {
                    if(LeftIcon != null)
                    {
                        return Visibility.Visible;
                    }
                    return Visibility.Collapsed;
                }
            }

            public Visibility RightIconVisibility
            {
                get
                {
                    if(RightIcon != null)
                    {
                        return Visibility.Visible;
                    }
                    return Visibility.Collapsed;
                }
            }

            public object LeftIcon { get; set; }

            public object RightIcon { get; set; }

            public CellTypeViewModelStyle CellStyle { get; set; }

            public TextTrimming TextTrimming { get; set; }
        }
    }
}
