namespace Web
{
    /// <summary>The empty result of the parameter bindings' already-completed tasks.</summary>
    public struct AsyncVoid
    {
    }
}
