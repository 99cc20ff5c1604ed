/*
 * Shows a popup list of the parents related to a selected contact and passes the tapped parent to
 * a callback given at construction. contactFrag_OnContactSelect builds the popup on first use and
 * loads the parent list, reading the local copy first. It fetches from the server when the local
 * list is empty or its size differs from the contact's RelateUserCnt, binds a fresh adapter and
 * shows the popup under the anchor view. List_ItemClick reads the tapped entry from the current
 * adapter, calls the callback and dismisses the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    public class RelatedParentHandler
    {
        private Context context;
        private Action<ContactParent> clickHanlder;

        /// <summary>
        /// Created on the first selection and reused after that, so size and layout arguments from
        /// later calls are ignored.
        /// </summary>
        private RelatedPopUtil relatePopUtil;
        /// <summary>
        /// Replaced on every selection; List_ItemClick reads positions from whichever adapter is
        /// current.
        /// </summary>
        private RelatedParentListAdapter relateAdapter;

        public RelatedParentHandler(Context context,
                Action<ContactParent> clickHanlder)
        {
            this.context = context;
            this.clickHanlder = clickHanlder;
        }
        
        public async void contactFrag_OnContactSelect(Contact element, View acker, int contentWidth = -1, int popWidth = -1,
            int popHeight = -1, int contentHeight = -2, LayoutRules rules = LayoutRules.AlignParentLeft
                | LayoutRules.AlignParentBottom)
        {
            var pDialog = MsgDialog.Builder(context);
            pDialog.ShowProgress("正在刷新数据...");
            try
            {
                //请求数据
                if (relatePopUtil == null)
                {
                    relatePopUtil = new RelatedPopUtil(context);
                    relatePopUtil.InitPopWin(contentWidth, popWidth,
                      popHeight, contentHeight, rules);
                }
                List<ContactParent> parents = SELVADEX.BL.ContactBL.GetInstance().GetContactParentListLocal(element.CompanyID, element.RoleID);
                // E.g. RelateUserCnt 3 with two local parents triggers a server fetch, while 3 and
                // 3 keep the local list.
                if (parents == null || !parents.Any() || element.RelateUserCnt != parents.Count)//后台用户如果放在家长群里，家长会增加
                {
                    var msg = await SELVADEX.BL.ContactBL.GetInstance().GetContactParentListAsync(element.CompanyID, element.RoleID);
                    if (msg.Ret != 0) throw new OperationException(msg.Message);
                    // Null data becomes an empty list, so the adapter always gets a list.
                    parents = msg.Data ?? new List<ContactParent>();
                }
                relateAdapter = new RelatedParentListAdapter(context, parents);
                relatePopUtil.List.Adapter = relateAdapter;
                // Removing before adding keeps one handler on the reused list; without it each
                // selection would add another, and one tap would call the callback several times.
                relatePopUtil.List.ItemClick -=
                    new EventHandler<AdapterView.ItemClickEventArgs>(List_ItemClick);
                relatePopUtil.List.ItemClick +=
                    new EventHandler<AdapterView.ItemClickEventArgs>(List_ItemClick);

                relatePopUtil.ShowHalfPopAsDropDown(acker, string.Format("{0}家长", element.RoleName),
                            0, 0);
            }
            catch (Exception oe)
            {
                MsgToast.Builder(context).ShowIconToast(
                        ExceptionUtil.GetExceptionMsg(oe),
                        MessageType.Info);
            }
            finally
            {
                // The progress dialog closes on success and on error alike.
                pDialog.Hide();
            }
        }

        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var subject = relateAdapter.GetParent(e.Position);
                clickHanlder(subject);
            }
            catch (Exception oe)
            {
                MsgToast.Builder(context).ShowIconToast(
                        ExceptionUtil.GetExceptionMsg(oe),
                        MessageType.Info);
            }
            finally
            {
                // Dismissing in finally closes the popup even when the callback throws.
                relatePopUtil.PopWind.Dismiss();
            }
            
        }
    }
}
