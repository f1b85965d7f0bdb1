/*
 * Marks a property as a bookmark and carries its name, a display label, a random Id and an
 * optional parent link; GetAllBookMarks sets that link while walking nested bookmark types.
 */
using System;

namespace Talmevik.Core.Dal.Bookmarks
{
    [AttributeUsage(AttributeTargets.Property)]
    public class BookmarkAttribute : Attribute
    {
        public string DisplayName
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public BookmarkAttribute Parent
        {
            get;
            set;
        }

        public string Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Joins the names of all ancestors with the separator, so a parent named "ResidentAddress"
        /// and the name "Suburb" give "ResidentAddress:Suburb".
        /// </summary>
        public string Bookmark
        {
            get
            {
                if (Parent == null)
                {
                    return Name;
                }
                return string.Format("{0}{1}{2}", Parent.Bookmark, BookmarkBase.Seperator, Name);
            }
        }

        public BookmarkAttribute(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
            // Each attribute instance gets its own new Guid.
            Id = Guid.NewGuid().ToString();

        }
    }
}
