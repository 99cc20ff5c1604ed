/*
 * Declares contracts for contact fragments: an update and index-setup pair, a home-button
 * callback, listeners for an index view's down, up and selecting events, and the kinds of fragment
 * list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

using Android.Graphics;
using Android.Graphics.Drawables;

using Com.Nostra13.Universalimageloader.Core;

using Android.Support.V4.App;

namespace SELVADEX.APP
{
    public interface IContactFragment
    {
        void Update();

        void InitIndexView();
    }

    public delegate void ContactFragmentHomeBtnEvent(object sender);

    public interface IIndexSelectListener
    {
        void OnIndexDown();

        void OnIndexUp();

        /// <summary>
        /// Passes the current index selection as a string.
        /// </summary>
        void OnSelecting(string selectStr);
    }

    public enum FragmentListType
    {
        ALInitial,
        ALCompany,
        ALUnion,
        SCCompany,
        SCWithoutCompany
    }
}
