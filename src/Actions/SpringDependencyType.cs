namespace SpringExtWeb.Actions
{
    /// <summary>
    /// Which element a dependency is written as: property or constructor-arg.
    /// </summary>
    public enum SpringDependencyType
    {
        Property,
        Constructor
    }
}
