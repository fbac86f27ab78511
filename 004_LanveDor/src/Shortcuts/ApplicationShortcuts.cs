/*
 * Keys for app shortcuts to pay stubs, notifications, settings, availability and contact.
 */
namespace LanveDor.Shortcuts
{
    public enum ShortcutKey
    {
        PayStubs,
        Notification,
        Settings,
        MyAvailability,
        Contact
    }
}
