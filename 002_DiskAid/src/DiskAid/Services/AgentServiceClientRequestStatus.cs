/*
 * Declares request statuses; Undefined is the default value (0) before any progress.
 */
namespace DiskAid.Services
{
    public enum AgentServiceClientRequestStatus
    {
        Undefined,
        InProgress,
        Success,
        Failed
    }
}
