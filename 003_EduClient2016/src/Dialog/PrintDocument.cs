/*
 * Paginator that turns each Border directly under a panel into one page, using that Border's
 * StackPanel child as the page content. PrintControl builds it from its preview body.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace EduClient2016.Dialog
{
    public class PrintDocument : DocumentPaginator
    {
        private readonly int _pageCount;
        private Size _pageSize;
        private readonly List<StackPanel> _listImage = new List<StackPanel>();

        public PrintDocument(Panel panel)
        {
            foreach (object item in panel.Children)
            {
                Border border = item as Border;
                if (border != null)
                {
                    // A Border whose child is not a StackPanel still adds an entry, as null.
                    _listImage.Add(border.Child as StackPanel);
                }
            }
            // This counts only the Borders, so it matches the page list.
            _pageCount = _listImage.Count;
        }

        /// <summary>
        /// The page list is fixed in the constructor, so the count is always final.
        /// </summary>
        public override bool IsPageCountValid
        {
            get
            {
                return true;
            }
        }

        public override int PageCount
        {
            get
            {
                return _pageCount;
            }
        }

        public override Size PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// pageNumber is a zero-based index into the list; a value outside it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override DocumentPage GetPage(int pageNumber)
        {
            return new DocumentPage(_listImage[pageNumber]);
        }
    }
}
