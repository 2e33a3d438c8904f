// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): operations,
// which run their work now or on a thread of their own and tell their progress by notifications.
using System;
using System.Threading;

namespace NORSANEX.Native
{
    internal class Operation : NObject
    {
        // NORSANEX.Operation's enums
        public const int RunTypeASync = 0, RunTypeASyncSilent = 1, RunTypeSync = 2;
        public const int StatusWaiting = 0, StatusRunning = 1, StatusSuccess = 2, StatusFailed = 3;
        public const int TypeInternal = 0, TypeOpen = 1, TypeFileTransfer = 2, TypeDeviceBackup = 4, TypeMediaTransfer = 8;
        public const int ProgressBarKindIndeterminate = 0, ProgressBarKindNormal = 2;

        private readonly Action<Operation> _Work;
        private readonly ManualResetEvent _Resumed = new ManualResetEvent(true);

        /// <summary>
        /// An operation of the toolkit class given, whose work reports through Progress and fails by
        /// throwing an OperationError.
        /// </summary>
        public Operation(string className, int type, string title, Action<Operation> work) : base(className)
        {
            _Work = work;
            Set("type", (uint)type);
            Set("title", title);
            Set("name", title);
            Set("message", "");
            Set("uuid", Guid.NewGuid().ToString());
            Set("status", StatusWaiting);
            Set("error", new Error());
            Set("progressBarKind", ProgressBarKindIndeterminate);
            Set("paused", false);
            Set("stopped", false);
        }

        public Error Error { get { return (Error)Get("error"); } }
        public int Status { get { return (int)Number("status"); } }

        public ushort progressPercent()
        {
            ulong max = (ulong)Number("progressBarMaxValue");
            return max == 0 ? (ushort)(Status == StatusSuccess ? 100 : 0) : (ushort)Math.Min(100, (ulong)Number("progressBarCurrentValue") * 100 / max);
        }

        public ulong remainingItems() { return (ulong)Math.Max(0, Number("totalItems") - Number("currentItem")); }
        public ulong remainingBytes() { return (ulong)Math.Max(0, Number("totalBytes") - Number("processedBytes")); }

        public void stop()
        {
            Set("stopped", true);
            resume();
        }

        public void pause()
        {
            Set("paused", true);
            _Resumed.Reset();
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationPaused_get());
        }

        public void resume()
        {
            if (!(bool)Get("paused"))
                return;
            Set("paused", false);
            _Resumed.Set();
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationResumed_get());
        }

        /// <summary>
        /// Runs the work: on the calling thread for a synchronous run, on a thread of its own
        /// otherwise; a silent run posts no notification.
        /// </summary>
        public Operation Run(int runType)
        {
            Set("runType", runType);
            if (runType == RunTypeSync)
                _Execute();
            else
                new Thread(_Execute) { IsBackground = true, Name = ClassName }.Start();
            return this;
        }

        /// <summary>
        /// iOSFSOperation.start: runs the work on the calling thread.
        /// </summary>
        public void start()
        {
            Run(RunTypeSync);
        }

        /// <summary>
        /// Called by the work between steps: waits while paused, and stops the work by throwing when
        /// the operation was stopped.
        /// </summary>
        public void Progress(ulong current, ulong max, string message = null)
        {
            _Resumed.WaitOne();
            if ((bool)Get("stopped"))
                throw new OperationError(Text("domain") == "" ? NORSANEXToolKitPINVOKE.Operation_ErrorDomain_get() : Text("domain"), NORSANEXToolKitPINVOKE.Operation_ErrorCodeCanceled_get(), "The operation was stopped");
            Set("progressBarKind", ProgressBarKindNormal);
            Set("progressBarMaxValue", max);
            Set("progressBarCurrentValue", current);
            if (message != null)
                Set("message", message);
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationInProgress_get());
        }

        private void _Execute()
        {
            Set("status", StatusRunning);
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationStarted_get());
            try
            {
                _Work(this);
            }
            catch (Exception e)
            {
                Fail(e);
            }
            Set("status", Error.failure() ? StatusFailed : StatusSuccess);
            if (Error.failure())
                Set("message", Error.Text("message"));
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationWillEnd_get());
            _Post(NORSANEXToolKitPINVOKE.Operation_NotificationOperationEnded_get());
        }

        /// <summary>
        /// Sets the error the work failed with: an OperationError's own, else an unknown error.
        /// </summary>
        public void Fail(Exception e)
        {
            var error = e as OperationError;
            if (error != null)
                Error.setInfo(error.Domain, error.Code, error.Message);
            else
                Error.setInfo(NORSANEXToolKitPINVOKE.Operation_ErrorDomain_get(), NORSANEXToolKitPINVOKE.Error_ErrorCodeUnknown_get(), e.Message, e.StackTrace);
        }

        private void _Post(string name)
        {
            if (Number("runType") == RunTypeASyncSilent)
                return;
            NotificationCenter.Post(name, this,
                NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyOperation_get(), this,
                NORSANEXToolKitPINVOKE.Operation_NotificationInfoKeyMessage_get(), Text("message"),
                NORSANEXToolKitPINVOKE.ErrorObject_NotificationInfoKeyError_get(), new ErrorObject(Error));
        }
    }

    /// <summary>
    /// Thrown by an operation's work to end it with this error.
    /// </summary>
    internal class OperationError : Exception
    {
        public string Domain { get; private set; }
        public int Code { get; private set; }

        public OperationError(string domain, int code, string message) : base(message)
        {
            Domain = domain;
            Code = code;
        }
    }
}
