/*
 * Event arguments that carry one BookmarkAttribute, set at construction and read-only afterwards.
 */
using System;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class BookmarkEventArgs : EventArgs
    {
        public BookmarkAttribute Bookmark { get; private set; }
        public BookmarkEventArgs(BookmarkAttribute bm)
        {
            Bookmark = bm;
        }
    }
}
