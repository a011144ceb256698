/*
 * Includes demonstrations of thread actions:
 *   - creating without parameters
 *   - starting
 *   - join
 */
using System;
using System.Linq;
using System.Threading;

///////////////////////////////////////////////////////////////////
// DemoThreads class

namespace StartingThreads
{
  class DemoThreads
  {
      string msg_ = null;
      private DemoThreads(string msg)
      {
          msg_ = msg;
      }
      public void newMessage(string msg)
      {
          msg_ = msg;
      }
      // define thread procedure, 
      //   this example passes a message

      private void ThreadProc()
      {
          MsgProc(msg_);
      }
      private void MsgProc(string msg)
      {
          Console.Write("\n  {0}", msg);
      }
      private void ObjProc(object msg)
      {
          Console.Write("\n  {0}", (msg as string));
      }

      // define application entry

      static void Main(string[] args)
      {
          int count = 0;
          string m = "message #{0}";

          // starting threads with parameterless thread procedure:
          //   - create ThreadStart delegate
          //   - pass delegate to Thread constructor
          // JOIN causes nothing happens 
          // until the thread finishes its work

          DemoThreads p = new DemoThreads(string.Format(m, ++count));
          ThreadStart ts1 = new ThreadStart(p.ThreadProc);
          Thread t1 = new Thread(ts1);
          t1.Start();
          // Join before t2 is built keeps t1 reading msg_ before newMessage overwrites it; without
          // it t1 could print "message #2" too.
          t1.Join();
          
          // starting another parameterless thread on the same object
          // after giving it a new message

          p.newMessage(string.Format(m, ++count));  // use same p object
          // t2 reads p.msg_ when it runs, so any later newMessage call before it runs would change
          // its output.
          Thread t2 = new Thread(new ThreadStart(p.ThreadProc));
          t2.Start();

          // starting other threads with delegate pointing 
          // to ThreadProc with a single parameter:
          // - pass ParameterizedThreadStart delegate to Thread constructor
          // - when making call to Thread start pass that ThreadProc arg

          ParameterizedThreadStart pts = new ParameterizedThreadStart(p.ObjProc);
          Thread t3 = new Thread(pts);
          // The argument is boxed as object and cast back with "as string" in ObjProc; a
          // non-string argument prints an empty value.
          t3.Start(string.Format(m,++count));
          Thread t4 = new Thread(new ParameterizedThreadStart(p.ObjProc));
          t4.Start(string.Format(m, ++count));
          // Each ++count runs on Main before Start, so t3, t4 and t5 get messages 3, 4 and 5,
          // though they may print in any order.
          Thread t5 = new Thread(new ParameterizedThreadStart((msg) =>  p.ObjProc(msg) ));
          t5.Start(string.Format(m, ++count));

          // join causes nothing to happen until the thread finishes its work
          //    - theads are now in "foreground" so process
          //      remains when Main thread completes

          t1.Join();
          t2.Join();
          t3.Join();
          t4.Join();
          t5.Join();
          Console.Write("\n\n");
      }
  }
}
