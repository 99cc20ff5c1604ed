/*
 * Menu actions hand a string or a static menu type to a supplied callback.
 */
using System;

namespace SELVADEX.BL
{
    public interface IDynamicAction
    {
        void DoCommand(Action<string> action);
    }

    public interface IStaticAction
    {
        void DoCommand(Action<DisStaticMenu.StaticMenuType> action);
    }
}
