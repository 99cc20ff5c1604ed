/*
 * Adapter for a grid of contact tiles. When the adapter is editable, two trailing add and minus
 * tiles follow the contacts. Each view is a CGPItemHolder that subscribes to the adapter's
 * OnEditing and OnNormaling events. Toggling edit mode therefore restyles existing holders
 * directly, while GetView redraws recycled views with the current IsEditing. Deletions are staged:
 * AddDeleteItem2Cache removes a contact and remembers its index, ActiveCancel puts staged contacts
 * back, and DeleteCacheItemSuccess forgets them. Clicking a contact's delete tag raises OnDeleted;
 * the adapter does not remove the contact itself.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 扩展功能圈创建群Adapter
    /// </summary>
    public class CGPHandleAdapter : BaseAdapter
    {
        private Context context;
        private LayoutInflater inflater;
        /// <summary>
        /// Current mode. The Active* methods flip it, and GetView reads it when redrawing a
        /// recycled view.
        /// </summary>
        public bool IsEditing;
        int width;
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler OnEditing = delegate { };
        public event EventHandler OnNormaling = delegate { };
        public event EventHandler OnHandleCance = delegate { };
        public event EventHandler<IContact> OnDeleted = delegate { };

        /// <summary>
        /// Fixed at construction. When true, every DataList assignment appends the add and minus
        /// tiles after the contacts.
        /// </summary>
        private bool isEditable;
        private bool isSingleChoice;
        /// <summary>
        /// The getter returns the backing list itself, so Insert and Remove calls elsewhere change
        /// it in place. Assigning copies the items into that same list rather than keeping the
        /// caller's list. For example, three contacts with isEditable give Count 5, with add at
        /// index 3 and minus at 4.
        /// </summary>
        public List<IContact> DataList
        {
            get
            {
                return _dataList;
            }
            set
            {
                _dataList.Clear();
                if (value != null) {
                    _dataList.AddRange(value);
                }

                if (isEditable) 
                {
                    _dataList.Add(addItem);
                    _dataList.Add(minusItem);
                }
            }
        }

        private List<SELVADEX.BL.IContact> _dataList = new List<SELVADEX.BL.IContact>();
        /// <summary>
        /// Each tile passes the same resource id twice, so its image is identical in normal and
        /// editing modes.
        /// </summary>
        private CGPBottomItem addItem = new CGPBottomItem(true, 2130838182, 2130838182);
        private CGPBottomItem minusItem = new CGPBottomItem(false, 2130838183, 2130838183);
        
        /// <summary>
        /// width makes each tile's image a width-by-width square. A null contactList is treated as
        /// empty.
        /// </summary>
        public CGPHandleAdapter(Context context, List<IContact> contactList, int width, bool isEditable = false, bool isSingleChoice = false)
        {
            this.context = context;
            inflater = LayoutInflater.From(context);
            this.isEditable = isEditable;
            this.isSingleChoice = isSingleChoice;
            this.width = width;
            this.IsEditing = false;
            DataList = contactList ?? new List<IContact>();
        }

        public void UpdateDataList(List<IContact> contactList)
        {
            DataList = contactList ?? new List<IContact>();
            this.NotifyDataSetChanged();
        }


        /// <summary>
        /// Includes the trailing add and minus tiles when the adapter is editable.
        /// </summary>
        public override int Count
        {
            get { return DataList.Count; }
        }

        /// <summary>
        /// Items are not exposed here; read DataList[position] instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A new holder is drawn in normal mode. A recycled holder is redrawn with the current
        /// IsEditing and its new position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            CGPItemHolder holder = null;
            if (convertView == null)
            {
                holder = new CGPItemHolder(this,DataList[position], width,position);
                convertView = holder.RootView;
                convertView.Tag = holder;

            }
            else
            {
                holder = convertView.Tag as CGPItemHolder;
                holder.Update(DataList[position], IsEditing,position);
            }
            return convertView;
        }

        /// <summary>
        /// Toggles between edit and normal mode and raises the matching event so every holder
        /// restyles.
        /// </summary>
        public void LastFooterClick()
        {
            if (IsEditing)
            {
                this.ActiveNormalEvent();

            }
            else
            {
                this.ActiveEditingEvent();
            }
        }

        public void LasetSecondFooterClick()
        {
        }

        public void ActiveEditingEvent()
        {
            IsEditing = true;
            this.OnEditing(this, EventArgs.Empty);
        }
        public void ActiveNormalEvent()
        {
            IsEditing = false;
            this.OnNormaling(this, EventArgs.Empty);
        }
        /// <summary>
        /// Walking the keys from last to first undoes the removals in reverse order, provided the
        /// keys enumerate in staging order. For example, [A,B,C,D]: staging B at 1 gives [A,C,D],
        /// then staging C at 1 gives [A,D]. Reinserting C at 1 and then B at 1 restores [A,B,C,D].
        /// OnNormaling is not raised here; the visible views are redrawn through
        /// NotifyDataSetChanged with IsEditing already false.
        /// </summary>
        public void ActiveCancel()
        {
            IsEditing = false;
            //将删除队列中的子项还原
            if (deleteDic != null && deleteDic.Count > 0)
            {
                int count = deleteDic.Keys.Count;
                List<DeletKeyStuct> keyList = deleteDic.Keys.ToList();
                for (int i = count - 1; i >= 0; i--)
                {
                    int index = keyList[i].Index;
                    DataList.Insert(index, deleteDic[keyList[i]]);
                }
                deleteDic.Clear(); 
            }
            
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Removes the first item equal to contact under IContact's equality.
        /// </summary>
        public void RemoveItem(IContact contact)
        {
            DataList.Remove(contact);
            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// New contacts go to index 0, ahead of the existing contacts and the trailing tiles.
        /// </summary>
        public void AddItem(IContact contact)
        {
            if (DataList == null)
            {
                DataList.Add(contact);

            }
            else
            {
                this.DataList.Insert(0,contact);
            }
            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// Only roleID decides the match.
        /// </summary>
        internal bool IsExists(long groupId, long roleID)
        {
            return DataList.Exists(n => n.GetRoleID() == roleID);
        }

        public void DeleteCacheItemSuccess()
        {
            
            if(deleteDic != null)
            {
                deleteDic.Clear();
            }
        }

        /// <summary>
        /// The contact is located by hash code, and its index at staging time is recorded for
        /// ActiveCancel. A contact that is already staged is no longer in DataList, so a second
        /// call returns at the index check and no duplicate key is added.
        /// </summary>
        public void AddDeleteItem2Cache(IContact contact)
        {
            if (deleteDic == null) 
            {
                deleteDic = new Dictionary<DeletKeyStuct, IContact>();
            }
            
            var index = DataList.FindIndex(n => n.GetHashCode() == contact.GetHashCode());
            if (index < 0)
            {
                return;
            }
            DeletKeyStuct key ;
            key.HashCode= contact.GetHashCode();
            key.Index = index;
            deleteDic.Add(key, contact);
            //从列表中移除删除对象
            DataList.Remove(contact);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns a fresh list of the staged contacts, or an empty list when nothing has been
        /// staged.
        /// </summary>
        public List<IContact> GetDeleteCacheList()
        {
            if (deleteDic == null)
            {
                return new List<IContact>();
            }
            return deleteDic.Values.ToList();
        }

        /// <summary>
        /// Created lazily by AddDeleteItem2Cache, so the other methods must handle null.
        /// </summary>
        private Dictionary<DeletKeyStuct, IContact> deleteDic;

        /// <summary>
        /// View holder for one tile. It stays subscribed to the adapter's mode events, so edit
        /// toggles restyle it even when GetView does not run.
        /// </summary>
        public class CGPItemHolder : ImageHandleHolder<IContact>
        {
            public bool IsDelete;
            private CGPHandleAdapter adapter;
            public CGPItemHolder(CGPHandleAdapter adapter, IContact contact, int width,int position)
                : base(adapter.inflater)
            {
                this.adapter = adapter;
                // The image is sized before the first Update so the tile lays out as a square.
                ViewGroup.LayoutParams param = ContentImg.LayoutParameters;
                param.Width = width;
                param.Height = width;
                ContentImg.LayoutParameters = param;

                this.Update(contact,false,position);
                adapter.OnEditing += adapter_OnEditing;
                adapter.OnNormaling += adapter_OnNormaling;
            }

            public void Update(IContact contact,bool isEditing,int position)
            {
                this.CurData = contact;

                // The click handler is detached before the type check. This stops a recycled
                // holder from stacking handlers and leaves add and minus tiles with no delete
                // handler.
                ContentTag.Click -= ContentTag_Click;
                if (CurData is CGPBottomItem)
                {
                    this.BottomText.Visibility
                    = ViewStates.Invisible;

                    if (ContentTag.Visibility != ViewStates.Gone) { ContentTag.Visibility = ViewStates.Gone; }
                    CGPBottomItem item = CurData as CGPBottomItem;

                    ContentImg.Tag = "CGPBottomItem";

                    if (isEditing)
                    {
                        ContentImg.SetImageResource(item.BgResId2);
                        BottomItemOnEditing(item);
                    }
                    else
                    {
                        ContentImg.SetImageResource(item.BgResId1);
                        BottomItemOnNormal(item,position);
                    }
                }
                else
                {
                    ContentTag.Click += new EventHandler(ContentTag_Click);
              
                    this.BottomText.Visibility
                    = ViewStates.Visible;
                    this.BottomText.Text = contact.GetTitle();
                    ContactUtil.SetContactPic(ContentImg, CurData);
                    if (isEditing)
                    {
                        ItemEditing();
                    }
                    else
                    {
                        ItemNomal();
                    }
                }
            }

            /// <summary>
            /// Hides the tile at once and passes the contact to OnDeleted listeners. The contact
            /// stays in DataList until a listener removes it or stages it.
            /// </summary>
            private void ContentTag_Click(object sender, EventArgs e)
            {
                this.IsDelete = true;
                this.RootView.Visibility = ViewStates.Gone;
                this.adapter.OnDeleted(this,this.CurData);
            }

            void adapter_OnEditing(object sender, EventArgs e)
            {
                if (CurData is CGPBottomItem)
                {
                    CGPBottomItem item = CurData as CGPBottomItem;
                    BottomItemOnEditing(item);
                }
                else
                {
                    ItemEditing();
                }
            }

            private void BottomItemOnEditing(CGPBottomItem item)
            {
                if (item.IsAdd)
                {
                    BottomAddEditing(item);
                }
                else
                {
                    BottomDeleteEditing(item);
                }
            }
            /// <summary>
            /// In edit mode both trailing tiles are hidden, leaving only contact tiles with their
            /// delete tags.
            /// </summary>
            private void BottomAddEditing(CGPBottomItem item)
            {
                if (this.RootView.Visibility != ViewStates.Gone)
                {
                    this.RootView.Visibility = ViewStates.Gone; ;
                }
                ContentImg.SetImageResource(item.BgResId2);
            }

            private void BottomDeleteEditing(CGPBottomItem item)
            {
                if (this.RootView.Visibility != ViewStates.Gone)
                {
                    this.RootView.Visibility = ViewStates.Gone; ;
                }
                ContentImg.SetImageResource(item.BgResId1);
            }

            private void BottomItemOnNormal(CGPBottomItem item, int position)
            {
                if (item.IsAdd)
                {
                    BottomAddNomal(item);
                }
                else
                {
                    BottomDeleteNomal(item,position);
                }
            }
            private void BottomAddNomal(CGPBottomItem item)
            {
                if (this.RootView.Visibility != ViewStates.Visible)
                {
                    this.RootView.Visibility = ViewStates.Visible;
                }
                ContentImg.SetImageResource(item.BgResId1);
            }

            /// <summary>
            /// In an editable list the order is contacts, then add, then minus. The minus tile is
            /// at position 1 only when there are no contacts, so it is hidden because there is
            /// nothing to remove. For example, two contacts put minus at 3, and it stays visible.
            /// </summary>
            private void BottomDeleteNomal(CGPBottomItem item,int position)
            {
                if (position == 1)
                {
                    this.RootView.Visibility = ViewStates.Gone;
                }
                else
                {
                    if (this.RootView.Visibility != ViewStates.Visible)
                    {
                        this.RootView.Visibility = ViewStates.Visible;
                    }
                    
                }

                ContentImg.SetImageResource(item.BgResId1);
            }

            private void ItemNomal()
            {
                if (this.RootView.Visibility != ViewStates.Visible)
                {
                    this.RootView.Visibility = ViewStates.Visible;
                }
                if (ContentTag.Visibility != ViewStates.Gone) { ContentTag.Visibility = ViewStates.Gone; }
            }

            private void ItemEditing()
            {
                if (this.RootView.Visibility != ViewStates.Visible)
                {
                    this.RootView.Visibility = ViewStates.Visible;
                }
                if (ContentTag.Visibility != ViewStates.Visible) { ContentTag.Visibility = ViewStates.Visible; }
            }
            /// <summary>
            /// Position 0 is passed, so this path shows the minus tile whatever the contact count;
            /// only Update applies the position-1 hiding.
            /// </summary>
            void adapter_OnNormaling(object sender, EventArgs e)
            {
                if (CurData is CGPBottomItem)
                {
                    CGPBottomItem item = CurData as CGPBottomItem;

                    BottomItemOnNormal(item,0);
                }
                else
                {
                    ItemNomal();
                }
            }

        }

        /// <summary>
        /// Key for staged deletions. Default struct equality compares both fields, so one contact
        /// staged at one index forms exactly one entry.
        /// </summary>
        public struct DeletKeyStuct {
            public int Index;
            public int HashCode;
        }
    }
}
