/*
 * Declares three enums; Direction and DisableCondition use -1 for the reverse case, 0 for none and
 * 1 for forward.
 */
namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
