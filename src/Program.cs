/*
 * Supplies the program entry point; Main returns immediately, performing no work.
 */
using System.Runtime.InteropServices.JavaScript;

internal static class Program
{
    private static void Main()
    {
    }
}
