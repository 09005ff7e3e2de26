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
            return this.first.Equals(other.first) && this.second.Equals(other.second);
        }
    }

}
