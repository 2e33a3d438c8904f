/*
 * Declares three lifecycle states for an action: pending, running, ended.
 */
namespace DiskAid.Services
{
    public enum AgentCommunicationManagerActionState
    {
        Pending,
        Running,
        Ended
    }
}
