namespace Combat
{
    /// <summary>
    /// Tuning shared by the boat integrator on both ends.
    /// </summary>
    public class PhysicsConstants
    {
        /// <summary>
        /// Frames of input sent in one InputUpdate window (the protocol's INPUT_TRANSMIT_WINDOW).
        /// </summary>
        public const uint InputTimeWindow = (uint)Ocean.Proto.Constants.INPUT_TRANSMIT_WINDOW;

        /// <summary>
        /// Slope, as the sine of the water's tilt along the heading, at which UphillEffect and
        /// DownhillEffect apply in full; gentler slopes apply them in proportion.
        /// </summary>
        public float FullEffectSlope = 0.5f;

        /// <summary>
        /// Speed below which a boat counts as standing still when telling speeding up from braking.
        /// </summary>
        public float StandstillSpeed = 0.01f;

        /// <summary>
        /// Writes every logged integration step to the debug log.
        /// </summary>
        public bool LogMovement = false;
    }
}
