/*
 * Converts an Operation to and from a SerializedXDocument and copies its values between instances,
 * so a snapshot can exist apart from the native object. XSerialize reads each public property
 * through its getter, which returns the cached value or reads the native side, and stores it under
 * a string key. XDeserialize builds an instance over a zero native pointer and fills every cached
 * field from the same keys. CopyPropertiesFromOperation moves the same set of values between two
 * live objects. The keys and the GetValue types must stay in step with XSerialize, and a property
 * added to one of the three lists needs adding to the other two.
 */
using System;
using NORSANEX.Data;

namespace NORSANEX {
	public partial class Operation {
		
		// Serializer
        private static Operation _CreateEmptyInstance()
        {
            // Passes IntPtr.Zero with ownership true. Dispose deletes only a non-zero handle, so
            // this instance never frees native memory, and its values come only from the cached
            // fields.
            return new Operation(IntPtr.Zero, true);
        }
		
        /// <summary>
        /// True whenever HasSwigHandle is false, as for the instances XDeserialize builds through
        /// _CreateEmptyInstance. The property getters use the same check to choose between a native
        /// read and a fixed default.
        /// </summary>
        public bool IsSerialized { get { return !HasSwigHandle (); } }

        public void CopyPropertiesFromOperation (Operation operation)
        {
            // Error is filled in place rather than replaced, so this instance's Error getter must
            // return a non-null object, either cached or read from its native handle.
            Error.CopyPropertiesFromError (operation.Error);
            // Each assignment goes through a setter and fills the cached field. From then on, the
            // target's getters return these copies instead of reading its own native object.
            OperationRunType = operation.OperationRunType;
            OperationStatus = operation.OperationStatus;
            OperationType = operation.OperationType;
            Paused = operation.Paused;
            Stopped = operation.Stopped;
            Title = operation.Title;
            Message = operation.Message;
			DestinationPath = operation.DestinationPath;
			DestinationFileType = operation.DestinationFileType;
			// The array is assigned by reference. If the source had a cached array, both instances
			// now share it; a native read instead yields a fresh array from ToArray.
			DestinationFilenames = operation.DestinationFilenames;
			OperationProgressBarKind = operation.OperationProgressBarKind;
			ProgressBarMaxValue = operation.ProgressBarMaxValue;
			ProgressBarCurrentValue = operation.ProgressBarCurrentValue;
			TotalItems = operation.TotalItems;
			CurrentItem = operation.CurrentItem;
			RemainingItems = operation.RemainingItems;
			TotalBytes = operation.TotalBytes;
			ProcessedBytes = operation.ProcessedBytes;
			RemainingBytes = operation.RemainingBytes;
			StringResult = operation.StringResult;
			UUID = operation.UUID;
			IconPath = operation.IconPath;
        }

        

        // XSerialize
        public SerializedXObject XSerialize (SerializedXDocument document)
        {
            // Every value is read through its getter. An instance with a handle and no cached
            // values is captured as the native object stands at this moment, and one without a
            // handle stores the defaults such as "n/a" or zero.
            var output = SerializedXObject.Create (typeof(Operation), document);

            output.AddProperty ("Error", Error);
            output.AddProperty ("OperationRunType", OperationRunType);
            output.AddProperty ("OperationStatus", OperationStatus);
            output.AddProperty ("OperationType", OperationType);
            output.AddProperty ("Paused", Paused);
            output.AddProperty ("Stopped", Stopped);
            output.AddProperty ("Title", Title);
            output.AddProperty ("Message", Message);
			output.AddProperty ("DestinationPath", DestinationPath);
			output.AddProperty ("DestinationFileType", DestinationFileType);
			output.AddProperty ("DestinationFilenames", DestinationFilenames);
			output.AddProperty ("OperationProgressBarKind", OperationProgressBarKind);
			output.AddProperty ("ProgressBarMaxValue", ProgressBarMaxValue);
			output.AddProperty ("ProgressBarCurrentValue", ProgressBarCurrentValue );
			output.AddProperty ("TotalItems", TotalItems);
			output.AddProperty ("CurrentItem", CurrentItem);
			output.AddProperty ("RemainingItems", RemainingItems);
			output.AddProperty ("TotalBytes", TotalBytes);
			output.AddProperty ("ProcessedBytes", ProcessedBytes);
			output.AddProperty ("RemainingBytes", RemainingBytes);
			output.AddProperty ("StringResult", StringResult);
			output.AddProperty ("UUID", UUID);
			output.AddProperty ("IconPath", IconPath);

            return output;
        }
		
		 //Deserializer
		public static object XDeserialize(SerializedXObject input, SerializedXDocument document) {
			// The empty instance has no native handle, so only the assignments below give its
			// getters real values. Any key left out here would fall back to the defaults.
			var output = _CreateEmptyInstance();

            // The generic type given for each key must match the property type that XSerialize
            // wrote under that key.
            output.Error = document.GetValue<Error> (input["Error"]);
            output.OperationRunType = document.GetValue<Operation.RunType> (input["OperationRunType"]);
            output.OperationStatus = document.GetValue<Operation.Status> (input["OperationStatus"]);
            output.OperationType = document.GetValue<Operation.Type> (input["OperationType"]);
            output.Paused = document.GetValue<Boolean> (input["Paused"]);
            output.Stopped = document.GetValue<Boolean> (input["Stopped"]);
            output.Title = document.GetValue<String> (input["Title"]);
            output.Message = document.GetValue<String> (input["Message"]);
			output.DestinationPath = document.GetValue<String> (input["DestinationPath"]);
			output.DestinationFileType = document.GetValue<String> (input["DestinationFileType"]);
			output.DestinationFilenames = document.GetValue<String[]> (input["DestinationFilenames"]);
			output.OperationProgressBarKind = document.GetValue<Operation.ProgressBarKind> (input["OperationProgressBarKind"]);
			output.ProgressBarMaxValue = document.GetValue<ulong> (input["ProgressBarMaxValue"]);
			output.ProgressBarCurrentValue = document.GetValue<ulong> (input["ProgressBarCurrentValue"]);
			output.TotalItems = document.GetValue<ulong> (input["TotalItems"]);
			output.CurrentItem = document.GetValue<ulong> (input["CurrentItem"]);
			output.RemainingItems = document.GetValue<ulong> (input["RemainingItems"]);
			output.TotalBytes = document.GetValue<ulong> (input["TotalBytes"]);
			output.ProcessedBytes = document.GetValue<ulong> (input["ProcessedBytes"]);
			output.RemainingBytes = document.GetValue<ulong> (input["RemainingBytes"]);
			output.StringResult = document.GetValue<String> (input["StringResult"]);
			output.UUID = document.GetValue<String> (input["UUID"]);
			output.IconPath = document.GetValue<String> (input["IconPath"]);
			
            return output;
		}
		
		
	}
	
}
