namespace SpringExtWeb.Actions
{
    /// <summary>
    /// Which attribute holds a dependency's value: none, ref, value or expression.
    /// </summary>
    public enum SpringNameType
    {
        None,
        Ref,
        Value,
        Expression
    }
}
