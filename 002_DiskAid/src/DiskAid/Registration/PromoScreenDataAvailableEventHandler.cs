/*
 * Declares a callback that receives the RegistrationService when promo screen data is available.
 */
namespace DiskAid.Registration
{
    public delegate void PromoScreenDataAvailableEventHandler(RegistrationService service);
}
