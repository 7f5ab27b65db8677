using System;

namespace DelegateSample1
{
    class Program
    {
        static int Add(int x, int y)
        {
            var result = x + y;
            Console.WriteLine("x + y = {0}", result);
            return result;
        }

        static int Sub(int x, int y)
        {
            var result = x - y;
            Console.WriteLine("x - y = {0}", result);
            return result;
        }

        static void Main(string[] args)
        {
            // Starting from null is allowed, because += on a null delegate yields a delegate
            // holding only Add.
            OperationDelegate opDel = null;

            opDel += Add;
            opDel += Sub;

            var op = new Operator(5, 3);
            // Both targets run in order, printing "x + y = 8" and then "x - y = 2" for 5 and 3.
            op.Operate(opDel);
            // Removing Sub leaves only Add, so the next call prints just "x + y = 8".
            opDel -= Sub;
            op.Operate(opDel);

            Console.ReadLine();
        }
    }

    public delegate int OperationDelegate(int x, int y);

    public class Operator
    {
        private int _x, _y;
        public Operator(int x, int y)
        {
            _x = x;
            _y = y;
        }

        public void Operate(OperationDelegate del)
        {
            // A null delegate here throws NullReferenceException.
            del(_x, _y);
        }
    }
}
