/*
 * Two notification kinds: License is 0 and Application is 1.
 */
using MELVENIX.Core.SupportManager.Annotations;

namespace MELVENIX.Core.SupportManager.Models
{
    public enum NotificationTypeEnum
    {
        License,
        Application,
    }
}
