namespace JALVONOR
{
    /// <summary>
    /// Values shared by the forms while the program runs.
    /// </summary>
    public static class frmVar
    {
        /// <summary>
        /// The database of the railroad that is logged in.
        /// </summary>
        public static string strRail;
    }
}
