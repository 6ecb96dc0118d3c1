// Stand-in for the Guidance Automation recipe framework, the host that loads these actions inside
// Visual Studio: only the members the actions use. The example program does the host's part.
namespace Microsoft.Practices.RecipeFramework
{
    using System;

    public abstract class Action
    {
        public abstract void Execute();

        public abstract void Undo();
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InputAttribute : Attribute
    {
        private bool required;

        public bool Required
        {
            get { return this.required; }
            set { this.required = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutputAttribute : Attribute
    {
    }
}
