/*
 * Keeps up to MaxSize items in last-in, first-out order on an inner Stack<T>; pushing onto a full
 * stack drops the oldest item so the newest fits, and enumeration runs from top to bottom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Brametix.Global.Utilities.Collections
{

  [DebuggerDisplay("Count = {Count}, MaxSize = {MaxSize}")]
  [Serializable]
  public class FixedStack<T> : IEnumerable<T>
  {
    private Stack<T> mStack;

    public int MaxSize { get; private set; }
    
    public int Count
    {
      get { return mStack.Count; }
    }//end Count

    public bool IsEmpty
    {
      get { return Count == 0; }
    }

    public FixedStack(int maxSize)
    {
      if (maxSize < 1)
      {
        throw new ArgumentOutOfRangeException("maxSize", "Max size cannot be less than 1.");
      }

      MaxSize = maxSize;
      mStack = new Stack<T>(MaxSize);
    }//end constructor

    public void Clear()
    {
      mStack.Clear();
    }//end Clear

    public T Peek()
    {
      return mStack.Peek();
    }//end Peek

    public T Pop()
    {
      return mStack.Pop();
    }//end Pop

    public void Push(T item)
    {
      if (mStack.Count == MaxSize)
      {
        // ToArray lists items top first, so the loop from Length - 2 skips the bottom item and
        // re-pushes the rest oldest first. Example: MaxSize 3 holding 1,2,3 with 3 on top gives
        // [3,2,1]; 2 and 3 are pushed back, then 4, leaving 2,3,4.
        T[] items = mStack.ToArray();

        mStack = new Stack<T>(MaxSize);
        for (int i = items.Length - 2; i >= 0; --i)
        {
          mStack.Push(items[i]);
        }//end for
      }//end if

      mStack.Push(item);
    }//end method Push

    public IEnumerator<T> GetEnumerator()
    {      
      return mStack.GetEnumerator();
    }//end method GetEnumerator

    IEnumerator IEnumerable.GetEnumerator()
    {
      return mStack.GetEnumerator();
    }//end method GetEnumerator

  }//end class FixedStack
}//end namespace Brametix.Global.Utilities.Collections
