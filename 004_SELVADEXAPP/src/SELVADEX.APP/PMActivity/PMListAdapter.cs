/*
 * Binds a list of PM messages to a ListView and keeps the rows current while messages are sent.
 * GetView takes a holder from PMHolderFactory, records in pmCeilCaches which message guid that
 * holder now shows, and wires click and long-click listeners on its sub view. The three send-event
 * handlers set SendState in pmList, then use pmCeilCaches to refresh only the matching bound row
 * on the UI thread, without NotifyDataSetChanged. The other public methods edit pmList; of these,
 * only DelPM, UpdatePM and LoadNewData notify the view themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;

using SELVADEX.BL;
using JG.AppCore;
using Android.Util;
using Android.Support.V4.View;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    public class PMListAdapter : BaseAdapter, View.IOnClickListener, View.IOnLongClickListener
    {
        Context context;
        public List<PM> pmList;

        PMHolderFactory viewFactory;

        /// <summary>
        /// Keyed by holder hash code, so a reused holder keeps a single entry whose PMGuid GetView
        /// overwrites. It maps each bound row to the message that row currently displays.
        /// </summary>
        Dictionary<int, PMCeil> pmCeilCaches = null;

        public PMListAdapter(Context context, List<PM> pmList)
        {
            this.context = context;
            viewFactory = new PMHolderFactory(context);
            this.pmList = pmList;
            pmCeilCaches = new Dictionary<int, PMCeil>();
        }

        #region pm event
        /// <summary>
        /// Finds the message by the event key. An unknown key returns early, and exceptions are
        /// swallowed.
        /// </summary>
        public void PMListAdapter_OnFailed(PMSendEventArgs e)
        {
            try
            {
                int index = pmList.FindIndex(n => n.Guid == e.Key);
                if (index < 0) return;
                pmList[index].SendState = SendState.Failure;
                ChangeCeilState(e.Key,pmList[index], false);
            }
            catch (Exception ex)
            {
            }
        }

        public void PMListAdapter_OnSuccessed(PMSendEventArgs e)
        {
            try
            {
                int index = pmList.FindIndex(n => n.Guid == e.Key);
                if (index < 0) return;
                // The incoming PM replaces the list entry, so for images the old entry's LocalUrl
                // is first copied onto the new content; the replacement then keeps the local file
                // path.
                if (pmList[index].ContentType == ContentType.Image)
                {
                    ((ImageContent) e.NewPM.PMContent).LocalUrl = ((ImageContent)pmList[index].PMContent).LocalUrl;
                }
                pmList[index] = e.NewPM;
                pmList[index].SendState = SendState.Success;

                // Passing true lets ChangeCeilState also refresh the image or voice URL from the
                // replacement content.
                ChangeCeilState(e.Key,pmList[index], true);
            }
            catch (Exception ex)
            {
            }
        }

        public void PMListAdapter_OnSending(PMSendEventArgs e)
        {
            try
            {
                int index = pmList.FindIndex(n => n.Guid == e.Key);
                if (index < 0) return;
                pmList[index].SendState = SendState.Sending;
                ChangeCeilState(e.Key,pmList[index], false);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Finds the cached row whose PMGuid equals key; a message on no bound row returns without
        /// work. The view changes are handed to AppUtil.RunActionOnUIThread with the adapter's
        /// context.
        /// </summary>
        private void ChangeCeilState(string key, PM pm,bool success)
        {
            List<PMCeil> listCeil = pmCeilCaches.Values.ToList<PMCeil>();
            PMCeil ceil = listCeil.Find(n => n.PMGuid == key);

            if (ceil == null) return;
            AppUtil.RunActionOnUIThread(context, () =>
            {
                ceil.Holder.SetUIState(pm);
                
                // Failure and sending states only need SetUIState. After success, the sub view's
                // Tag holder also gets the new thumbnail or voice data URL.
                if (!success) return;
                
                PMSubHolder holder = (PMSubHolder)ceil.Holder.GetSubView().Tag;
                if (holder is PMImageHolder)
                {
                    ((PMImageHolder)holder).SetCurUrl(pm.PMContent.ThumbImg);
                }
                else if (holder is PMVoiceHolder)
                {
                    ((PMVoiceHolder)holder).UpdateVoiceDataUrl(((VoiceContent)pm.PMContent).DataUrl);
                }
            });
        }

        #endregion

        #region adapter override
        public override int Count
        {
            get { return pmList.Count; }
        }

        /// <summary>
        /// Always null; message data is available through GetItemData instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                IPMHolder holder = viewFactory.GetPMHolder(pmList[position], convertView);
                //存储ceil数据
                if (pmCeilCaches.ContainsKey(holder.GetHashCode()))
                {
                    // A holder seen before is re-pointed at the current message, so
                    // ChangeCeilState finds the row by its new guid rather than by the one it
                    // showed earlier.
                    pmCeilCaches[holder.GetHashCode()].Holder = holder;
                    pmCeilCaches[holder.GetHashCode()].PMGuid = pmList[position].Guid;
                }
                else
                {
                    PMCeil ceil = new PMCeil();
                    ceil.Holder = holder;
                    ceil.PMGuid = pmList[position].Guid;

                    pmCeilCaches.Add(holder.GetHashCode(), ceil);
                }

                if (position == 0)
                {
                    holder.ShowTimeMark(pmList[position].SendDate);
                }

                SetSubViewListener(holder, pmList[position]);

                return holder.GetView();
            }
            catch (Exception ex)
            {
                // On any error the row becomes a TextView carrying the exception text, so one bad
                // message does not stop the rest of the list from rendering.
                Log.Debug("sdsdfsd", ex.Message);
                return new TextView(context) { Text = "加载数据失败:" + ex.ToString() };
            }
        }

        /// <summary>
        /// Every sub view gets the long-click listener. Only image, voice, web page and video sub
        /// views get this adapter as click listener, and both listeners dispatch on the holder
        /// stored in the sub view's Tag.
        /// </summary>
        void SetSubViewListener(IPMHolder holder,PM pm)
        {
            View subView = holder.GetSubView();
            if (subView == null) return;

            subView.SetOnLongClickListener(this);
            if (pm.ContentType==ContentType.TEXT)
            {
                TextView view = (TextView)subView;
            }
            if (pm.ContentType == ContentType.Image ||
                pm.ContentType == ContentType.Voice ||
                pm.ContentType == ContentType.WEBPAGE||
                pm.ContentType==ContentType.Video)
            {
                subView.SetOnClickListener(this);
            }

            // Info content with images gets grid listeners on each bind. A long press forwards the
            // holder's CurPM to the activity, and a tap opens the image list as HttpUrl photos.
            if (pm.ContentType == ContentType.InfoContent
                && pm.PMContent != null
                && pm.PMContent is InfoContent
                )
            {
                PMInfoContentHolder infoHolder = (PMInfoContentHolder)subView.Tag;

                InfoContent content = (InfoContent)pm.PMContent;
                if (content.ImageList != null && content.ImageList.Any())
                {
                    infoHolder.ImgAttempGrid.OnItemLongClickListener = new ImgAttempGridItemLongClick(context,infoHolder.CurPM);
                    infoHolder.ImgAttempGrid.OnItemClickListener = new ImageAdapterItemClick(context, content.ImageList.SubTypeToParentType<ImageContent,BaseContent>(),
                        ActivityValue.ImgScanActionList,
                        PhotoBrowserType.HttpUrl);
                }
            }
        }

        /// <summary>
        /// Forwards an item long press in the info content grid to PMActivity.ListViewLongClick.
        /// The stored Context must be a PMActivity, or the cast throws.
        /// </summary>
        class ImgAttempGridItemLongClick : Java.Lang.Object, AdapterView.IOnItemLongClickListener
        {
            Context context;
            PM pm;
            public ImgAttempGridItemLongClick(Context context,PM pm)
            {
                this.context = context;
                this.pm = pm;
            }

            public bool OnItemLongClick(AdapterView parent, View view, int position, long id)
            {
                ((PMActivity)context).ListViewLongClick(pm);
                // Returns false, so the long press is not reported as consumed.
                return false;
            }
        }
        #endregion

        #region click event

        /// <summary>
        /// Chooses the action from the Tag holder's sub type. A null Tag is ignored, and any
        /// exception is shown as an info toast.
        /// </summary>
        public void OnClick(View v)
        {
            try
            {
                if (v.Tag == null) return;
                PMSubHolder tagHolder = (PMSubHolder)v.Tag;

                if (tagHolder == null) return;

                if (tagHolder.GetSubType() == ContentType.TEXT && CommonUtils.IsWebUrl(((PMTextHolder)tagHolder).CurPM.PMContent.Desc))
                {
                    IntentUtil.RunToInnerBrowser(context, ((PMTextHolder)tagHolder).CurPM.PMContent.Desc, "1", "0");
                }
                else if (tagHolder.GetSubType() == ContentType.Image)
                {
                    // The clicked image's current URL decides where the photo browser starts among
                    // all images in the list.
                    string clickPath = ((PMImageHolder)tagHolder).GetCurUrl();
                    ScanEntity entity = CreateScanEntity(clickPath);

                    IntentUtil.StartPhotoBrowser(context, entity);
                }
                else if (tagHolder.GetSubType() == ContentType.Voice)
                {
                    PMVoiceHolder voiceHolder = (PMVoiceHolder)v.Tag;
                    voiceHolder.VoiceLayoutClick();
                }
                else if (tagHolder.GetSubType() == ContentType.WEBPAGE)
                {
                    PMWebPageHolder wpHolder = (PMWebPageHolder)v.Tag;

                    IntentUtil.RunToInnerBrowser(v.Context, (WebPageContent)wpHolder.CurPM.PMContent, "1", "0");
                }
                else if (tagHolder.GetSubType() == ContentType.Video)
                {
                    PMVideoHolder videoHolder = (PMVideoHolder)v.Tag;
                    videoHolder.LayoutClick();
                }
                 
            }
            catch (Exception ex)
            {
                MsgToast.Builder(v.Context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Returning true after reporting the message to PMActivity marks the event consumed, so
        /// Android does not follow it with a click. A missing Tag or CurPM returns false.
        /// </summary>
        public bool OnLongClick(View v)
        {
            try
            {
                if (v.Tag == null) return false;
                PMSubHolder tagHolder = (PMSubHolder)v.Tag;
                if (tagHolder.CurPM == null) return false;

                ((PMActivity)context).ListViewLongClick(tagHolder.CurPM);
                return true;
            }
            catch (Exception ex)
            {
                MsgToast.Builder(v.Context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            return false;
        }


        /// <summary>
        /// Returns null when the list holds no image. Example: with images A, B and C, a clickPath
        /// equal to B's DefaultPath gives FirstShowPosition 1, and a path matching none starts at
        /// 0.
        /// </summary>
        ScanEntity CreateScanEntity(string clickPath)
        {
            List<ScanItem> itemPath = GetScanList();
            if (itemPath == null || !itemPath.Any()) return null;

            int index = itemPath.FindIndex(n => n.DefaultPath.Equals(clickPath));
            if (index < 0)//not found
            {
                index = 0;
            }
            return new ScanEntity
            {
                FirstShowPosition = index,
                ActionList = ActivityValue.ImgScanActionList,
                DataList = itemPath
            };
        }

        /// <summary>
        /// Collects every image message in list order. A positive PMID yields an HttpUrl item with
        /// thumbnail, large URL and description; any other PMID yields a LocalPath item built from
        /// LocalUrl.
        /// </summary>
        List<ScanItem> GetScanList()
        {
            List<ScanItem> resultList = new List<ScanItem>();
            foreach (PM pm in pmList)
            {
                if (pm.ContentType == ContentType.Image)
                {
                    ScanItem item = new ScanItem();
                    ImageContent image = (ImageContent)pm.PMContent;
                    if (pm.PMID>0)
                    {
                        item.DataType = PhotoBrowserType.HttpUrl;
                        item.DefaultPath = image.ThumbImg;
                        item.LargeUrl = image.LUrl;
                        item.Desc = image.Desc;
                    }
                    else
                    {
                        item.DataType=PhotoBrowserType.LocalPath;
                        item.DefaultPath=image.LocalUrl;
                    }
                    resultList.Add(item);
                }
            }
            return resultList;
        }
        #endregion

        #region change data resource

        /// <summary>
        /// Does nothing for an unknown or empty guid; otherwise it removes the row and refreshes
        /// the view.
        /// </summary>
        public void DelPM(string guid)
        {
            int index = FindPmIndex(guid);
            if (index>=0)
            {
                pmList.RemoveAt(index);
                NotifyDataSetChanged();
            }
        }

        public void UpdatePM(PM pm)
        {
            int index = FindPmIndex(pm.Guid);
            if (index>=0)
            {
                pmList[index] = pm;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// addInTop prepends messages fetched with the first current PM as anchor; otherwise it
        /// appends those fetched with the last PM as anchor. A supplied newData skips the fetch,
        /// and on an empty list the anchor is null. Either way pmList is replaced by a new List, so
        /// references to the old list no longer see changes.
        /// </summary>
        public void LoadNewData(long PMSID, bool addInTop = true, List<PM> newData = null)
        {
            if (addInTop)
            {
                PM firstPM = pmList.Count > 0 ? pmList[0] : null;
                if (newData == null)
                {
                    newData = PMBL.GetInstance().GetPMListLocal(PMSID, firstPM);
                }
                pmList = newData.Concat(pmList).ToList();
            }
            else
            {
                PM lastPM = pmList.Count > 0 ? pmList[pmList.Count - 1] : null;
                if (newData == null)
                {
                    newData = PMBL.GetInstance().GetNewPMListLocal(PMSID, lastPM);
                }
                pmList = pmList.Concat(newData).ToList();
            }

            NotifyDataSetChanged();
        }

        /// <summary>
        /// A null or empty guid gives -1; otherwise entries are matched by comparing the hash codes
        /// of the two Guid strings.
        /// </summary>
        int FindPmIndex(string guid)
        {
            if (string.IsNullOrEmpty(guid)) return -1;
            return pmList.FindIndex(n => n.Guid.GetHashCode() == guid.GetHashCode());
        }

        public PM GetItemData(int position)
        {
            // Out-of-range positions, including any position on an empty list, return null instead
            // of throwing.
            if (position < 0 || position > pmList.Count - 1) return null;
            return pmList[position];
        }

        /// <summary>
        /// Replaces the list without notifying the view; a null argument becomes an empty list.
        /// </summary>
        public void ChangeList(List<PM> pmList)
        {
            this.pmList = pmList ?? new List<PM>();
        }

        /// <summary>
        /// Inserts history at the top in the given order and ignores null or empty input. Like
        /// AddItem, it does not call NotifyDataSetChanged.
        /// </summary>
        public void AddHistoryList(List<PM> hisList)
        {
            if (hisList==null || !hisList.Any()) return;
            pmList.InsertRange(0, hisList);
        }

        public void AddItem(PM pm)
        {
            pmList.Add(pm);
        }

        /// <summary>
        /// Returns the first message with the smallest PMOrder, or null for an empty list.
        /// </summary>
        public PM GetMinPm()
        {
            if (pmList == null || !pmList.Any()) return null;

            long minOrderID = pmList.Min(n => n.PMOrder);
            return pmList.Find(n => n.PMOrder == minOrderID);
        }

        #endregion


        /// <summary>
        /// Pairs a bound row holder with the guid of the message it currently displays.
        /// </summary>
        internal class PMCeil
        {
            public IPMHolder Holder
            {
                get;
                set;
            }
            public string PMGuid {
                get;
                set;
            }
        }
    }
}
