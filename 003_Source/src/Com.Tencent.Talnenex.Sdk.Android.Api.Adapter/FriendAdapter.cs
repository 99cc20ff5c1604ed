using System;
using System.Collections.Generic;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Tencent.Talnenex.Sdk.Android.Api.Adapter
{
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/adapter/FriendAdapter", DoNotGenerateAcw=true)]
	public class FriendAdapter : global::Android.Widget.BaseExpandableListAdapter
	{
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/adapter/FriendAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FriendAdapter); }
		}

		protected FriendAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ljava_util_List_Ljava_util_Map_;
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/List;Ljava/util/Map;)V", "")]
		public unsafe FriendAdapter (global::Android.Content.Context p0, global::System.Collections.Generic.IList<string> p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>> p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JavaList<string>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.ToLocalJniHandle (p2);
			if (GetType () != typeof (FriendAdapter)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/util/List;Ljava/util/Map;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/util/List;Ljava/util/Map;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2));
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				return;
			}

			if (id_ctor_Landroid_content_Context_Ljava_util_List_Ljava_util_Map_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Ljava_util_List_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/util/List;Ljava/util/Map;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_util_List_Ljava_util_Map_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_util_List_Ljava_util_Map_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static Delegate cb_getChild;
#pragma warning disable 0169
		static Delegate GetGetChildHandler ()
		{
			if (cb_getChild == null)
				cb_getChild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChild);
			return cb_getChild;
		}

		static IntPtr n_GetChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.ToLocalJniHandle (__this.Child); 
		}
#pragma warning restore 0169

		static Delegate cb_setChild_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetChild_Ljava_util_Map_Handler ()
		{
			if (cb_setChild_Ljava_util_Map_ == null)
				cb_setChild_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChild_Ljava_util_Map_);
			return cb_setChild_Ljava_util_Map_;
		}

		static void n_SetChild_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>> p0 = JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Child = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getChild;
		static IntPtr id_setChild_Ljava_util_Map_;
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>> Child {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getChild' and count(parameter)=0]"
			[Register ("getChild", "()Ljava/util/Map;", "GetGetChildHandler")]
			get {
				if (id_getChild == IntPtr.Zero)
					id_getChild = JNIEnv.GetMethodID (class_ref, "getChild", "()Ljava/util/Map;");
				if (GetType () == ThresholdType)
					#pragma warning disable 618
					return JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getChild), JniHandleOwnership.TransferLocalRef);
					#pragma warning restore 618
				else
					#pragma warning disable 618
					return JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChild", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
					#pragma warning restore 618
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='setChild' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
			[Register ("setChild", "(Ljava/util/Map;)V", "GetSetChild_Ljava_util_Map_Handler")]
			set {
				if (id_setChild_Ljava_util_Map_ == IntPtr.Zero)
					id_setChild_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setChild", "(Ljava/util/Map;)V");
				IntPtr native_value = JavaDictionary<string, global::System.Collections.Generic.IList<global::Com.Tencent.Talnenex.Sdk.Android.Model.Firend>>.ToLocalJniHandle (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setChild_Ljava_util_Map_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod (  Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChild", "(Ljava/util/Map;)V"), new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getGroup;
#pragma warning disable 0169
		static Delegate GetGetGroupHandler ()
		{
			if (cb_getGroup == null)
				cb_getGroup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroup);
			return cb_getGroup;
		}

		static IntPtr n_GetGroup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.Group); 
		}
#pragma warning restore 0169

		static Delegate cb_setGroup_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGroup_Ljava_util_List_Handler ()
		{
			if (cb_setGroup_Ljava_util_List_ == null)
				cb_setGroup_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGroup_Ljava_util_List_);
			return cb_setGroup_Ljava_util_List_;
		}

		static void n_SetGroup_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> p0 = JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Group = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getGroup;
		static IntPtr id_setGroup_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<string> Group {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getGroup' and count(parameter)=0]"
			[Register ("getGroup", "()Ljava/util/List;", "GetGetGroupHandler")]
			get {
				if (id_getGroup == IntPtr.Zero)
					id_getGroup = JNIEnv.GetMethodID (class_ref, "getGroup", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					#pragma warning disable 618
					return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getGroup), JniHandleOwnership.TransferLocalRef);
					#pragma warning restore 618
				else
					#pragma warning disable 618
					return JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroup", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
					#pragma warning restore 618
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='setGroup' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setGroup", "(Ljava/util/List;)V", "GetSetGroup_Ljava_util_List_Handler")]
			set {
				if (id_setGroup_Ljava_util_List_ == IntPtr.Zero)
					id_setGroup_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setGroup", "(Ljava/util/List;)V");
				IntPtr native_value = JavaList<string>.ToLocalJniHandle (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (  Handle, id_setGroup_Ljava_util_List_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod (  Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroup", "(Ljava/util/List;)V"), new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getGroupCount;
#pragma warning disable 0169
		static Delegate GetGetGroupCountHandler ()
		{
			if (cb_getGroupCount == null)
				cb_getGroupCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGroupCount);
			return cb_getGroupCount;
		}

		static int n_GetGroupCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupCount;
		}
#pragma warning restore 0169

		static IntPtr id_getGroupCount;
		public override unsafe int GroupCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getGroupCount' and count(parameter)=0]"
			[Register ("getGroupCount", "()I", "GetGetGroupCountHandler")]
			get {
				if (id_getGroupCount == IntPtr.Zero)
					id_getGroupCount = JNIEnv.GetMethodID (class_ref, "getGroupCount", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getGroupCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupCount", "()I"));
			}
		}

		static Delegate cb_hasStableIds;
#pragma warning disable 0169
		static Delegate GetHasStableIdsHandler ()
		{
			if (cb_hasStableIds == null)
				cb_hasStableIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasStableIds);
			return cb_hasStableIds;
		}

		static bool n_HasStableIds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasStableIds;
		}
#pragma warning restore 0169

		static IntPtr id_hasStableIds;
		public override unsafe bool HasStableIds {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='hasStableIds' and count(parameter)=0]"
			[Register ("hasStableIds", "()Z", "GetHasStableIdsHandler")]
			get {
				if (id_hasStableIds == IntPtr.Zero)
					id_hasStableIds = JNIEnv.GetMethodID (class_ref, "hasStableIds", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasStableIds);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasStableIds", "()Z"));
			}
		}

		static Delegate cb_getChild_II;
#pragma warning disable 0169
		static Delegate GetGetChild_IIHandler ()
		{
			if (cb_getChild_II == null)
				cb_getChild_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetChild_II);
			return cb_getChild_II;
		}

		static IntPtr n_GetChild_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetChild (p0, p1));
		}
#pragma warning restore 0169

		static IntPtr id_getChild_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getChild' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getChild", "(II)Ljava/lang/Object;", "GetGetChild_IIHandler")]
		public override unsafe global::Java.Lang.Object GetChild (int p0, int p1)
		{
			if (id_getChild_II == IntPtr.Zero)
				id_getChild_II = JNIEnv.GetMethodID (class_ref, "getChild", "(II)Ljava/lang/Object;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getChild_II, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChild", "(II)Ljava/lang/Object;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getChildId_II;
#pragma warning disable 0169
		static Delegate GetGetChildId_IIHandler ()
		{
			if (cb_getChildId_II == null)
				cb_getChildId_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, long>) n_GetChildId_II);
			return cb_getChildId_II;
		}

		static long n_GetChildId_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetChildId (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_getChildId_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getChildId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getChildId", "(II)J", "GetGetChildId_IIHandler")]
		public override unsafe long GetChildId (int p0, int p1)
		{
			if (id_getChildId_II == IntPtr.Zero)
				id_getChildId_II = JNIEnv.GetMethodID (class_ref, "getChildId", "(II)J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getChildId_II, new JValue (p0), new JValue (p1));
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildId", "(II)J"), new JValue (p0), new JValue (p1));
		}

		static Delegate cb_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetGetChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_ == null)
				cb_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool, IntPtr, IntPtr, IntPtr>) n_GetChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_);
			return cb_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_;
		}

		static IntPtr n_GetChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p3 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p4 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p4, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetChildView (p0, p1, p2, p3, p4));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getChildView' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='android.view.View'] and parameter[5][@type='android.view.ViewGroup']]"
		[Register ("getChildView", "(IIZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_Handler")]
		public override unsafe global::Android.Views.View GetChildView (int p0, int p1, bool p2, global::Android.Views.View p3, global::Android.Views.ViewGroup p4)
		{
			if (id_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "getChildView", "(IIZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getChildView_IIZLandroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildView", "(IIZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getChildrenCount_I;
#pragma warning disable 0169
		static Delegate GetGetChildrenCount_IHandler ()
		{
			if (cb_getChildrenCount_I == null)
				cb_getChildrenCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetChildrenCount_I);
			return cb_getChildrenCount_I;
		}

		static int n_GetChildrenCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetChildrenCount (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getChildrenCount_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getChildrenCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getChildrenCount", "(I)I", "GetGetChildrenCount_IHandler")]
		public override unsafe int GetChildrenCount (int p0)
		{
			if (id_getChildrenCount_I == IntPtr.Zero)
				id_getChildrenCount_I = JNIEnv.GetMethodID (class_ref, "getChildrenCount", "(I)I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getChildrenCount_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildrenCount", "(I)I"), new JValue (p0));
		}

		static Delegate cb_getGroup_I;
#pragma warning disable 0169
		static Delegate GetGetGroup_IHandler ()
		{
			if (cb_getGroup_I == null)
				cb_getGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetGroup_I);
			return cb_getGroup_I;
		}

		static IntPtr n_GetGroup_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetGroup (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getGroup_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getGroup", "(I)Ljava/lang/Object;", "GetGetGroup_IHandler")]
		public override unsafe global::Java.Lang.Object GetGroup (int p0)
		{
			if (id_getGroup_I == IntPtr.Zero)
				id_getGroup_I = JNIEnv.GetMethodID (class_ref, "getGroup", "(I)Ljava/lang/Object;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getGroup_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroup", "(I)Ljava/lang/Object;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getGroupId_I;
#pragma warning disable 0169
		static Delegate GetGetGroupId_IHandler ()
		{
			if (cb_getGroupId_I == null)
				cb_getGroupId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetGroupId_I);
			return cb_getGroupId_I;
		}

		static long n_GetGroupId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetGroupId (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getGroupId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getGroupId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getGroupId", "(I)J", "GetGetGroupId_IHandler")]
		public override unsafe long GetGroupId (int p0)
		{
			if (id_getGroupId_I == IntPtr.Zero)
				id_getGroupId_I = JNIEnv.GetMethodID (class_ref, "getGroupId", "(I)J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getGroupId_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupId", "(I)J"), new JValue (p0));
		}

		static Delegate cb_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetGetGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_ == null)
				cb_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr, IntPtr, IntPtr>) n_GetGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_);
			return cb_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_;
		}

		static IntPtr n_GetGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p2 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p3 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetGroupView (p0, p1, p2, p3));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='getGroupView' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='android.view.View'] and parameter[4][@type='android.view.ViewGroup']]"
		[Register ("getGroupView", "(IZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_Handler")]
		public override unsafe global::Android.Views.View GetGroupView (int p0, bool p1, global::Android.Views.View p2, global::Android.Views.ViewGroup p3)
		{
			if (id_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "getGroupView", "(IZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getGroupView_IZLandroid_view_View_Landroid_view_ViewGroup_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupView", "(IZLandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_isChildSelectable_II;
#pragma warning disable 0169
		static Delegate GetIsChildSelectable_IIHandler ()
		{
			if (cb_isChildSelectable_II == null)
				cb_isChildSelectable_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_IsChildSelectable_II);
			return cb_isChildSelectable_II;
		}

		static bool n_IsChildSelectable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.Adapter.FriendAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsChildSelectable (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_isChildSelectable_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api.adapter']/class[@name='FriendAdapter']/method[@name='isChildSelectable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("isChildSelectable", "(II)Z", "GetIsChildSelectable_IIHandler")]
		public override unsafe bool IsChildSelectable (int p0, int p1)
		{
			if (id_isChildSelectable_II == IntPtr.Zero)
				id_isChildSelectable_II = JNIEnv.GetMethodID (class_ref, "isChildSelectable", "(II)Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isChildSelectable_II, new JValue (p0), new JValue (p1));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isChildSelectable", "(II)Z"), new JValue (p0), new JValue (p1));
		}

	}
}
