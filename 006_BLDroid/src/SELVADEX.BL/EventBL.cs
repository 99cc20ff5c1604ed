/*
 * Removes event subscribers by reflection so that the business-layer singletons and send queues
 * stop calling earlier handlers. ClearAllBLEvents clears every event on each listed object, but on
 * UserBL only UserGetAccessToken and UserUpdated.
 */
using System.Reflection;
using JG.AppCore;

namespace SELVADEX.BL
{
	public class EventBL : BLBase
	{
		public static void ClearAllBLEvents()
		{
			ClearAllEvents(ContactBL.GetInstance(), "");
			ClearAllEvents(PBBL.GetInstance(), "");
			ClearAllEvents(ADBL.GetInstance(), "");
			ClearAllEvents(PushBL.GetInstance(), "");
			ClearAllEvents(SystemBL.GetInstance(), "");
			ClearAllEvents(UnReadCountBL.GetInstance(), "");
			ClearAllEvents(VerifyCodeBL.GetInstance(), "");
			ClearAllEvents(PMBL.GetInstance(), "");

			ClearAllEvents(InfoSendQueue.GetInstance(), "");
			ClearAllEvents(PMSendQueue.GetInstance(), "");
			ClearAllEvents(PushProcessQueue.GetInstance(), "");

			ClearAllEvents(RoleBL.GetInstance(), "");
			ClearAllEvents(UserInfoBL.GetInstance(), "");
			ClearAllEvents(UserBL.GetInstance(), "UserGetAccessToken");
			ClearAllEvents(UserBL.GetInstance(), "UserUpdated");
		}

		public static void ClearAllEvents(object obj, string EventName)
		{
			if (obj != null)
			{
				EventInfo[] events =   obj.GetType().GetEvents(BindingFlags.Instance
													  | BindingFlags.Public | BindingFlags.NonPublic);
				if (events != null && events.Length > 0)
				{
					for (int i = 0; i < events.Length;  i++)
					{
						try
						{
							EventInfo eve = events[i];
							// An empty EventName matches every event, and a named one ends the
							// loop after its first match.
							if (eve.Name == EventName || string.IsNullOrEmpty(EventName))
							{
								var declaring_type = eve.DeclaringType;
								// A field-like event keeps its delegate in a private field named
								// after the event, and nulling that field drops all of its
								// handlers. Events with no such field are skipped, and an
								// exception on one event does not stop the others.
								var backing_field = declaring_type.GetField(eve.Name,
																			BindingFlags.Instance
																			 | BindingFlags.NonPublic);
								if (backing_field != null)
								{
									backing_field.SetValue(obj, null);
								}
								if (!string.IsNullOrEmpty(EventName))
								{
									break;
								}
							}
						}
						catch
						{ }
					}
				}
			}
		}

    }
}
