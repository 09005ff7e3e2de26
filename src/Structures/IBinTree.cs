using System.Linq;

namespace Structures
{
    /// <summary>
    /// A saved position in a binary tree, got from savePosition.
    /// </summary>
    /// <typeparam name="T">type of items in the tree</typeparam>
    public interface IBinTreePointer<T>
    {
    }

    /// <summary>
    /// Interface for handling binary trees.
    /// </summary>
    /// <typeparam name="T">type of items in the tree</typeparam>
    public interface
    IBinTree<T>
    {
        /// <summary>
        /// inserts the specified item as root.
        /// </summary>
        /// <param name="t">inserting item</param>
        void InsertRoot(T t);

        /// <summary>
        /// inserts the specified item as left son of the current item.
        /// </summary>
        /// <param name="t">inserting item</param>
        void InsertLeft(T t);

        /// <summary>
        /// inserts the specified item as right son of the current item.
        /// </summary>
        /// <param name="t">inserting item</param>
        void InsertRight(T t);

        /// <summary>
        /// moves the pointer in the tree to the root.
        /// </summary>
        void GotToRoot();

        /// <summary>
        /// moves the pointer to the left son item of the current one.
        /// </summary>
        void GoLeft();

        /// <summary>
        /// moves the pointer to the right son item of the current one.
        /// </summary>
        void GoRight();

        /// <summary>
        /// moves the pointer to the father item of the current one.
        /// </summary>
        void GoUp();

        /// <summary>
        /// determines wether its possible to moves the 
        /// pointer to the left son item.
        /// </summary>
        /// <returns>true if it's possible, false otherwise</returns>
        bool CanGoLeft();

        /// <summary>
        /// determines wether its possible to moves the 
        /// pointer to the right son item.
        /// </summary>
        /// <returns>true if it's possible, false otherwise</returns>
        bool CanGoRight();

        /// <summary>
        /// determines wether its possible to moves the 
        /// pointer to the father item.
        /// </summary>
        /// <returns>true if it's possible, false otherwise</returns>
        bool CanGoUp();

        /// <summary>
        /// determines wether the current one item is with no sons.
        /// </summary>
        /// <returns>true if the item is leaf, false otherwise</returns>
        bool IsLeaf();

        /// <summary>
        /// determines wether the tree is empty.
        /// </summary>
        /// <returns></returns>
        bool IsEmpty();

        /// <summary>
        /// Erases all the items from the current one.
        /// </summary>
        void RemoveCurrent();

        /// <summary>
        /// gets the current item.
        /// </summary>
        /// <returns>current item</returns>
        T getCurrent();

        /// <summary>
        /// saves the current position of the pointer
        /// for future use.
        /// </summary>
        /// <returns>a saved position</returns>
        IBinTreePointer<T> savePosition();

        /// <summary>
        /// swaps the current item with the saved one -
        /// got from the specific methode.
        /// </summary>
        /// <param name="p">a saved position</param>
        void SwapCurrentWith(IBinTreePointer<T> p);

        /// <summary>
        /// Puts the pointer back to the saved position.
        /// </summary>
        /// <param name="p">a saved position</param>
        void RecallPosition(IBinTreePointer<T> p);

        /// <summary>
        /// forces the right and the left subtrees to swap.
        /// </summary>
        void SwapBranches();

        /// <summary>
        /// clears the tree.
        /// </summary>
        void Clear();
    }
}
