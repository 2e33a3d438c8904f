/*
 * Answers requests arriving on the "DiskAidService" IPC channel and routes them into the running
 * app. OnIPCRequest splits requests by type. The Get and Post handlers then match the Query string
 * and pass the request on to a handler that reads a string payload. Operation stop, pause and
 * resume look up an item by UUID through the lazily fetched OperationListViewController. Process
 * start and agent shutdown are handed to App on its dispatcher. Each recognized query is
 * acknowledged even when its target is not found, and anything else gets an IPCRequestErrorUnknown
 * response.
 */
using System;
using System.Windows;
using NORSANEX;
using NORSANEX.IPC;
using Externals.Operations;

namespace DiskAid.Services {
  public class DiskAidServiceServer : IPCServer {

    //------------------------------------------------------------------------------------------
    // MARK: - Init -
    //------------------------------------------------------------------------------------------

    public OperationListViewController _OperationListViewController;
    /// <summary>
    /// Fetches the controller through GetInstance on first read and caches it. Because the backing
    /// field is public, a value assigned there beforehand is used instead, and setting it back to
    /// null makes the next read fetch again.
    /// </summary>
    public OperationListViewController OperationListViewController {
      get {
        if (_OperationListViewController == null) {
          _OperationListViewController = OperationListViewController.GetInstance();
        }
        return _OperationListViewController;
      }
    }

    /// <summary>
    /// Null whenever the current Application is not an App, so the dispatcher-based handlers below
    /// depend on running inside this app.
    /// </summary>
    private App _App { get { return Application.Current as App; } }

    public DiskAidServiceServer() : base("DiskAidService") {
    }

    //------------------------------------------------------------------------------------------
    // MARK: - Overrides -
    //------------------------------------------------------------------------------------------

    public override void OnIPCServerError (IPCError error) {
      // Server-level errors are only logged; no reply is produced here.
      Logger.Log(error);
    }

    /// <summary>
    /// Any type other than Header, Get or Post is answered with IPCRequestErrorUnknown.
    /// </summary>
    public override IPCResponse OnIPCRequest (IPCRequest request) {
      Logger.Log("OnIPCRequest: '" + request + "'");
      switch (request.Type) {
        case IPCRequestType.Header: return _OnHeaderRequest(request);
        case IPCRequestType.Get:    return _OnGetRequest(request);
        case IPCRequestType.Post:   return _OnPostRequest(request);

        default: return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "Unknown request type: " + request.Type);
      }
    }

    //------------------------------------------------------------------------------------------

    public override IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response) {
      // Every stream status falls into the default branch, so uploads always continue and the
      // chunk contents are not inspected.
      return delegate(IPCStream dataStream, IPCStreamChunk dataChunk) {
        switch(dataStream.Status) {
          default:
            return IPCStreamStatus.Continue;
        }
      };
    }

    public override IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response) {
      // Same as uploads: every download status continues.
      return delegate(IPCStream dataStream, IPCStreamChunk dataChunk) {
        switch(dataStream.Status) {
          default:
            return IPCStreamStatus.Continue;
        }
      };
    }

    //------------------------------------------------------------------------------------------
    // MARK: - Request Handling -
    //------------------------------------------------------------------------------------------

    private IPCResponse _OnHeaderRequest(IPCRequest request) {
      // No header query is supported, so every Header request is rejected.
      return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "Unknown request: " + request);
    }

    private IPCResponse _OnGetRequest(IPCRequest request) {
      // Query is compared exactly, so a difference in case or spacing reaches the error branch.
      if (request.Query == "AgentWillShutdown") {
        return _HandleAgentWillShutdownRequest(request);

      } else {
        return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "Unknown request: " + request);
      }
    }

    private IPCResponse _OnPostRequest(IPCRequest request) {
      // Post queries are compared in turn; an unmatched query such as "OperationCancel" falls
      // through to the error response.
      if (request.Query == "OperationStop") {
        return _HandleOperationStopRequest(request);
        
            
      } else if (request.Query == "OperationPause") {
        return _HandleOperationPauseRequest(request);
        

      } else if (request.Query == "OperationResume") {
        return _HandleOperationResumeRequest(request);
      

      } else if (request.Query == "DiskAidProcessStart") {
        return _HandleDiskAidProcessStartRequest(request);

      } else {
        return IPCResponse.ErrorResponse(IPCErrorCode.IPCRequestErrorUnknown, "Unknown request: " + request);
      }
    }

    private IPCResponse _HandleOperationStopRequest(IPCRequest request) {
      // The packet's Data is read as the operation UUID string.
      string uuid = (request as IPCPacket).Data as string;
      OperationListViewItem operation = OperationListViewController.DataSource.GetItemForOperationWithUUID(uuid);
      if (operation != null) {
        operation.StopOperation();
      } else {
        Logger.Warning("Stop request for unknown operation UUID...");
      }

      // The Ack is returned whether or not the UUID matched, so the reply alone does not tell a
      // client the operation was missing.
      return IPCResponse.AckResponse();
    }

    private IPCResponse _HandleOperationPauseRequest(IPCRequest request) {
      string uuid = (request as IPCPacket).Data as string;
      OperationListViewItem operation = OperationListViewController.DataSource.GetItemForOperationWithUUID(uuid);
      if (operation != null) {
        operation.PauseOperation();
      } else {
        Logger.Warning("Pause request for unknown operation UUID...");
      }

      return IPCResponse.AckResponse();
    }

    private IPCResponse _HandleOperationResumeRequest(IPCRequest request) {
      string uuid = (request as IPCPacket).Data as string;
      OperationListViewItem operation = OperationListViewController.DataSource.GetItemForOperationWithUUID(uuid);
      if (operation != null) {
        operation.ResumeOperation();
      } else {
        Logger.Warning("Resume request for unknown operation UUID...");
      }

      return IPCResponse.AckResponse();
    }

    private IPCResponse _HandleDiskAidProcessStartRequest(IPCRequest request) {
      string commandName = (request as IPCPacket).Data as string;
      // Only "Activate" is acted on; any other command name is logged and still acknowledged.
      if (commandName == "Activate") {
        // Dispatcher.Invoke runs CancelShutdownTimer on the App's dispatcher thread and waits for
        // it to finish before the Ack is built.
        _App.Dispatcher.Invoke(new Action(_App.CancelShutdownTimer));

      } else {
        Logger.Warning("Unknown command name: '" + commandName + "'");
      }

      return IPCResponse.AckResponse();
    }

    private IPCResponse _HandleAgentWillShutdownRequest(IPCRequest request) {
      // As with Activate, AgentWillShutdown completes on the App's dispatcher before the Ack is
      // returned.
      _App.Dispatcher.Invoke(new Action(_App.AgentWillShutdown));

      return IPCResponse.AckResponse();

    }
  }
}
