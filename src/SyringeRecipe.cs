namespace NORLANIA
{
    /// <summary>
    /// Custom container class that holds all of the parameters for the syringe type sensors
    /// </summary>
    class SyringeRecipe
    {
        public double DispenseRate;
        public double DispenseVolume;
        public double RefillRate;
        public double RefillVolume;
        public double PauseTime;
        public double SuckBackRate;
        public double SuckBackVolume;

        /// <summary>
        /// Fields already start at zero on construction, so this only matters when clearing a
        /// reused recipe back to all zeros.
        /// </summary>
        public void Instantiate()
        {
            DispenseRate = 0;
            DispenseVolume = 0;
            RefillRate = 0;
            RefillVolume = 0;
            PauseTime = 0;
            SuckBackRate = 0;
            SuckBackVolume = 0;
        }
    }
}
