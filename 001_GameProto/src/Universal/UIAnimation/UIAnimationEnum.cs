namespace Universal.UIAnimation
{
    public enum UIAnimationEnum
    {
        /// <summary>
        /// Shows the object and scales it up into place while the mask fades in.
        /// </summary>
        Appear,
        /// <summary>
        /// Scales the object down while the mask fades out, then hides the object.
        /// </summary>
        Hide,
    }
}
