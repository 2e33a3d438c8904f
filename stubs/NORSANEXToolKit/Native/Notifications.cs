// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the
// notification center, its observers and notifications, the boxed values notifications carry,
// and the dialog box requests and screens posted for the app to show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NORSANEX.Native
{
    internal class Observer : NObject
    {
        /// <summary>
        /// The managed observer's handleNotification, connected by the director.
        /// </summary>
        public NORSANEX.Observer.SwigDelegateObserver_3 HandleNotification;

        public void handleNotification(Notification notification) { }
    }

    internal class Notification : NObject
    {
        public Notification() : this("") { }
        public Notification(string name) : this(name, null) { }
        public Notification(string name, object sender) : this(name, sender, new Map()) { }

        public Notification(string name, object sender, Map infos)
        {
            Set("name", name);
            Set("sender", sender);
            Set("infos", infos ?? new Map());
        }

        public Map Infos { get { return (Map)Get("infos"); } }
    }

    internal class NumberObject : NObject
    {
        private readonly IConvertible _Value;

        public NumberObject() : this(0) { }
        public NumberObject(IConvertible value) { _Value = value; }

        public sbyte int8Value() { return Convert.ToSByte(_Value); }
        public short int16Value() { return Convert.ToInt16(_Value); }
        public int int32Value() { return Convert.ToInt32(_Value); }
        public long int64Value() { return Convert.ToInt64(_Value); }
        public byte unsignedInt8Value() { return Convert.ToByte(_Value); }
        public ushort unsignedInt16Value() { return Convert.ToUInt16(_Value); }
        public uint unsignedInt32Value() { return Convert.ToUInt32(_Value); }
        public ulong unsignedInt64Value() { return Convert.ToUInt64(_Value); }
        public double float64Value() { return Convert.ToDouble(_Value); }
    }

    internal class StringObject : NObject
    {
        public StringObject() : this("") { }
        public StringObject(string value) { Set("value", value); }
    }

    internal class NotificationCenter : NObject
    {
        private static readonly NotificationCenter _Default = new NotificationCenter();
        private readonly List<KeyValuePair<string, Observer>> _Observers = new List<KeyValuePair<string, Observer>>();
        private bool _Stopped;

        public static NotificationCenter defaultCenter() { return _Default; }

        public void addObserver(Observer observer, string name)
        {
            lock (_Observers)
                _Observers.Add(new KeyValuePair<string, Observer>(name, observer));
        }

        public void removeObserver(Observer observer, string name)
        {
            lock (_Observers)
                _Observers.RemoveAll(o => o.Key == name && o.Value == observer);
        }

        /// <summary>
        /// Hands the notification to each observer of its name, on the calling thread.
        /// </summary>
        public void postNotification(Notification notification)
        {
            List<Observer> observers;
            string name = notification.Text("name");
            lock (_Observers)
            {
                if (_Stopped)
                    return;
                observers = _Observers.Where(o => o.Key == name).Select(o => o.Value).Distinct().ToList();
            }
            IntPtr handle = Runtime.Ref(notification);
            foreach (var observer in observers)
            {
                var handler = observer.HandleNotification;
                if (handler == null)
                    continue;
                try
                {
                    handler(handle);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[NotificationCenter] " + name + ": " + e);
                }
            }
        }

        public void stop()
        {
            lock (_Observers)
                _Stopped = true;
        }

        /// <summary>
        /// Posts a notification of that name; each info value is boxed as the toolkit boxes it
        /// (numbers and strings in their objects).
        /// </summary>
        public static void Post(string name, object sender, params object[] keysAndValues)
        {
            var infos = new Map();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
                infos.Items[keysAndValues[i]] = Box(keysAndValues[i + 1]);
            _Default.postNotification(new Notification(name, sender, infos));
        }

        public static object Box(object value)
        {
            if (value is string)
                return new StringObject((string)value);
            if (value is Enum)
                return new NumberObject(Convert.ToInt64(value));
            if (value is IConvertible && !(value is NObject))
                return new NumberObject((IConvertible)value);
            return value;
        }
    }

    /// <summary>
    /// A dialog box the toolkit asks the app to show (NotificationUserInteraction): the app writes
    /// back the button clicked (its tag), the checkbox and the texts typed, then the request
    /// returns. Its getters answer its fields (kind, style, title, messageText, promptTextValue...).
    /// </summary>
    internal class DialogBoxData : NObject
    {
        public const uint ButtonOK = 1, ButtonCancel = 2;

        private readonly List<KeyValuePair<uint, string>> _Buttons = new List<KeyValuePair<uint, string>>
        {
            new KeyValuePair<uint, string>(ButtonOK, "OK"), new KeyValuePair<uint, string>(ButtonCancel, "Cancel"),
        };

        public DialogBoxData(NORSANEX.DialogBoxData.Kind kind, string title, string messageText)
        {
            Set("kind", (int)kind);
            Set("style", (int)NORSANEX.DialogBoxData.Style.STQuestion);
            Set("title", title);
            Set("messageText", messageText);
            Set("checkBoxText", "");
            Set("checkBoxValue", false);
            foreach (var prompt in new[] { "promptTextValue", "promptTextSecondValue", "promptTextThirdValue" })
                Set(prompt, "");
            Set("clickedButton", 0u);
        }

        public uint buttonsCount() { return (uint)_Buttons.Count; }
        public uint buttonTagAtIndex(uint index) { return index < _Buttons.Count ? _Buttons[(int)index].Key : 0; }
        public string buttonTextAtIndex(uint index) { return index < _Buttons.Count ? _Buttons[(int)index].Value : ""; }

        /// <summary>
        /// Posts the request and answers whether the app closed it with OK; an app that shows no
        /// dialog leaves it closed without a button.
        /// </summary>
        public bool Ask()
        {
            NotificationCenter.Post(NORSANEXToolKitPINVOKE.DialogBoxData_NotificationUserInteraction_get(), this,
                NORSANEXToolKitPINVOKE.DialogBoxData_NotificationInfoKeyDialogBoxData_get(), this);
            return Runtime.To<uint>(Get("clickedButton")) == ButtonOK;
        }
    }

    /// <summary>
    /// A screen the toolkit asks the app to show over a device's view (NotificationUserInteraction):
    /// its HTML page, and the buttons its links name (by URL).
    /// </summary>
    internal class ScreenData : NObject
    {
        public ScreenData(string htmlURL, Map buttons)
        {
            Set("htmlURL", htmlURL);
            Set("buttons", buttons ?? new Map());
        }

        public void sendNotificationUserInteraction(NObject device = null) { sendNotificationUserInteraction(null, device); }

        /// <summary>
        /// Posts the screen, for the device's view (any when none is given) in the section the
        /// scheme names (any when none is given).
        /// </summary>
        public void sendNotificationUserInteraction(string scheme, NObject device = null)
        {
            var infos = new List<object> { NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyScreenData_get(), this };
            if (device != null)
                infos.AddRange(new object[] { NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyDevice_get(), device });
            if (scheme != null)
                infos.AddRange(new object[] { NORSANEXToolKitPINVOKE.ScreenData_NotificationInfoKeyScheme_get(), scheme });
            NotificationCenter.Post(NORSANEXToolKitPINVOKE.ScreenData_NotificationUserInteraction_get(), this, infos.ToArray());
        }
    }

    /// <summary>
    /// A screen's button: the app calls invokeAction when the page's link to it is followed.
    /// </summary>
    internal class ButtonData : NObject
    {
        private readonly Action _Action;

        public ButtonData() : this(null, null) { }

        public ButtonData(NObject target, Action action)
        {
            Set("target", target);
            _Action = action;
        }

        public void invokeAction()
        {
            if (_Action != null)
                _Action();
        }
    }

    internal class DeletePool : NObject
    {
        private static readonly DeletePool _Instance = new DeletePool();

        public static DeletePool getInstance() { return _Instance; }

        public void stop() { }
    }
}
