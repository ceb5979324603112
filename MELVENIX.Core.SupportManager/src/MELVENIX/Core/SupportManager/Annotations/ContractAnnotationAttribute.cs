/*
 * Flag and condition enums; UpdatedContent also carries the ModifyExistingContent bit, so its
 * value is 2 | 4, which is 6.
 */
using System;

namespace MELVENIX.Core.SupportManager.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1 << 0,
        ModifyExistingContent = 1 << 1,
        UpdatedContent = ModifyExistingContent | 1 << 2,
    }
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL,
    }
}
