/*
 * Plain data holders bound by the pagination preview: one object for the whole pager and one for
 * each page button. They declare no change notification, so the values must be filled in before
 * the object becomes the DataContext.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;

    public class PaginationDrawingObjectViewModel
    {
        public GridLength MiddleColumnGridWidth { get; set; }

        public string PreText { get; set; }

        public Visibility PagerVisibility { get; set; }

        public Visibility ButtonVisiblity { get; set; }

        public string PagingText { get; set; }

        public Brush Color { get; set; }

        public string NextText { get; set; }

        /// <summary>
        /// Starts empty so the pagination constructor can append buttons to it directly.
        /// </summary>
        public List<PagerButtonViewModel> Buttons { get; set; } = new List<PagerButtonViewModel>();
    }

    public class PagerButtonViewModel
    {
        /// <summary>
        /// Each button defaults to top, right and bottom borders with no left edge. The pagination
        /// control replaces this for the last button.
        /// </summary>
        public Thickness BorderThickness { get; set; } = new Thickness(0, 1, 1, 1);

        public Brush BorderBrush { get; set; }
        
        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public String Text { get; set; }
    }
}
