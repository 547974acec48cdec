/*
 * Runs the Oracle registry fix with console output and prints the result's name.
 */
namespace Dorneno.Oracle.Regfix
{
    class Program
    {
        static void Main(string[] args)
        {
            RegfixResult eResult = OracleRegfix.FixRegistry(true);
            System.Console.WriteLine("Result: " + eResult.ToString());
        }
    }
}
