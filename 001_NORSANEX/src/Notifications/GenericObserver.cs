/*
 * Lets C# code receive named notifications through a delegate instead of subclassing Observer.
 * Each added name is kept in a list and registered with the default NotificationCenter.
 * handleNotification forwards only notifications whose name is in that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSANEX.Notifications
{
	public class GenericObserver : Observer
	{
		public delegate void NotificationCallback(Notification notification);
		public NotificationCallback NotificationDelegate;

		/// <summary>
		/// Passes a null array, which the other constructor checks for, so no names are registered.
		/// </summary>
		public GenericObserver (NotificationCallback callback) : this(callback, null) {}

		protected List<string> _Notifications = new List<string>();

		public GenericObserver (NotificationCallback callback, params string[] notifications)
		{
			NotificationDelegate = callback;
			if (notifications != null)
			{
				foreach (var name in notifications)
					Add(name);
			}
		}

		~GenericObserver()
		{
			RemoveAllNotifications();
		}

		public void Add(string notificationName)
		{
			// There is no duplicate check. Adding a name twice lists and registers it twice, and
			// one Remove drops only one list entry.
			_Notifications.Add(notificationName);
			NotificationCenter.defaultCenter().addObserver (this, notificationName);
		}
		
		public void Add(params string[] notificationNames)
		{
			if (notificationNames != null)
				foreach (var name in notificationNames)
					Add(name);
		}
		
		public void Remove(string notificationName)
		{
			_Notifications.Remove(notificationName);
			NotificationCenter.defaultCenter().removeObserver(this, notificationName);
		}
		
		public void Remove(params string[] notificationNames)
		{
			if (notificationNames != null)
				foreach (var name in notificationNames)
					Remove(name);
		}
		
		public void RemoveAllNotifications()
		{
			foreach (var name in _Notifications)
				NotificationCenter.defaultCenter().removeObserver(this, name);
		}

		public override void handleNotification (Notification notification)
		{
			if (_Notifications.Contains(notification.name ()) && NotificationDelegate != null)
				NotificationDelegate(notification);
		}
	}
}
