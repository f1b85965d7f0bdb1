/*
 * Base for objects that turn bookmark names into strings, either directly or through a path such
 * as "MailingAddress:Postcode" that walks into a nested bookmark object. The indexer forwards to
 * GetField. Subclasses override GetField for their own names and GetBookmarkProperty to return
 * nested objects, and both default to null here. GetAllBookMarks uses reflection to list each
 * property that carries the attribute, recursing into properties whose type derives from
 * BookmarkBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talmevik.Core.Dal.Bookmarks
{
    public abstract class BookmarkBase
    {
        public const char Seperator = ':';

        public BookmarkBase()
        {
        }

        public string this[string name]
        {
            get { return GetField(name); }
        }

        public virtual string GetField(string name)
        {
            string seri = name;
            // Only the first separator splits the name, so for "a:b:c" the child resolves "b:c". A
            // separator at index 0, or no separator at all, yields null.
            int index = name.IndexOf(Seperator);
            if (index > 0)
            {
                seri = name.Substring(0, index);
                // The prefix is resolved by the subclass; an unknown prefix gives null and not an
                // exception.
                BookmarkBase field = GetBookmarkProperty(seri);
                if (field != null)
                {
                    return field.GetField(name.Substring(index + 1));
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public virtual BookmarkBase GetBookmarkProperty(string name)
        {
            return null;
        }

        public static List<BookmarkAttribute> GetAllBookMarks(BookmarkAttribute parent, Type type)
        {
            Type bookmarkType = typeof(BookmarkBase);
            List<BookmarkAttribute> bms = new List<BookmarkAttribute>();
            // Only public properties are scanned, in the order reflection returns them.
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo prop in props)
            {
                // Only the first BookmarkAttribute on a property is used.
                BookmarkAttribute bm = prop.GetCustomAttributes(false).OfType<BookmarkAttribute>().FirstOrDefault();
                if (bm != null)
                {
                    // Parent is set on the attribute object that reflection returned, so each
                    // entry's Bookmark property yields its full path.
                    bm.Parent = parent;
                    bms.Add(bm);
                    // The declared property type decides the recursion, so nested entries come
                    // right after their parent entry in the list.
                    if (bookmarkType.IsAssignableFrom(prop.PropertyType))
                    {
                        bms.AddRange(GetAllBookMarks(bm, prop.PropertyType));
                    }
                }
            }
            return bms;
        }
    }
}
