/*
 * Checks D2Tree against a brute-force dictionary of points, and checks that BinTree's saved
 * positions are valid only in the tree and contents they were saved from. The D2Tree test inserts
 * distinct random points, removes some, then compares rectangle queries with a filter over the
 * remaining points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Structures;
using Xunit;

namespace NorteNix.Tests
{
    /// <summary>The trees under the state-space canvas: D2Tree finds what lies in a rectangle.</summary>
    public class StructuresTests
    {
        [Fact]
        public void D2TreeFindsWhatIsInARectangleAfterInsertsAndRemovals()
        {
            // A fixed seed makes the same points and rectangles on every run.
            var random = new Random(7);
            var tree = new D2Tree<int, string>();
            var points = new Dictionary<string, Tuple<int, int>>();
            // Collects 60 distinct points on a 40×40 grid; drawing a place that is already taken
            // must make Insert throw.
            while (points.Count < 60)
            {
                int x = random.Next(0, 40), y = random.Next(0, 40);
                string name = x + ":" + y;
                if (points.ContainsKey(name))
                {
                    // one item a place
                    Assert.Throws<ArgumentException>(() => tree.Insert(x, y, name));
                    continue;
                }
                tree.Insert(x, y, name);
                points[name] = Tuple.Create(x, y);
            }
            // ToList takes a copy of the 25 names first, so removing them from the dictionary does
            // not disturb the enumeration; 35 points remain.
            foreach (string name in points.Keys.Take(25).ToList())
            {
                tree.Remove(points[name].Item1, points[name].Item2);
                points.Remove(name);
            }

            for (int i = 0; i < 30; i++)
            {
                // Corners run from -5 to 45, so rectangles reach past the grid and may be given in
                // either order; bounds are inclusive, so xb 30 and xe 10 cover x from 10 to 30.
                int xb = random.Next(-5, 45), yb = random.Next(-5, 45), xe = random.Next(-5, 45), ye = random.Next(-5, 45);
                var expected = points.Where(p => p.Value.Item1 >= Math.Min(xb, xe) && p.Value.Item1 <= Math.Max(xb, xe)
                    && p.Value.Item2 >= Math.Min(yb, ye) && p.Value.Item2 <= Math.Max(yb, ye)).Select(p => p.Key).OrderBy(n => n);
                // Both sides are sorted because the order of GetValuesIn is not asserted.
                Assert.Equal(expected, tree.GetValuesIn(xb, yb, xe, ye).OrderBy(n => n));
            }
            Assert.Equal(points.Keys.First(), tree.GetValue(points.Values.First().Item1, points.Values.First().Item2));

            // an empty tree, and one whose last item was removed, holds nothing
            var empty = new D2Tree<int, string>();
            // Removing from an empty tree must not throw.
            empty.Remove(1, 1);
            Assert.Empty(empty.GetValuesIn(0, 0, 9, 9));
            empty.Insert(1, 1, "a");
            empty.Remove(1, 1);
            Assert.Empty(empty.GetValuesIn(0, 0, 9, 9));
            Assert.Null(empty.GetValue(1, 1));
        }

        [Fact]
        public void BinTreePositionsBelongToTheirTreeAndItsContents()
        {
            var tree = new BinTree<int>();
            tree.InsertRoot(1);
            tree.GotToRoot();
            tree.InsertLeft(2);
            tree.GoLeft();
            // Saves the left node, which holds 2; swapping it with the root leaves 2 at the root,
            // and recalling the position then reaches the left node, which now holds 1.
            IBinTreePointer<int> left = tree.savePosition();
            tree.GotToRoot();
            tree.SwapCurrentWith(left);
            Assert.Equal(2, tree.getCurrent());
            tree.RecallPosition(left);
            Assert.Equal(1, tree.getCurrent());

            var other = new BinTree<int>();
            other.InsertRoot(5);
            other.GotToRoot();
            // A position saved in one tree is rejected by another tree.
            Assert.Throws<ArgumentException>(() => other.RecallPosition(left));

            // a removed node, and any position saved before Clear, cannot be swapped with
            tree.RemoveCurrent();
            tree.GotToRoot();
            Assert.Throws<ArgumentException>(() => tree.SwapCurrentWith(left));
            tree.Clear();
            tree.InsertRoot(3);
            tree.GotToRoot();
            IBinTreePointer<int> root = tree.savePosition();
            // Clear makes positions saved before it invalid, even though a new root takes the old
            // root's place.
            tree.Clear();
            tree.InsertRoot(4);
            tree.GotToRoot();
            Assert.Throws<ArgumentException>(() => tree.SwapCurrentWith(root));
            tree.InsertLeft(5);
            tree.GoLeft();
            IBinTreePointer<int> child = tree.savePosition();
            tree.Clear();
            tree.InsertRoot(6);
            // RecallPosition rejects a position saved before Clear, just as SwapCurrentWith does.
            Assert.Throws<ArgumentException>(() => tree.RecallPosition(child));
        }
    }
}
