using DiskAid.Registration;
using Xunit;

namespace DiskAid.Tests
{
    public class RegistrationServiceTests
    {
        /// <summary>
        /// The service host is a reserved name that never resolves, so the probe fails at once and
        /// no request is made. (Registration, which reads the stored key, can't run under Mono: its
        /// key check shows WPF dialogs.)
        /// </summary>
        [Fact]
        public void UnreachableServerGivesNoStatusAndNoKey()
        {
            Assert.False(RegistrationService.IsPrivaZaConnectionAvailable());

            var service = new RegistrationService("check_registration");

            Assert.Null(service.ReponseStatus);
            Assert.Null(service.ResponseRegistrationKey);
        }
    }
}
