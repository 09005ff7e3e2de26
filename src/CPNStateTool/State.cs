/*
 * Snapshots how tokens lie across places, keyed by place ID, with each entry holding the place
 * name and its token list. Both constructors render the snapshot to text once, and equality and
 * hash code come only from that text. Two states with the same names and tokens in the same order
 * therefore compare equal whatever their Number. The first constructor also works out whether
 * every token sits in an output place.
 */
using System;
using System.Collections.Generic;
using System.Text;

using NordaVan;
using Structures;

namespace CPNStateTool {
	/// <summary>
	/// Note: serves as a wrapper to the underlying "token-vector" dictionary with some utility functions.
	/// Equals function to test for value equality on the two objects of this type: compares the resulting toString() of the two objects.
	/// </summary>
    public class State : IState {
		/// <summary>
		/// Place ID to (place name, token list); the text form is built from these entries in their
		/// enumeration order.
		/// </summary>
		private Dictionary<int, Pair<string, IList<string>>> stateVector;
		/// <summary>
		/// Set only in the constructors, so a later change to the dictionary returned by
		/// GetTokenValues does not alter ToString, Equals or GetHashCode.
		/// </summary>
		private string toStringValue;
		private int hashCodeValue;

        public State(IList<IMisto> places) {
            stateVector = new Dictionary<int,Pair<string,IList<string>>>(places.Count);
			StringBuilder bld = new StringBuilder();

			// Starts true and is cleared by any non-output place holding a token, so an empty
			// place list leaves it true.
			TokensOnlyInEndPlace = true;
			foreach(IMisto place in places) {
				// The copy lets the tokens be sorted without reordering the place's own list, and
				// sorting makes ["b","a"] and ["a","b"] render the same.
				List<string> tokens = new List<string>(place.Znacky);
				tokens.Sort();
				// Dictionary.Add throws ArgumentException if two places share an ID.
				stateVector.Add(place.ID, new Pair<string, IList<string>>(place.Nazev, tokens));

				if(place.Druh != DruhMista.vystupni && tokens.Count > 0)
					TokensOnlyInEndPlace = false;

				bld.Append(place.Nazev);
				if (tokens.Count > 0) {
					bool firstLine = true;
					bld.Append(": ");
					// A place "P1" with tokens a and b renders as "P1: a", newline, "   ++b",
					// newline; a place without tokens renders as "P1: empty".
					foreach (string token in tokens) {
						if(firstLine)
							firstLine = false;
						else
							bld.Append("   ++");
						bld.AppendLine(token);
					}
				} else {
					bld.AppendLine(": empty");
				}
			}
			toStringValue = bld.ToString();
			// Hashing the same text that Equals compares keeps equal states at equal hash codes.
			hashCodeValue = this.ToString().GetHashCode();
        }
		public State(IDictionary<int, Pair<string, IList<string>>> values, bool endPlaceOnly) {
			// Only the outer dictionary is copied; the token lists are shared with the caller and
			// used in their given order, not re-sorted.
			stateVector = new Dictionary<int, Pair<string, IList<string>>>(values);
			// Taken as given rather than recomputed from the values.
			TokensOnlyInEndPlace = endPlaceOnly;		
			StringBuilder bld = new StringBuilder();

			foreach (Pair<string, IList<string>> valuePair in stateVector.Values) {
				bld.Append(valuePair.first);
				if (valuePair.second.Count > 0) {
					bool firstLine = true;
					bld.Append(": ");
					foreach (string token in valuePair.second) {
						if (firstLine)
							firstLine = false;
						else
							bld.Append("   ++");
						bld.AppendLine(token);
					}
				} else {
					bld.AppendLine(": empty");
				}
			}
			toStringValue = bld.ToString();
			hashCodeValue = this.ToString().GetHashCode();
		}

		public int Number { get; set; }
		public bool TokensOnlyInEndPlace { get; private set; }

		//returns the underlying dictionary
		public IDictionary<int, Pair<string, IList<string>>> GetTokenValues() {
			return stateVector;
		}

		public override string ToString() {
			return toStringValue;
		}
		public override bool Equals(object obj) {
			State compObj = obj as State;
			if (compObj == null)
				return false;

			return Object.Equals(this.ToString(), compObj.ToString());
		}
		public override int GetHashCode() {
			return this.hashCodeValue;
		}
		/// <summary>
		/// Reference and null checks come first, so two nulls are equal and one null is unequal
		/// without calling Equals.
		/// </summary>
		public static bool operator ==(State lhs, State rhs) {
			//ref cmp
			if (Object.ReferenceEquals(lhs, rhs))
				return true;

			//null cmp
			if (Object.ReferenceEquals(lhs, null) || Object.ReferenceEquals(rhs, null))
				return false;

			//val cmp
			return lhs.Equals(rhs);
		}
		public static bool operator !=(State lhs, State rhs) {
			return !(lhs == rhs);
		}
	}
}
