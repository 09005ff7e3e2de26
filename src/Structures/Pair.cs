using System;

namespace Structures 
{
    /// <summary>
    /// Mutable pair. Two pairs are equal when both components are equal by their own Equals.
    /// </summary>
    public class Pair<F, S> : IEquatable<Pair<F, S>>
    {
        public Pair(F f, S s)
        {
            this.first = f;
            this.second = s;
        }

        public F first { get; set; }
        public S second { get; set; }

        public bool Equals(Pair<F, S> other)
        {
            // No pair equals null; null components are equal only to null.
            return other != null && object.Equals(this.first, other.first) && object.Equals(this.second, other.second);
        }

        // Equal pairs have equal components, and so the same hash code.
        public override int GetHashCode()
        {
            return (this.first == null ? 0 : this.first.GetHashCode()) * 31 + (this.second == null ? 0 : this.second.GetHashCode());
        }
    }

}
