#pragma warning disable 1591

using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Event {


	[Register ("com/tencent/mm/sdk/event/IEvent")]
	public abstract class Event
	{

		/// <summary>
		/// <para>事件范围: 事务相关 </para>
		/// </summary>
		/// <java-name>
		/// EVENT_SCOPE_TEMPL
		/// </java-name>
		[Register ("EVENT_SCOPE_TEMPL")]
		public const int EventScopeTempl = 0;
		/// <summary>
		/// <para>事件范围: 启动相关 </para>
		/// </summary>
		/// <java-name>
		/// EVENT_SCOPE_SESSION
		/// </java-name>
		[Register ("EVENT_SCOPE_SESSION")]
		public const int EventScopeSession = 1;
		/// <summary>
		/// <para>事件范围: 应用相关 </para>
		/// </summary>
		/// <java-name>
		/// EVENT_SCOPE_APPLICATION
		/// </java-name>
		[Register ("EVENT_SCOPE_APPLICATION")]
		public const int EventScopeApplication = 2;

		internal Event ()
		{
		}
}

	[global::System.Obsolete ("Use the 'Event' type. This type will be removed in Mono for Android 5.0.")]
	public abstract class EventConsts : global::Com.Tencent.MM.Sdk.Event.Event {

		private EventConsts () : base ()
		{
		}

	}
}
