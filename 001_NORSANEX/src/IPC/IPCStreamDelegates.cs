using System.IO.Pipes;

using NORSANEX.Collections;

namespace NORSANEX.IPC
{
    /// <summary>
    /// Defines the signature to use for a method falling back the next chunk to fill
    /// an uploaded stream as part of a request.
    /// </summary>
    /// <param name="error">
    /// A reference intialize with the <paramref name="error"/> parameter.
    /// </param>
    /// <returns>
    /// The following chunk to copy into the stream or <c>null</c> if there is not more 
    /// chunk to upload.
    /// </returns>
    /// <remarks>
    /// In case of error, any successing call shall fail.
    /// </remarks>
    public delegate IPCStreamChunk IPCStreamNextChunkGetterDelegate(ref IPCError error);

    /// <summary>
    /// Defines the signature to use for a method caller in case of stream progress notification. 
    /// </summary>
    /// <param name="dataStream">
    /// The <see cref="IPCStream"/> instance performing the stream action.
    /// </param>
    /// <param name="dataChunk">
    /// The <see cref="IPCStreamChunk"/> instance being transfered. <c>null</c> for the first 
    /// notification.
    /// </param>
    /// <returns>
    /// Returns a value indicating whether to stop transfering more chunk or to continue with
    /// the rest of the stream transfer.
    /// </returns>
    /// <remarks>
    /// For a stream upload, the location of the chunk has been uploaded (i.e stream's
    /// <see cref="IPCStream.Location"/> property has been updated accordingly).
    /// For a stream download, notification is done before the chunk location is actually written
    /// in the stream, giving a chance to use the notification status to anticipate a download
    /// abortion if necessary.
    /// </remarks>
    public delegate IPCStreamStatus IPCStreamProgressDelegate(IPCStream dataStream, IPCStreamChunk dataChunk);

}
