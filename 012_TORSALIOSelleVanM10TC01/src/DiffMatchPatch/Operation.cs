namespace DiffMatchPatch
{
    #region Utility Code

    /// <summary>
    /// Kind of change in a diff: delete text, insert text or keep it unchanged.
    /// </summary>
    public enum Operation {
        /// <summary>
        /// Declaration order gives DELETE=0, INSERT=1, EQUAL=2.
        /// </summary>
        DELETE, INSERT, EQUAL
    }

    #endregion

}
