// Placeholder while issue 26's TorraDex site is measured: replace with the real declaration.
namespace Dorneno.TorraDex { public enum NotificationType { A } }
