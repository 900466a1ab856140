namespace TXManaged 
{
    /// <summary>
    /// type of a table sum function
    /// </summary>
    public enum SumType
    {
        eManaged_Sum_Total,
        eManaged_Sum_SubTotal,
        eManaged_Sum_PageTotal
    }
}
