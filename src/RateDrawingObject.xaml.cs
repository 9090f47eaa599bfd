/*
 * Draws a star-rating preview with one item per icon. Each item has a built-in star icon, a size
 * and a spacing, and the items are collected in a view model that is bound once the constructor
 * sets DataContext. The two colour helpers choose the colour string for filled and empty stars.
 * Both return the disabled colour when the rating is disabled.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// RateDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class RateDrawingObject : UserControl
    {
        public RateDrawingObject(Vant.CellTypes.Rate rate, IDrawingHelper drawingHelper)
        {
            RateDrawingObjectViewModel rateViewModel = new RateDrawingObjectViewModel();

            // The first three icons are shown filled as sample data. iconCount 5 gives three
            // filled and two empty stars, iconCount 2 gives two filled, and 0 leaves the list
            // empty. Only the gaps between icons get the gutter, so the last item has no right
            // margin.
            for (int i = 0; i < rate.iconCount; i++)
            {
                rateViewModel.Items.Add(new Item
                {
                    Icon = i < 3 ? IconHelper.GetBuiltInIcon("starOn", drawingHelper, GetSelectColor(rate)) : IconHelper.GetBuiltInIcon("starOff", drawingHelper, GetUnSelectColor(rate)),
                    Size = rate.iconSize,
                    Margin = i == rate.iconCount -1 ? new Thickness() : new Thickness(0, 0, rate.iconGutter, 0),
                });
            }

            this.DataContext = rateViewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Colour string for filled stars. The disabled colour takes precedence over color.
        /// </summary>
        private string GetSelectColor(Vant.CellTypes.Rate rate)
        {
            if(rate.IsDisabled)
            {
                return rate.disabledColor;
            }
            return rate.color;
        }

        /// <summary>
        /// Works like GetSelectColor, but otherwise falls back to voidColor for empty stars.
        /// </summary>
        private string GetUnSelectColor(Vant.CellTypes.Rate rate)
        {
            if (rate.IsDisabled)
            {
                return rate.disabledColor;
            }
            return rate.voidColor;
        }

        public RateDrawingObjectViewModel ViewModel => this.DataContext as RateDrawingObjectViewModel;

        #region View Model
        public class RateDrawingObjectViewModel : ModelBase
        {
            public List<Item> Items { get; set; } = new List<Item>();
        }

        public class Item
        {
            public object Icon { get; set; }

            public double Size { get; set; }

            public Thickness Margin { get; set; } 
        }
        #endregion
    }
}
