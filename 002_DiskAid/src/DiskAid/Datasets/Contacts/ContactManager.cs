#region

using System;
using System.Collections.Generic;
using NORSANEX;
using Externals.Datasets.BaseClasses;

#endregion

namespace DiskAid.Datasets.Contacts
{
	/// <summary>
	/// Wraps a NORSANEX.ContactManager with two updaters: the base one fetches contacts from the
	/// device, the other reads only the local content database.
	/// </summary>
	public class ContactManager : Externals.Datasets.BaseClasses.DatasetManager
	{

		// Properties
		public List<ContactStore> Stores { get; private set; }

		#region Private Internal Objects

		private NORSANEX.ContactManager _NORSANEXContactManager;

		//Used to quickly switch between fetching from local source or from device.
		private DatasetUpdater _LocalDatasetUpdater;

		#endregion


		public ContactManager(NORSANEX.ContactManager contactManager)
		{
			_NORSANEXContactManager = contactManager;
			Stores = new List<ContactStore>();
			InitWithDatasetUpdater(new DatasetUpdater(contactManager, contactManager.getContactsASync));
			_LocalDatasetUpdater = new DatasetUpdater(_NORSANEXContactManager, _NORSANEXContactManager.getLocalContactsASync);
			// The local updater clears through clearLocalData, so a local refresh never uses the
			// device updater's clear step.
			_LocalDatasetUpdater.ClearDataMethod = _NORSANEXContactManager.clearLocalData;
			//Replace default update names with the above:
			SetUpdateNotificationNames(new[] {NORSANEX.ContactManager.NotificationContactsUpdate, NORSANEX.ContactManager.NotificationLocalContactsUpdate});
		}

		#region Operators Factories

		/// <summary>
		/// Each public pair differs only in RunType. Most of them return null for a null or empty
		/// list instead of starting an Operation, so callers must check for null.
		/// </summary>
		public Operation CopyItemsAsVCardASyncToPath(List<Contact> items, string path)
		{
			return _CopyItemsAsVCardToPath(items, path, Operation.RunType.RunTypeASync);
		}

		public Operation CopyItemsAsVCardSyncToPath(List<Contact> items, string path)
		{
			return _CopyItemsAsVCardToPath(items, path, Operation.RunType.RunTypeSync);
		}

		public Operation CopyItemsAsCSVASyncToPath(List<Contact> items, string path)
		{
			return _CopyItemsAsCSVToPath(items, path, Operation.RunType.RunTypeASync);
		}

		public Operation CopyItemsAsCSVSyncToPath(List<Contact> items, string path)
		{
			return _CopyItemsAsCSVToPath(items, path, Operation.RunType.RunTypeSync);
		}

		public Operation ExportItemsAsVCardASync(List<Contact> items)
		{
			return _ExportItemsAsVCard(items, Operation.RunType.RunTypeASync);
		}

		public Operation ExportItemsAsVCardSync(List<Contact> items)
		{
			return _ExportItemsAsVCard(items, Operation.RunType.RunTypeSync);
		}

		public Operation ExportItemsAsCSVASync(List<Contact> items)
		{
			return _ExportItemsAsCSV(items, Operation.RunType.RunTypeASync);
		}

		public Operation ExportItemsAsCSVSync(List<Contact> items)
		{
			return _ExportItemsAsCSV(items, Operation.RunType.RunTypeSync);
		}

		public Operation CopyToContactDesktopAppASync(List<Contact> items, string path)
		{
			return _CopyItemsToDesktopContactApp(items, path, Operation.RunType.RunTypeASync);
		}

		public Operation CopyToContactDesktopAppSync(List<Contact> items, string path)
		{
			return _CopyItemsToDesktopContactApp(items, path, Operation.RunType.RunTypeSync);
		}

		public Operation OpenASync(Contact contact)
		{
			return _Open(contact, Operation.RunType.RunTypeASync);
		}

		public Operation OpenSync(Contact contact)
		{
			return _Open(contact, Operation.RunType.RunTypeSync);
		}

		public Operation OpenMultipleASync(List<Contact> contacts)
		{
			return _OpenMultiple(contacts, Operation.RunType.RunTypeASync);
		}

		public Operation OpenMultipleSync(List<Contact> contacts)
		{
			return _OpenMultiple(contacts, Operation.RunType.RunTypeSync);
		}

		public Operation CopyToDeviceSync(List<Contact> contacts)
		{
			return _CopyToDevice(contacts, Operation.RunType.RunTypeSync);
		}

		public Operation CopyToDeviceASync(List<Contact> contacts)
		{
			return _CopyToDevice(contacts, Operation.RunType.RunTypeASync);
		}

		public Operation CopyToDeviceFromVCardDataSync(string data)
		{
			return _CopyToDeviceFromVCardData(data, Operation.RunType.RunTypeSync);
		}

		public Operation CopyToDeviceFromVCardDataASync(string data)
		{
			return _CopyToDeviceFromVCardData(data, Operation.RunType.RunTypeASync);
		}

		public Operation DeleteFromDeviceSync(List<Contact> contacts)
		{
			return _DeleteFromDevice(contacts, Operation.RunType.RunTypeSync);
		}

		public Operation DeleteFromDeviceASync(List<Contact> contacts)
		{
			return _DeleteFromDevice(contacts, Operation.RunType.RunTypeASync);
		}

		#endregion


		#region Internal Operators Factories

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _CopyItemsAsVCardToPath(List<Contact> items, string path, Operation.RunType runType)
		{
			// Entries must not be null: contact.Uid is read without a check. The same holds for
			// the other uid-based methods below.
			var uids = new Int64_Vector();
			if (items == null || items.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
				return null;
			}

			foreach (var contact in items)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.copyToComputerAsVCard(uids, path, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _CopyItemsAsCSVToPath(List<Contact> items, string path, Operation.RunType runType)
		{
			var uids = new Int64_Vector();
			if (items == null || items.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
				return null;
			}

			foreach (var contact in items)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.copyToComputerAsCSV(uids, path, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _ExportItemsAsVCard(List<Contact> items, Operation.RunType runType)
		{
			var uids = new Int64_Vector();
			if (items == null || items.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
				return null;
			}

			foreach (var contact in items)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.exportAsVCard(uids, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _ExportItemsAsCSV(List<Contact> items, Operation.RunType runType)
		{
			var uids = new Int64_Vector();
			if (items == null || items.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
				return null;
			}

			foreach (var contact in items)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.exportAsCSV(uids, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _CopyItemsToDesktopContactApp(List<Contact> items, string path, Operation.RunType runType)
		{
			var uids = new Int64_Vector();
			if (items == null || items.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("items is null or empty...");
				return null;
			}

			foreach (var contact in items)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.copyToDesktopContactApp(uids, path, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _Open(Contact contact, Operation.RunType runType)
		{
			// contact must not be null. Unlike the list methods, this does no argument check.
			return _NORSANEXContactManager.open(contact.Uid, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _OpenMultiple(List<Contact> contacts, Operation.RunType runType)
		{
			var uids = new Int64_Vector();
			if (contacts == null || contacts.Count == 0)
			{
				NORSANEX.Debugging.Obbevik.Error("contacts is null or empty...");
				return null;
			}

			foreach (var contact in contacts)
			{
				uids.Add(contact.Uid);
			}
			return _NORSANEXContactManager.open(uids, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _CopyToDevice(List<Contact> contacts, Operation.RunType runType)
		{
			if (contacts == null || contacts.Count == 0)
				return null;

			// Null entries are skipped. A list holding only nulls still reaches copyToDevice, with
			// an empty collection.
			var collection = new Contact_ObjectVector();
			foreach (var contact in contacts)
			{
				if (contact != null)
					collection.addObject(contact);
			}
			return _NORSANEXContactManager.copyToDevice(collection, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _CopyToDeviceFromVCardData(string data, Operation.RunType runType)
		{
			// An empty vCard string returns null without calling the device.
			if (data == null || data.Length == 0)
				return null;

			return _NORSANEXContactManager.copyToDeviceFromVCardData(data, runType).Operation;
		}

		/// <summary>
		///     Internal function.
		/// </summary>
		private Operation _DeleteFromDevice(List<Contact> contacts, Operation.RunType runType)
		{
			// Returns null silently, with no error log, unlike the export and copy methods.
			if (contacts == null || contacts.Count == 0)
				return null;

			var uids = new Int64_Vector();
			foreach (var contact in contacts)
				uids.Add(contact.Uid);

			return _NORSANEXContactManager.deleteFromDevice(uids, runType).Operation;
		}

		#endregion


		/// <summary>
		///     Overridden internal method used by the UpdateManager to add specific
		///     tool kit related values in the Notification userInfo dictionary. .
		/// </summary>
		/// <param name="userInfo">Dictionary argument to be populated.</param>
		public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<String, Object> userInfo)
		{
			//No specific values to add in this case.
		}

		/// <summary>
		///     Overridden internal method used by the UpdateManager. Do not
		///     use unless you know what you are doing.
		/// </summary>
		public override void UpdateRequestDidEnd(Notification notification)
		{
			// Stores is refilled in place, so references to the list see the new stores after each
			// update.
			Stores.Clear();
			// The explicit foreach cast throws InvalidCastException if a value is not a
			// ContactStore.
			foreach (ContactStore store in _NORSANEXContactManager.stores().allValues().ToList())
				Stores.Add(store);
		}

		/// <summary>
		///     Overridden internal method used by the UpdateManager. Do not
		///     use unless you know what you are doing.
		/// </summary>
		public override void UpdateRequestDidStart(Notification notification)
		{
			// The assignment is skipped when the status is already Updating.
			if (CurrentUpdateStatus != UpdateStatus.Updating)
				CurrentUpdateStatus = UpdateStatus.Updating;
		}

		/// <summary>
		///     This method, while very similar in use to the 'RefreshData()' method inherited
		///     from the DatasetManager class, has a very important distinction, it can only
		///     fetch data available in the local content database. This enables unlimited use
		///     of this method since no calls to a mobile device are required.
		/// </summary>
		public void RefreshLocalContentData()
		{
			// Uses the local updater, not the inherited RefreshData path, so no device call is
			// made.
			_LocalDatasetUpdater.RefreshData();
		}
	}
}
