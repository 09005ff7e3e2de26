using System;
using System.Collections.Generic;
using System.Linq;

namespace Structures
{
    /// <summary>
    /// Interface for handling 2-dimensional binary search trees.
    /// </summary>
    /// <typeparam name="K">The type of key (both dimensions)</typeparam>
    /// <typeparam name="V">The type of values</typeparam>
    public interface ID2Tree<K,V> where K:IComparable
    {
        /// <summary>
        /// Gets the item for the specified key.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>the item</returns>
        V GetValue(K x, K y);

        /// <summary>
        /// Searches for the all items which keys are
        /// in the region ar defined by specified parameters.
        /// </summary>
        /// <param name="xb">the x of the left-upper coordinate </param>
        /// <param name="yb">the y of the left-upper coordinate </param>
        /// <param name="xe">the x of the right-bottom coordinate</param>
        /// <param name="ye">the y of the right-bottom coordinate</param>
        /// <returns>a list with searched item</returns>
        IList<V> GetValuesIn(K xb, K yb, K xe, K ye);

        
        /// <summary>
        /// inserts the item to the coordinates marked by 
        /// the specified ones to the tree.
        /// </summary>
        /// <param name="key1">x</param>
        /// <param name="key2">y</param>
        /// <param name="data">item</param>
        void Insert(K key1, K key2, V data);

        /// <summary>
        /// erases the item from the tree.
        /// </summary>
        /// <param name="key1">x</param>
        /// <param name="key2">y</param>
        void Remove(K key1, K key2);

        /// <summary>
        /// erases all items from the tree.
        /// </summary>
        void Clear();
    }
}
