using System;
using System.Linq;


namespace Structures
{
    /// <summary>
    /// Binární strom s pohyblivým ukazatelem na aktuální uzel.
    /// </summary>
    public class BinTree<T> : IBinTree<T>
    {

        /// <summary>
        /// A saved position records the tree it came from, the clear counter at the time of saving,
        /// and the node. SwapCurrentWith compares both the tree and the counter; RecallPosition
        /// compares only the tree.
        /// </summary>
        private class BinTreePointer<Ti> : IBinTreePointer<Ti>
        {
            public readonly BinTree<Ti> referree;
            public readonly BinTreeNode<Ti> target;
            public readonly ulong clear;
            public BinTreePointer(BinTree<Ti> referree, ulong clear, BinTreeNode<Ti> target)
            {
                this.referree = referree;
                this.target = target;
                this.clear = clear;
            }
        }



    /// <summary>
    /// Vnitřní třída určující uzel binárního stromu.
    /// </summary>
    private class BinTreeNode<Ti>
        {
            /// <summary>
            /// Levý potomek uzlu.
            /// </summary>
            public BinTreeNode<Ti> left { get; set; }

            /// <summary>
            /// Pravý potomek uzlu.
            /// </summary>
            public BinTreeNode<Ti> right { get; set; }

            /// <summary>
            /// Předek uzlu.
            /// </summary>
            public BinTreeNode<Ti> parent { get; set; }

            /// <summary>
            /// Prvek uložený v daném uzlu.
            /// </summary>
            public Ti data { get; set; }

        }

        /// <summary>
        /// Kořen stromu.
        /// </summary>
        private BinTreeNode<T> root;

        /// <summary>
        /// Aktuální uzel stromu.
        /// </summary>
        private BinTreeNode<T> current;

        /// <summary>
        /// Počítadlo vyprázdnění stromu, slouží k rozpoznání neplatných ukazatelů.
        /// </summary>
        private ulong clear;

        /// <summary>
        /// Inicializuje nový prázdný strom.
        /// </summary>
        public BinTree()
        {
            // An empty tree has no current node, so every method that reads current needs a
            // non-empty tree and a position set first.
            root = null;
            current = null;
            // The counter only increases; each Clear changes it so that earlier pointers can be
            // recognised as stale.
            clear = 0;
        }

        /// <summary>
        /// Vkládá prvek do kořene stromu. Strom musí být prázdný.
        /// </summary>
        /// <param name="t">
        /// Prvek, který je v uzlu stromu uchován.
        /// </param>
        public void InsertRoot(T t)
        {
            // Only an empty tree accepts a root.
            if (!IsEmpty())
            {
                throw new InvalidOperationException("Can not insert root - tree not empty.");
            }

            // current is not moved here, so after InsertRoot it stays null until GotToRoot is
            // called.
            root = new BinTreeNode<T>();
            root.data = t;
        }

        /// <summary>
        /// Vkládá nového levého potomka aktuálního uzlu.
        /// </summary>
        /// <param name="t">
        /// Prvek, který je v uzlu stromu uchován.
        /// </param>
        public void InsertLeft(T t)
        {
            // Throws if a left child already exists, so InsertLeft never overwrites a subtree.
            if (CanGoLeft())
            {
                throw new InvalidOperationException("Can not insert - element already exists.");
            }

            current.left = new BinTreeNode<T>();
            current.left.data = t;
            // The parent link is required: GoUp follows it, and the removed-node check treats a
            // parentless non-root node as detached.
            current.left.parent = current;
        }

        /// <summary>
        /// Vkládá nového pravého potomka aktuálního uzlu.
        /// </summary>
        /// <param name="t">
        /// Prvek, který je v uzlu stromu uchován.
        /// </param>
        public void InsertRight(T t)
        {
            if (CanGoRight())
            {
                throw new InvalidOperationException("Can not insert - element already exists.");
            }

            current.right = new BinTreeNode<T>();
            current.right.data = t;
            // The parent back-reference is set for the same reasons as on the left side.
            current.right.parent = current;
        }

        /// <summary>
        /// Nastaví aktuální uzel na kořen stromu.
        /// </summary>
        public void GotToRoot()
        {
            // On an empty tree this sets current to null.
            current = root;
        }

        /// <summary>
        /// Přesune aktuální uzel na jeho levého potomka.
        /// </summary>
        public void GoLeft()
        {
            if (!CanGoLeft())
            {
                throw new InvalidOperationException("Can not traverse - no element exists.");
            }

            // Moves only after CanGoLeft has confirmed a left child exists.
            current = current.left;
        }

        /// <summary>
        /// Přesune aktuální uzel na jeho pravého potomka.
        /// </summary>
        public void GoRight()
        {
            if (!CanGoRight())
            {
                throw new InvalidOperationException("Can not traverse - no element exists.");
            }

            current = current.right;
        }

        /// <summary>
        /// Přesune aktuální uzel na jeho předka.
        /// </summary>
        public void GoUp()
        {
            if (!CanGoUp())
            {
                throw new InvalidOperationException("Can not traverse - no element exists.");
            }

            // CanGoUp is true for every node except the root, so the root is never left with a
            // null current here.
            current = current.parent;
        }

        /// <summary>
        /// Zjišťuje zda lze jít doleva.
        /// </summary>
        /// <returns>
        /// Zda má aktuální uzel levého potomka.
        /// </returns>
        public bool CanGoLeft()
        {
            // current must not be null; on an empty tree or before GotToRoot this throws
            // NullReferenceException.
            return !(current.left == null);
        }

        /// <summary>
        /// Zjišťuje zda lze jít doprava.
        /// </summary>
        /// <returns>
        /// Zda má aktuální uzel pravého potomka.
        /// </returns>
        public bool CanGoRight()
        {
            return !(current.right == null);
        }

        /// <summary>
        /// Zjišťuje zda lze jít nahoru.
        /// </summary>
        /// <returns>
        /// Zda aktuální uzel není kořenem stromu.
        /// </returns>
        public bool CanGoUp()
        {
            // The test is by identity with the root, not by a missing parent.
            return !(current == root);
        }

        /// <summary>
        /// Zjišťuje, zda je aktuální uzel list.
        /// </summary>
        /// <returns>true pokud uzel nemá žádného potomka, jinak false</returns>
        public bool IsLeaf()
        {
            return !CanGoLeft() && !CanGoRight();
        }

        /// <summary>
        /// Zjišťuje zda je strom prázdný.
        /// </summary>
        /// <returns>
        /// Je strom null.
        /// </returns>
        public bool IsEmpty()
        {
            // Emptiness depends only on the root, not on current.
            return (root == null);
        }

        /// <summary>
        /// Odstraní aktuální uzel, který musí být listem, a přesune se na jeho předka.
        /// Je-li aktuální uzel kořenem, strom se vyprázdní.
        /// </summary>
        public void RemoveCurrent()
        {
            // Only leaves can be removed, so a whole subtree is never detached at once.
            if (!IsLeaf())
            {
                throw new InvalidOperationException("Can not remove - child elements exist.");
            }

            if (CanGoUp())
            {
                var parent = current.parent;
                // The parent's matching child link is cleared by reference comparison to current.
                if (parent.left == current)
                {
                    parent.left = null;
                }
                else
                {
                    parent.right = null;
                }

                // Clearing the parent link marks the node as removed: any pointer to it now fails
                // the check in RecallPosition and SwapCurrentWith.
                current.parent = null;
                current = parent;
            }
            else
            {
                // Removing the root leaf empties the tree through Clear, which also invalidates
                // all saved positions.
                this.Clear();
            }
        }

        /// <summary>
        /// Getter prvku current uzlu.
        /// </summary>
        /// <returns> 
        /// získá to T prvek v aktuálním bodě.
        /// </returns>
        public T getCurrent()
        {
            return current.data;
        }

        /// <summary>
        /// Prohodí prvek v aktuálním uzlu s prvkem v uzlu, na který ukazuje daný ukazatel.
        /// </summary>
        /// <param name="p"> 
        /// Ukazatel na uzel tohoto stromu.
        /// </param>
        public void SwapCurrentWith(IBinTreePointer<T> p)
        {
            // Any pointer that is not a BinTreePointer<T> makes temp null, and the next line then
            // throws NullReferenceException.
            var temp = p as BinTreePointer<T>;
            // A pointer from another tree, or one saved before the last Clear, is rejected.
            if (temp.referree != this || temp.clear != clear)
            {
                throw new ArgumentException("This pointer is not of this tree.");
            }
            // A parentless node that is not the root has been removed by RemoveCurrent.
            if (temp.target != null && temp.target.parent == null && temp.target != root)
            {
                throw new ArgumentException("This element has been removed from the tree.");
            }

            // Only the data values are exchanged; the nodes and the tree shape stay the same, so
            // saved pointers still point at the same nodes.
            var tmp = current.data;
            current.data = temp.target.data;
            temp.target.data = tmp;
        }

        /// <summary>
        /// Uloží aktuální pozici ve stromu.
        /// </summary>
        /// <returns>
        /// Ukazatel na aktuální uzel.
        /// </returns>
        public IBinTreePointer<T> savePosition()
        {
            // The current clear count is recorded so a later Clear makes this pointer stale. If
            // current is null, the pointer holds a null target.
            return new BinTreePointer<T>(this, clear, current);
        }

        /// <summary>
        /// Nastaví aktuální uzel podle uložené pozice. Pokud ukazatel nepatří
        /// k tomuto stromu nebo byl uzel odebrán, dojde k vyhození výjimky.
        /// </summary>
        /// <param name="p">
        /// Ukazatel na uzel tohoto stromu.
        /// </param>
        public void RecallPosition(IBinTreePointer<T> p)
        {
            var temp = p as BinTreePointer<T>;
            // A pointer from another tree, or one saved before the last Clear, is rejected.
            if (temp.referree != this || temp.clear != clear)
            {
                throw new ArgumentException("This pointer is not of this tree.");
            }
            // A null target passes this check, so recalling a position saved while current was
            // null sets current back to null.
            if (temp.target != null && temp.target.parent == null && temp.target != root)
            {
                throw new ArgumentException("This element has been removed from the tree.");
            }

            current = temp.target;
        }

        /// <summary>
        /// Prohodí levou a pravou větev aktuálního uzlu.
        /// </summary>
        public void SwapBranches()
        {
            // On an empty tree this returns without changes. Otherwise it requires a current node.
            if (IsEmpty())
            {
                return;
            }
            // Whole subtrees are exchanged by reference; the children's parent links still point
            // to current and stay correct.
            var temp = current.left;
            current.left = current.right;
            current.right = temp;
        }

        /// <summary>
        /// Vyprázdní strom a zneplatní všechny dříve uložené ukazatele.
        /// </summary>
        public void Clear()
        {
            root = null;
            current = null;
            // Incrementing the counter makes every pointer saved before this call fail the counter
            // comparison in SwapCurrentWith and RecallPosition. A ulong counter would take 2^64
            // clears to wrap around.
            clear++;
        }

    }
}
