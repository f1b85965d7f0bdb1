/*
 * Kinds of layout element, from menus and toolbars down to buttons.
 */
namespace Talmevik.Core.Dal
{
    public enum LayoutItemType
    {
        Menu,

        Toolbar,

        Screen,

        Tab,

        Panel,

        Button,

        MainScreen
    }
}
