namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// Regression function of the scatter method, in the order of the scatter screen's choices
    /// (both spellings name the same function).
    /// </summary>
    public enum ScatterTypes
    {
        /// <summary>
        /// The aliases share the values 0 to 3 with the first names, so both spellings compare
        /// equal and the order must stay as it is.
        /// </summary>
        Log, FirstO, SecondO, ThirdO,
        ScatterLN = Log, ScatterPoly1 = FirstO, ScatterPoly2 = SecondO, ScatterPoly3 = ThirdO
    }
}
