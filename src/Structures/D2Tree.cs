using System;
using System.Collections.Generic;

namespace Structures
{
  /// <summary>
  /// Two-key search tree: even levels split on k1, odd levels on k2, and keys equal to a node's
  /// split key go to its left subtree.
  /// </summary>
  public class D2Tree<K, V> : ID2Tree<K, V>where K : IComparable
  {
    ///node of the d2 tree
    private class D2TreeNode<Ki, Vi>
    {
      public readonly Ki k1, k2;
      public readonly Vi data;

      public D2TreeNode(Ki k1, Ki k2, Vi data){
        this.k1 = k1;
        this.k2 = k2;
        this.data = data;
      }
    }


    private BinTree<D2TreeNode<K, V>> innerTree;
    private int level;
    private int numItems;


    public D2Tree(){
      innerTree= new BinTree<D2TreeNode<K, V>>();
      numItems = 0;
      level= 0;
    }


    /// <summary>
    /// Retrieves the value at coordinates defined by key1 and key2. returns default type value if the key doesn't exist
    /// </summary>
    public V GetValue(K key1, K key2){
      // An empty tree has no node to locate, and holds no value.
      if(innerTree.IsEmpty())
        return default(V);
      locate(key1, key2);
      if(key2.CompareTo(innerTree.getCurrent().k2) == 0 && key1.CompareTo(innerTree.getCurrent().k1) == 0)
        return innerTree.getCurrent().data;
      return default(V);
    }


    /// <summary>
    /// Retrieves list of values with keys within specified range (inclusive)
    /// </summary>
    public IList<V> GetValuesIn(K key1b, K key2b, K key1e, K key2e){
      // An empty tree has no root to start from, and nothing in any range.
      if(innerTree.IsEmpty())
        return new List<V>();
      // The corners are normalised first, so the two corners may be passed in any order.
      root();
      K tmp;
      if(key1e.CompareTo(key1b) < 0){
        tmp = key1e;
        key1e = key1b;
        key1b = tmp;
      }
      if(key2e.CompareTo(key2b) < 0){
        tmp = key2e;
        key2e = key2b;
        key2b = tmp;
      }
      Stack<IBinTreePointer<D2TreeNode<K, V>>> posStack = new Stack<IBinTreePointer<D2TreeNode<K, V>>>();
      Stack<int> lvlStack = new Stack<int>();
      List<V> res = new List<V>();

      while(true){
        // When the current node's split key lies inside the range, both subtrees may hold matches
        // and both are walked.
        if(( (level%2)==1 ? key2b.CompareTo(innerTree.getCurrent().k2) <= 0 && key2e.CompareTo(innerTree.getCurrent().k2) >= 0 : key1b.CompareTo(innerTree.getCurrent().k1) <= 0 && key1e.CompareTo(innerTree.getCurrent().k1) >= 0)){
          // Checks the other key, so a node is added only when both keys lie in the range.
          if(( (level%2)==0 ? key2b.CompareTo(innerTree.getCurrent().k2) <= 0 && key2e.CompareTo(innerTree.getCurrent().k2) >= 0 : key1b.CompareTo(innerTree.getCurrent().k1) <= 0 && key1e.CompareTo(innerTree.getCurrent().k1) >= 0)){
            res.Add(innerTree.getCurrent().data);
          }
          if(innerTree.CanGoLeft()){
            if(innerTree.CanGoRight()){
              // The right branch is saved with its depth so it can be resumed after the left
              // branch is finished.
              posStack.Push(innerTree.savePosition());
              lvlStack.Push(level+1);
            }
            left();
            continue;
          }
          else if(innerTree.CanGoRight()){
            right();
            continue;
          }
        }
        // Outside the range on the split key, only one side can hold matches, so only that side is
        // followed.
        if(( (level%2)==1 ? key2e.CompareTo(innerTree.getCurrent().k2) <= 0 : key1e.CompareTo(innerTree.getCurrent().k1) <= 0 ) && innerTree.CanGoLeft()){
          left();
        } 
        else if(( (level%2)==1 ? key2b.CompareTo(innerTree.getCurrent().k2) >= 0 : key1b.CompareTo(innerTree.getCurrent().k1) >= 0 )&& innerTree.CanGoRight()){
          right();
        }
        else{
          if(posStack.Count == 0){
            return res;
          }
          // Resumes a saved right branch; level is restored from the matching stack because left()
          // and right() do not track jumps.
          innerTree.RecallPosition(posStack.Pop());
          innerTree.GoRight();
          level = lvlStack.Pop();
        }
      }
    }


    /// <summary>
    /// Inserts a new value at coordinates defined by key1 and key2
    /// </summary>
    public void Insert(K key1, K key2, V data){
      /// for stuff on the same lvl, first level stuff is attached as left childs
      if(innerTree.IsEmpty()){
        innerTree.InsertRoot(new D2TreeNode<K, V>(key1, key2, data));
      } 
      else{
        // Descends to the matching node or to the last node on the search path, which becomes the
        // parent of the new node.
        locate(key1, key2);
        if(key2.CompareTo(innerTree.getCurrent().k2) == 0 && key1.CompareTo(innerTree.getCurrent().k1) == 0){
          // Duplicate coordinate pairs are rejected, so GetValue and Remove only ever see one node
          // per pair.
          throw new ArgumentException("The keys already exist.");
        }
        // The same split rule as locate, so a later lookup of this pair follows the same path to
        // the new node.
        if((level%2)==1 ? key2.CompareTo(innerTree.getCurrent().k2) <= 0 : key1.CompareTo(innerTree.getCurrent().k1) <= 0 ){
          innerTree.InsertLeft(new D2TreeNode<K, V>(key1, key2, data));
        }
        else{
          innerTree.InsertRight(new D2TreeNode<K, V>(key1, key2, data));
        }
      }
      numItems ++;
    }


    /// <summary>
    /// Removes the stored value at coordinates defined by key1 and key2
    /// </summary>
    public void Remove(K key1, K key2){
      // Nothing to remove from an empty tree.
      if(innerTree.IsEmpty())
        return;
      locate(key1, key2);
      if(key2.CompareTo(innerTree.getCurrent().k2) != 0 || key1.CompareTo(innerTree.getCurrent().k1) != 0)
        return;

      /// Let i be the tree-level of the (re)moved node, and let j let 0 for tree-level=2i, 1 for tree-level=2i+1.
      /// We will search the subtree of the removed node for a node with key_j of maximal value (left subtree) OR 
      ///		if we cannot go left from the removed node (no left subtree), we will search for a node with key_j of maximal value on the right subtree.
      /// The nodes we are searching in have tree-level = i+x*2 (0 <= x < treeHeight).

      IBinTreePointer<D2TreeNode<K, V>> crPos, fdPos;
      K frKey;
      Stack<IBinTreePointer<D2TreeNode<K, V>>> posStack = new Stack<IBinTreePointer<D2TreeNode<K, V>>>();
      Stack<int> lvlStack = new Stack<int>();

      // The removed entry sinks one level on each pass by swapping with a replacement node until
      // it reaches a leaf, where it can be cut without moving any subtree.
      while(!innerTree.IsLeaf()){
        crPos = innerTree.savePosition();
        int crLevel = level;
        if(!innerTree.CanGoLeft()){
          // With no left child the branches are swapped so the search below always starts on the
          // left.
          innerTree.SwapBranches();
        }
        left();
        // The replacement is the largest value of the removed node's split key in the chosen
        // subtree, so the split rule still holds at that position after the swap.
        frKey = (crLevel%2 == 1 ? innerTree.getCurrent().k2 : innerTree.getCurrent().k1);
        fdPos = innerTree.savePosition();
        int tmplevel = level;
        while(true){
          K tk = ( crLevel%2 == 1 ? innerTree.getCurrent().k2 : innerTree.getCurrent().k1 );
          if(tk.CompareTo(frKey) > 0){
            frKey = tk;
            fdPos = innerTree.savePosition();
            tmplevel = level;
          }
          // Left subtrees are entered only below nodes that split on a different key; on levels
          // using the same key, larger values can only lie to the right.
          if(innerTree.CanGoLeft() && crLevel%2 != level%2){	///we are still going only on the "right levels"
            if(innerTree.CanGoRight()){
              posStack.Push(innerTree.savePosition());
              lvlStack.Push(level+1);
            }
            left();
          }
          else if(innerTree.CanGoRight()){
            right();
          } else {
            if(posStack.Count == 0){
              break;
            }
            innerTree.RecallPosition(posStack.Pop());
            innerTree.GoRight();
            level = lvlStack.Pop();
          }
        }
        innerTree.RecallPosition(fdPos);
        innerTree.SwapCurrentWith(crPos);
        // Continues from the position the removed entry now holds after the swap.
        level = tmplevel;
      }

      innerTree.RemoveCurrent();
      numItems --;
    }


    /// <summary>
    /// Removes all items from the structure
    /// </summary>
    public void Clear(){
      innerTree.Clear();
      level = 0;
      numItems = 0;
    }


    ///locates the node with keys in current level or left/right subtrees in such way, that:
    /// 	for level = 2i, key1.CompareTo(found_node.k1) == 0
    ///		and for level = 2i+1, key2.CompareTo(found_node.k2) == 0
    ///	If there is no such node in the tree, it locates the closest one. In that case, the key1 (or key2) 
    ///	differs from the key of such node.
    ///	When there is more than one such node only one of them is located
    private void locate(K key1, K key2){
      // Every search starts at level 0, which splits on key1.
      root();
      while(true){
        if(key2.CompareTo(innerTree.getCurrent().k2) == 0 && key1.CompareTo(innerTree.getCurrent().k1) == 0){
          return;
        }
        if((level%2)==1 ? key2.CompareTo(innerTree.getCurrent().k2) <= 0 : key1.CompareTo(innerTree.getCurrent().k1) <= 0 ){
          if(innerTree.CanGoLeft()){
            left();
          } else {
            return;
          }
        }
        else if(innerTree.CanGoRight()){
          right();
        } else {
          return;
        }
      }
    }

    private void left(){
      innerTree.GoLeft();
      level++;
    }
    private void right(){
      innerTree.GoRight();
      level++;
    }
    private void root(){
      innerTree.GotToRoot();
      level= 0;
    }
  }
}
