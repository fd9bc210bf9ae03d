using System;
using System.Reflection;


namespace bribeLio.CRL.alnoTia.Example
{
    public class Program
    {
        // Calls the ManagedC_DLL method named by the first argument with the
        // remaining arguments, and prints what it returns.
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: example <method> [argument ...]");
                return;
            }
            ManagedC_DLL dll = new ManagedC_DLL();
            // Only a public method matches, and the name is case-sensitive. An overloaded name
            // throws instead of returning null.
            MethodInfo method = typeof(ManagedC_DLL).GetMethod(args[0]);
            string[] parameters = new string[args.Length - 1];
            Array.Copy(args, 1, parameters, 0, parameters.Length);
            // An unknown method or a wrong number of arguments gets the usage line.
            if (method == null || method.GetParameters().Length != parameters.Length)
            {
                Console.WriteLine("usage: example <method> [argument ...]");
                return;
            }
            // Every argument is passed as a string, so a method taking any other parameter type
            // fails here.
            Console.WriteLine(method.Invoke(dll, parameters));
        }
    }
}
