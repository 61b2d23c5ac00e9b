// Stand-in for the platform's Kingdee.BOS.Core.Interaction types that src/ uses.
using System;

namespace Kingdee.BOS.Core.Interaction
{
    /// <summary>The platform's exception that asks the user to confirm before an operation goes on.</summary>
    [Serializable]
    public class KDInteractionException : Exception
    {
        public KDInteractionException(string message) : base(message)
        {
        }
    }
}
