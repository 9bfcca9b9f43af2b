/*
 * Last-in, first-out stack on a list of objects, with the list's last element as the top; Pop and
 * Peek throw when it is empty.
 */
using System.Collections.Generic;

namespace Brametix.Global.Utilities.Calc
{
  public class Stack : List<object>
  {
    public void Push(object item)
    {
      Add(item);
    }//end Push

    public object Pop()
    {
      object o = this[Count - 1];
      RemoveAt(Count - 1);
      return o;
    }//end Pop

    public object Peek()
    {
      return this[Count - 1];
    }//end Peek

  }

}
